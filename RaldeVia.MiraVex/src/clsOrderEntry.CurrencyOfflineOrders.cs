/*
 * Builds SQL text for derivative orders held offline, using the values already set on this
 * clsOrderEntry instance. Two methods build an INSERT and run it straight away through
 * clsBALCommon.gobjSqlLiteDB: one writes to cdx_orders_offline and the other to
 * CDX_FLOPPY_ORDERS_LOG. The other methods only return SQL strings for a caller to run. These are
 * UPDATE statements for CDX_ORDERS_OFFLINE and CMD_ORDERS_OFFLINE, a listing SELECT joined to
 * SECURITY_EXCH_MAP, and two single-row SELECTs keyed by serial number. Values come from the
 * instance's properties or from global login and client state, so these must be filled in before
 * any call. Each public method catches any exception, logs it through LogInformation and returns 0
 * or an empty string instead of throwing.
 */
#region Using Directives
using System;
using System.Text;
#endregion

namespace RaldeVia.MiraVex
{
    public partial class clsOrderEntry
    {

        /// <summary>
        /// Doubles single quotes so a text value can sit inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // A value such as O'Neil becomes O''Neil, so the quote no longer ends the SQL literal
            // it is placed in. A null value stays null, and StringBuilder.Append adds nothing for
            // a null string, so a null property ends up as the empty literal '' in the built
            // statement.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Inserts one row into cdx_orders_offline from the current property values. It returns
        /// whatever ExecuteNRowsAffected returns for the statement. It returns 0 when building or
        /// running the statement throws, because the catch only logs.
        /// </summary>
        public int InsertIntoCdxUploadOrders()
        {
            // This stays 0 on the failure path, since it is only reassigned after the query has
            // been built and executed.
            int nRetVal = 0;
            try
            {
                string _strQry = string.Empty;
                StringBuilder objSBQuery = new StringBuilder();
                // The column list is positional. The values appended below must follow exactly
                // this order, so a column added here needs a value appended at the matching place,
                // with the matching quoting.
                objSBQuery.Append("Insert into cdx_orders_offline(ORDO_ORDER_NO , ORDO_SERIAL_NO, ORDO_SEM_SMST_SECURITY_ID,ORDO_BTM_EMM_MKT_TYPE, ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID, ORDO_EPM_EM_ENTITY_ID,");
                objSBQuery.Append(" ORDO_EXCH_ORDER_NO, ORDO_CLIENT_ID, ORDO_BUY_SELL_IND, ORDO_TRANS_CODE, ORDO_STATUS, ORDO_ENTRY_DATE, ORDO_ORDER_TIME, ORDO_QTY_ORIGINAL,");
                objSBQuery.Append(" ORDO_QTY_REMAINING, ORDO_QTY_DISC, ORDO_QTY_DISC_REMAINING, ORDO_QTY_FILLED_TODAY, ORDO_ORDER_PRICE, ORDO_TRIGGER_PRICE, ORDO_DISC_QTY_FLG,");
                objSBQuery.Append(" ORDO_GTC_FLG, ORDO_DAY_FLG, ORDO_IOC_FLG, ORDO_MIN_FILL_FLG, ORDO_MKT_FLG, ORDO_STOP_LOSS_FLG, ORDO_AON_FLG, ORDO_GOOD_TILL_DAYS,");
                objSBQuery.Append(" ORDO_GOOD_TILL_DATE, ORDO_ACC_CODE, ORDO_UM_USER_ID, ORDO_MIN_FILL_QTY, ORDO_SETTLEMENT_DAYS, ORDO_COMPETITOR_PERIOD,");
                objSBQuery.Append(" ORDO_SOLICITOR_PERIOD, ORDO_PRO_CLIENT, ORDO_PARTICIPANT_TYPE, ORDO_PARTICIPANT_CODE, ORDO_COUNTER_BROKER_CODE, ORDO_CUSTODIAN_CODE, ");
                objSBQuery.Append(" ORDO_SETTLER, ORDO_REMARKS,");
                objSBQuery.Append(" ORDO_SOURCE_FLG,");
                objSBQuery.Append(" ORDO_PRODUCTID, ORDO_ORIGIN,ORDO_Settlement_Type,ORDO_ORDER_TYPE,");
                objSBQuery.Append(" ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,ORDO_LEG_NO,ORDO_SPREAD_PRICE_DIFF,");
                objSBQuery.Append(" ORDO_GIVE_UP_FLG,ORDO_SEM_SMST_SECURITY_ID_Leg2,ORDO_MIT_FLG) values");
                objSBQuery.Append("(");
                // OrderNo and SerialNo are written bare, without quotes, so they must render as
                // plain numbers.
                objSBQuery.Append(this.OrderNo);
                objSBQuery.Append(",");
                objSBQuery.Append(this.SerialNo);
                // Each text value sits between a fragment ending in a quote and a fragment
                // starting with one, for example ",'" then the value then "','". Keep these pairs
                // balanced when inserting or removing a column, or every later value shifts into
                // the wrong quotes.
                objSBQuery.Append(",'");
                objSBQuery.Append(EscapeSqlText(this.SecurityID));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.MktType));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.BookType));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.Exchange));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.EntityID));
                objSBQuery.Append("',");
                // ExchOrderNo is a bare numeric value, closed off by the ",'" that opens
                // ClientID's literal.
                objSBQuery.Append(this.ExchOrderNo);
                objSBQuery.Append(",'");
                objSBQuery.Append(EscapeSqlText(this.ClientID));
                objSBQuery.Append("','");
                // BuySellIndicator is placed between quotes exactly as it renders, without passing
                // through EscapeSqlText.
                objSBQuery.Append(this.BuySellIndicator);
                objSBQuery.Append("',"); //nTransCode
                // Transcode is written without quotes, between the "'," that closes the buy/sell
                // literal and the ",'" that opens the status literal.
                objSBQuery.Append(this.Transcode);
                objSBQuery.Append(",'");
                objSBQuery.Append(this.OrdStatus);
                objSBQuery.Append("','");
                // Entry date and order time are stored as quoted text exactly as the properties
                // hold them; no date formatting is applied here.
                objSBQuery.Append(EscapeSqlText(this.OrderEntryDate));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.OrderTime));
                objSBQuery.Append("',");
                // The quantities in this insert come from the ...InDoubleUploadOrders /
                // ...UploadOrd properties and DiscQtyRem. The update builders below use TotQty and
                // DiscQty instead.
                objSBQuery.Append(this.QtyOriginalInDoubleUploadOrders);
                objSBQuery.Append(",");
                objSBQuery.Append(this.QtyRemInDoubleUploadOrd);               
                objSBQuery.Append(",");
                objSBQuery.Append(this.DiscQtyInDoubleUploadOrd);
                objSBQuery.Append(",");
                objSBQuery.Append(this.DiscQtyRem);
                objSBQuery.Append(",");
                objSBQuery.Append(this.QtyFillTodayUploadOrd);
                objSBQuery.Append(",");
                objSBQuery.Append(this.OrdPrice);
                objSBQuery.Append(",");
                objSBQuery.Append(this.TrgPrice);
                objSBQuery.Append(",");
                // Each order flag passes through ConvertToInt and is written without quotes, so
                // the flag columns receive numeric values.
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.DQFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.GTCFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.DayFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.IOCFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.MFFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.MKTFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.StopLossFlg));
                objSBQuery.Append(",");
                //AonFlagUploadOrd
                objSBQuery.Append(this.AonFlagUploadOrd);
                objSBQuery.Append(",");
                objSBQuery.Append(this.GoodTillDays);
                objSBQuery.Append(",'");
                // The good-till date is quoted text, while GoodTillDays just before it is numeric.
                objSBQuery.Append(EscapeSqlText(this.GoodTillDt));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.AccCode));
                objSBQuery.Append("',");
                // The user ID here comes from the UserId property. The UPDATE builders instead
                // read the global login ID.
                objSBQuery.Append(this.UserId);
                objSBQuery.Append(",");
                // The next values are all bare numbers: minimum fill quantity, settlement days,
                // competitor period and solicitor period.
                objSBQuery.Append(this.MinFillQtyInDoubleUploadOrd);
                objSBQuery.Append(",");
                objSBQuery.Append(this.SettlemnetDays);
                objSBQuery.Append(",");
                objSBQuery.Append(this.CompetitorPeriod);
                objSBQuery.Append(",");
                objSBQuery.Append(this.SolicitorPeriod);
                objSBQuery.Append(",'");
                // This starts a run of quoted text columns, from pro/client through remarks, each
                // passed through EscapeSqlText.
                objSBQuery.Append(EscapeSqlText(this.ProCli));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.ParticipantType));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.ParticipantCode));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.CBrokerCode));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.CustID));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.Settler));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.Remarks));
                objSBQuery.Append("','");
                // SourceFlg and ProdID are placed inside quotes as they render, without escaping.
                objSBQuery.Append(this.SourceFlg);                
                objSBQuery.Append("','");
                objSBQuery.Append(this.ProdID);
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.Origin));
                objSBQuery.Append("',");
                // SettType is a bare number, closing the Origin literal with "'," and opening
                // OrdType's with ",'".
                objSBQuery.Append(this.SettType);
                objSBQuery.Append(",'");
                objSBQuery.Append(EscapeSqlText(this.OrdType));
                objSBQuery.Append("','");
                objSBQuery.Append(this.OC);
                objSBQuery.Append("','");
                objSBQuery.Append(this.UV);
                objSBQuery.Append("','");
                // The leg number is written as quoted text from LegNoUploadOrd. The UPDATE
                // builders always store '1' instead.
                objSBQuery.Append(this.LegNoUploadOrd);
                objSBQuery.Append("',");
                // The spread price difference is numeric and unquoted.
                objSBQuery.Append(this.SpreadPriceDiffUploadOrd);
                objSBQuery.Append(",'");
                objSBQuery.Append(EscapeSqlText(this.GiveUpFlg));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.SecurityID2));
                objSBQuery.Append("','");
                // MITFlg is the last value and is stored as escaped quoted text in this table,
                // while InsertCdxUploadOrders passes it through ConvertToInt.
                objSBQuery.Append(EscapeSqlText(this.MITFlg));
                objSBQuery.Append("'");
                // This closing parenthesis ends the VALUES list. It comes after the final quote
                // that closes MITFlg's literal.
                objSBQuery.Append(")");

                _strQry = objSBQuery.ToString();
                // The statement runs immediately against the shared gobjSqlLiteDB connection
                // object, and its result becomes the return value.
                nRetVal = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(_strQry);
            }
            catch (Exception ex)
            {
                // Logged under the tag clsOrders_InsertIntoCdxUploadOrders with Information
                // criticality. The exception is not rethrown, so callers detect failure only
                // through the 0 return.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_InsertIntoCdxUploadOrders", ex, "", clsConstantsEnums.EnumCriticality.Information,
                                                                  clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return nRetVal;
        }
        /// <summary>
        /// Function Saves Data as master of CDX_FLOPPY_ORDERS_LOG
        /// </summary>
        /// <returns></returns>
        public int InsertCdxUploadOrders()
        {
            // Writes one row to CDX_FLOPPY_ORDERS_LOG describing the order, including the
            // instrument details and the text in ErrMsg. It returns the ExecuteNRowsAffected
            // result, or 0 if anything throws.
            int nRetVal = 0;
            try
            {
                string _strQry = string.Empty;
                StringBuilder objSBQuery = new StringBuilder();
                // As with the other insert, the values below must follow this column order one for
                // one.
                objSBQuery.Append("Insert into CDX_FLOPPY_ORDERS_LOG (FO_REFERENCE_NO,FO_INSTRUMENT_NAME,FO_SYMBOL,FO_EXPIRY_DATE,FO_STRIKE_PRICE,FO_OPTION_TYPE,");
                objSBQuery.Append(" FO_OPEN_CLOSE, FO_COVER_UNCOVER, FO_BOOK_TYPE, FO_MKT_TYPE,FO_EXCH_ID,");
                objSBQuery.Append(" FO_CLIENT_ID, FO_BUY_SELL_IND,FO_QTY_ORIGINAL,");
                objSBQuery.Append(" FO_QTY_DISC, FO_ORDER_PRICE, FO_TRIGGER_PRICE,FO_DISC_QTY_FLG,");
                objSBQuery.Append(" FO_GTC_FLG, FO_DAY_FLG, FO_IOC_FLG, FO_MIN_FILL_FLG, FO_MKT_FLG, FO_STOP_LOSS_FLG,");
                objSBQuery.Append(" FO_MIT_FLG, FO_AON_FLG, FO_GOOD_TILL_DAYS,FO_GOOD_TILL_DATE,FO_MIN_FILL_QTY,");
                objSBQuery.Append(" FO_PRO_CLIENT,  FO_COUNTER_BROKER_CODE,FO_REMARKS,FO_CUSTODIAN_ID,FO_ERROR_DESC ) values");
                objSBQuery.Append("(");
                // SerialNo is stored as FO_REFERENCE_NO and written without quotes.
                objSBQuery.Append(this.SerialNo);
                objSBQuery.Append(",'");
                objSBQuery.Append(EscapeSqlText(this.Instrument));
                objSBQuery.Append("','");
                // The symbol column is not a property; it is looked up from SecurityID through
                // GetSecuritySymbol, and the result is escaped before being quoted.
                objSBQuery.Append(EscapeSqlText(clsBALCommon.gobjclsFunction.GetSecuritySymbol(this.SecurityID)));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.ExpDt));
                objSBQuery.Append("',");
                // InvariantCulture keeps the decimal separator a period, so a strike price of
                // 1234.5 is written as 1234.5 and SQL reads it as a single numeric literal.
                objSBQuery.Append(this.StrikePrice.ToString(System.Globalization.CultureInfo.InvariantCulture));
                objSBQuery.Append(",'");
                objSBQuery.Append(EscapeSqlText(this.OptType));
                objSBQuery.Append("','");
                // OC and UV go between quotes as they render, with no escaping.
                objSBQuery.Append(this.OC);
                objSBQuery.Append("','");
                objSBQuery.Append(this.UV);
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.BookType));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.MktType));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.Exchange));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.ClientID));
                objSBQuery.Append("','");
                objSBQuery.Append(this.BuySellIndicator);
                objSBQuery.Append("',");
                // The original quantity uses the same property as the cdx_orders_offline insert.
                // The disclosed quantity, however, comes from DiscQty rather than
                // DiscQtyInDoubleUploadOrd.
                objSBQuery.Append(this.QtyOriginalInDoubleUploadOrders);
                objSBQuery.Append(",");
                objSBQuery.Append(this.DiscQty);             
                objSBQuery.Append(",");
                objSBQuery.Append(this.OrdPrice);
                objSBQuery.Append(",");
                objSBQuery.Append(this.TrgPrice);
                objSBQuery.Append(",");
                // Each flag, including MITFlg and AONFlg below, passes through ConvertToInt and is
                // written unquoted.
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.DQFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.GTCFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.DayFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.IOCFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.MFFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.MKTFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.StopLossFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.MITFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.AONFlg));
                objSBQuery.Append(",");
                objSBQuery.Append(this.GoodTillDays);
                objSBQuery.Append(",'");
                objSBQuery.Append(EscapeSqlText(this.GoodTillDt));
                objSBQuery.Append("',");
                // MinFillQty is the plain property here, while the other insert uses
                // MinFillQtyInDoubleUploadOrd.
                objSBQuery.Append(this.MinFillQty);
                objSBQuery.Append(",'");
                objSBQuery.Append(EscapeSqlText(this.ProCli));                
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.CBrokerCode));
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.Remarks));                               
                objSBQuery.Append("','");
                objSBQuery.Append(EscapeSqlText(this.CustID));
                objSBQuery.Append("','");
                // ErrMsg fills FO_ERROR_DESC, so this row carries whatever message was set on the
                // instance before the call.
                objSBQuery.Append(EscapeSqlText(this.ErrMsg));
                // A single fragment closes both the last literal and the VALUES parenthesis.
                objSBQuery.Append("')");

                _strQry = objSBQuery.ToString();
                // Executed immediately, like the other insert.
                nRetVal = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(_strQry);
            }
            catch (Exception ex)
            {
                // Logged with its own method tag; the return value stays 0.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_InsertCdxUploadOrders", ex, "", clsConstantsEnums.EnumCriticality.Information,
                                                                  clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return nRetVal;
        }
        /// <summary>
        /// Function builds the update query for CDX_ORDERS_OFFLINE
        /// </summary>
        /// <returns></returns>
        public string UpdateCdxOrdOfflineDrvOrdEntry()
        {
            //UpdateCommandCDX        
            string strQuery = string.Empty;
            // Builds and returns the UPDATE statement text without executing it. It returns an
            // empty string if any step throws, because strQuery is assigned only after the whole
            // statement has been built.
            try
            {
                // The statement is split across two builders. The first ends with "ORDO_MKT_FLG =
                // " and the second starts with that flag's value, so both are needed, and they are
                // joined in this order at the end.
                StringBuilder objParamQry = new StringBuilder();
                StringBuilder objParamQry2 = new StringBuilder();
                objParamQry.Append("update CDX_ORDERS_OFFLINE ");
                objParamQry.Append(" SET ORDO_ORDER_NO = ");
                objParamQry.Append(this.OrderNo);
                objParamQry.Append(",ORDO_EXCH_ID = '");
                objParamQry.Append(EscapeSqlText(this.Exchange));
                objParamQry.Append("',ORDO_UM_USER_ID = ");
                // The user ID written here is the global login ID converted with Convert.ToInt32,
                // not the instance's UserId. If the conversion throws, the method returns an empty
                // string.
                objParamQry.Append(Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID));
                objParamQry.Append(",ORDO_SEM_SMST_SECURITY_ID = '");
                objParamQry.Append(EscapeSqlText(this.SecurityID));
                objParamQry.Append("',ORDO_BTM_BOOK_TYPE = '");
                objParamQry.Append(EscapeSqlText(this.BookType));
                objParamQry.Append("',ORDO_BTM_EMM_MKT_TYPE = '");
                // The market type column gets MktType after it passes through
                // ConvertBookStrToMktStr, not the raw property used by the inserts.
                objParamQry.Append(EscapeSqlText(clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(this.MktType)));
                objParamQry.Append("',ORDO_EPM_EM_ENTITY_ID = '");
                objParamQry.Append(EscapeSqlText(this.EntityID));
                objParamQry.Append("',ORDO_CLIENT_ID = '");
                objParamQry.Append(EscapeSqlText(this.ClientID));
                objParamQry.Append("',ORDO_PRO_CLIENT = '");
                objParamQry.Append(EscapeSqlText(this.ProCli));
                objParamQry.Append("',ORDO_COUNTER_BROKER_CODE = '");
                objParamQry.Append(EscapeSqlText(this.CBrokerCode));
                objParamQry.Append("',ORDO_BUY_SELL_IND = '");
                objParamQry.Append(this.BuySellIndicator);
                objParamQry.Append("',ORDO_MKT_FLG = ");
                // Numeric values are turned to strings and back through ConvertToDouble before
                // being appended without quotes.
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.MKTFlg.ToString()));
                objParamQry2.Append(" ,ORDO_MIN_FILL_QTY = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.MinFillQty.ToString()));
                objParamQry2.Append(" ,ORDO_QTY_DISC = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.DiscQty.ToString()));
                objParamQry2.Append(" ,ORDO_QTY_ORIGINAL= ");
                // ORDO_QTY_ORIGINAL and ORDO_QTY_REMAINING both take TotQty. For example, a total
                // of 500 sets both columns to 500, so no filled quantity carries over into this
                // statement.
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.TotQty.ToString()));
                objParamQry2.Append(" ,ORDO_QTY_REMAINING = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.TotQty.ToString()));
                objParamQry2.Append(",ORDO_ORDER_PRICE = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.OrdPrice.ToString()));
                objParamQry2.Append(",ORDO_TRIGGER_PRICE = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.TrgPrice.ToString()));
                objParamQry2.Append(",ORDO_GOOD_TILL_DATE = '");
                // GoodTillDt, Remarks, Settler and AccCode are each called with ToString before
                // escaping. If any of them is null, that call throws and the method returns an
                // empty string.
                objParamQry2.Append(EscapeSqlText(this.GoodTillDt.ToString()));
                objParamQry2.Append("',ORDO_AON_FLG = ");
                // The flags pass through ConvertToInt after ToString and are written without
                // quotes.
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.AONFlg.ToString()));
                objParamQry2.Append(",ORDO_IOC_FLG = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.IOCFlg.ToString()));
                objParamQry2.Append(",ORDO_GTC_FLG = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.GTCFlg.ToString()));
                objParamQry2.Append(",ORDO_DAY_FLG = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.DayFlg.ToString()));                
                objParamQry2.Append(",ORDO_STOP_LOSS_FLG = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.StopLossFlg.ToString()));
                objParamQry2.Append(",ORDO_REMARKS = '");
                objParamQry2.Append(EscapeSqlText(this.Remarks.ToString()));
                objParamQry2.Append("',ORDO_SETTLER = '");
                objParamQry2.Append(EscapeSqlText(this.Settler.ToString()));
                objParamQry2.Append("',ORDO_TRANS_CODE = ");
                // Transcode and GoodTillDays are appended bare, so they must render as numbers.
                objParamQry2.Append(this.Transcode);
                objParamQry2.Append(",ORDO_GOOD_TILL_DAYS = ");
                objParamQry2.Append(this.GoodTillDays);                
                objParamQry2.Append(",ORDO_PARTICIPANT_TYPE = '");
                objParamQry2.Append(EscapeSqlText(this.ParticipantType));               
                objParamQry2.Append("',ORDO_ACC_CODE = '");
                objParamQry2.Append(EscapeSqlText(this.AccCode.ToString()));
                objParamQry2.Append("',ORDO_SOURCE_FLG = '");
                // SourceFlg's text is placed inside quotes as it renders, without escaping.
                objParamQry2.Append(this.SourceFlg.ToString());
                //GiveUpFlg
                objParamQry2.Append("',ORDO_GIVE_UP_FLG = '");
                objParamQry2.Append(EscapeSqlText(this.GiveUpFlg));
                //OC,UV
                objParamQry2.Append("',ORDO_OPEN_CLOSE = '");
                // OC and UV are written as quoted text from their ToString values.
                objParamQry2.Append(this.OC.ToString());
                objParamQry2.Append("',ORDO_COVER_UNCOVER = '");
                objParamQry2.Append(this.UV.ToString());
                //MIFlg
                objParamQry2.Append("',ORDO_MIT_FLG = ");
                // This value is built from MITFlg.
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.MITFlg));
                //OrdType
                objParamQry2.Append(",ORDO_ORDER_TYPE = '");
                // OrdType is escaped and quoted; the fixed leg number follows directly after it.
                objParamQry2.Append(EscapeSqlText(this.OrdType));
                //Leg No
                objParamQry2.Append("',ORDO_LEG_NO = '1'");
                objParamQry2.Append(",ORDO_PRODUCTID = '");
                // ProdID goes between quotes unescaped, followed by the escaped Origin.
                objParamQry2.Append(this.ProdID);
                objParamQry2.Append("',ORDO_ORIGIN = '");
                objParamQry2.Append(EscapeSqlText(this.Origin));
                objParamQry2.Append("'");
                // The finished text ends with the closing quote of ORDO_ORIGIN and contains no
                // WHERE clause, so it carries no row filter of its own.
                strQuery = objParamQry.ToString() + objParamQry2.ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_UpdateCdxOrdOfflineDrvOrdEntry", ex, "", 
                    clsConstantsEnums.EnumCriticality.Information,clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            // The return value is the full statement, or an empty string after a logged failure.
            return strQuery;
        }

        /// <summary>
        /// Function builds the update query for CMD_ORDERS_OFFLINE
        /// </summary>
        /// <returns></returns>
        public string UpdateCmdOrdOfflineDrvOrdEntry()
        {
            // Builds the same SET list as UpdateCdxOrdOfflineDrvOrdEntry, step for step, but
            // targets CMD_ORDERS_OFFLINE. The two builders produce matching statements only while
            // their assignments are kept in step.
            string strQuery = string.Empty;
            try
            {
                // The same two-builder split applies: the first builder ends at "ORDO_MKT_FLG = "
                // and the second supplies the value and everything after it.
                StringBuilder objParamQry = new StringBuilder();
                StringBuilder objParamQry2 = new StringBuilder();
                objParamQry.Append("update CMD_ORDERS_OFFLINE ");
                objParamQry.Append(" SET ORDO_ORDER_NO = ");
                objParamQry.Append(this.OrderNo);
                objParamQry.Append(",ORDO_EXCH_ID = '");
                objParamQry.Append(EscapeSqlText(this.Exchange));
                objParamQry.Append("',ORDO_UM_USER_ID = ");
                // The global login ID is used here too; a conversion failure ends in the catch and
                // an empty return.
                objParamQry.Append(Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID));
                objParamQry.Append(",ORDO_SEM_SMST_SECURITY_ID = '");
                objParamQry.Append(EscapeSqlText(this.SecurityID));
                objParamQry.Append("',ORDO_BTM_BOOK_TYPE = '");
                objParamQry.Append(EscapeSqlText(this.BookType));
                objParamQry.Append("',ORDO_BTM_EMM_MKT_TYPE = '");
                // The market type again passes through ConvertBookStrToMktStr before escaping.
                objParamQry.Append(EscapeSqlText(clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(this.MktType)));
                objParamQry.Append("',ORDO_EPM_EM_ENTITY_ID = '");
                objParamQry.Append(EscapeSqlText(this.EntityID));
                objParamQry.Append("',ORDO_CLIENT_ID = '");
                objParamQry.Append(EscapeSqlText(this.ClientID));
                objParamQry.Append("',ORDO_PRO_CLIENT = '");
                objParamQry.Append(EscapeSqlText(this.ProCli));
                objParamQry.Append("',ORDO_COUNTER_BROKER_CODE = '");
                objParamQry.Append(EscapeSqlText(this.CBrokerCode));
                objParamQry.Append("',ORDO_BUY_SELL_IND = '");
                objParamQry.Append(this.BuySellIndicator);
                objParamQry.Append("',ORDO_MKT_FLG = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.MKTFlg.ToString()));
                objParamQry2.Append(" ,ORDO_MIN_FILL_QTY = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.MinFillQty.ToString()));
                objParamQry2.Append(" ,ORDO_QTY_DISC = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.DiscQty.ToString()));
                objParamQry2.Append(" ,ORDO_QTY_ORIGINAL= ");
                // Original and remaining quantity both take TotQty, as in the CDX builder.
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.TotQty.ToString()));
                objParamQry2.Append(" ,ORDO_QTY_REMAINING = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.TotQty.ToString()));
                objParamQry2.Append(",ORDO_ORDER_PRICE = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.OrdPrice.ToString()));
                objParamQry2.Append(",ORDO_TRIGGER_PRICE = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.TrgPrice.ToString()));
                objParamQry2.Append(",ORDO_GOOD_TILL_DATE = '");
                // A null GoodTillDt, Remarks, Settler or AccCode makes its ToString call throw,
                // which yields an empty statement.
                objParamQry2.Append(EscapeSqlText(this.GoodTillDt.ToString()));
                objParamQry2.Append("',ORDO_AON_FLG = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.AONFlg.ToString()));
                objParamQry2.Append(",ORDO_IOC_FLG = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.IOCFlg.ToString()));
                objParamQry2.Append(",ORDO_GTC_FLG = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.GTCFlg.ToString()));
                objParamQry2.Append(",ORDO_DAY_FLG = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.DayFlg.ToString()));
                objParamQry2.Append(",ORDO_STOP_LOSS_FLG = ");
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.StopLossFlg.ToString()));
                objParamQry2.Append(",ORDO_REMARKS = '");
                objParamQry2.Append(EscapeSqlText(this.Remarks.ToString()));
                objParamQry2.Append("',ORDO_SETTLER = '");
                objParamQry2.Append(EscapeSqlText(this.Settler.ToString()));
                objParamQry2.Append("',ORDO_TRANS_CODE = ");
                // Transcode and GoodTillDays are unquoted numbers.
                objParamQry2.Append(this.Transcode);
                objParamQry2.Append(",ORDO_GOOD_TILL_DAYS = ");
                objParamQry2.Append(this.GoodTillDays);
                objParamQry2.Append(",ORDO_PARTICIPANT_TYPE = '");
                objParamQry2.Append(EscapeSqlText(this.ParticipantType));
                objParamQry2.Append("',ORDO_ACC_CODE = '");
                objParamQry2.Append(EscapeSqlText(this.AccCode.ToString()));
                objParamQry2.Append("',ORDO_SOURCE_FLG = '");
                objParamQry2.Append(this.SourceFlg.ToString());
                //GiveUpFlg
                objParamQry2.Append("',ORDO_GIVE_UP_FLG = '");
                // GiveUpFlg is escaped; the OC and UV values that follow are quoted as they
                // render.
                objParamQry2.Append(EscapeSqlText(this.GiveUpFlg));
                //OC,UV
                objParamQry2.Append("',ORDO_OPEN_CLOSE = '");
                objParamQry2.Append(this.OC.ToString());
                objParamQry2.Append("',ORDO_COVER_UNCOVER = '");
                objParamQry2.Append(this.UV.ToString());
                //MIFlg
                objParamQry2.Append("',ORDO_MIT_FLG = ");
                // As in the CDX variant, this value comes from MITFlg.
                objParamQry2.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.MITFlg));
                //OrdType
                objParamQry2.Append(",ORDO_ORDER_TYPE = '");
                objParamQry2.Append(EscapeSqlText(this.OrdType));
                //Leg No
                objParamQry2.Append("',ORDO_LEG_NO = '1'");
                objParamQry2.Append(",ORDO_PRODUCTID = '");
                objParamQry2.Append(this.ProdID);
                objParamQry2.Append("',ORDO_ORIGIN = '");
                objParamQry2.Append(EscapeSqlText(this.Origin));
                objParamQry2.Append("'");
                // Both parts are joined into one statement with no WHERE clause.
                strQuery = objParamQry.ToString() + objParamQry2.ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_UpdateCmdOrdOfflineDrvOrdEntry", ex,"", 
                    clsConstantsEnums.EnumCriticality.Information,clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            // Returns an empty string if any step above threw.
            return strQuery;
        }
        /// <summary>
        /// This function builds the query that lists offline Cdx orders.
        /// </summary>
        /// <returns></returns>
        public string PopulateOffLineCdx(string exchang,string buysell,string tableName, bool isBulkSqrOff)
        {
            // Returns a SELECT that lists offline orders from the table named by tableName, joined
            // to SECURITY_EXCH_MAP for instrument details. Many codes and zero values are turned
            // into display text within the query itself.
            string _strQuery = string.Empty;
            try
            {
                // The query text is only built and returned here; nothing is executed.
                StringBuilder objQueryBuilder = new StringBuilder();
                objQueryBuilder.Append("SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,");
                objQueryBuilder.Append(" ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,");
                objQueryBuilder.Append("b.INSTRUMENT_NAME , b.SYMBOL , b.EXPIRY_DATE, ");
                objQueryBuilder.Append(" b.STRIKE_PRICE,b.OPTION_TYPE,");
                // A trigger price of 0 is shown as '---'. The CASE is cast to string so both
                // branches produce text in one column.
                objQueryBuilder.Append("ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end) as string) as TRIGGER_PRICE,");
                // The client column shows PRO when ORDO_CLIENT_ID is the literal Dealer, and the
                // stored client ID otherwise.
                objQueryBuilder.Append("ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when '");
                objQueryBuilder.Append("Dealer");
                objQueryBuilder.Append("' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,");
                // Zero values of the AON flag, minimum fill quantity and good-till days are also
                // shown as '---'.
                objQueryBuilder.Append("ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,");
                objQueryBuilder.Append("CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,");
                objQueryBuilder.Append("ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,");
                objQueryBuilder.Append(" ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,");
                // ORDO_AUCTION_NO is not read from the table; every row gets the constant '---'.
                objQueryBuilder.Append(" '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then '");
                objQueryBuilder.Append("Cash");
                objQueryBuilder.Append("' when  'M' then '");
                objQueryBuilder.Append("Margin");
                objQueryBuilder.Append("' when 'P' then '");
                objQueryBuilder.Append("PMS");
                objQueryBuilder.Append("' when 'S' then '");
                objQueryBuilder.Append("C-SELL");
                objQueryBuilder.Append("' when 'I' then '");
                objQueryBuilder.Append("INTRADAY");
                objQueryBuilder.Append("' when 'T' then '");
                objQueryBuilder.Append("ENCASH");
                objQueryBuilder.Append("' when 'E' then '");
                objQueryBuilder.Append("E-MARGIN");
                objQueryBuilder.Append("' when 'V' then '");
                objQueryBuilder.Append("COVER");
                // ORDO_ORIGIN becomes SESSION_TYPE: P gives Post Close, O gives Off Market and N
                // gives On Line. This CASE has no ELSE, so any other code yields NULL.
                objQueryBuilder.Append("' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when '");
                objQueryBuilder.Append("P");
                objQueryBuilder.Append("' then '");
                objQueryBuilder.Append("Post Close");
                objQueryBuilder.Append("' when '");
                objQueryBuilder.Append("O");
                objQueryBuilder.Append("'then '");
                objQueryBuilder.Append("Off Market");
                objQueryBuilder.Append("' when '");
                objQueryBuilder.Append("N");
                objQueryBuilder.Append("' then '");
                objQueryBuilder.Append("On Line");
                // DRV_FLAG is the constant 'Y' on every row returned by this query.
                objQueryBuilder.Append("' end as SESSION_TYPE,ORDO_Settlement_Type,'Y' as DRV_FLAG ");
                objQueryBuilder.Append(" FROM ");
                // tableName is placed into the FROM clause as written, so it must be a plain table
                // name that the query can use with the alias a.
                objQueryBuilder.Append(tableName);
                objQueryBuilder.Append(" a ,SECURITY_EXCH_MAP b ");
                // Rows are joined on security ID and filtered on exchange with LIKE. A value
                // without wildcards matches just that exchange, while a pattern such as % matches
                // all of them.
                objQueryBuilder.Append(" WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and ORDO_EXCH_ID like '");
                objQueryBuilder.Append(EscapeSqlText(exchang));
                // The join also requires the order's exchange to equal the map row's exchange, so
                // a security listed on several exchanges is matched only once per order.
                objQueryBuilder.Append("' and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ");
                //Change Done For Online Client
                if (clsBALCommon.gobjclsLogin.UserType == 'O')
                {
                    // When the logged-in user type is 'O', rows are limited to the client ID held
                    // in clsVariables.gstrClientId.
                    objQueryBuilder.Append(" and a.ORDO_CLIENT_ID = '" + EscapeSqlText(clsVariables.gstrClientId) + "'");
                }
                // For a bulk square-off, the buy/sell and order-type filters are skipped, so both
                // sides and BSP and SSP orders are all listed.
                if (!isBulkSqrOff)
                {
                    // Otherwise buy/sell is matched with LIKE, and orders of type BSP or SSP are
                    // left out.
                    objQueryBuilder.Append(" and ORDO_BUY_SELL_IND like '");
                    objQueryBuilder.Append(EscapeSqlText(buysell));
                    objQueryBuilder.Append("' and ORDO_ORDER_TYPE <> '");
                    objQueryBuilder.Append("BSP");
                    objQueryBuilder.Append("'   and ORDO_ORDER_TYPE <> '");
                    objQueryBuilder.Append("SSP");
                    objQueryBuilder.Append("' ");
                }
                // The statement carries no ORDER BY, so rows come back in whatever order the
                // database returns them.
                _strQuery = objQueryBuilder.ToString();
            }
            catch (Exception ex)
            {
                // Logged under the tag clsOrders_PopulateOffLineDrv; an empty string is returned
                // on failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_PopulateOffLineDrv", ex, "",
                        clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return _strQuery;
        }

        /// <summary>
        /// This function builds the query that selects a cdx bulk order.
        /// </summary>
        /// <returns></returns>
        public string SelectQueryCdxBulkOrdEntry(string tableName,int serialnotosend)
        {
            // Returns a SELECT of one order's fields from tableName, keyed by serial number,
            // including the second-leg security ID. It returns an empty string if building fails.
            string _strQuery = string.Empty;
            try
            {
                StringBuilder objQueryBuilder = new StringBuilder();
                // Callers reading the columns by position depend on this exact column order.
                objQueryBuilder.Append(" select ordo_order_no, ");
                objQueryBuilder.Append(" ordo_sem_smst_security_id,  ordo_btm_book_type, ");
                objQueryBuilder.Append(" ORDO_SEM_SMST_SECURITY_ID_Leg2,");
                objQueryBuilder.Append(" ordo_btm_emm_mkt_type,   ordo_exch_id, ");
                objQueryBuilder.Append(" ordo_epm_em_entity_id,      ordo_client_id, ");
                objQueryBuilder.Append(" ordo_buy_sell_ind,        ");
                objQueryBuilder.Append(" ordo_order_price,           ordo_trigger_price, ");
                objQueryBuilder.Append(" ordo_qty_original,          ordo_qty_disc, ");
                objQueryBuilder.Append(" ordo_counter_broker_code,   ordo_ioc_flg, ");
                objQueryBuilder.Append(" ordo_day_flg,               ordo_gtc_flg, ");
                objQueryBuilder.Append(" ordo_aon_flg,               ordo_min_fill_flg, ");
                objQueryBuilder.Append(" ordo_min_fill_qty,          ordo_settler, ");
                objQueryBuilder.Append(" ordo_mkt_flg,               ordo_good_till_date, ");
                objQueryBuilder.Append(" ordo_good_till_days,        ordo_acc_code, ");
                objQueryBuilder.Append(" ordo_remarks,               ordo_participant_type, ");
                objQueryBuilder.Append(" ordo_settler,               ORDO_PRO_CLIENT, ");
                objQueryBuilder.Append(" ORDO_ERR_MSG,               ORDO_PRODUCTID, ");
                objQueryBuilder.Append(" ORDO_ORIGIN, ORDO_COVER_UNCOVER, ORDO_OPEN_CLOSE,ORDO_Settlement_Type ");
                objQueryBuilder.Append(" from ");
                // tableName is placed into the FROM clause as written.
                objQueryBuilder.Append(tableName);
                objQueryBuilder.Append(" where ordo_serial_no = ");
                // The serial number is an int and is appended without quotes, for example "where
                // ordo_serial_no = 42".
                objQueryBuilder.Append(serialnotosend);
                _strQuery = objQueryBuilder.ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "SelectQueryCdxBulkOrdEntry", ex, "",
                       clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return _strQuery;
        }      

        /// <summary>
        /// This function builds the query that selects a cdx bulk order from net position.
        /// </summary>
        /// <returns></returns>
        public string SelectQueryCdxBulkOrdEntryFromNetPosition(string tableName, int serialnotosend)
        {
            // Builds the same single-order SELECT as SelectQueryCdxBulkOrdEntry but leaves out
            // ORDO_SEM_SMST_SECURITY_ID_Leg2. As a result, every column after ordo_btm_book_type
            // sits one position earlier than in that query.
            string _strQuery = string.Empty;
            try
            {
                // Positional readers of this result must use this column list, not the one that
                // includes the second-leg security ID.
                StringBuilder objQueryBuilder = new StringBuilder();
                objQueryBuilder.Append(" select ordo_order_no, ");
                objQueryBuilder.Append(" ordo_sem_smst_security_id,  ordo_btm_book_type, ");
                objQueryBuilder.Append(" ordo_btm_emm_mkt_type,   ordo_exch_id, ");
                objQueryBuilder.Append(" ordo_epm_em_entity_id,      ordo_client_id, ");
                objQueryBuilder.Append(" ordo_buy_sell_ind,        ");
                objQueryBuilder.Append(" ordo_order_price,           ordo_trigger_price, ");
                objQueryBuilder.Append(" ordo_qty_original,          ordo_qty_disc, ");
                objQueryBuilder.Append(" ordo_counter_broker_code,   ordo_ioc_flg, ");
                objQueryBuilder.Append(" ordo_day_flg,               ordo_gtc_flg, ");
                objQueryBuilder.Append(" ordo_aon_flg,               ordo_min_fill_flg, ");
                objQueryBuilder.Append(" ordo_min_fill_qty,          ordo_settler, ");
                objQueryBuilder.Append(" ordo_mkt_flg,               ordo_good_till_date, ");
                objQueryBuilder.Append(" ordo_good_till_days,        ordo_acc_code, ");
                objQueryBuilder.Append(" ordo_remarks,               ordo_participant_type, ");
                objQueryBuilder.Append(" ordo_settler,               ORDO_PRO_CLIENT, ");
                objQueryBuilder.Append(" ORDO_ERR_MSG,               ORDO_PRODUCTID, ");
                objQueryBuilder.Append(" ORDO_ORIGIN, ORDO_COVER_UNCOVER, ORDO_OPEN_CLOSE,ORDO_Settlement_Type ");
                objQueryBuilder.Append(" from ");
                objQueryBuilder.Append(tableName);
                objQueryBuilder.Append(" where ordo_serial_no = ");
                // The int serial number is appended unquoted, as the only filter.
                objQueryBuilder.Append(serialnotosend);
                _strQuery = objQueryBuilder.ToString();
            }
            catch (Exception ex)
            {
                // Logged under the tag SelectQueryCdxBulkOrdEntryFromNetPosition; an empty string
                // is returned on failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "SelectQueryCdxBulkOrdEntryFromNetPosition", ex, "",
                       clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return _strQuery;
        }
    }
}
