/*
 * Builds SQL text for rows of the offline order tables from this order's properties and from
 * method arguments. Two methods produce UPDATE statements for equity_ORDERS_OFFLINE, three produce
 * per-serial-number SELECTs, and two produce the joined listing queries used to show offline
 * orders; all of these return the text for a caller to run. UpdateEquOrdOfflineBtnSend is the only
 * method that runs its statement itself, through clsBALCommon.gobjclsFunction.ExecuteReader. Text
 * values placed inside quotes pass through EscapeSqlLiteral first. Every method catches any
 * exception, logs it through LogInformation and does not rethrow, so the string-returning methods
 * then return string.Empty.
 */
using System;


using System.Text;


namespace RaldeVia.MiraVex
{
    public partial class clsOrderEntry
    {

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each single quote, so
        /// O'Neil becomes O''Neil and the quote no longer ends the literal early. Other characters
        /// are left untouched, including the LIKE wildcards % and _.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Null stays null; StringBuilder.Append of a null string adds nothing, so a null
            // property turns into the empty literal '' in the statement.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns an UPDATE of equity_ORDERS_OFFLINE that rewrites almost every order column from
        /// this instance's properties, so those properties must be set before the call. The text
        /// stops after the ORDO_MKTPROT assignment and carries no row filter of its own. On any
        /// exception the catch logs it and the initial string.Empty is returned, because strSql is
        /// only assigned once the whole statement has been built.
        /// </summary>
        public string UpdateEqOffLineOrdOrdEntry()
        {
            // Stays empty unless every Append succeeds, which is what the caller sees on failure.
            string strSql = string.Empty;

            try
            {
                StringBuilder StrBUpdateEqOffLineOrdOrdEntry = new StringBuilder();

                StrBUpdateEqOffLineOrdOrdEntry.Append("update equity_ORDERS_OFFLINE ");

                // Values appended without surrounding quotes, such as OrderNo, become numeric SQL
                // literals; values inside quotes go through EscapeSqlLiteral, apart from a few
                // single-character or code fields that are appended directly.
                StrBUpdateEqOffLineOrdOrdEntry.Append(" SET ORDO_ORDER_NO = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(this.OrderNo);

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_EXCH_ID = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.Exchange));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_UM_USER_ID = ");

                // The user column comes from the logged-in session, not from this order.
                // Convert.ToInt32 throws for a value it cannot convert, which sends control to the
                // catch and produces an empty result.
                StrBUpdateEqOffLineOrdOrdEntry.Append(Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID));

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_SEM_SMST_SECURITY_ID = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.SecurityID));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_BTM_BOOK_TYPE = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.BookType));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_BTM_EMM_MKT_TYPE = '");

                // The market-type column is filled by converting MktType through
                // ConvertBookStrToMktStr; the converted text is appended without escaping.
                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(this.MktType));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_EPM_EM_ENTITY_ID = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.EntityID));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_CLIENT_ID = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.ClientID));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_PRO_CLIENT = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.ProCli));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_AUCTION_NO = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(this.AuctionNo);

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_COUNTER_BROKER_CODE = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(CBrokerCode));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_BUY_SELL_IND = '");

                // BuySellIndicator, SourceFlg, ProdID and SettType are written inside quotes
                // without escaping.
                StrBUpdateEqOffLineOrdOrdEntry.Append(this.BuySellIndicator);

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_MKT_FLG = ");

                // Numeric columns are round-tripped through ToString and ConvertToDouble or
                // ConvertToInt before being appended unquoted.
                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.MKTFlg.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append(" ,ORDO_MIN_FILL_QTY = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.MinFillQty.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append(" ,ORDO_QTY_DISC = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.DiscQty.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append(" ,ORDO_QTY_ORIGINAL= ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.TotQty.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append(" ,ORDO_QTY_REMAINING = ");

                // Remaining quantity is set from the same TotQty as the original quantity, so
                // after this update the row shows nothing filled.
                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.TotQty.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_ORDER_PRICE = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.OrdPrice.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_TRIGGER_PRICE = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.TrgPrice.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_GOOD_TILL_DATE = '");

                // GoodTillDt is written as its ToString text inside quotes, so the stored value
                // depends on how that type formats itself.
                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.GoodTillDt.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_AON_FLG = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.AONFlg.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_IOC_FLG = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.IOCFlg.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_GTC_FLG = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.GTCFlg.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_DAY_FLG = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.DayFlg.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_STOP_LOSS_FLG = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.StopLossFlg.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_REMARKS = '");

                // Remarks, Settler and AccCode are converted with ToString before escaping; if one
                // of them is a null reference the call throws, the catch logs it and the method
                // returns an empty string.
                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.Remarks.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_SETTLER = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.Settler.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_TRANS_CODE = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(this.Transcode);

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_GOOD_TILL_DAYS = ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(this.GoodTillDays);

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_PARTICIPANT_TYPE = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.ParticipantType));

                // Both BSE columns are reset to fixed values on every update rather than taken
                // from the order.
                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_BSE_NOTICE_NUM = 0");

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_BSE_DELV_FLAG = '0'");

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_ACC_CODE = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.AccCode.ToString()));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_EXT_CLIENT_ID = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.ExchClientID));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_SOURCE_FLG = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(this.SourceFlg.ToString());

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_BUY_BACK_FLG = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.BuyBackFlg));

                // Any earlier error message on the row is cleared to an empty string by this
                // update.
                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_ERR_MSG = '' ");

                StrBUpdateEqOffLineOrdOrdEntry.Append(",ORDO_CARRY_FORWARD_FLAG = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.CarryFwdFlg));

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_PRODUCTID = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(this.ProdID);

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_ORIGIN = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(EscapeSqlLiteral(this.Origin));
                
                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_Settlement_Type = '");

                StrBUpdateEqOffLineOrdOrdEntry.Append(this.SettType.ToString());

                StrBUpdateEqOffLineOrdOrdEntry.Append("',ORDO_MKTPROT = ");

                // Mprot closes the statement; further SET columns have to be inserted before this
                // point, each with a leading comma.
                StrBUpdateEqOffLineOrdOrdEntry.Append(this.Mprot);

                strSql = StrBUpdateEqOffLineOrdOrdEntry.ToString();
            }
            catch (Exception ex)
            {
                // Logged and swallowed: the caller gets string.Empty and must treat an empty
                // string as a failed build.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_UpdateEqOffLineOrdOrdEntry", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return strSql;
        }

        /// <summary>
        /// Builds an UPDATE for equity_ORDERS_OFFLINE with a narrower column set than
        /// UpdateEqOffLineOrdOrdEntry: buy/sell side and original and remaining quantities are not
        /// written, ORDO_ORIGIN is always 'N', and the minimum fill quantity is only written when
        /// isPortFolio is true. Like the other builder it reads this instance's properties, has no
        /// row filter in its text and returns string.Empty after logging any exception.
        /// </summary>
        public string UpdateEquOfflineOrdRecalulateWeightageForModSec(bool isPortFolio)
        {
            string strSql = string.Empty;

            try
            {
                StringBuilder StrBUpdateEqOFFlineOrdRecalculateWeightage = new StringBuilder();

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("update equity_ORDERS_OFFLINE ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(" SET ORDO_ORDER_NO = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(this.OrderNo);

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_EXCH_ID = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.Exchange));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_UM_USER_ID = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_SEM_SMST_SECURITY_ID = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.SecurityID));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_BTM_BOOK_TYPE = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.BookType));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_BTM_EMM_MKT_TYPE = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(this.MktType));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_EPM_EM_ENTITY_ID = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.EntityID));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_CLIENT_ID = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.ClientID));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_PRO_CLIENT = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.ProCli));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_AUCTION_NO = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(this.AuctionNo);

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_COUNTER_BROKER_CODE = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(CBrokerCode));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_QTY_DISC = '");

                // DiscQty is appended as-is between quotes here, without the ConvertToDouble step
                // the other update uses.
                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(this.DiscQty);

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_MKT_FLG = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.MKTFlg.ToString()));

                // With isPortFolio false the ORDO_MIN_FILL_QTY column is left out of the SET list
                // entirely, so the stored value is kept; with true it is overwritten from
                // MinFillQty.
                if (isPortFolio)
                {
                    StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(" ,ORDO_MIN_FILL_QTY = ");

                    StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.MinFillQty.ToString()));
                }

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_ORDER_PRICE = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.OrdPrice.ToString()));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_TRIGGER_PRICE = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(clsBALCommon.gobjclsFunction.ConvertToDouble(this.TrgPrice.ToString()));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_GOOD_TILL_DATE = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.GoodTillDt.ToString()));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_AON_FLG = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.AONFlg.ToString()));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_IOC_FLG = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.IOCFlg.ToString()));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_GTC_FLG = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.GTCFlg.ToString()));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_DAY_FLG = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.DayFlg.ToString()));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_STOP_LOSS_FLG = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(clsBALCommon.gobjclsFunction.ConvertToInt(this.StopLossFlg.ToString()));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_REMARKS = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.Remarks.ToString()));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_SETTLER = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.Settler.ToString()));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_TRANS_CODE = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(this.Transcode);

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_GOOD_TILL_DAYS = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(this.GoodTillDays);

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_PARTICIPANT_TYPE = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.ParticipantType));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_BSE_NOTICE_NUM = 0");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_BSE_DELV_FLAG = '0'");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_ACC_CODE = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.AccCode.ToString()));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_EXT_CLIENT_ID = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.ExchClientID));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_SOURCE_FLG = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(this.SourceFlg.ToString());

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_BUY_BACK_FLG = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.BuyBackFlg));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_ERR_MSG = '' ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_CARRY_FORWARD_FLAG = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(EscapeSqlLiteral(this.CarryFwdFlg));

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_PRODUCTID = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(this.ProdID);

                // Origin is hard-coded to 'N' instead of coming from the Origin property, and the
                // quote is closed here so the next fragment starts with a comma.
                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_ORIGIN = 'N'");
                
                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(",ORDO_Settlement_Type = '");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(this.SettType.ToString());

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append("',ORDO_MKTPROT = ");

                StrBUpdateEqOFFlineOrdRecalculateWeightage.Append(this.Mprot);

                // Assigned only after the full statement is built, so any exception above leaves
                // the result empty.
                strSql = StrBUpdateEqOFFlineOrdRecalculateWeightage.ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_UpdateDrvOfflineOrdRecalulateWeightageForModSec", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return strSql;
        }

        /// <summary>
        /// Updates portfolio rows of equity_orders_offline for one serial number with the values
        /// passed in and runs the statement itself through ExecuteReader; nothing is returned. When
        /// Send is true the series column is also written and the row must additionally carry
        /// ORDO_PORTFOLIO_FLG_REV = 'R'. Exceptions, including ones raised while the statement
        /// runs, are logged and swallowed, so the caller gets no signal that the update failed.
        /// </summary>
        public void UpdateEquOrdOfflineBtnSend(string exchange, string procli, long auctionno, string bseNoticeNum, string bseDelvFlag, string deliveryflag, int mktprotrev, string remarks, string settler, string series, int dayflag, int serialnorev, bool Send)
        { 
            try
            {
                string strSql = string.Empty;

                StringBuilder strBqueryconstrdvSession = new StringBuilder();

                // Each column fragment ends with "'," or "," because ORDO_DAY_FLG is always the
                // last assignment and has no trailing comma.
                strBqueryconstrdvSession.Append("update equity_orders_offline set ORDO_EXCH_ID = '");

                strBqueryconstrdvSession.Append(EscapeSqlLiteral(exchange));

                strBqueryconstrdvSession.Append("',");

                strBqueryconstrdvSession.Append(" ORDO_PRO_CLIENT = '");

                strBqueryconstrdvSession.Append(EscapeSqlLiteral(procli));

                strBqueryconstrdvSession.Append("',");

                strBqueryconstrdvSession.Append("ordo_auction_no = ");

                // auctionno and mktprotrev are numeric and written without quotes; bseNoticeNum is
                // written inside quotes.
                strBqueryconstrdvSession.Append(auctionno);

                strBqueryconstrdvSession.Append(",");

                strBqueryconstrdvSession.Append("ORDO_BSE_NOTICE_NUM = '");

                strBqueryconstrdvSession.Append(EscapeSqlLiteral(bseNoticeNum));

                strBqueryconstrdvSession.Append("',");

                strBqueryconstrdvSession.Append("ORDO_BSE_DELV_FLAG = '");

                strBqueryconstrdvSession.Append(EscapeSqlLiteral(bseDelvFlag));
                
                strBqueryconstrdvSession.Append("',");

                strBqueryconstrdvSession.Append("ORDO_CARRY_FORWARD_FLAG = '");

                strBqueryconstrdvSession.Append(EscapeSqlLiteral(deliveryflag));

                strBqueryconstrdvSession.Append("',");

                strBqueryconstrdvSession.Append("ORDO_MKTPROT = ");

                strBqueryconstrdvSession.Append(mktprotrev);

                strBqueryconstrdvSession.Append(",");

                strBqueryconstrdvSession.Append("ORDO_REMARKS = '");

                strBqueryconstrdvSession.Append(EscapeSqlLiteral(remarks));

                strBqueryconstrdvSession.Append("',");

                strBqueryconstrdvSession.Append("ORDO_SETTLER = '");

                strBqueryconstrdvSession.Append(EscapeSqlLiteral(settler));

                strBqueryconstrdvSession.Append("',");

                // ORDO_SERIES is only set when Send is true; its trailing comma is needed because
                // ORDO_DAY_FLG always follows.
                if(Send)
                {
                    strBqueryconstrdvSession.Append("ORDO_SERIES = '");

                    strBqueryconstrdvSession.Append(EscapeSqlLiteral(series));

                    strBqueryconstrdvSession.Append("',");
                }

                strBqueryconstrdvSession.Append("ORDO_DAY_FLG = ");

                strBqueryconstrdvSession.Append(dayflag);
                       

                // Restricts the update to the single serial number passed in; for example
                // serialnorev 57 gives "where ORDO_SERIAL_NO = 57".
                strBqueryconstrdvSession.Append(" where ORDO_SERIAL_NO = ");

                strBqueryconstrdvSession.Append(serialnorev);

                // Only portfolio rows are touched; a row with the serial number but another
                // portfolio flag is left as is.
                strBqueryconstrdvSession.Append(" and ORDO_PORTFOLIO_FLG = 'P' ");

                // The Send path narrows the filter further, so a row without the 'R' flag is not
                // updated on that path even when the serial number matches.
                if(Send)
                {
                    strBqueryconstrdvSession.Append(" and ORDO_PORTFOLIO_FLG_REV = 'R'");
                }
                

                strSql = strBqueryconstrdvSession.ToString();

                // The UPDATE is run through ExecuteReader; the method does not report how many
                // rows were changed.
                clsBALCommon.gobjclsFunction.ExecuteReader(strSql); 

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_UpdateEquOrdOfflineBtnSend", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Returns a SELECT of one offline equity order, chosen by serial number, from the table
        /// the caller names. tableName is placed into the text unquoted and unescaped, so it must
        /// be a plain table name. The result is string.Empty only if building the text throws.
        /// </summary>
        public string SelectQueryEquBulkOrdEntry(string tableName, int serialnotosend)
        {
            string strSql = string.Empty;

            try
            {
                StringBuilder strBqueryselsqrortfoffline = new StringBuilder();

                // Any reader that indexes these columns by position depends on this exact order;
                // ordo_settler is listed twice, so it occupies two positions.
                strBqueryselsqrortfoffline.Append(" select ordo_order_no, ");

                strBqueryselsqrortfoffline.Append(" ordo_sem_smst_security_id,  ordo_btm_book_type, ");

                strBqueryselsqrortfoffline.Append(" ordo_btm_emm_mkt_type,      ordo_exch_id, ");

                strBqueryselsqrortfoffline.Append(" ordo_epm_em_entity_id,      ordo_client_id, ");

                strBqueryselsqrortfoffline.Append(" ordo_buy_sell_ind,          ordo_auction_no, ");

                strBqueryselsqrortfoffline.Append(" ordo_order_price,           ordo_trigger_price, ");

                strBqueryselsqrortfoffline.Append(" ordo_qty_original,          ordo_qty_disc, ");

                strBqueryselsqrortfoffline.Append(" ordo_counter_broker_code,   ordo_ioc_flg, ");

                strBqueryselsqrortfoffline.Append(" ordo_day_flg,               ordo_gtc_flg, ");

                strBqueryselsqrortfoffline.Append(" ordo_aon_flg,               ordo_min_fill_flg, ");

                strBqueryselsqrortfoffline.Append(" ordo_min_fill_qty,          ordo_settler, ");

                strBqueryselsqrortfoffline.Append(" ordo_mkt_flg,               ordo_good_till_date, ");

                strBqueryselsqrortfoffline.Append(" ordo_good_till_days,        ordo_acc_code, ");

                strBqueryselsqrortfoffline.Append(" ordo_remarks,               ordo_participant_type, ");

                strBqueryselsqrortfoffline.Append(" ordo_settler,               ORDO_PRO_CLIENT ,");

                strBqueryselsqrortfoffline.Append("  ORDO_CARRY_FORWARD_FLAG,   ORDO_ERR_MSG,   ");

                // The equity list ends with series, settlement type and market protection, which
                // the derivative queries do not select.
                strBqueryselsqrortfoffline.Append("  ORDO_PRODUCTID,            ORDO_ORIGIN, ordo_series,ORDO_Settlement_Type,ordo_mktprot  ");

                strBqueryselsqrortfoffline.Append(" from ");

                strBqueryselsqrortfoffline.Append(tableName);

                strBqueryselsqrortfoffline.Append(" where ordo_serial_no = ");

                // serialnotosend is an int, so it becomes a bare numeric literal in the filter.
                strBqueryselsqrortfoffline.Append(serialnotosend);

                strSql = strBqueryselsqrortfoffline.ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_SelectQueryEquOrdOffline", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return strSql;
        }

        /// <summary>
        /// Same shape as SelectQueryEquBulkOrdEntry but for derivative offline orders: it adds the
        /// second-leg security id, drops auction number, carry-forward flag, series and market
        /// protection, and adds ORDO_COVER_UNCOVER and ORDO_OPEN_CLOSE at the end.
        /// </summary>
        public string SelectQueryDrvBulkOrdEntry(string tableName, int serialnotosend)
        {
            string strSql = String.Empty;

            try
            {
                StringBuilder strBqueryselsqrortfoffline = new StringBuilder();

                strBqueryselsqrortfoffline.Append(" select ordo_order_no, ");

                strBqueryselsqrortfoffline.Append(" ordo_sem_smst_security_id,  ordo_btm_book_type, ");

                // The second-leg security column sits third in the list, shifting every later
                // column by one position compared with the equity and net-position queries.
                strBqueryselsqrortfoffline.Append(" ORDO_SEM_SMST_SECURITY_ID_Leg2,");

                strBqueryselsqrortfoffline.Append(" ordo_btm_emm_mkt_type,   ordo_exch_id, ");

                strBqueryselsqrortfoffline.Append(" ordo_epm_em_entity_id,      ordo_client_id, ");

                strBqueryselsqrortfoffline.Append(" ordo_buy_sell_ind,        ");

                strBqueryselsqrortfoffline.Append(" ordo_order_price,           ordo_trigger_price, ");

                strBqueryselsqrortfoffline.Append(" ordo_qty_original,          ordo_qty_disc, ");

                strBqueryselsqrortfoffline.Append(" ordo_counter_broker_code,   ordo_ioc_flg, ");

                strBqueryselsqrortfoffline.Append(" ordo_day_flg,               ordo_gtc_flg, ");

                strBqueryselsqrortfoffline.Append(" ordo_aon_flg,               ordo_min_fill_flg, ");

                strBqueryselsqrortfoffline.Append(" ordo_min_fill_qty,          ordo_settler, ");

                strBqueryselsqrortfoffline.Append(" ordo_mkt_flg,               ordo_good_till_date, ");

                strBqueryselsqrortfoffline.Append(" ordo_good_till_days,        ordo_acc_code, ");

                strBqueryselsqrortfoffline.Append(" ordo_remarks,               ordo_participant_type, ");

                strBqueryselsqrortfoffline.Append(" ordo_settler,               ORDO_PRO_CLIENT, ");

                strBqueryselsqrortfoffline.Append(" ORDO_ERR_MSG,               ORDO_PRODUCTID, ");

                // Column list ends with settlement type; there is no ordo_series or ordo_mktprot
                // in this query.
                strBqueryselsqrortfoffline.Append(" ORDO_ORIGIN, ORDO_COVER_UNCOVER, ORDO_OPEN_CLOSE,ORDO_Settlement_Type ");

                strBqueryselsqrortfoffline.Append(" from ");

                strBqueryselsqrortfoffline.Append(tableName);

                strBqueryselsqrortfoffline.Append(" where ordo_serial_no = ");

                strBqueryselsqrortfoffline.Append(serialnotosend);

                strSql = strBqueryselsqrortfoffline.ToString();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_SelectQueryEquOrdOffline", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return strSql;
        }

        /// <summary>
        /// Returns the same derivative SELECT as SelectQueryDrvBulkOrdEntry except that
        /// ORDO_SEM_SMST_SECURITY_ID_Leg2 is not selected, so from ordo_btm_emm_mkt_type onward
        /// every column sits one position earlier than in that query.
        /// </summary>
        public string SelectQueryDrvBulkOrdEntryFromNetPosition(string tableName, int serialnotosend)
        {
            string strSql = String.Empty;

            try
            {
                StringBuilder strBqueryselsqrortfoffline = new StringBuilder();

                strBqueryselsqrortfoffline.Append(" select ordo_order_no, ");

                strBqueryselsqrortfoffline.Append(" ordo_sem_smst_security_id,  ordo_btm_book_type, ");

              
                // The second-leg security column that SelectQueryDrvBulkOrdEntry selects at this
                // point is not part of this list.
                strBqueryselsqrortfoffline.Append(" ordo_btm_emm_mkt_type,   ordo_exch_id, ");

                strBqueryselsqrortfoffline.Append(" ordo_epm_em_entity_id,      ordo_client_id, ");

                strBqueryselsqrortfoffline.Append(" ordo_buy_sell_ind,        ");

                strBqueryselsqrortfoffline.Append(" ordo_order_price,           ordo_trigger_price, ");

                strBqueryselsqrortfoffline.Append(" ordo_qty_original,          ordo_qty_disc, ");

                strBqueryselsqrortfoffline.Append(" ordo_counter_broker_code,   ordo_ioc_flg, ");

                strBqueryselsqrortfoffline.Append(" ordo_day_flg,               ordo_gtc_flg, ");

                strBqueryselsqrortfoffline.Append(" ordo_aon_flg,               ordo_min_fill_flg, ");

                strBqueryselsqrortfoffline.Append(" ordo_min_fill_qty,          ordo_settler, ");

                strBqueryselsqrortfoffline.Append(" ordo_mkt_flg,               ordo_good_till_date, ");

                strBqueryselsqrortfoffline.Append(" ordo_good_till_days,        ordo_acc_code, ");

                strBqueryselsqrortfoffline.Append(" ordo_remarks,               ordo_participant_type, ");

                strBqueryselsqrortfoffline.Append(" ordo_settler,               ORDO_PRO_CLIENT, ");

                strBqueryselsqrortfoffline.Append(" ORDO_ERR_MSG,               ORDO_PRODUCTID, ");

                strBqueryselsqrortfoffline.Append(" ORDO_ORIGIN, ORDO_COVER_UNCOVER, ORDO_OPEN_CLOSE,ORDO_Settlement_Type ");

                strBqueryselsqrortfoffline.Append(" from ");

                strBqueryselsqrortfoffline.Append(tableName);

                strBqueryselsqrortfoffline.Append(" where ordo_serial_no = ");

                strBqueryselsqrortfoffline.Append(serialnotosend);

                strSql = strBqueryselsqrortfoffline.ToString();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_SelectQueryEquOrdOffline", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return strSql;
        }

        /// <summary>
        /// Builds the listing query for offline equity orders: rows of tableName, aliased a, are
        /// joined to SECURITY_EXCH_MAP, aliased b, on both security id and exchange id, and raw
        /// codes are turned into display text. Derivative-only columns are filled with '---' so the
        /// leading columns match PopulateOffLineDrv position by position. An 'O' user type limits
        /// rows to the current client, and the buy/sell and portfolio filters apply only when
        /// isBulkSqrOff is false.
        /// </summary>
        public string PopulateOffLineEqu(string tableName, string auction, string exchang, string buysell,string portfoliocond,bool isBulkSqrOff)
        {
            string strSql = string.Empty;

            try
            {
                StringBuilder strPopulateOffLineEqu = new StringBuilder();

                strPopulateOffLineEqu.Append("SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,");

                // Open/close, cover/uncover, expiry, strike and option type do not apply to
                // equity, so constant '---' columns hold their places.
                strPopulateOffLineEqu.Append("'---' as ORDO_OPEN_CLOSE,'---' as ORDO_COVER_UNCOVER,");

                strPopulateOffLineEqu.Append("b.INSTRUMENT_NAME , b.SYMBOL,'---' as EXPIRY_DATE, ");

                strPopulateOffLineEqu.Append("'---' as STRIKE_PRICE,'---' as OPTION_TYPE,");

                // A trigger price of 0 displays as '---' and any other value as the price; the
                // CASE result is cast to text so both branches share one type.
                strPopulateOffLineEqu.Append("ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE  ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end)as string) as TRIGGER_PRICE,");

                // A client id equal to 'Dealer' is shown as 'PRO'; any other id is shown
                // unchanged.
                strPopulateOffLineEqu.Append("ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when '");

                strPopulateOffLineEqu.Append("Dealer");

                strPopulateOffLineEqu.Append("' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,");

                strPopulateOffLineEqu.Append("ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,");

                // AON flag, minimum fill quantity and good-till days follow the same rule as
                // trigger price: 0 displays as '---'.
                strPopulateOffLineEqu.Append("CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,");

                strPopulateOffLineEqu.Append("ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,");

                strPopulateOffLineEqu.Append("ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,");

                strPopulateOffLineEqu.Append(" '");

                // The auction argument is escaped and inserted as a constant string column in the
                // position where PopulateOffLineDrv puts '---' as ORDO_AUCTION_NO; it has no alias
                // of its own.
                strPopulateOffLineEqu.Append(EscapeSqlLiteral(auction));

                // Product codes map to names, for example 'M' to 'Margin', and an unlisted code
                // such as 'X' is shown as-is through the ELSE branch. The origin CASE has no ELSE,
                // so an origin other than 'P', 'O' or 'N' gives a NULL SESSION_TYPE. DRV_FLAG 'N'
                // marks these rows as equity.
                strPopulateOffLineEqu.Append("','---' as ORDO_LEG_NO,'---' as ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O' then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_SERIES,ORDO_Settlement_Type,ORDO_MKTPROT,'N' as DRV_FLAG ");

                
                strPopulateOffLineEqu.Append(" FROM  ");

                strPopulateOffLineEqu.Append(tableName);

                // The comma join pairs each order row with its mapping row; the conditions below
                // turn it into an inner join, so orders with no matching SECURITY_EXCH_MAP entry
                // are left out.
                strPopulateOffLineEqu.Append(" a ,SECURITY_EXCH_MAP b ");

                // The exchange is matched with LIKE, so a pattern such as '%' matches every
                // exchange while a plain code matches only itself.
                strPopulateOffLineEqu.Append(" WHERE ORDO_EXCH_ID like '");

                strPopulateOffLineEqu.Append(EscapeSqlLiteral(exchang));

                // Joining on the exchange as well as the security id keeps a security listed on
                // several exchanges from producing duplicate rows.
                strPopulateOffLineEqu.Append("' and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ");


                // For user type 'O' the rows are limited to the client id held in
                // clsVariables.gstrClientId; other user types see every client.
                if (clsBALCommon.gobjclsLogin.UserType == 'O')
                {
                    strPopulateOffLineEqu.Append(" and a.ORDO_CLIENT_ID = '" + EscapeSqlLiteral(clsVariables.gstrClientId) +"'");
                }

                // Bulk square-off skips both the buy/sell filter and portfoliocond, so every side
                // and portfolio state for the exchange pattern is listed.
                if (!isBulkSqrOff)
                {
                    strPopulateOffLineEqu.Append(" and ORDO_BUY_SELL_IND like '");

                    strPopulateOffLineEqu.Append(EscapeSqlLiteral(buysell));

                    strPopulateOffLineEqu.Append("' ");

                    // portfoliocond is appended as-is, so it has to be a ready SQL fragment that
                    // starts with its own connective such as " and ...", or an empty string.
                    strPopulateOffLineEqu.Append(portfoliocond);
                }

                strSql = strPopulateOffLineEqu.ToString();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_PopulateOffLineEqu", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return strSql;
        }

        /// <summary>
        /// Builds the listing query for offline derivative orders from tableName, aliased a, joined
        /// to SECURITY_EXCH_MAP, aliased b, with the same display rules as PopulateOffLineEqu but
        /// with real instrument columns. The client filter for user type 'O' is the same; when
        /// isBulkSqrOff is false it filters by buy/sell pattern and excludes the order types 'BSP'
        /// and 'SSP'.
        /// </summary>
        public string PopulateOffLineDrv(string exchang, string buysell, string tableName, bool isBulkSqrOff)
        {
            string strSql = String.Empty;

            try
            {
                StringBuilder strPopulateOffLineDrv = new StringBuilder();
                strPopulateOffLineDrv.Append("SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,");

                // Unlike the equity query, open/close, cover/uncover, expiry, strike and option
                // type come from the tables rather than '---' placeholders.
                strPopulateOffLineDrv.Append(" ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,");

                strPopulateOffLineDrv.Append("b.INSTRUMENT_NAME , b.SYMBOL , b.EXPIRY_DATE, ");

                strPopulateOffLineDrv.Append(" b.STRIKE_PRICE,b.OPTION_TYPE,");

                strPopulateOffLineDrv.Append("ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end) as string) as TRIGGER_PRICE,");

                strPopulateOffLineDrv.Append("ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when '");

                strPopulateOffLineDrv.Append("Dealer");

                strPopulateOffLineDrv.Append("' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,");

                strPopulateOffLineDrv.Append("ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,");

                strPopulateOffLineDrv.Append("CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,");

                strPopulateOffLineDrv.Append("ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,");

                strPopulateOffLineDrv.Append(" ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,");

                // Auction number is a constant '---' here, while leg number and order type come
                // from the row; the list ends with settlement type and DRV_FLAG 'Y', without the
                // series and market-protection columns the equity query adds.
                strPopulateOffLineDrv.Append(" '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_Settlement_Type,'Y' as DRV_FLAG ");

                strPopulateOffLineDrv.Append(" FROM ");

                strPopulateOffLineDrv.Append(tableName);

                strPopulateOffLineDrv.Append(" a ,SECURITY_EXCH_MAP b ");

                // The join conditions are the same as in PopulateOffLineEqu, written in a
                // different order; the exchange is again matched with LIKE.
                strPopulateOffLineDrv.Append(" WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and ORDO_EXCH_ID like '");

                strPopulateOffLineDrv.Append(EscapeSqlLiteral(exchang));

                strPopulateOffLineDrv.Append("' and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ");

                // Same client restriction as the equity listing for user type 'O'.
                if (clsBALCommon.gobjclsLogin.UserType == 'O')
                {
                    strPopulateOffLineDrv.Append(" and a.ORDO_CLIENT_ID = '" + EscapeSqlLiteral(clsVariables.gstrClientId) +"'");
                }

                if (!isBulkSqrOff)
                {
                    strPopulateOffLineDrv.Append(" and ORDO_BUY_SELL_IND like '");

                    strPopulateOffLineDrv.Append(EscapeSqlLiteral(buysell));

                    // Rows whose ORDO_ORDER_TYPE is 'BSP' or 'SSP' are excluded; rows where the
                    // column is NULL also drop out, because a <> comparison with NULL is not true.
                    strPopulateOffLineDrv.Append("' and ORDO_ORDER_TYPE <> '");

                    strPopulateOffLineDrv.Append("BSP");
                    strPopulateOffLineDrv.Append("'   and ORDO_ORDER_TYPE <> '");
                    
                    strPopulateOffLineDrv.Append("SSP");
                    
                    strPopulateOffLineDrv.Append("' ");
                }
               
                // Assigned only once all fragments are appended, so an exception above leaves the
                // returned text empty.
                strSql = strPopulateOffLineDrv.ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_PopulateOffLineDrv", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Information, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return strSql;
        }
    }
}
