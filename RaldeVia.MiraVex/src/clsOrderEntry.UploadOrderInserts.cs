/*
 * Turns the order fields held on a clsOrderEntry instance into SQL text for a SQLite store. Five
 * insert methods each append a fixed column list and then the matching field values, quoting text
 * columns and passing most of them through EscapeSql. Each of those five then runs its statement
 * through clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected and returns that call's result; three
 * write FLOPPY_ORDERS_LOG, one writes equity_orders_offline and one writes EQUITY_FLOPPY_ORDERS.
 * UpdateDrvOrdOfflineDrvOrdEntry only builds an ORDERS_OFFLINE update and hands the text back
 * without running it. Every method reads the instance fields at call time, so callers must fill
 * them first. No method rethrows: failures go to gobjclsFunction.LogInformation, and the method
 * returns 0 or an empty string.
 */
using System;
using System.Text;

namespace RaldeVia.MiraVex
{
    public partial class clsOrderEntry
    {
        #region Drv
        /// <summary>
        /// save Drv Upload Orders to SQLLite DB  floppy_orders_log table
        /// </summary>
        /// <returns></returns>
        public int InsertDrvSprOrders()
        {

            // Stays 0 unless the statement runs, so it is also the result after an exception is
            // logged.
            int nRetVal = 0;
            // Building and executing share one try block, so an exception from a field conversion
            // or from the database ends the same way. A caller only gets the integer back and
            // cannot tell a logged failure from a call that reported 0 rows.
            try
            {
                string strQuery = string.Empty;

                // A fresh builder is made on each call and filled from the instance's current
                // fields, so two calls with unchanged fields produce the same statement twice.
                StringBuilder strQry = new StringBuilder();

                // The values appended below are positional. Their order must follow this column
                // list exactly, so a column added or moved here needs the same change in the value
                // sequence.
                strQry.Append("Insert into FLOPPY_ORDERS_LOG (FO_REFERENCE_NO,FO_INSTRUMENT_NAME,FO_SYMBOL,");
                strQry.Append("FO_EXPIRY_DATE,FO_STRIKE_PRICE,FO_OPTION_TYPE,FO_OPEN_CLOSE, FO_COVER_UNCOVER,");
                strQry.Append("FO_BOOK_TYPE, FO_MKT_TYPE,FO_EXCH_ID,FO_CLIENT_ID, FO_BUY_SELL_IND,FO_QTY_ORIGINAL,");
                strQry.Append(" FO_QTY_DISC, FO_ORDER_PRICE, FO_TRIGGER_PRICE,FO_DISC_QTY_FLG,");
                strQry.Append(" FO_GTC_FLG, FO_DAY_FLG, FO_IOC_FLG, FO_MIN_FILL_FLG, FO_MKT_FLG, FO_STOP_LOSS_FLG,");
                strQry.Append(" FO_MIT_FLG, FO_AON_FLG, FO_GOOD_TILL_DAYS,FO_GOOD_TILL_DATE,FO_MIN_FILL_QTY,");
                // The column list ends with "values" and no space. The value list's opening
                // parenthesis is appended on its own on the next line.
                strQry.Append(" FO_PRO_CLIENT,  FO_COUNTER_BROKER_CODE,FO_REMARKS,FO_CUSTODIAN_ID,FO_ERROR_DESC ) values");
                strQry.Append("(");
                // Numeric fields are appended without quotes and the text fields between them are
                // quoted, so the ',' and ',' separators must switch between the two forms at each
                // change of type.
                strQry.Append(SerialNo);
                // SerialNo is written bare into FO_REFERENCE_NO. This separator closes that number
                // and opens the quote for FO_INSTRUMENT_NAME.
                strQry.Append(",'");
                strQry.Append(EscapeSql(Instrument));
                strQry.Append("','");
                // FO_SYMBOL receives SecurityID itself in this method, not a looked-up symbol.
                strQry.Append(EscapeSql(SecurityID));
                strQry.Append("','");
                strQry.Append(EscapeSql(ExpDt));
                strQry.Append("',");
                // StrikePrice is written unquoted and unchanged here. A value of -0.01 stays
                // -0.01, whereas InsertCmdUploadOrders would store 0.
                strQry.Append(StrikePrice);
                strQry.Append(",'");
                strQry.Append(EscapeSql(OptType));
                strQry.Append("','");
                strQry.Append(OC);
                strQry.Append("','");
                strQry.Append(UV);
                strQry.Append("','");
                strQry.Append(EscapeSql(BookType));
                strQry.Append("','");
                strQry.Append(EscapeSql(MktType));
                strQry.Append("','");
                strQry.Append(EscapeSql(Exchange));
                strQry.Append("','");
                strQry.Append(EscapeSql(ClientID));
                strQry.Append("','");
                // BuySellIndicator sits inside quotes. The "'," that follows closes the text run
                // and switches to the unquoted quantity and price columns.
                strQry.Append(BuySellIndicator);
                strQry.Append("',");
                // The original quantity comes from the double-typed upload field, but the
                // disclosed quantity uses DiscQty. InsertIntoEquityUploadOrders uses
                // DiscQtyInDoubleUploadOrd instead.
                strQry.Append(QtyOriginalInDoubleUploadOrders);
                strQry.Append(",");
                strQry.Append(DiscQty);
                strQry.Append(",");
                strQry.Append(OrdPrice);
                strQry.Append(",");
                strQry.Append(TrgPrice);
                strQry.Append(",");
                // Flags go through ConvertToInt so that they are stored as numbers rather than as
                // text.
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DQFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(GTCFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DayFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(IOCFlg));
                strQry.Append(",");
                // MFFlg, MITFlg and AONFlg are appended as they are, without ConvertToInt. Their
                // columns get whatever text StringBuilder.Append produces for those fields.
                strQry.Append(MFFlg);
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(MKTFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(StopLossFlg));
                strQry.Append(",");
                strQry.Append(MITFlg);
                strQry.Append(",");
                strQry.Append(AONFlg);
                strQry.Append(",");
                // GoodTillDays goes in as a number and GoodTillDt as quoted text. No '---' is put
                // in for an empty date here, unlike in InsertIntoEquityUploadOrders.
                strQry.Append(GoodTillDays);
                strQry.Append(",'");
                strQry.Append(EscapeSql(GoodTillDt));
                strQry.Append("',");
                strQry.Append(MinFillQty);
                strQry.Append(",'");
                strQry.Append(EscapeSql(ProCli));
                strQry.Append("','");
                strQry.Append(EscapeSql(CBrokerCode));
                strQry.Append("','");
                strQry.Append(EscapeSql(Remarks));
                strQry.Append("','");
                strQry.Append(EscapeSql(CustID));
                strQry.Append("','");
                // ErrMsg fills FO_ERROR_DESC, the last column. The "')" after it closes both the
                // string and the value list.
                strQry.Append(EscapeSql(ErrMsg));
                strQry.Append("')");

                strQuery = strQry.ToString();
                // Runs the finished statement against the shared SQLite connection and keeps the
                // reported row count.
                nRetVal = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
            }
            catch (Exception e)
            {
                // The exception object goes to LogInformation with source "clsOrders", Information
                // criticality and red output, under the LOGTWS log. It is not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_InsertDrvUploadOrders", e, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }


            // Returns whatever ExecuteNRowsAffected gave back, or 0 if anything above threw.
            return nRetVal;
        }
        #endregion
        /// <summary>
        /// save Cmd Upload Orders to SQLLite DB  floppy_orders_log table
        /// </summary>
        /// <returns></returns>
        public int InsertCmdUploadOrders()
        {
            // Stays 0 when the insert throws, since the catch block below does not change it.
            int nRetVal = 0;

            try
            {
                string strQuery = string.Empty;
                // Like the other inserts, each call starts a new statement built from the
                // instance's current fields.
                StringBuilder strQry = new StringBuilder();

                // A strike price of exactly -0.01 is stored as 0. The double comparison is exact,
                // so a value such as -0.010001 is kept as it is.
                if (StrikePrice == -0.01) StrikePrice = 0;

                // The column list here includes FO_OPEN_CLOSE and FO_COVER_UNCOVER, and OC and UV
                // are appended in those positions further down. The value order must stay in step
                // with this list.
                strQry.Append("Insert into FLOPPY_ORDERS_LOG (FO_REFERENCE_NO,FO_INSTRUMENT_NAME,FO_SYMBOL,FO_EXPIRY_DATE,FO_STRIKE_PRICE,FO_OPTION_TYPE,");
                // The column list matches the one in InsertDrvSprOrders. Only two of the values
                // written into it differ: the symbol and, for -0.01, the strike price.
                strQry.Append(" FO_OPEN_CLOSE, FO_COVER_UNCOVER, FO_BOOK_TYPE, FO_MKT_TYPE,FO_EXCH_ID,");
                strQry.Append(" FO_CLIENT_ID, FO_BUY_SELL_IND,FO_QTY_ORIGINAL,");
                strQry.Append(" FO_QTY_DISC, FO_ORDER_PRICE, FO_TRIGGER_PRICE,FO_DISC_QTY_FLG,");
                strQry.Append(" FO_GTC_FLG, FO_DAY_FLG, FO_IOC_FLG, FO_MIN_FILL_FLG, FO_MKT_FLG, FO_STOP_LOSS_FLG,");
                strQry.Append(" FO_MIT_FLG, FO_AON_FLG, FO_GOOD_TILL_DAYS,FO_GOOD_TILL_DATE,FO_MIN_FILL_QTY,");
                strQry.Append(" FO_PRO_CLIENT,  FO_COUNTER_BROKER_CODE,FO_REMARKS,FO_CUSTODIAN_ID,FO_ERROR_DESC ) values");

                strQry.Append("(");
                // SerialNo fills FO_REFERENCE_NO unquoted and must be a value that reads as a SQL
                // number.
                strQry.Append(SerialNo);
                strQry.Append(",'");
                strQry.Append(EscapeSql(Instrument));
                strQry.Append("','");
                // The symbol column gets the result of GetSecuritySymbol for SecurityID, not the
                // raw ID that the other insert methods write.
                strQry.Append(clsBALCommon.gobjclsFunction.GetSecuritySymbol(SecurityID));
                strQry.Append("','");
                strQry.Append(EscapeSql(ExpDt));
                strQry.Append("',");
                // The -0.01 check above writes 0 back into the StrikePrice field itself, not into
                // a local copy. The instance keeps 0 after this call, and any later insert or
                // update that reads StrikePrice sees 0 too.
                strQry.Append(StrikePrice);
                strQry.Append(",'");
                strQry.Append(EscapeSql(OptType));
                strQry.Append("','");
                // OC and UV are placed inside quotes as they stand.
                strQry.Append(OC);
                strQry.Append("','");
                strQry.Append(UV);
                strQry.Append("','");
                strQry.Append(EscapeSql(BookType));
                strQry.Append("','");
                strQry.Append(EscapeSql(MktType));
                strQry.Append("','");
                strQry.Append(EscapeSql(Exchange));
                strQry.Append("','");
                strQry.Append(EscapeSql(ClientID));
                strQry.Append("','");
                // Quoted, like the other text values in FLOPPY_ORDERS_LOG. The switch to unquoted
                // numbers starts with the "'," after it.
                strQry.Append(BuySellIndicator);
                strQry.Append("',");
                strQry.Append(QtyOriginalInDoubleUploadOrders);
                strQry.Append(",");
                strQry.Append(DiscQty);
                strQry.Append(",");
                strQry.Append(OrdPrice);
                strQry.Append(",");
                strQry.Append(TrgPrice);
                strQry.Append(",");
                // DQ, GTC, Day and IOC flags go through ConvertToInt, while MFFlg is appended as
                // it stands. The same mix appears in all three FLOPPY_ORDERS_LOG inserts.
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DQFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(GTCFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DayFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(IOCFlg));
                strQry.Append(",");
                strQry.Append(MFFlg);
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(MKTFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(StopLossFlg));
                strQry.Append(",");
                // MITFlg is written to FO_MIT_FLG here, so this method fills that column from the
                // MIT field.
                strQry.Append(MITFlg);
                strQry.Append(",");
                strQry.Append(AONFlg);
                strQry.Append(",");
                strQry.Append(GoodTillDays);
                strQry.Append(",'");
                // The good-till date is written as given. An empty GoodTillDt is not replaced
                // here.
                strQry.Append(EscapeSql(GoodTillDt));
                strQry.Append("',");
                strQry.Append(MinFillQty);
                strQry.Append(",'");
                strQry.Append(EscapeSql(ProCli));
                strQry.Append("','");
                strQry.Append(EscapeSql(CBrokerCode));
                strQry.Append("','");
                strQry.Append(EscapeSql(Remarks));
                strQry.Append("','");
                strQry.Append(EscapeSql(CustID));
                strQry.Append("','");
                strQry.Append(EscapeSql(ErrMsg));
                // The closing quote and parenthesis end FO_ERROR_DESC and the statement together.
                strQry.Append("')");

                strQuery = strQry.ToString();
                // Runs on the shared SQLite connection object from clsBALCommon, the same one each
                // insert in this class uses.
                nRetVal = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
            }
            catch (Exception e)
            {
                // The log entry carries the tag clsOrders_InsertDrvUploadOrders, the same tag the
                // other two FLOPPY_ORDERS_LOG inserts log under.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_InsertDrvUploadOrders", e, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }


            return nRetVal;
        }
        /// <summary>
        /// save Cmd Spr Upload Orders to SQLLite DB
        /// </summary>
        /// <returns></returns>
        public int InsertCmdSprOrders()
        {

            // Stays 0 when the insert throws, because the catch block does not set it.
            int nRetVal = 0;

            try
            {

                string strQuery = string.Empty;

                // Builds the same column list and the same values, field for field, as
                // InsertDrvSprOrders. A change to one of the two usually needs the same change in
                // the other.
                StringBuilder strQry = new StringBuilder();

                // Values follow this column order position by position.
                strQry.Append("Insert into FLOPPY_ORDERS_LOG (FO_REFERENCE_NO,FO_INSTRUMENT_NAME,FO_SYMBOL,");
                strQry.Append("FO_EXPIRY_DATE,FO_STRIKE_PRICE,FO_OPTION_TYPE,FO_OPEN_CLOSE, FO_COVER_UNCOVER,");
                strQry.Append("FO_BOOK_TYPE, FO_MKT_TYPE,FO_EXCH_ID,FO_CLIENT_ID, FO_BUY_SELL_IND,FO_QTY_ORIGINAL,");
                strQry.Append(" FO_QTY_DISC, FO_ORDER_PRICE, FO_TRIGGER_PRICE,FO_DISC_QTY_FLG,");
                strQry.Append(" FO_GTC_FLG, FO_DAY_FLG, FO_IOC_FLG, FO_MIN_FILL_FLG, FO_MKT_FLG, FO_STOP_LOSS_FLG,");
                strQry.Append(" FO_MIT_FLG, FO_AON_FLG, FO_GOOD_TILL_DAYS,FO_GOOD_TILL_DATE,FO_MIN_FILL_QTY,");
                strQry.Append(" FO_PRO_CLIENT,  FO_COUNTER_BROKER_CODE,FO_REMARKS,FO_CUSTODIAN_ID,FO_ERROR_DESC ) values");
                strQry.Append("(");
                // SerialNo, unquoted, fills FO_REFERENCE_NO.
                strQry.Append(SerialNo);
                strQry.Append(",'");
                strQry.Append(EscapeSql(Instrument));
                strQry.Append("','");
                // FO_SYMBOL gets the raw SecurityID here, as in InsertDrvSprOrders.
                strQry.Append(EscapeSql(SecurityID));
                strQry.Append("','");
                strQry.Append(EscapeSql(ExpDt));
                strQry.Append("',");
                // StrikePrice is not normalised in this method, so -0.01 is stored as -0.01.
                strQry.Append(StrikePrice);
                strQry.Append(",'");
                strQry.Append(EscapeSql(OptType));
                strQry.Append("','");
                strQry.Append(OC);
                strQry.Append("','");
                strQry.Append(UV);
                strQry.Append("','");
                strQry.Append(EscapeSql(BookType));
                strQry.Append("','");
                strQry.Append(EscapeSql(MktType));
                strQry.Append("','");
                strQry.Append(EscapeSql(Exchange));
                strQry.Append("','");
                strQry.Append(EscapeSql(ClientID));
                strQry.Append("','");
                strQry.Append(BuySellIndicator);
                strQry.Append("',");
                strQry.Append(QtyOriginalInDoubleUploadOrders);
                strQry.Append(",");
                strQry.Append(DiscQty);
                strQry.Append(",");
                strQry.Append(OrdPrice);
                strQry.Append(",");
                strQry.Append(TrgPrice);
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DQFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(GTCFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DayFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(IOCFlg));
                strQry.Append(",");
                // MFFlg, MITFlg and AONFlg below skip ConvertToInt, unlike the flags before them.
                strQry.Append(MFFlg);
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(MKTFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(StopLossFlg));
                strQry.Append(",");
                strQry.Append(MITFlg);
                strQry.Append(",");
                strQry.Append(AONFlg);
                strQry.Append(",");
                strQry.Append(GoodTillDays);
                strQry.Append(",'");
                // GoodTillDt is stored as given, with no '---' in place of an empty value.
                strQry.Append(EscapeSql(GoodTillDt));
                strQry.Append("',");
                strQry.Append(MinFillQty);
                strQry.Append(",'");
                strQry.Append(EscapeSql(ProCli));
                strQry.Append("','");
                strQry.Append(EscapeSql(CBrokerCode));
                strQry.Append("','");
                strQry.Append(EscapeSql(Remarks));
                strQry.Append("','");
                strQry.Append(EscapeSql(CustID));
                strQry.Append("','");
                strQry.Append(EscapeSql(ErrMsg));
                strQry.Append("')");

                strQuery = strQry.ToString();
                // The result of ExecuteNRowsAffected becomes the method's return value.
                nRetVal = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
            }
            catch (Exception e)
            {
                // Logged under the clsOrders_InsertDrvUploadOrders tag, as in the two methods
                // above.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_InsertDrvUploadOrders", e, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }


            return nRetVal;
        }



        /// <summary>
        /// InsertIntoEquityUploadOrders into Sqlite DB
        /// </summary>
        /// <returns></returns>
        public int InsertIntoEquityUploadOrders()
        {
            // Stays 0 if building or running the insert throws.
            int nRetVal = 0;

            try
            {

                string strQuery = string.Empty;
                StringBuilder strQry = new StringBuilder();

                // Positional insert: each value appended below lines up with one column here. This
                // list and the value sequence must change together.
                strQry.Append("Insert into equity_orders_offline(ORDO_ORDER_NO , ORDO_SERIAL_NO, ORDO_SEM_SMST_SECURITY_ID,ORDO_BTM_EMM_MKT_TYPE, ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID, ORDO_EPM_EM_ENTITY_ID,");
                strQry.Append(" ORDO_EXCH_ORDER_NO, ORDO_CLIENT_ID, ORDO_BUY_SELL_IND, ORDO_TRANS_CODE, ORDO_STATUS, ORDO_ENTRY_DATE, ORDO_ORDER_TIME, ORDO_QTY_ORIGINAL,");
                strQry.Append(" ORDO_QTY_REMAINING, ORDO_QTY_DISC, ORDO_QTY_DISC_REMAINING, ORDO_QTY_FILLED_TODAY, ORDO_ORDER_PRICE, ORDO_TRIGGER_PRICE, ORDO_DISC_QTY_FLG,");
                strQry.Append(" ORDO_GTC_FLG, ORDO_DAY_FLG, ORDO_IOC_FLG, ORDO_MIN_FILL_FLG, ORDO_MKT_FLG, ORDO_STOP_LOSS_FLG, ORDO_AON_FLG, ORDO_GOOD_TILL_DAYS,");
                strQry.Append(" ORDO_GOOD_TILL_DATE, ORDO_AUCTION_NO, ORDO_ACC_CODE, ORDO_UM_USER_ID, ORDO_MIN_FILL_QTY, ORDO_SETTLEMENT_DAYS, ORDO_COMPETITOR_PERIOD,");
                strQry.Append(" ORDO_SOLICITOR_PERIOD, ORDO_PRO_CLIENT, ORDO_PARTICIPANT_TYPE, ORDO_PARTICIPANT_CODE, ORDO_COUNTER_BROKER_CODE, ORDO_CUSTODIAN_CODE, ");
                strQry.Append(" ORDO_SETTLER, ORDO_REMARKS,ORDO_BSE_NOTICE_NUM,ORDO_BSE_DELV_FLAG, ");
                strQry.Append(" ORDO_EXT_CLIENT_ID, ORDO_SOURCE_FLG, ORDO_BUY_BACK_FLG, ORDO_CARRY_FORWARD_FLAG,");
                strQry.Append(" ORDO_PRODUCTID, ORDO_ORIGIN,ORDO_SERIES,ORDO_MKTPROT,ORDO_PORTFOLIO_FLG,");
                strQry.Append("ORDO_Settlement_Type,ORDO_PORTFOLIO_FLG_rev,ORDO_MKT_CAP,ORDO_TRANSACTION_VALUE,ORDO_LTP) values");
                strQry.Append("(");
                // OrderNo and SerialNo are the first two values, both unquoted. They fill
                // ORDO_ORDER_NO and ORDO_SERIAL_NO.
                strQry.Append(OrderNo);
                strQry.Append(",");
                strQry.Append(SerialNo);
                strQry.Append(",'");
                strQry.Append(EscapeSql(SecurityID));
                strQry.Append("','");
                strQry.Append(EscapeSql(MktType));
                strQry.Append("','");
                strQry.Append(EscapeSql(BookType));
                strQry.Append("','");
                strQry.Append(EscapeSql(Exchange));
                strQry.Append("','");
                // EntityID fills ORDO_EPM_EM_ENTITY_ID. The "'," that follows closes the quote so
                // that ExchOrderNo goes in bare.
                strQry.Append(EscapeSql(EntityID));
                strQry.Append("',");
                // ExchOrderNo and Transcode are appended unquoted, so they are written as numeric
                // literals.
                strQry.Append(ExchOrderNo);
                strQry.Append(",'");
                strQry.Append(EscapeSql(ClientID));
                strQry.Append("','");
                // BuySellIndicator is quoted. Transcode, next, is bare, and the ",'" after it
                // reopens a quote for OrdStatus.
                strQry.Append(BuySellIndicator);
                strQry.Append("',");
                strQry.Append(Transcode);
                strQry.Append(",'");
                // OrdStatus goes into ORDO_STATUS inside quotes.
                strQry.Append(OrdStatus);
                strQry.Append("','");
                // The entry date and the order time are two separate quoted text columns. Their
                // format is whatever those fields hold.
                strQry.Append(EscapeSql(OrderEntryDate));
                strQry.Append("','");
                strQry.Append(EscapeSql(OrderTime));
                strQry.Append("',");
                // The quantities use the double-typed upload fields: original, remaining,
                // disclosed, disclosed remaining and filled today, in that column order.
                strQry.Append(QtyOriginalInDoubleUploadOrders);
                strQry.Append(",");
                strQry.Append(QtyRemInDoubleUploadOrd);
                strQry.Append(",");
                strQry.Append(DiscQtyInDoubleUploadOrd);
                strQry.Append(",");
                strQry.Append(DiscQtyRem);
                strQry.Append(",");
                strQry.Append(QtyFillTodayUploadOrd);
                strQry.Append(",");
                // Order and trigger prices are written unquoted, as in the log-table inserts.
                strQry.Append(OrdPrice);
                strQry.Append(",");
                strQry.Append(TrgPrice);
                strQry.Append(",");
                // DQ, GTC, Day, IOC, MKT and stop-loss flags go through ConvertToInt. MFFlg, next,
                // does not.
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DQFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(GTCFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DayFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(IOCFlg));
                strQry.Append(",");
                strQry.Append(MFFlg);
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(MKTFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(StopLossFlg));
                strQry.Append(",");
                // ORDO_AON_FLG takes AonFlagUploadOrd, not the AONFlg field that the
                // FLOPPY_ORDERS_LOG and EQUITY_FLOPPY_ORDERS inserts use.
                strQry.Append(AonFlagUploadOrd);
                strQry.Append(",");
                strQry.Append(GoodTillDays);
                strQry.Append(",'");
                // For product 'E' the ORDO_GOOD_TILL_DATE column holds BasketOrdNo instead of a
                // date. Readers of that column have to check ORDO_PRODUCTID to know which of the
                // two it contains.
                if (ProdID == 'E')
                {
                    // The basket number goes in between the quotes already opened for the date
                    // column. A BasketOrdNo of 123, for example, is stored as '123'.
                    strQry.Append(BasketOrdNo);
                }
                else
                {
                    // Runs for every ProdID other than 'E'. The null-or-empty check right after it
                    // decides whether '---' is added.
                    strQry.Append(EscapeSql(GoodTillDt));
                    // A null or empty good-till date is stored as '---', so for any product other
                    // than 'E' this column is never an empty string.
                    if (string.IsNullOrEmpty(GoodTillDt)) strQry.Append("---");
                }
                strQry.Append("',");
                // AuctionNo is unquoted. The ",'" after it opens the quote for AccCode.
                strQry.Append(AuctionNo);
                strQry.Append(",'");
                strQry.Append(EscapeSql(AccCode));
                strQry.Append("',");
                // ORDO_UM_USER_ID takes the instance's UserId here, while
                // UpdateDrvOrdOfflineDrvOrdEntry fills the same column name from
                // gobjclsVariable.LoginID.
                strQry.Append(UserId);
                strQry.Append(",");
                // MinFillQtyInDoubleUploadOrd fills ORDO_MIN_FILL_QTY here, whereas the log-table
                // inserts use MinFillQty.
                strQry.Append(MinFillQtyInDoubleUploadOrd);
                strQry.Append(",");

                // SettlemnetDays, CompetitorPeriod and SolicitorPeriod are three bare numeric
                // values in a row. A non-numeric value in any of them would leave the statement
                // malformed.
                strQry.Append(SettlemnetDays);
                strQry.Append(",");
                strQry.Append(CompetitorPeriod);
                strQry.Append(",");
                strQry.Append(SolicitorPeriod);
                strQry.Append(",'");
                strQry.Append(EscapeSql(ProCli));
                strQry.Append("','");
                strQry.Append(EscapeSql(ParticipantType));
                strQry.Append("','");
                strQry.Append(EscapeSql(ParticipantCode));
                strQry.Append("','");
                strQry.Append(EscapeSql(CBrokerCode));
                strQry.Append("','");
                strQry.Append(EscapeSql(CustID));
                strQry.Append("','");
                strQry.Append(EscapeSql(Settler));
                strQry.Append("','");
                strQry.Append(EscapeSql(Remarks));
                strQry.Append("','");
                strQry.Append(EscapeSql(BseNoticeNum));
                strQry.Append("','");
                strQry.Append(EscapeSql(BseDelvFlag));
                strQry.Append("','");
                strQry.Append(EscapeSql(ExchClientID));
                strQry.Append("','");
                // SourceFlg is quoted and appended without EscapeSql, as ProdID is further down.
                strQry.Append(SourceFlg);
                strQry.Append("','");
                strQry.Append(EscapeSql(BuyBackFlg));
                strQry.Append("','");
                strQry.Append(EscapeSql(CarryFwdFlg));
                strQry.Append("','");
                // The same ProdID that picked basket number or date for ORDO_GOOD_TILL_DATE is
                // stored here. That is how a reader of the row tells the two cases apart.
                strQry.Append(ProdID);
                strQry.Append("','");
                strQry.Append(EscapeSql(Origin));
                strQry.Append("','");                
                strQry.Append(EscapeSql(Series));
                strQry.Append("',");

                // Mprot, SettType, MktCAP, TransactionValue and Ltp are appended unquoted, while
                // PortFolioFlag and PortFolioFlagRev are quoted. The quote pattern around each
                // value must match the type of the column it fills.
                strQry.Append(Mprot);
                strQry.Append(",'");
                strQry.Append(PortFolioFlag);
                strQry.Append("',");
                strQry.Append(SettType);
                strQry.Append(",'"); 
                strQry.Append(PortFolioFlagRev);
                strQry.Append("',");
                strQry.Append(MktCAP);
                strQry.Append(",");
                strQry.Append(TransactionValue);
                strQry.Append(",");
                strQry.Append(Ltp);
                // The last value is numeric, so the statement closes with ")" and not "')".
                strQry.Append(")");

                strQuery = strQry.ToString();
                // The insert's row-count result is returned to the caller. It stays 0 if an
                // exception is logged instead.
                nRetVal = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
            }
            catch (Exception e)
            {
                // Logged under clsOrders_InsertIntoEquityUploadOrders, so failures of this insert
                // can be found apart from the log-table ones.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_InsertIntoEquityUploadOrders", e, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }


            return nRetVal;
        }

        /// <summary>
        /// save Equity Upload Orders to SQLLite DB  equity_floppy_orders table
        /// </summary>
        /// <returns></returns>
        public int InsertEquUploadOrders()
        {
            // Stays 0 when the catch block runs, since that block leaves it unchanged.
            int nRetVal = 0;

            try
            {
                string strQuery = string.Empty;

                StringBuilder strQry = new StringBuilder();

                // Value order follows this column list. The market protection column comes last.
                strQry.Append("Insert into EQUITY_FLOPPY_ORDERS (FO_REFERENCE_NO,FO_SYMBOL,");
                strQry.Append(" FO_BOOK_TYPE, FO_MKT_TYPE,FO_EXCH_ID,");
                strQry.Append(" FO_CLIENT_ID, FO_BUY_SELL_IND,FO_QTY_ORIGINAL,");
                strQry.Append(" FO_QTY_DISC, FO_ORDER_PRICE, FO_TRIGGER_PRICE,FO_DISC_QTY_FLG,");
                strQry.Append(" FO_GTC_FLG, FO_DAY_FLG, FO_IOC_FLG, FO_MIN_FILL_FLG, FO_MKT_FLG,");
                strQry.Append(" FO_STOP_LOSS_FLG,FO_AON_FLG, FO_GOOD_TILL_DAYS,FO_GOOD_TILL_DATE,FO_MIN_FILL_QTY,");
                strQry.Append(" FO_PRO_CLIENT,FO_COUNTER_BROKER_CODE,FO_REMARKS,FO_CUSTODIAN_ID,FO_ERROR_DESC,FO_BUY_BACK_FLG,FO_CARRY_FORWARD_FLAG,FO_MKTPROT) values");
                strQry.Append("(");
                // FO_REFERENCE_NO, unquoted. This table has no instrument, expiry, strike,
                // option-type, open/close or cover/uncover columns, so the symbol follows straight
                // away.
                strQry.Append(SerialNo);
                strQry.Append(",'");
                // FO_SYMBOL gets SecurityID as it is, not the GetSecuritySymbol result used by
                // InsertCmdUploadOrders.
                strQry.Append(EscapeSql(SecurityID));
                strQry.Append("','");
                strQry.Append(EscapeSql(BookType));
                strQry.Append("','");
                strQry.Append(EscapeSql(MktType));
                strQry.Append("','");
                strQry.Append(EscapeSql(Exchange));
                strQry.Append("','");
                strQry.Append(EscapeSql(ClientID));
                strQry.Append("','");
                strQry.Append(BuySellIndicator);
                strQry.Append("',");
                // Original quantity from the double-typed upload field. Disclosed quantity, price
                // and trigger follow unquoted.
                strQry.Append(QtyOriginalInDoubleUploadOrders);
                strQry.Append(",");
                strQry.Append(DiscQty);
                strQry.Append(",");
                strQry.Append(OrdPrice);
                strQry.Append(",");
                strQry.Append(TrgPrice);
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DQFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(GTCFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DayFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(IOCFlg));
                strQry.Append(",");
                strQry.Append(MFFlg);
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(MKTFlg));
                strQry.Append(",");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(StopLossFlg));
                strQry.Append(",");
                // AONFlg is appended directly. No MIT flag is written, because the column list has
                // no FO_MIT_FLG.
                strQry.Append(AONFlg);
                strQry.Append(",");
                strQry.Append(GoodTillDays);
                strQry.Append(",'");
                // An empty GoodTillDt stays empty here. Only InsertIntoEquityUploadOrders swaps in
                // '---'.
                strQry.Append(EscapeSql(GoodTillDt));
                strQry.Append("',");
                strQry.Append(MinFillQty);
                strQry.Append(",'");
                strQry.Append(EscapeSql(ProCli));
                strQry.Append("','");
                strQry.Append(EscapeSql(CBrokerCode));
                strQry.Append("','");
                strQry.Append(EscapeSql(Remarks));
                strQry.Append("','");
                strQry.Append(EscapeSql(CustID));
                strQry.Append("','");
                strQry.Append(EscapeSql(ErrMsg));

                // Three quoted columns follow ErrMsg in this table: the buy-back flag, the
                // carry-forward flag and the market protection value.
                strQry.Append("','");               
                strQry.Append(EscapeSql(BuyBackFlg));
                strQry.Append("','");
                strQry.Append(EscapeSql(CarryFwdFlg));
                strQry.Append("','");
                // Mprot is placed inside quotes here, while InsertIntoEquityUploadOrders writes
                // the same field unquoted into ORDO_MKTPROT.
                strQry.Append(Mprot);

                strQry.Append("')");

                strQuery = strQry.ToString();
                // Executed on the same shared SQLite object as the other inserts.
                nRetVal = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);

            }

            catch (Exception e)
            {
                // Logged under the clsOrders_InsertEquUploadOrders tag.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_InsertEquUploadOrders", e, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            // Row count from the insert, or 0 after a logged exception.
            return nRetVal;
        }

        #region Drv
        /// <summary>
        /// Builds the ORDERS_OFFLINE update statement
        /// </summary>
        public string UpdateDrvOrdOfflineDrvOrdEntry()
        {

            // Stays empty when an exception is logged, and that empty string is what the method
            // returns.
            string StrOfflineQry = string.Empty;

            // Every exception from the conversions below is caught here. The caller has to treat
            // an empty return as a failed build.
            try
            {
                System.Text.StringBuilder strQry = new System.Text.StringBuilder();

                // The target is ORDERS_OFFLINE, a different table name from equity_orders_offline,
                // which InsertIntoEquityUploadOrders fills.
                strQry.Append("update ORDERS_OFFLINE ");
                strQry.Append(" SET ORDO_ORDER_NO = ");
                // The order number is appended as it is. The other numeric fields are turned into
                // text and back through ConvertToDouble before being appended.
                strQry.Append(OrderNo);
                // ORDO_ORDER_NO is a bare number. This separator opens the quote for the exchange
                // ID.
                strQry.Append(",ORDO_EXCH_ID = '");
                strQry.Append(EscapeSql(Exchange));

                strQry.Append("',ORDO_UM_USER_ID = ");
                // LoginID is converted with Convert.ToInt32, which throws for non-numeric text.
                // That exception ends the method with an empty result.
                strQry.Append(Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID));
                // SecurityID is stored as given, not mapped to a symbol.
                strQry.Append(",ORDO_SEM_SMST_SECURITY_ID = '");
                strQry.Append(EscapeSql(SecurityID));
                strQry.Append("',ORDO_BTM_BOOK_TYPE = '");
                strQry.Append(EscapeSql(BookType));
                strQry.Append("',ORDO_BTM_EMM_MKT_TYPE = '");
                // The market type column receives ConvertBookStrToMktStr applied to MktType, not
                // MktType itself.
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(MktType));
                strQry.Append("',ORDO_EPM_EM_ENTITY_ID = '");

                // EntityID, ClientID, ProCli and CBrokerCode are each escaped and quoted in turn.
                strQry.Append(EscapeSql(EntityID));
                strQry.Append("',ORDO_CLIENT_ID = '");
                strQry.Append(EscapeSql(ClientID));
                strQry.Append("',ORDO_PRO_CLIENT = '");
                strQry.Append(EscapeSql(ProCli));
                strQry.Append("',ORDO_COUNTER_BROKER_CODE = '");
                strQry.Append(EscapeSql(CBrokerCode));
                strQry.Append("',ORDO_BUY_SELL_IND = '");
                // BuySellIndicator goes in quoted, without EscapeSql.
                strQry.Append(BuySellIndicator);
                strQry.Append("',ORDO_MKT_FLG = ");
                // MKTFlg is the one flag in this statement passed through ConvertToDouble. AON,
                // IOC, GTC, Day, stop-loss and MIT use ConvertToInt further down.
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(MKTFlg.ToString()));
                strQry.Append(" ,ORDO_MIN_FILL_QTY = ");
                // MinFillQty and DiscQty are each turned to text and passed through
                // ConvertToDouble before being appended.
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(MinFillQty.ToString()));
                strQry.Append(" ,ORDO_QTY_DISC = ");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(DiscQty.ToString()));
                strQry.Append(" ,ORDO_QTY_ORIGINAL= ");
                // Original and remaining quantity are both set to TotQty. For example, TotQty 500
                // gives 500 original and 500 remaining, so the stored order shows nothing filled.
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(TotQty.ToString()));
                // The same TotQty value as ORDO_QTY_ORIGINAL, so each rebuild of this statement
                // resets the remaining quantity to the full total.
                strQry.Append(" ,ORDO_QTY_REMAINING = ");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(TotQty.ToString()));
                strQry.Append(",ORDO_ORDER_PRICE = ");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(OrdPrice.ToString()));
                strQry.Append(",ORDO_TRIGGER_PRICE = ");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(TrgPrice.ToString()));

                // The good-till date is quoted text, with no '---' put in for an empty value.
                strQry.Append(",ORDO_GOOD_TILL_DATE = '");
                // GoodTillDt, Remarks, Settler and AccCode are called with ToString() directly, so
                // a null value in any of them throws here and the method returns an empty string.
                strQry.Append(EscapeSql(GoodTillDt.ToString()));

                strQry.Append("',ORDO_AON_FLG = ");
                // Flags pass through ConvertToInt so that they are stored as integers.
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(AONFlg.ToString()));
                // IOC, GTC, Day and stop-loss flags follow the same ToString and ConvertToInt
                // pattern as the AON flag.
                strQry.Append(",ORDO_IOC_FLG = ");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(IOCFlg.ToString()));
                strQry.Append(",ORDO_GTC_FLG = ");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(GTCFlg.ToString()));
                strQry.Append(",ORDO_DAY_FLG = ");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(DayFlg.ToString()));
                strQry.Append(",ORDO_STOP_LOSS_FLG = ");
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(StopLossFlg.ToString()));
                strQry.Append(",ORDO_REMARKS = '");
                strQry.Append(EscapeSql(Remarks.ToString()));
                strQry.Append("',ORDO_SETTLER = '");
                strQry.Append(EscapeSql(Settler.ToString()));
                strQry.Append("',ORDO_TRANS_CODE = ");
                // Transcode and GoodTillDays are appended bare as numbers between quoted text
                // columns.
                strQry.Append(Transcode);
                strQry.Append(",ORDO_GOOD_TILL_DAYS = ");
                strQry.Append(GoodTillDays);

                // ParticipantType is escaped. AccCode, two lines on, is escaped after a direct
                // ToString call.
                strQry.Append(",ORDO_PARTICIPANT_TYPE = '");
                strQry.Append(EscapeSql(ParticipantType));                    
                strQry.Append("',ORDO_ACC_CODE = '");
                strQry.Append(EscapeSql(AccCode.ToString()));
                // SourceFlg, OC and UV are turned to text with ToString and quoted without
                // EscapeSql.
                strQry.Append("',ORDO_SOURCE_FLG = '");
                strQry.Append(SourceFlg.ToString());
                // ORDO_GIVE_UP_FLG, ORDO_ORDER_TYPE and ORDO_LEG_NO are set only by this update.
                // None of the inserts here writes them.
                strQry.Append("',ORDO_GIVE_UP_FLG = '");
                strQry.Append(EscapeSql(GiveUpFlg));
                strQry.Append("',ORDO_OPEN_CLOSE = '");
                // Open/close and cover/uncover go to ORDERS_OFFLINE here, while the inserts write
                // them to FLOPPY_ORDERS_LOG only.
                strQry.Append(OC.ToString());
                strQry.Append("',ORDO_COVER_UNCOVER = '");
                strQry.Append(UV.ToString());
                strQry.Append("',ORDO_MIT_FLG = ");
                // ORDO_MIT_FLG takes its value from MITFlg.
                strQry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(MITFlg.ToString()));
                // OrdType is escaped and quoted. The fixed leg-number clause that follows starts
                // by closing this quote.
                strQry.Append(",ORDO_ORDER_TYPE = '");
                strQry.Append(EscapeSql(OrdType));

                // The leg number is always written as '1'.
                strQry.Append("',ORDO_LEG_NO = '1'");

                strQry.Append(",ORDO_PRODUCTID = '");
                // ProdID is quoted as it stands in ORDO_PRODUCTID.
                strQry.Append(ProdID);
                strQry.Append("',ORDO_ORIGIN = '");
                strQry.Append(EscapeSql(Origin));
                // The statement ends after ORDO_ORIGIN with its closing quote. Any further clause
                // is left to whatever code receives the returned string.
                strQry.Append("'");

                // The text becomes the return value only when every step above completed without
                // throwing.
                StrOfflineQry = strQry.ToString();
            }
            catch (Exception e)
            {
                // Logged under the tag clsOrders_UpdateEqOffLineOrdOrdEntry, which is the string
                // to search for when this builder fails.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_UpdateEqOffLineOrdOrdEntry", e, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }


            // Returns the complete statement, or an empty string after a logged exception.
            return StrOfflineQry;
        }
        #endregion
    }
}
