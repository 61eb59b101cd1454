/*
 * Turns order responses received over TCP into TCP_ORDER records, and builds the SQL text used to
 * apply trades to order instructions. ConvertTcpDataToOrder and ConvertTcpDataToOrderOLD read the
 * same fields from two response layouts. Each fills per-exchange defaults for settlor, pro/client
 * code, disclosed-quantity flag and good-till date, then calls GetBookMktType to turn the numeric
 * book id into book and market codes. Each then fills instrument details from SECURITY_EXCH_MAP
 * and the client type from the client masters. The remaining methods only return query strings and
 * run nothing, so the caller executes them. Both converters read shared state in clsVariables and
 * clsBALCommon, so ExchUserDetail, ClientTypeName and the master databases need to be populated
 * before a response is converted.
 */
using System;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Maps one ORDER response onto a new TCP_ORDER. Most fields are copied, text fields are
        /// passed through getString and trimmed, and numeric codes become the letters the order
        /// record uses. Fields with no source in the response get the fixed values of the locals
        /// declared first. Each call also reads from databases: one security lookup and, when the
        /// client type is not in the in-memory map, up to two client-master queries.
        /// </summary>
        private TCP_ORDER ConvertTcpDataToOrder(ORDER eocResp)
        {
            // These locals hold values every converted order carries unchanged: buy-back "N",
            // order type "1L", participant code "P", custodian "C", leg number "1", delivery flag
            // and notice number "0", and zero for the MIT flag and the competitor and solicitor
            // periods.
            TCP_ORDER tcpOrder = new TCP_ORDER();
            string sExchangeID = "";
            string ord_BUY_BACK_FLG = "N";
            string ord_ORDER_TYPE = "1L";
            string ord_PARTICIPANT_TYPE = "P";
            string ord_CUSTODIAN_CODE = "C";
            int ord_DISC_QTY_FLG = 0;
            string ord_GOOD_TILL_DATE = "";
            int intDate = 0;
            int ord_MIT_FLG = 0;
            string ord_BSE_NOTICE_NUM = "0";
            string ord_bse_delv_flag = "0";
            string ord_CARRY_FORWARD_FLAG = "";
            int ord_COMPETITOR_PERIOD = 0;
            int ord_SOLICITOR_PERIOD = 0;
            string ORD_LEG_NO = "1";
            tcpOrder.ORD_ERROR_CODE = eocResp.IntRespHeader.ErrorId;
            // The exchange id selects the defaulting branch below and is passed to GetBookMktType.
            // It is trimmed of surrounding whitespace so that padded values still match "BSE",
            // "NSE", "MCX" or "NCDEX" exactly.
            sExchangeID = clsBALCommon.gobjclsFunction.getString(eocResp.IntRespHeader.ExcgId).Trim();
            tcpOrder.ORD_SOURCE_FLG = "T";
            tcpOrder.ORD_UM_USER_ID = eocResp.IntRespHeader.UserIdOrLogPktId.ToString();
            tcpOrder.SEGMENT = eocResp.IntRespHeader.Segment.ToString();
            clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.IntRespHeader.TimeStamp);
            // Entry time is later stored with only its date part, while last-modified time is
            // stored with its time of day.
            DateTime entryTime = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.EntryTime);
            DateTime lastModifiedTime = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.LastModifiedTime);
            string ord_PRO_CLIENT = "";
            string ord_ACC_CODE = clsBALCommon.gobjclsFunction.getString(eocResp.Acccode).Trim();
            string ord_SETTLER = clsBALCommon.gobjclsFunction.getString(eocResp.Settlor).Trim();
            // The trimmed client id is used three ways: as ORD_CLIENT_ID, as ORD_EXT_CLIENT_ID,
            // and as the key for the client-master fallback queries.
            string ord_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(eocResp.ClientId).Trim();
            string ord_BUY_SELL_IND;
            // Only 1 means buy; every other value, including 0, is recorded as a sell.
            if (eocResp.BuyOrSell == 1)
                ord_BUY_SELL_IND = "B";
            else
                ord_BUY_SELL_IND = "S";
            // ProCLi 1 becomes "C" and 3 becomes "F" on every exchange. A value of 2 is resolved
            // per exchange in the switch, and any other value leaves the code empty.
            if (eocResp.ProCLi == 1)
                ord_PRO_CLIENT = "C";
            else if (eocResp.ProCLi == 3)
                ord_PRO_CLIENT = "F";
            // An exchange id matched by no case keeps the settlor as received, the disclosed flag
            // at 0, an empty good-till date and ORD_GOOD_TILL_DAYS at 0.
            switch (sExchangeID)
            {
                case "BSE":
                    // An empty settlor is filled from ExchUserDetail entry 4 here, from entry 0
                    // for NSE and from entry 12 for MCX and NCDEX, so the matching entry has to be
                    // present.
                    if (ord_SETTLER == "")
                        ord_SETTLER = clsVariables.ExchUserDetail[4].Settlor.ToString();
                    // On BSE a ProCLi of 2 becomes "O", where the other exchanges use "P".
                    if (eocResp.ProCLi == 2)
                        ord_PRO_CLIENT = "O";
                    // BSE sets the disclosed flag by comparing quantities rather than testing for
                    // zero. TotalQty 500 with DiscQty 500 gives 0, DiscQty 100 gives 1, and
                    // DiscQty 0 against a nonzero total also gives 1.
                    if (eocResp.TotalQty == eocResp.DiscQty)
                        ord_DISC_QTY_FLG = 0;
                    else
                        ord_DISC_QTY_FLG = 1;
                    intDate = 0;
                    ord_GOOD_TILL_DATE = "";
                    // A zero GoodTillDate leaves the date empty. Otherwise the raw number is kept
                    // for ORD_GOOD_TILL_DAYS, and Convert_To_Date's result is written
                    // day/month/year with day and month padded to two digits. For example, day 5
                    // of month 3 starts the text with "05/03/".
                    if (eocResp.GoodTillDate.ToString() != string.Empty && eocResp.GoodTillDate != 0)
                    {
                        intDate = eocResp.GoodTillDate;
                        DateTime dateTime = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.GoodTillDate);
                        ord_GOOD_TILL_DATE = string.Empty;
                        ord_GOOD_TILL_DATE = dateTime.Day.ToString().PadLeft(2, '0') + "/" + dateTime.Month.ToString().PadLeft(2, '0') + "/" + dateTime.Year.ToString();
                    }
                    else
                        ord_GOOD_TILL_DATE = string.Empty;
                    break;
                case "NSE":
                    if (ord_SETTLER == "")
                        ord_SETTLER = clsVariables.ExchUserDetail[0].Settlor.ToString();
                    if (eocResp.ProCLi == 2)
                        ord_PRO_CLIENT = "P";
                    // NSE sets the disclosed flag whenever any disclosed quantity is sent,
                    // whatever the total. DiscQty 100 gives 1 and DiscQty 0 gives 0.
                    if (eocResp.DiscQty != 0)
                        ord_DISC_QTY_FLG = 1;
                    else
                        ord_DISC_QTY_FLG = 0;
                    if (eocResp.GoodTillDate.ToString() != string.Empty && eocResp.GoodTillDate != 0)
                    {
                        intDate = eocResp.GoodTillDate;
                        DateTime dateTime = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.GoodTillDate);
                        ord_GOOD_TILL_DATE = string.Empty;
                        ord_GOOD_TILL_DATE = dateTime.Day.ToString().PadLeft(2, '0') + "/" + dateTime.Month.ToString().PadLeft(2, '0') + "/" + dateTime.Year.ToString();
                    }
                    else
                        ord_GOOD_TILL_DATE = string.Empty;
                    break;
                // MCX and NCDEX share one branch that follows NSE's rules; only the ExchUserDetail
                // entry used for the settlor differs.
                case "MCX":
                case "NCDEX":
                    if (ord_SETTLER == "")
                        ord_SETTLER = clsVariables.ExchUserDetail[12].Settlor.ToString();
                    if (eocResp.ProCLi == 2)
                        ord_PRO_CLIENT = "P";
                    if (eocResp.DiscQty != 0)
                        ord_DISC_QTY_FLG = 1;
                    else
                        ord_DISC_QTY_FLG = 0;
                    if (eocResp.GoodTillDate.ToString() != string.Empty && eocResp.GoodTillDate != 0)
                    {
                        intDate = eocResp.GoodTillDate;
                        DateTime dateTime = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.GoodTillDate);
                        ord_GOOD_TILL_DATE = string.Empty;
                        ord_GOOD_TILL_DATE = dateTime.Day.ToString().PadLeft(2, '0') + "/" + dateTime.Month.ToString().PadLeft(2, '0') + "/" + dateTime.Year.ToString();
                    }
                    else
                        ord_GOOD_TILL_DATE = string.Empty;
                    break;
            }
            string emmMarketType;
            string btmBookType;
            // The book and market codes depend on the exchange as well as the book id, because the
            // same number maps to different codes on BSE.
            GetBookMktType(sExchangeID, eocResp.BookType, out btmBookType, out emmMarketType);
            tcpOrder.ORD_EXCH_ID = sExchangeID;
            tcpOrder.ORD_ORDER_NO = eocResp.OrderNum;
            tcpOrder.ORD_SERIAL_NO = eocResp.OrdSerialNo;
            // This trimmed security id is reused as the key for the SECURITY_EXCH_MAP query
            // further down, so it has to be assigned before that query runs.
            tcpOrder.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(eocResp.SecurityId).Trim();
            tcpOrder.ORD_BTM_EMM_MKT_TYPE = emmMarketType;
            tcpOrder.ORD_BTM_BOOK_TYPE = btmBookType;
            tcpOrder.ORD_EXCH_ID = sExchangeID;
            tcpOrder.ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(eocResp.EntityId).Trim();
            tcpOrder.ORD_EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.getString(eocResp.BseExchOrderNum).Trim();
            tcpOrder.ORD_CLIENT_ID = ord_CLIENT_ID;
            tcpOrder.ORD_BUY_SELL_IND = ord_BUY_SELL_IND;
            // ORD_ENTRY_DATE and ORD_ORDER_TIME come from DateTime.ToString, so their text follows
            // the current culture's date format.
            tcpOrder.ORD_ENTRY_DATE = entryTime.Date.ToString();
            tcpOrder.ORD_ORDER_TIME = lastModifiedTime.ToString();
            // Quantities and prices are copied as received. The disclosed-flag logic above affects
            // only ORD_DISC_QTY_FLG, not these values.
            tcpOrder.ORD_QTY_ORIGINAL = eocResp.TotalQty;
            tcpOrder.ORD_QTY_REMAINING = eocResp.TotalQtyRemaining;
            tcpOrder.ORD_QTY_DISC = eocResp.DiscQty;
            tcpOrder.ORD_QTY_DISC_REMAINING = eocResp.DiscQtyRemaining;
            tcpOrder.ORD_QTY_FILLED_TODAY = eocResp.QtyFilledToday;
            tcpOrder.ORD_ORDER_PRICE = eocResp.Price;
            tcpOrder.ORD_TRIGGER_PRICE = eocResp.TriggerPrice;
            tcpOrder.ORD_DISC_QTY_FLG = ord_DISC_QTY_FLG;
            // Each order-term value is rendered with ToString and parsed by ConvertToInt into the
            // integer flag the record stores.
            tcpOrder.ORD_GTC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.GTCTerm.ToString());
            tcpOrder.ORD_DAY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.DayTerm.ToString());
            tcpOrder.ORD_IOC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.IOCTerm.ToString());
            tcpOrder.ORD_MIN_FILL_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.MFTerm.ToString());
            tcpOrder.ORD_MKT_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.Market.ToString());
            tcpOrder.ORD_STOP_LOSS_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.StopLossTerm.ToString());
            tcpOrder.ORD_AON_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.AONTerm.ToString());
            // ORD_GOOD_TILL_DAYS holds the raw GoodTillDate number chosen in the switch, not a day
            // count computed here.
            tcpOrder.ORD_GOOD_TILL_DAYS = intDate;
            tcpOrder.ORD_GOOD_TILL_DATE = ord_GOOD_TILL_DATE;
            tcpOrder.ORD_ACC_CODE = ord_ACC_CODE;
            tcpOrder.ORD_MIN_FILL_QTY = eocResp.MinFillQty;
            tcpOrder.ORD_SETTLEMENT_DAYS = eocResp.SettlementDays;
            tcpOrder.ORD_COMPETITOR_PERIOD = ord_COMPETITOR_PERIOD;
            tcpOrder.ORD_SOLICITOR_PERIOD = ord_SOLICITOR_PERIOD;
            tcpOrder.ORD_PRO_CLIENT = ord_PRO_CLIENT;
            // The response's ParticipantType goes to ORD_PARTICIPANT_TYPE, while
            // ORD_PARTICIPANT_CODE receives the constant "P" held in ord_PARTICIPANT_TYPE.
            tcpOrder.ORD_PARTICIPANT_TYPE = eocResp.ParticipantType.ToString();
            tcpOrder.ORD_PARTICIPANT_CODE = ord_PARTICIPANT_TYPE;
            tcpOrder.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(eocResp.CPBrokerCode).Trim();
            tcpOrder.ORD_CUSTODIAN_CODE = ord_CUSTODIAN_CODE;
            tcpOrder.ORD_SETTLER = ord_SETTLER;
            tcpOrder.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(eocResp.Remarks).Trim();
            // ORD_SOURCE_FLG ends up as the response's SourceFlag text; the "T" assigned near the
            // start is replaced here.
            tcpOrder.ORD_SOURCE_FLG = eocResp.SourceFlag.ToString();
            tcpOrder.ORD_D2C1FLAG = eocResp.D2C1Flag.ToString();
            tcpOrder.ORD_RETAILFIFLAG = eocResp.RetailFIFlag.ToString();
            tcpOrder.ORD_INTERNALREFID = eocResp.InternalRefID;
            tcpOrder.ORD_PRODUCTID = eocResp.ProductID.ToString();
            tcpOrder.ORD_ORIGIN = eocResp.OrderSessionType.ToString();
            tcpOrder.ORD_BOB_BASKET_ORD_NO = eocResp.BasketOrderNo;
            tcpOrder.ORD_CLIENT_SETTLEMENT_TYPE = eocResp.ClientSettlemenType;
            tcpOrder.ORD_Reserved = clsBALCommon.gobjclsFunction.getString(eocResp.Reserved).Trim();
            // LAST_UPDT_TIME keeps the raw LastModifiedTime value, unlike ORD_ORDER_TIME, which
            // holds its converted text.
            tcpOrder.LAST_UPDT_TIME = eocResp.LastModifiedTime;
            // When clsVariables.oldORS is 1, the second-leg and trailing fields are zeroed and the
            // at-market flag set to 'N', even though this layout carries them. These are the same
            // values ConvertTcpDataToOrderOLD always writes.
            if (clsVariables.oldORS == 1)
            {
                tcpOrder.ORD_LEG2_PRICE = 0;
                tcpOrder.ORD_TRAIL_PRICE = 0;
                tcpOrder.ORD_TRAIL_AMOUNT = 0;
                tcpOrder.ORD_BOOK_PROFIT = 0;
                tcpOrder.ORD_AT_ORDER_TYPE = 0;
                tcpOrder.ORD_TRL_ORD_REFID = 0;
                tcpOrder.ORD_TRL_AT_MKT_FLAG = 'N';
            }
            else
            {
                tcpOrder.ORD_LEG2_PRICE = eocResp.Leg2Price;
                tcpOrder.ORD_TRAIL_PRICE = eocResp.TrailPrice;
                tcpOrder.ORD_TRAIL_AMOUNT = eocResp.TrailAmt;
                tcpOrder.ORD_BOOK_PROFIT = eocResp.BookProfit;
                tcpOrder.ORD_AT_ORDER_TYPE = eocResp.ATOrderType;
                tcpOrder.ORD_TRL_ORD_REFID = eocResp.TrailingOrderRefID;
                tcpOrder.ORD_TRL_AT_MKT_FLAG = eocResp.TrlAtMktFlag;

            }
            // The security id is placed into the SQL literal with each apostrophe doubled, so an
            // id containing a quote still forms a single string literal. Only the first returned
            // row is used.
            System.Data.DataTable dataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("selSec", "SELECT INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + tcpOrder.ORD_SEM_SMST_SECURITY_ID.Replace("'", "''") + "'");
            // When the security is missing from SECURITY_EXCH_MAP, placeholders are stored: empty
            // texts, strike -0.01 and option type "XX". When a row is found, the cast of
            // STRIKE_PRICE needs the column value to be a boxed double; DBNull or another numeric
            // type would throw InvalidCastException.
            if (dataTable.Rows.Count != 0)
            {
                tcpOrder.INSTRUMENT = dataTable.Rows[0]["INSTRUMENT_NAME"].ToString();
                tcpOrder.SYMBOL = dataTable.Rows[0]["SYMBOL"].ToString();
                tcpOrder.EXPIRY_DATE = dataTable.Rows[0]["EXPIRY_DATE"].ToString();
                tcpOrder.STRIKE_PRICE = (double)dataTable.Rows[0]["STRIKE_PRICE"];
                tcpOrder.OPTION_TYPE = dataTable.Rows[0]["OPTION_TYPE"].ToString();
            }
            else
            {
                tcpOrder.INSTRUMENT = "";
                tcpOrder.SYMBOL = "";
                tcpOrder.EXPIRY_DATE = "";
                tcpOrder.STRIKE_PRICE = -0.01;
                tcpOrder.OPTION_TYPE = "XX";
            }
            tcpOrder.ORD_ORDER_TYPE = ord_ORDER_TYPE;
            tcpOrder.ORD_OPEN_CLOSE = eocResp.OpenCloseFlg.ToString();
            tcpOrder.ORD_COVER_UNCOVER = eocResp.CoverUncoverFlg.ToString();
            tcpOrder.ORD_LEG_NO = ORD_LEG_NO;
            tcpOrder.ORD_SPREAD_PRICE_DIFF = 0;
            tcpOrder.ORD_MIT_FLG = ord_MIT_FLG;
            // ORD_ERROR_CODE ends up as the response's ReasonCode, which replaces the header
            // ErrorId stored at the start; ReasonCode is also kept in its own field below.
            tcpOrder.ORD_ERROR_CODE = eocResp.ReasonCode;
            tcpOrder.ORD_GIVE_UP_FLG = "P";
            tcpOrder.ORD_AUCTION_NO = eocResp.AuctionNum;
            tcpOrder.ORD_BSE_DELV_FLAG = ord_bse_delv_flag;
            tcpOrder.ORD_BSE_NOTICE_NUM = ord_BSE_NOTICE_NUM;
            // The external client id is the same trimmed client id stored in ORD_CLIENT_ID.
            tcpOrder.ORD_EXT_CLIENT_ID = ord_CLIENT_ID;
            tcpOrder.ORD_BUY_BACK_FLG = ord_BUY_BACK_FLG;
            tcpOrder.ORD_CARRY_FORWARD_FLAG = ord_CARRY_FORWARD_FLAG;
            tcpOrder.ORD_SERIES = eocResp.SecSeriesInd.ToString();
            tcpOrder.ORD_MKT_PROTECT_PER = eocResp.MktProtectPer;
            // ClientTypeName is keyed by the response's CAClientType code. Only when that code has
            // no entry does the method fall back to looking up the client by id.
            if (clsBALCommon.gobjclsVariable.ClientTypeName.ContainsKey(eocResp.CAClientType))
            {
                tcpOrder.ORD_CA_CLIENT_TYPE = clsBALCommon.gobjclsVariable.ClientTypeName[eocResp.CAClientType];
            }
            else
            {
                // The client id is placed into the SQL with apostrophes doubled, as in the
                // security query, and CM_CA_CLIENT_TYPE is read from the first row.
                string query = "Select CM_CA_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID = '" + ord_CLIENT_ID.Replace("'", "''") + "'";
                System.Data.DataTable dtClient = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(query);
                if (dtClient != null && dtClient.Rows.Count > 0)
                {
                    tcpOrder.ORD_CA_CLIENT_TYPE = dtClient.Rows[0]["CM_CA_CLIENT_TYPE"].ToString();
                }
                else
                {
                    // A client missing from CLIENT_MASTER is tried in REMOTE_CLIENT_MASTER. A null
                    // table or no rows from both queries leaves the client type as "0".
                    query = "Select CM_CA_CLIENT_TYPE from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + ord_CLIENT_ID.Replace("'", "''") + "'";
                    System.Data.DataTable dtRClient = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(query);
                    if (dtRClient != null && dtRClient.Rows.Count > 0)
                    {
                        tcpOrder.ORD_CA_CLIENT_TYPE = dtRClient.Rows[0]["CM_CA_CLIENT_TYPE"].ToString();
                    }
                    else
                    {
                        tcpOrder.ORD_CA_CLIENT_TYPE = "0";
                    }
                }
            }
            // Reply text, reason code and handling instruction are copied last; none of them
            // affects the fields set above.
            tcpOrder.reply = clsBALCommon.gobjclsFunction.getString(eocResp.ReplyText).Trim();
            tcpOrder.ReasonCode = eocResp.ReasonCode;
            tcpOrder.HandlInst = eocResp.HandleInst.ToString();
            return tcpOrder;
        }

        /// <summary>
        /// This is the same conversion for the old response layout. Only BSE and NSE get
        /// exchange-specific defaults, and the trailing and second-leg fields are always zeroed.
        /// The client type is resolved as in the new layout.
        /// </summary>
        private TCP_ORDER ConvertTcpDataToOrderOLD(ORDER_OLD eocResp)
        {
            // Field defaults and the order of assignments match ConvertTcpDataToOrder, so a change
            // to one converter's mapping usually needs the same change here.
            TCP_ORDER tcpOrder = new TCP_ORDER();
            string sExchangeID = "";
            string ord_BUY_BACK_FLG = "N";
            string ord_ORDER_TYPE = "1L";
            string ord_PARTICIPANT_TYPE = "P";
            string ord_CUSTODIAN_CODE = "C";
            int ord_DISC_QTY_FLG = 0;
            string ord_GOOD_TILL_DATE = "";
            int intDate = 0;
            int ord_MIT_FLG = 0;
            string ord_BSE_NOTICE_NUM = "0";
            string ord_bse_delv_flag = "0";
            string ord_CARRY_FORWARD_FLAG = "";
            int ord_COMPETITOR_PERIOD = 0;
            int ord_SOLICITOR_PERIOD = 0;
            string ORD_LEG_NO = "1";
            tcpOrder.ORD_ERROR_CODE = eocResp.IntRespHeader.ErrorId;
            sExchangeID = clsBALCommon.gobjclsFunction.getString(eocResp.IntRespHeader.ExcgId).Trim();
            tcpOrder.ORD_SOURCE_FLG = "T";
            tcpOrder.ORD_UM_USER_ID = eocResp.IntRespHeader.UserIdOrLogPktId.ToString();
            tcpOrder.SEGMENT = eocResp.IntRespHeader.Segment.ToString();
            clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.IntRespHeader.TimeStamp);
            DateTime entryTime = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.EntryTime);
            DateTime lastModifiedTime = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.LastModifiedTime);
            string ord_PRO_CLIENT = "";
            string ord_ACC_CODE = clsBALCommon.gobjclsFunction.getString(eocResp.Acccode).Trim();
            string ord_SETTLER = clsBALCommon.gobjclsFunction.getString(eocResp.Settlor).Trim();
            string ord_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(eocResp.ClientId).Trim();
            string ord_BUY_SELL_IND;
            if (eocResp.BuyOrSell == 1)
                ord_BUY_SELL_IND = "B";
            else
                ord_BUY_SELL_IND = "S";
            if (eocResp.ProCLi == 1)
                ord_PRO_CLIENT = "C";
            else if (eocResp.ProCLi == 3)
                ord_PRO_CLIENT = "F";
            // The BSE and NSE branches apply the same rules as the new-layout converter, including
            // BSE's quantity comparison for the disclosed flag.
            switch (sExchangeID)
            {
                case "BSE":
                    if (ord_SETTLER == "")
                        ord_SETTLER = clsVariables.ExchUserDetail[4].Settlor.ToString();
                    if (eocResp.ProCLi == 2)
                        ord_PRO_CLIENT = "O";
                    if (eocResp.TotalQty == eocResp.DiscQty)
                        ord_DISC_QTY_FLG = 0;
                    else
                        ord_DISC_QTY_FLG = 1;
                    intDate = 0;
                    ord_GOOD_TILL_DATE = "";
                    if (eocResp.GoodTillDate.ToString() != string.Empty && eocResp.GoodTillDate != 0)
                    {
                        intDate = eocResp.GoodTillDate;
                        DateTime dateTime = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.GoodTillDate);
                        ord_GOOD_TILL_DATE = string.Empty;
                        ord_GOOD_TILL_DATE = dateTime.Day.ToString().PadLeft(2, '0') + "/" + dateTime.Month.ToString().PadLeft(2, '0') + "/" + dateTime.Year.ToString();
                    }
                    else
                        ord_GOOD_TILL_DATE = string.Empty;
                    break;
                case "NSE":
                    if (ord_SETTLER == "")
                        ord_SETTLER = clsVariables.ExchUserDetail[0].Settlor.ToString();
                    if (eocResp.ProCLi == 2)
                        ord_PRO_CLIENT = "P";
                    if (eocResp.DiscQty != 0)
                        ord_DISC_QTY_FLG = 1;
                    else
                        ord_DISC_QTY_FLG = 0;
                    if (eocResp.GoodTillDate.ToString() != string.Empty && eocResp.GoodTillDate != 0)
                    {
                        intDate = eocResp.GoodTillDate;
                        DateTime dateTime = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.GoodTillDate);
                        ord_GOOD_TILL_DATE = string.Empty;
                        ord_GOOD_TILL_DATE = dateTime.Day.ToString().PadLeft(2, '0') + "/" + dateTime.Month.ToString().PadLeft(2, '0') + "/" + dateTime.Year.ToString();
                    }
                    else
                        ord_GOOD_TILL_DATE = string.Empty;
                    break;
            }
            string emmMarketType;
            string btmBookType;
            // GetBookMktType still maps MCX and NCDEX book ids here, even though the switch above
            // gives those exchanges no defaults.
            GetBookMktType(sExchangeID, eocResp.BookType, out btmBookType, out emmMarketType);
            tcpOrder.ORD_EXCH_ID = sExchangeID;
            tcpOrder.ORD_ORDER_NO = eocResp.OrderNum;
            tcpOrder.ORD_SERIAL_NO = eocResp.OrdSerialNo;
            tcpOrder.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(eocResp.SecurityId).Trim();
            tcpOrder.ORD_BTM_EMM_MKT_TYPE = emmMarketType;
            tcpOrder.ORD_BTM_BOOK_TYPE = btmBookType;
            tcpOrder.ORD_EXCH_ID = sExchangeID;
            tcpOrder.ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(eocResp.EntityId).Trim();
            tcpOrder.ORD_EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.getString(eocResp.BseExchOrderNum).Trim();
            tcpOrder.ORD_CLIENT_ID = ord_CLIENT_ID;
            tcpOrder.ORD_BUY_SELL_IND = ord_BUY_SELL_IND;
            tcpOrder.ORD_ENTRY_DATE = entryTime.Date.ToString();
            tcpOrder.ORD_ORDER_TIME = lastModifiedTime.ToString();
            tcpOrder.ORD_QTY_ORIGINAL = eocResp.TotalQty;
            tcpOrder.ORD_QTY_REMAINING = eocResp.TotalQtyRemaining;
            tcpOrder.ORD_QTY_DISC = eocResp.DiscQty;
            tcpOrder.ORD_QTY_DISC_REMAINING = eocResp.DiscQtyRemaining;
            tcpOrder.ORD_QTY_FILLED_TODAY = eocResp.QtyFilledToday;
            tcpOrder.ORD_ORDER_PRICE = eocResp.Price;
            tcpOrder.ORD_TRIGGER_PRICE = eocResp.TriggerPrice;
            tcpOrder.ORD_DISC_QTY_FLG = ord_DISC_QTY_FLG;
            tcpOrder.ORD_GTC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.GTCTerm.ToString());
            tcpOrder.ORD_DAY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.DayTerm.ToString());
            tcpOrder.ORD_IOC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.IOCTerm.ToString());
            tcpOrder.ORD_MIN_FILL_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.MFTerm.ToString());
            tcpOrder.ORD_MKT_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.Market.ToString());
            tcpOrder.ORD_STOP_LOSS_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.StopLossTerm.ToString());
            tcpOrder.ORD_AON_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.OrderTerms.AONTerm.ToString());
            tcpOrder.ORD_GOOD_TILL_DAYS = intDate;
            tcpOrder.ORD_GOOD_TILL_DATE = ord_GOOD_TILL_DATE;
            tcpOrder.ORD_ACC_CODE = ord_ACC_CODE;
            tcpOrder.ORD_MIN_FILL_QTY = eocResp.MinFillQty;
            tcpOrder.ORD_SETTLEMENT_DAYS = eocResp.SettlementDays;
            tcpOrder.ORD_COMPETITOR_PERIOD = ord_COMPETITOR_PERIOD;
            tcpOrder.ORD_SOLICITOR_PERIOD = ord_SOLICITOR_PERIOD;
            tcpOrder.ORD_PRO_CLIENT = ord_PRO_CLIENT;
            tcpOrder.ORD_PARTICIPANT_TYPE = eocResp.ParticipantType.ToString();
            tcpOrder.ORD_PARTICIPANT_CODE = ord_PARTICIPANT_TYPE;
            tcpOrder.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(eocResp.CPBrokerCode).Trim();
            tcpOrder.ORD_CUSTODIAN_CODE = ord_CUSTODIAN_CODE;
            tcpOrder.ORD_SETTLER = ord_SETTLER;
            tcpOrder.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(eocResp.Remarks).Trim();
            tcpOrder.ORD_SOURCE_FLG = eocResp.SourceFlag.ToString();
            tcpOrder.ORD_D2C1FLAG = eocResp.D2C1Flag.ToString();
            tcpOrder.ORD_RETAILFIFLAG = eocResp.RetailFIFlag.ToString();
            tcpOrder.ORD_INTERNALREFID = eocResp.InternalRefID;
            tcpOrder.ORD_PRODUCTID = eocResp.ProductID.ToString();
            tcpOrder.ORD_ORIGIN = eocResp.OrderSessionType.ToString();
            tcpOrder.ORD_BOB_BASKET_ORD_NO = eocResp.BasketOrderNo;
            tcpOrder.ORD_CLIENT_SETTLEMENT_TYPE = eocResp.ClientSettlemenType;
            tcpOrder.ORD_Reserved = clsBALCommon.gobjclsFunction.getString(eocResp.Reserved).Trim();
            tcpOrder.LAST_UPDT_TIME = eocResp.LastModifiedTime;
            tcpOrder.ORD_LEG2_PRICE = 0;
            tcpOrder.ORD_TRAIL_PRICE = 0;
            tcpOrder.ORD_TRAIL_AMOUNT = 0;
            tcpOrder.ORD_BOOK_PROFIT = 0;
            tcpOrder.ORD_AT_ORDER_TYPE = 0;
            tcpOrder.ORD_TRL_ORD_REFID = 0;
            tcpOrder.ORD_TRL_AT_MKT_FLAG = 'N';
            // The security lookup, the apostrophe doubling and the placeholder values are
            // identical to the new-layout converter.
            System.Data.DataTable dataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("selSec", "SELECT INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + tcpOrder.ORD_SEM_SMST_SECURITY_ID.Replace("'", "''") + "'");
            if (dataTable.Rows.Count != 0)
            {
                tcpOrder.INSTRUMENT = dataTable.Rows[0]["INSTRUMENT_NAME"].ToString();
                tcpOrder.SYMBOL = dataTable.Rows[0]["SYMBOL"].ToString();
                tcpOrder.EXPIRY_DATE = dataTable.Rows[0]["EXPIRY_DATE"].ToString();
                tcpOrder.STRIKE_PRICE = (double)dataTable.Rows[0]["STRIKE_PRICE"];
                tcpOrder.OPTION_TYPE = dataTable.Rows[0]["OPTION_TYPE"].ToString();
            }
            else
            {
                tcpOrder.INSTRUMENT = "";
                tcpOrder.SYMBOL = "";
                tcpOrder.EXPIRY_DATE = "";
                tcpOrder.STRIKE_PRICE = -0.01;
                tcpOrder.OPTION_TYPE = "XX";
            }
            tcpOrder.ORD_ORDER_TYPE = ord_ORDER_TYPE;
            tcpOrder.ORD_OPEN_CLOSE = eocResp.OpenCloseFlg.ToString();
            tcpOrder.ORD_COVER_UNCOVER = eocResp.CoverUncoverFlg.ToString();
            tcpOrder.ORD_LEG_NO = ORD_LEG_NO;
            tcpOrder.ORD_SPREAD_PRICE_DIFF = 0;
            tcpOrder.ORD_MIT_FLG = ord_MIT_FLG;
            tcpOrder.ORD_ERROR_CODE = eocResp.ReasonCode;
            tcpOrder.ORD_GIVE_UP_FLG = "P";
            tcpOrder.ORD_AUCTION_NO = eocResp.AuctionNum;
            tcpOrder.ORD_BSE_DELV_FLAG = ord_bse_delv_flag;
            tcpOrder.ORD_BSE_NOTICE_NUM = ord_BSE_NOTICE_NUM;
            tcpOrder.ORD_EXT_CLIENT_ID = ord_CLIENT_ID;

            tcpOrder.ORD_BUY_BACK_FLG = ord_BUY_BACK_FLG;
            tcpOrder.ORD_CARRY_FORWARD_FLAG = ord_CARRY_FORWARD_FLAG;
            tcpOrder.ORD_SERIES = eocResp.SecSeriesInd.ToString();
            tcpOrder.ORD_MKT_PROTECT_PER = eocResp.MktProtectPer;
            // The client type comes from the in-memory map, then CLIENT_MASTER, then
            // REMOTE_CLIENT_MASTER, and finally "0" when none of them knows the client.
            if (clsBALCommon.gobjclsVariable.ClientTypeName.ContainsKey(eocResp.CAClientType))
            {
                tcpOrder.ORD_CA_CLIENT_TYPE = clsBALCommon.gobjclsVariable.ClientTypeName[eocResp.CAClientType];
            }
            else
            {
                // Unlike the new-layout converter, the client id is passed as the @CLIENT_ID
                // parameter instead of being written into the SQL text. The same array serves both
                // the CLIENT_MASTER and the REMOTE_CLIENT_MASTER query.
                object[] clientParam = new object[] { ord_CLIENT_ID };
                System.Data.DataTable dtClient = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("GetCAClientType", "Select CM_CA_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID = @CLIENT_ID", ref clientParam);
                if (dtClient != null && dtClient.Rows.Count > 0)
                {
                    tcpOrder.ORD_CA_CLIENT_TYPE = dtClient.Rows[0]["CM_CA_CLIENT_TYPE"].ToString();
                }
                else
                {
                    System.Data.DataTable dtRClient = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("GetRemoteCAClientType", "Select CM_CA_CLIENT_TYPE from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = @CLIENT_ID", ref clientParam);
                    if (dtRClient != null && dtRClient.Rows.Count > 0)
                    {
                        tcpOrder.ORD_CA_CLIENT_TYPE = dtRClient.Rows[0]["CM_CA_CLIENT_TYPE"].ToString();
                    }
                    else
                    {
                        tcpOrder.ORD_CA_CLIENT_TYPE = "0";
                    }
                }
            }
            tcpOrder.reply = clsBALCommon.gobjclsFunction.getString(eocResp.ReplyText).Trim();
            tcpOrder.ReasonCode = eocResp.ReasonCode;
            tcpOrder.HandlInst = eocResp.HandleInst.ToString();
            return tcpOrder;
        }

        /// <summary>
        /// Translates a numeric book id into a book-type code and a market-type code. Both outputs
        /// start empty and stay empty for an exchange other than BSE, NSE, MCX or NCDEX, or for a
        /// book id missing from that exchange's table.
        /// </summary>
        private void GetBookMktType(string exchID, int bookID, out string bookType, out string mktType)
        {
            bookType = "";
            mktType = "";
            // BSE uses its own table and returns from inside it, while NSE, MCX and NCDEX fall
            // through to the shared table below.
            if (!(exchID == "BSE"))
            {
                if (!(exchID == "NSE") && !(exchID == "MCX") && !(exchID == "NCDEX"))
                    return;
            }
            else
            {
                // On BSE, ids 3 and 6 both give "SL", 4 gives "CD" and 5 gives "NT". Only ids 7
                // and 8 have a market code other than "NL": they give "OL"/"OL" and "AU"/"AU".
                switch (bookID)
                {
                    case 1:
                        bookType = "RL";
                        mktType = "NL";
                        return;
                    case 2:
                        bookType = "ST";
                        mktType = "NL";
                        return;
                    case 4:
                        bookType = "CD";
                        mktType = "NL";
                        return;
                    case 5:
                        bookType = "NT";
                        mktType = "NL";
                        return;
                    case 3:
                    case 6:
                        bookType = "SL";
                        mktType = "NL";
                        return;
                    case 7:
                        bookType = "OL";
                        mktType = "OL";
                        return;
                    case 8:
                        bookType = "AU";
                        mktType = "AU";
                        return;
                    default:
                        return;
                }
            }
            // For NSE, MCX and NCDEX the numbering differs: 3 is "SL", 4 is "NT", 5 is "OL"/"OL",
            // 6 is "SP"/"SP" and 7 is "MT" with market "NL". So book id 5 yields "NT" on BSE but
            // "OL" here.
            switch (bookID)
            {
                case 1:
                    bookType = "RL";
                    mktType = "NL";
                    break;
                case 2:
                    bookType = "ST";
                    mktType = "NL";
                    break;
                case 3:
                    bookType = "SL";
                    mktType = "NL";
                    break;
                case 4:
                    bookType = "NT";
                    mktType = "NL";
                    break;
                case 5:
                    bookType = "OL";
                    mktType = "OL";
                    break;
                case 6:
                    bookType = "SP";
                    mktType = "SP";
                    break;
                case 7:
                    bookType = "MT";
                    mktType = "NL";
                    break;
            }
        }
        /// <summary>
        /// Returns, without running it, a query for the latest ORDER_INSTRUCTION row of one
        /// instruction. The subquery takes the highest OIB_SL_NO among rows whose status is
        /// Dealing, Reported, Cancelled, DoneForDay or Transit, and the outer query returns that
        /// row's quantity and price columns. If no row has one of those statuses, the subquery
        /// yields NULL and no row is returned.
        /// </summary>
        public string selectOI(double oino)
        {
            // The double instruction number is concatenated as text, so it appears in the SQL in
            // whatever form double.ToString produces.
            string query = "select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino + " and OIB_SL_NO = (select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino + " and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit'))";
            return query;
        }
        /// <summary>
        /// Builds, but does not run, a two-statement batch. An UPDATE applies one trade to every
        /// ORDER_INSTRUCTION row with this instruction number, then the same select as selectOI
        /// lets the caller read back the latest active row.
        /// </summary>
        public string UpdTrdInOI(double nseOutQty, double bseOutQty, double trdQty, double trdPrice, double oino)
        {
            // Outstanding NSE and BSE quantities drop by the amounts given, and the executed
            // quantity rises by trdQty. The average is weighted by quantity. Since standard SQL
            // evaluates SET expressions against the row as it was before the update, 100 executed
            // at 10 plus a trade of 50 at 13 gives (10*100 + 50*13) / (100 + 50) = 11.
            string query = "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY =  OIB_NSE_OUT_QTY - " + nseOutQty + " ,  OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY - " + bseOutQty + " ,  OIB_TOT_EXEC_QTY = OIB_TOT_EXEC_QTY + " + trdQty + " ,  OIB_AVG_PRICE = (OIB_AVG_PRICE * OIB_TOT_EXEC_QTY + " + trdQty + " * " + trdPrice + " ) / (OIB_TOT_EXEC_QTY + " + trdQty + " )  where OIB_INT_ORDINSTRUCT_ID = " + oino + "  ; select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino + " and OIB_SL_NO = (select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino + " and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit'))";
            return query;
        }
        /// <summary>
        /// Builds an UPDATE for the ALGO_OIB row of one child instruction. The trade adds to
        /// AO_TRADED_QTY and is subtracted from both AO_OUT_AT_EXCH and AO_REM_QTY, with
        /// AO_AVG_PRICE weighted by quantity as in UpdTrdInOI.
        /// </summary>
        public string UpdTrdInAlgoOI(double trdQty, double trdPrice, double oino, double childOInum)
        {
            string query = "Update ALGO_OIB set AO_TRADED_QTY = AO_TRADED_QTY + " + trdQty + ", AO_OUT_AT_EXCH = AO_OUT_AT_EXCH - " + trdQty + ", AO_AVG_PRICE = (AO_AVG_PRICE * AO_TRADED_QTY + " + trdQty + " * " + trdPrice + ")/ (AO_TRADED_QTY + " + trdQty + ") , AO_REM_QTY = AO_REM_QTY - " + trdQty + " where AO_CHILD_OIB_NUM = " + childOInum;
            return query;
        }
        /// <summary>
        /// Works like UpdTrdInOI with extra algo bookkeeping on the parent instruction: trdQty is
        /// subtracted from OIB_ALGO_OUT_AT_EXCH and OIB_ALGO_REM_QTY and added to OIB_ALGO_TRD_QTY.
        /// The trailing select returns the same columns as selectOI, so the updated algo columns
        /// are not read back.
        /// </summary>
        public string UpdTrdInOIWithAlgo(double nseOutQty, double bseOutQty, double trdQty, double trdPrice, double oino)
        {
            string query = "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY =  OIB_NSE_OUT_QTY - " + nseOutQty + ", OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY - " + bseOutQty +
                            ", OIB_ALGO_OUT_AT_EXCH = OIB_ALGO_OUT_AT_EXCH - " + trdQty +
                            ", OIB_ALGO_REM_QTY = OIB_ALGO_REM_QTY - " + trdQty +
                            ", OIB_ALGO_TRD_QTY = OIB_ALGO_TRD_QTY + " + trdQty +
                            ", OIB_TOT_EXEC_QTY = OIB_TOT_EXEC_QTY + " + trdQty +
                            ", OIB_AVG_PRICE = (OIB_AVG_PRICE * OIB_TOT_EXEC_QTY + " + trdQty + " * " + trdPrice + ")/ (OIB_TOT_EXEC_QTY + " + trdQty + ") " +
                            " where OIB_INT_ORDINSTRUCT_ID = " + oino + "  ; select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino + " and OIB_SL_NO = (select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oino + " and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit'))";


            return query;
        }
    }
}
