/*
 * Turns a margin plus bracket order confirmation into local database rows, and holds static fields
 * shared by every DbUpdate instance. MarginPlusInternalOrderConfirmation decodes the received
 * bytes into an AT_BRACKET_ORDER_RESP and picks an EQ_ORDERS, DRV_ORDERS or CDX_ORDERS record by
 * the header's segment character. It fills the fields common to the whole bracket once, then
 * writes one order row per bracket leg, each followed by an insert or update of the pending-order
 * row chosen by transcode, and finally calls UpdateOrsers. Failures inside the branches are logged
 * and not rethrown. setGo signals the shared auto-reset event and then forwards the signal to the
 * shared OIHandler.
 */
using System;
using System.Collections.Generic;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStruct = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Threading;
using TormeDex;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        #region Private Functions

        /// <summary>
        /// To Handle Margin Plus Internal Order Confirmation.
        /// </summary>
        private void MarginPlusInternalOrderConfirmation(dbEntry dbDataReceived)
        {

            // The instance created here is replaced by the structure that StructureFactory builds
            // from dbDataReceived.pbyteReceived. These lines sit outside the try block, so a
            // failure while decoding reaches the caller instead of being logged below.
            InteractiveStructure.AT_BRACKET_ORDER_RESP struct_AT_BRACKET_ORDER_RESP = new InteractiveStruct.AT_BRACKET_ORDER_RESP();
            struct_AT_BRACKET_ORDER_RESP = StructureFactory<InteractiveStructure.AT_BRACKET_ORDER_RESP>.GetStructure(dbDataReceived.pbyteReceived);
            // Twiddle runs before any field is read, so every later read in all three branches
            // sees the adjusted structure. Moving a field read above this call would read the
            // structure unadjusted.
            struct_AT_BRACKET_ORDER_RESP.Twiddle();
            // Declared outside the try so that the catch handler can log the last SQL statement
            // that was built. If the failure happens before the first statement is built, the
            // logged text is empty.
            string strInsert = "";

            // No transaction wraps the statements below. If the second leg fails, the rows already
            // written for the first leg stay in the database, and the exception is only logged.
            try
            {
                // The segment character selects the record type: "E" fills EQ_ORDERS, "D" fills
                // DRV_ORDERS and "F" fills CDX_ORDERS. Any other segment matches none of the
                // branches, so nothing is written and UpdateOrsers is not called.
                if (struct_AT_BRACKET_ORDER_RESP.IntRespHeader.Segment.ToString() == "E")
                {
                    // One record object is reused for both legs. Fields set before the loop are
                    // shared by both rows, and the loop overwrites the per-leg fields before each
                    // insert.
                    EQ_ORDERS eqOrd = new EQ_ORDERS();

                    // The D2C1 flag is read first. When it equals "Y", the method returns before
                    // any row is written and before UpdateOrsers. The comparison is exact:
                    // getString output is not trimmed here, so padding around "Y" would not match.
                    eqOrd.ORD_D2C1FLAG = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].D2C1Flag);
                    if (eqOrd.ORD_D2C1FLAG == "Y")
                        return;
                    // Text fields from the fixed-width structure are trimmed, so the stored values
                    // carry no padding.
                    eqOrd.ORD_EXCH_ID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.ExcgId).Trim();
                    eqOrd.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_INTERNAL;
                    eqOrd.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.SecurityId).Trim();
                    eqOrd.ORD_BTM_EMM_MKT_TYPE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.MktType).Trim();
                    eqOrd.ORD_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ClientId).Trim();
                    eqOrd.ORD_QTY_ORIGINAL = struct_AT_BRACKET_ORDER_RESP.TotalQty;
                    eqOrd.ORD_QTY_REMAINING = struct_AT_BRACKET_ORDER_RESP.TotalQtyRemaining;
                    eqOrd.ORD_QTY_DISC = struct_AT_BRACKET_ORDER_RESP.DiscQty;
                    eqOrd.ORD_QTY_DISC_REMAINING = struct_AT_BRACKET_ORDER_RESP.DiscQtyRemaining;
                    // DQFlag is turned into text and then parsed by ConvertToInt, so the stored
                    // flag is whatever integer that text yields.
                    eqOrd.ORD_DISC_QTY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(struct_AT_BRACKET_ORDER_RESP.DQFlag.ToString());
                    eqOrd.ORD_ACC_CODE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].AccCode).Trim();
                    eqOrd.ORD_PRO_CLIENT = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ProCli).Trim();
                    eqOrd.ORD_PARTICIPANT_CODE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ParticipantCode).Trim();
                    eqOrd.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].CBrokerCode).Trim();
                    eqOrd.ORD_SETTLER = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].Settlor).Trim();
                    eqOrd.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].Remarks).Trim();
                    // Remarks are passed through ReplaceSingleQuote because the record later
                    // renders itself into SQL text through OrderInsert, which ExecuteNonQuery runs
                    // as built.
                    eqOrd.ORD_REMARKS = clsBALCommon.gobjclsFunction.ReplaceSingleQuote(eqOrd.ORD_REMARKS);
                    eqOrd.ORD_BUY_BACK_FLG = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.BuyBackFlag);
                    eqOrd.ORD_D2C1FLAG = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].D2C1Flag);
                    eqOrd.ORD_RETAILFIFLAG = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].RetailFIFlag.ToString();
                    eqOrd.ORD_BOB_BASKET_ORD_NO = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].BasketOrderNo;
                    eqOrd.ORD_Reserved = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Reserved).Trim();
                    eqOrd.ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].EntityId).Trim();
                    // The header TimeStamp is turned into a string, parsed to a long by
                    // ConvertToLong, converted by Convert_To_Date and stored as that date's string
                    // form. The same conversion is repeated for ORD_ORDER_TIME and again inside
                    // the loop.
                    eqOrd.ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp.ToString())).ToString();
                    eqOrd.ORD_UM_USER_ID = struct_AT_BRACKET_ORDER_RESP.IntRespHeader.UserIdOrLogPktId.ToString();
                    eqOrd.ORD_PRODUCTID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ProductId);
                    eqOrd.ORD_SERIES = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].SecSeriesInd);
                    // CAClientType is converted with Convert.ToInt32 and used as an index into
                    // ClientTypeName. A value outside the table's range throws here, before any
                    // row is written, and the catch below logs it.
                    eqOrd.ORD_CA_CLIENT_TYPE = clsBALCommon.gobjclsVariable.ClientTypeName[Convert.ToInt32(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].CAClientType)];
                    eqOrd.ORD_CLIENT_SETTLEMENT_TYPE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ClientSetType;
                    // The bracket response carries no values for the fields from here to the loop,
                    // so each leg's row gets these fixed defaults, for example 7 settlement days,
                    // status "E" and exchange order number "0".
                    eqOrd.ORD_SETTLEMENT_DAYS = 7;
                    eqOrd.ORD_COMPETITOR_PERIOD = 0;
                    eqOrd.ORD_SOLICITOR_PERIOD = 0;
                    eqOrd.ORD_BSE_NOTICE_NUM = "0";
                    eqOrd.ORD_BSE_DELV_FLAG = "0";
                    eqOrd.ORD_CUSTODIAN_CODE = "C";
                    eqOrd.ORD_CARRY_FORWARD_FLAG = ""; 
                    eqOrd.ORD_EXCH_ORDER_NO = "0";
                    eqOrd.ORD_STATUS = "E";
                    eqOrd.ORD_INTERNALREFID = 0;
                    eqOrd.ORD_AON_FLG = 0;
                    eqOrd.ORD_GOOD_TILL_DAYS = 0;
                    eqOrd.ORD_GOOD_TILL_DATE = "";
                    eqOrd.ORD_AUCTION_NO = 0;
                    eqOrd.ORD_MIN_FILL_QTY = 0;
                    eqOrd.ORD_PARTICIPANT_TYPE = "S";
                    eqOrd.ORD_SOURCE_FLG = "T";
                    eqOrd.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp.ToString())).ToString();
                    eqOrd.ORD_ORIGIN = "N";
                    eqOrd.ORD_MIN_FILL_FLG = 0;
                    eqOrd.ORD_GTC_FLG = 0;
                    eqOrd.ORD_QTY_FILLED_TODAY = 0;
                    eqOrd.ORD_LEG2_PRICE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].Leg2Price;
                    // The four trail and profit fields, the order type and the reference id set
                    // here are assigned again from the same source inside the loop, so each row
                    // carries the response's values.
                    eqOrd.ORD_TRAIL_PRICE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrailPrice;
                    eqOrd.ORD_TRAIL_AMOUNT = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrailAmt;
                    eqOrd.ORD_BOOK_PROFIT = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].BookProfit;
                    eqOrd.ORD_AT_ORDER_TYPE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ATOrderType;
                    eqOrd.ORD_TRL_ORD_REFID = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrailingOrderRefID;
                    // Inside the loop, this 'N' is replaced by TrlAtMktFlag from the response
                    // before each insert, so the stored row carries the response's flag rather
                    // than 'N'.
                    eqOrd.ORD_TRL_AT_MKT_FLAG = 'N';




                    // A bracket always has exactly two legs here, at indices 0 and 1, and
                    // Bracket_Leg_Details must hold at least two entries. Each pass takes that
                    // leg's own margin plus order and serial numbers, so one confirmation yields
                    // two order rows with different keys.
                    for (int intBL = 0; intBL <= 1; intBL++)
                    {
                        eqOrd.ORD_ORDER_NO = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].MarginPlusOrderNumber;
                        eqOrd.ORD_SERIAL_NO = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].MarginPlusSerialNumber;
                        eqOrd.ORD_BTM_BOOK_TYPE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].BookType).Trim();
                        eqOrd.ORD_BUY_SELL_IND = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].BuyOrSell).Trim();
                        eqOrd.ORD_TRIGGER_PRICE = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].TriggerPrice;
                        // The day, IOC and market flags are read as text with getString and then
                        // parsed by ConvertToInt into the integer flags that the record stores.
                        eqOrd.ORD_DAY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].DayFlag));
                        eqOrd.ORD_IOC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].IOCFlag));
                        eqOrd.ORD_MKT_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].MktFlag));
                        eqOrd.ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp.ToString())).ToString();
                        eqOrd.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp.ToString())).ToString();
                        // For a market leg (flag 1), the price is formatted with "f2" and parsed
                        // back, which rounds it to two decimals. For example, 101.256 becomes
                        // "101.26" and then 101.26. Other legs keep the raw price.
                        if (eqOrd.ORD_MKT_FLG == 1)
                            eqOrd.ORD_ORDER_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].Price.ToString("f2"));
                        else
                            eqOrd.ORD_ORDER_PRICE = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].Price;
                        // The stop-loss flag goes through ToString and ConvertToInt, the same way
                        // as DQFlag above.
                        eqOrd.ORD_STOP_LOSS_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].StopLossFlag.ToString());
                        eqOrd.ORD_EXT_CLIENT_ID = "";
                        eqOrd.ORD_MKT_PROTECT_PER = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].MktProtectPer;
                        // A confirmation carries no fill, so every trade field is reset to zero or
                        // null on each pass.
                        eqOrd.ORD_TRD_EXCH_TRADE_NO = 0;
                        eqOrd.ORD_TRADE_QTY = 0;
                        eqOrd.ORD_TRADE_PRICE = 0;
                        eqOrd.ORD_TRADE_TIME = null;
                        eqOrd.ORD_TRD_MODIFYING_CLIENT_ID = null;
                        eqOrd.ORD_TRADE_TRANSCODE = 0;
                        eqOrd.ORD_TRADE_STATUS = null;
                        eqOrd.ORD_TRD_SERIAL_NO = 0;
                        eqOrd.ORD_TRD_LAST_MODIFY_TIME = null;
                        // LAST_UPDT_TIME keeps the raw header timestamp, while the entry and order
                        // times above hold the converted date string.
                        eqOrd.LAST_UPDT_TIME = struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp;
                        eqOrd.ORD_AT_ORDER_TYPE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ATOrderType;
                        eqOrd.ORD_TRL_ORD_REFID = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrailingOrderRefID;
                        eqOrd.ORD_LEG2_PRICE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].Leg2Price;
                        eqOrd.ORD_TRAIL_PRICE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrailPrice;
                        eqOrd.ORD_TRAIL_AMOUNT = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrailAmt;
                        eqOrd.ORD_BOOK_PROFIT = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].BookProfit;
                        eqOrd.ORD_TRL_AT_MKT_FLAG = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrlAtMktFlag;
                        // The order row is written before the pending-order statement for the same
                        // leg. The insert or update that follows therefore works on a leg whose
                        // order row already exists.
                        strInsert = eqOrd.OrderInsert();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strInsert);
                        // Only the AT_MARGINPLUS_ORDER_ENTRY_RESP transcode creates a new pending
                        // row through InsertPendOrd. Any other transcode routed here updates the
                        // existing pending row through UpdPendOrd.
                        if (dbDataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.AT_MARGINPLUS_ORDER_ENTRY_RESP)
                        {
                            strInsert = eqOrd.InsertPendOrder();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strInsert);
                        }
                        else
                        {
                            strInsert = eqOrd.UpdPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strInsert);
                        }
                    }
                    // UpdateOrsers runs once, after both legs are written. It is skipped on the
                    // D2C1 early return and when an exception leaves the branch.
                    UpdateOrsers();
                }
                else if (struct_AT_BRACKET_ORDER_RESP.IntRespHeader.Segment.ToString() == "D")
                {
                    // This branch mirrors the equity one, but with DRV_ORDERS and its own insert
                    // and pending-order methods. It also has no CA client type lookup, so no index
                    // into ClientTypeName can fail here.
                    DRV_ORDERS TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr = new DRV_ORDERS();

                    // The same early return on a D2C1 flag of "Y" applies here. It compares
                    // untrimmed text, while the later assignment trims it.
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_D2C1FLAG = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].D2C1Flag);
                    if (TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_D2C1FLAG == "Y")
                        return;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_EXCH_ID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.ExcgId).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_INTERNAL;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.SecurityId).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_BTM_EMM_MKT_TYPE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.MktType).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ClientId).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_QTY_ORIGINAL = struct_AT_BRACKET_ORDER_RESP.TotalQty;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_QTY_REMAINING = struct_AT_BRACKET_ORDER_RESP.TotalQtyRemaining;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_QTY_DISC = struct_AT_BRACKET_ORDER_RESP.DiscQty;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_QTY_DISC_REMAINING = struct_AT_BRACKET_ORDER_RESP.DiscQtyRemaining;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_DISC_QTY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(struct_AT_BRACKET_ORDER_RESP.DQFlag.ToString());
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ACC_CODE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].AccCode).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_PRO_CLIENT = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ProCli).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_PARTICIPANT_CODE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ParticipantCode).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].CBrokerCode).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_SETTLER = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].Settlor).Trim();
                    // Unlike the equity branch, the remarks here are stored trimmed but without
                    // ReplaceSingleQuote.
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].Remarks).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_D2C1FLAG = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].D2C1Flag).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_RETAILFIFLAG = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].RetailFIFlag).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_BOB_BASKET_ORD_NO = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].BasketOrderNo;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_Reserved = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Reserved).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].EntityId).Trim();
                    // ORD_ENTRY_DATE and ORD_ORDER_TIME are set here and again just before the
                    // loop, both times from the same timestamp, so the stored value is the same.
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp.ToString())).ToString();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_UM_USER_ID = struct_AT_BRACKET_ORDER_RESP.IntRespHeader.UserIdOrLogPktId.ToString();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_PRODUCTID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ProductId).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_CLIENT_SETTLEMENT_TYPE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ClientSetType;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_SETTLEMENT_DAYS = 7;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_COMPETITOR_PERIOD = 0;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_SOLICITOR_PERIOD = 0;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_CUSTODIAN_CODE = "C";
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_EXCH_ORDER_NO = "0";
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_STATUS = "E";
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_INTERNALREFID = 0;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_AON_FLG = 0;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_GOOD_TILL_DAYS = 0;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_GOOD_TILL_DATE = "";
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_MIN_FILL_QTY = 0;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_PARTICIPANT_TYPE = "S";
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_SOURCE_FLG = "T";
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp.ToString())).ToString();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORIGIN = "N";
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_MIN_FILL_FLG = 0;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_GTC_FLG = 0;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_QTY_FILLED_TODAY = 0;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_LEG2_PRICE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].Leg2Price;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRAIL_PRICE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrailPrice;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRAIL_AMOUNT = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrailAmt;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_BOOK_PROFIT = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].BookProfit;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_AT_ORDER_TYPE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ATOrderType;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRL_ORD_REFID = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrailingOrderRefID;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRL_AT_MKT_FLAG = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrlAtMktFlag;
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp.ToString())).ToString();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp.ToString())).ToString();
                    // Open/close and cover/uncover flags and order type "1L" are set only in the
                    // derivative and CDX branches. The equity record does not receive them.
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_OPEN_CLOSE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.OpenCLoseFlag).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_COVER_UNCOVER = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.CoverUncoverFlag).Trim();
                    TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORDER_TYPE = "1L";

                    for (int intBL = 0; intBL <= 1; intBL++)
                    {
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORDER_NO = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].MarginPlusOrderNumber;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_SERIAL_NO = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].MarginPlusSerialNumber;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_BTM_BOOK_TYPE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].BookType).Trim();
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_BUY_SELL_IND = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].BuyOrSell).Trim();
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRIGGER_PRICE = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].TriggerPrice;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_DAY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].DayFlag));
                        // Here IOCFlag and MktFlag go straight through ToString, while DayFlag
                        // above goes through getString. The text parsed by ConvertToInt can
                        // therefore differ from the equity branch, which uses getString for all
                        // three flags.
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_IOC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].IOCFlag.ToString());
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_MKT_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].MktFlag.ToString());
                        // A market leg's price is rounded to two decimals through the "f2" round
                        // trip, as in the equity branch.
                        if (TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_MKT_FLG == 1)
                            TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORDER_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].Price.ToString("f2"));
                        else
                            TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORDER_PRICE = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].Price;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_STOP_LOSS_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].StopLossFlag.ToString());
                        // Trade fields are reset on each pass because a confirmation carries no
                        // fill data.
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_EXCH_TRADE_NO = 0;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_TRADE_QTY = 0;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_TRADE_PRICE = 0;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_TRADE_TIME = null;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_MODIFYING_CLIENT_ID = null;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_TRANS_CODE = 0;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_STATUS = null;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_SERIAL_NO = 0;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_LAST_MODIFY_TIME = null;
                        TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.LAST_UPDT_TIME = struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp;
                        // The DRV order row is inserted first, then the pending row is inserted or
                        // updated for the same leg.
                        strInsert = TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.InsertDrvOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strInsert);
                        // Only TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP inserts a new pending row.
                        // Every other transcode reaching this branch updates the existing one.
                        if (dbDataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP)
                        {
                            strInsert = TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.InsertDrvPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strInsert);
                        }
                        else
                        {
                            strInsert = TCDRV_MRG_PLS_ORDER_ENTRY_RESPStr.UpdDrvPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strInsert);
                        }
                    }

                    // UpdateOrsers runs once, after both derivative legs are written.
                    UpdateOrsers();
                }
                else if (struct_AT_BRACKET_ORDER_RESP.IntRespHeader.Segment.ToString() == "F")
                {
                    // This branch mirrors the derivative one, using CDX_ORDERS with InsertCDXOrd
                    // and the CDX pending-order methods.
                    CDX_ORDERS TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr = new CDX_ORDERS();

                    // Returns before writing anything when the D2C1 flag is exactly "Y".
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_D2C1FLAG = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].D2C1Flag);
                    if (TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_D2C1FLAG == "Y")
                        return;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_EXCH_ID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.ExcgId).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_INTERNAL;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.SecurityId).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_BTM_EMM_MKT_TYPE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.MktType).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ClientId).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_QTY_ORIGINAL = struct_AT_BRACKET_ORDER_RESP.TotalQty;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_QTY_REMAINING = struct_AT_BRACKET_ORDER_RESP.TotalQtyRemaining;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_QTY_DISC = struct_AT_BRACKET_ORDER_RESP.DiscQty;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_QTY_DISC_REMAINING = struct_AT_BRACKET_ORDER_RESP.DiscQtyRemaining;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_DISC_QTY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(struct_AT_BRACKET_ORDER_RESP.DQFlag.ToString());
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ACC_CODE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].AccCode).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_PRO_CLIENT = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ProCli).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_PARTICIPANT_CODE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ParticipantCode).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].CBrokerCode).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_SETTLER = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].Settlor).Trim();
                    // As in the derivative branch, the remarks are trimmed but not passed through
                    // ReplaceSingleQuote.
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].Remarks).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_D2C1FLAG = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].D2C1Flag).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_RETAILFIFLAG = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].RetailFIFlag).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_BOB_BASKET_ORD_NO = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].BasketOrderNo;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_Reserved = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Reserved).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].EntityId).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp.ToString())).ToString();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_UM_USER_ID = struct_AT_BRACKET_ORDER_RESP.IntRespHeader.UserIdOrLogPktId.ToString();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_PRODUCTID = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ProductId).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_CLIENT_SETTLEMENT_TYPE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ClientSetType;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_SETTLEMENT_DAYS = 7;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_COMPETITOR_PERIOD = 0;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_SOLICITOR_PERIOD = 0;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_CUSTODIAN_CODE = "C";
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_EXCH_ORDER_NO = "0";
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_STATUS = "E";
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_INTERNALREFID = 0;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_AON_FLG = 0;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_GOOD_TILL_DAYS = 0;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_GOOD_TILL_DATE = "";
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_MIN_FILL_QTY = 0;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_PARTICIPANT_TYPE = "S";
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_SOURCE_FLG = "T";
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp.ToString())).ToString();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORIGIN = "N";
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_MIN_FILL_FLG = 0;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_GTC_FLG = 0;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_QTY_FILLED_TODAY = 0;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_LEG2_PRICE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].Leg2Price;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRAIL_PRICE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrailPrice;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRAIL_AMOUNT = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrailAmt;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_BOOK_PROFIT = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].BookProfit;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_AT_ORDER_TYPE = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].ATOrderType;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRL_ORD_REFID = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrailingOrderRefID;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRL_AT_MKT_FLAG = struct_AT_BRACKET_ORDER_RESP.AtCommonStruct[0].TrlAtMktFlag;
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp.ToString())).ToString();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp.ToString())).ToString();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_OPEN_CLOSE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.OpenCLoseFlag).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_COVER_UNCOVER = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.CoverUncoverFlag).Trim();
                    TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORDER_TYPE = "1L";


                    // This loop iterates the same two legs as the other branches, so
                    // Bracket_Leg_Details again needs indices 0 and 1.
                    for (int intBL = 0; intBL <= 1; intBL++)
                    {
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORDER_NO = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].MarginPlusOrderNumber;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_SERIAL_NO = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].MarginPlusSerialNumber;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_BTM_BOOK_TYPE = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].BookType).Trim();
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_BUY_SELL_IND = clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].BuyOrSell).Trim();
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRIGGER_PRICE = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].TriggerPrice;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_DAY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsFunction.getString(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].DayFlag));
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_IOC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].IOCFlag.ToString());
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_MKT_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].MktFlag.ToString());
                        // A market leg's price is rounded to two decimals through the "f2" round
                        // trip.
                        if (TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_MKT_FLG == 1)
                            TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORDER_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].Price.ToString("f2"));
                        else
                            TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_ORDER_PRICE = struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].Price;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_STOP_LOSS_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(struct_AT_BRACKET_ORDER_RESP.Bracket_Leg_Details[intBL].StopLossFlag.ToString());
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_EXCH_TRADE_NO = 0;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_TRADE_QTY = 0;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_TRADE_PRICE = 0;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_TRADE_TIME = null;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_MODIFYING_CLIENT_ID = null;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_TRANS_CODE = 0;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_STATUS = null;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_SERIAL_NO = 0;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.ORD_TRD_LAST_MODIFY_TIME = null;
                        TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.LAST_UPDT_TIME = struct_AT_BRACKET_ORDER_RESP.IntRespHeader.TimeStamp;
                        // The CDX order row is written before its pending-order statement for the
                        // same leg.
                        strInsert = TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.InsertCDXOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strInsert);
                        // Only TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP inserts a new pending row. Any
                        // other transcode updates the existing pending row.
                        if (dbDataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP)
                        {
                            strInsert = TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.InsertCDXPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strInsert);
                        }
                        else
                        {
                            strInsert = TCCDX_MRG_PLS_ORDER_ENTRY_RESPStr.UpdCDXPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strInsert);
                        }
                    }
                    // UpdateOrsers runs once, after both CDX legs are written.
                    UpdateOrsers();
                }


            }
            catch (Exception Ex)
            {
                // Logs under "DbUpdate:InsertOrders" with the last SQL text built, the exception
                // and a string dump of the decoded structure, at Critical level. The exception is
                // not rethrown, so the caller sees a normal return even when only one leg was
                // written.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertOrders", "MarginPlusInternalOrderConfirmationNewQuery: " + strInsert, Ex, clsBALCommon.gobjclsFunction.StructureToString(struct_AT_BRACKET_ORDER_RESP), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Signals _go first and then the OIHandler. Because _go is an auto-reset event, each Set
        /// releases one waiting thread and resets. If no thread is waiting, the event stays
        /// signaled until the next wait. If Set throws, clsOIHandler.setGo is not reached and the
        /// exception is rethrown to the caller.
        /// </summary>
        public void setGo()
        {
            try
            {
                _go.Set();
                clsOIHandler.setGo();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Variables



        /// <summary>
        /// These fields are static, so every DbUpdate instance shares one queue, one lock object,
        /// one event and one OIHandler. Code that touches the queue from several threads should
        /// hold _dbLock.
        /// </summary>
        private static Queue<dbEntry> _dbQueue = new Queue<dbEntry>();
        private static object _dbLock = new object();
        /// <summary>
        /// The event is created unsignaled with AutoReset, so a wait blocks until setGo is called,
        /// and each call releases at most one waiter.
        /// </summary>
        private static EventWaitHandle _go = new EventWaitHandle(false, EventResetMode.AutoReset);
        /// <summary>
        /// A single OIHandler is created when the type is initialized, and setGo forwards its
        /// signal to it.
        /// </summary>
        private static OIHandler clsOIHandler = new OIHandler();
        /// <summary>
        /// Starts false and is static, so its value is shared across all DbUpdate instances.
        /// </summary>
        private static bool dispSysMsg = false;

        #endregion

    }
}
