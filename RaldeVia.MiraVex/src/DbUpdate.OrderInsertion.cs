/*
 * Turns one order-entry response, received as raw bytes, into rows in the local SQLite order
 * tables and then asks the order views to refresh. InsertOrders decodes the bytes into an
 * OE_RESPONSE structure, and its D2C1Flag picks the path. 'Y' only raises an auto refresh. Any
 * other value writes an order row and a pending-order row for segment "E", "D", "G" or "F", then
 * refreshes. Each table write is built as SQL text by an order object and run on the shared
 * clsBALCommon.gobjSqlLiteDB connection. Both stages sit in their own try blocks, so exceptions
 * are logged there and never leave the method.
 */
using TormeDex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using DateTime = System.DateTime;
using System.Linq;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Handles one received response. dbDataReceived supplies the payload bytes in
        /// pbyteReceived and the internal transcode, which later decides whether a pending-order
        /// row is inserted directly or updated first. The method returns nothing and reports
        /// failures only through LogInformation, so a caller cannot tell whether any row was
        /// written.
        /// </summary>
        private void InsertOrders(dbEntry dbDataReceived)
        {
            InteractiveStructure.OE_RESPONSE oe_RESPONSEs = new InteractiveStructure.OE_RESPONSE();
            // The generic factory builds the structure from the raw received bytes, and every
            // field read below comes from this decoded value.
            oe_RESPONSEs = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(dbDataReceived.pbyteReceived);
            // Twiddle runs once, before the log call and before any field is read. The logged text
            // and every later read therefore see the structure as Twiddle leaves it. A field read
            // moved above this call would not.
            oe_RESPONSEs.Twiddle();
            // The whole decoded structure is logged before any branching, so each response is
            // recorded even when a later step throws.
            clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "DbUpdate: InsertOrders ", clsBALCommon.gobjclsFunction.StructureToString(oe_RESPONSEs));
            // str holds the most recent SQL text built below. The second catch block writes it
            // into the log, so after a failure it shows which statement was last prepared.
            string str;
            try
            {
                // With D2C1Flag 'Y', this block only raises an auto refresh and writes nothing to
                // the database. The second try block tests the opposite condition, so for any one
                // response only one of the two blocks does work.
                if (oe_RESPONSEs.D2C1Flag == 'Y')
                {
                    // These refresh parameters take the getString results without Trim, unlike the
                    // table columns written later. Segment and ProductType are the header segment
                    // and product id turned into text by Convert.ToString.
                    clsConstantsEnums.AutoRefreshParameters autoRefreshParameter = new clsConstantsEnums.AutoRefreshParameters
                    {
                        Client = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.clientid),
                        Exch = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.IntRespHeader.ExcgId),
                        isTradesOrConfimation = false,
                        ProductType = Convert.ToString(oe_RESPONSEs.ProductID),
                        SecurityId = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.SecurityId),
                        Segment = Convert.ToString(oe_RESPONSEs.IntRespHeader.Segment)
                    };
                    // The parameterised refresh receives client, exchange, security, product and
                    // segment, with isTradesOrConfimation set to false.
                    this.UpdateOrsers(autoRefreshParameter);
                }
            }
            catch (Exception exception1)
            {
                // The caught exception is handed to LogInformation below together with the decoded
                // structure.
                Exception exception = exception1;
                // A failed refresh is logged as critical and control falls through to the second
                // block, whose condition is false for this flag value, so nothing more happens.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSERVICE, "DbUpdate:InsertOrders", "DbUpdate:InsertOrders: Auto Refresh", exception, clsBALCommon.gobjclsFunction.StructureToString(oe_RESPONSEs), EnumCriticality.Critical, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }
            // Clearing str means an exception thrown before the first SQL text is built logs an
            // empty query part.
            str = "";
            try
            {
                // Every response without D2C1Flag 'Y' arrives here. The header segment text picks
                // the table family. A segment other than "E", "D", "G" or "F" matches no branch
                // and writes nothing, but still reaches the two refresh calls at the end.
                if (oe_RESPONSEs.D2C1Flag != 'Y')
                {
                    // Declared without an initializer and filled field by field at the end. C#
                    // accepts this only for a value type, and only once every field is assigned,
                    // so the six assignments near the end must cover all of its fields for the
                    // call to compile.
                    clsConstantsEnums.AutoRefreshParameters autoRefreshParameter1;
                    if (oe_RESPONSEs.IntRespHeader.Segment.ToString() == "E")
                    {
                        // Equity orders start with status "E" and exchange order number "0".
                        // Unlike the other segments, entry date and order time both come from the
                        // response header timestamp, converted through ConvertToLong and
                        // Convert_To_Date, rather than from the local clock.
                        DbUpdate.EQ_ORDERS eQORDER = new DbUpdate.EQ_ORDERS
                        {
                            ORD_ORDER_NO = oe_RESPONSEs.OrderNum,
                            ORD_SERIAL_NO = oe_RESPONSEs.SerialNum,
                            ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.SecurityId).Trim(),
                            ORD_BTM_EMM_MKT_TYPE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.MarketType).Trim(),
                            ORD_BTM_BOOK_TYPE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.BookType).Trim(),
                            ORD_EXCH_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.IntRespHeader.ExcgId).Trim(),
                            ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.EntityId).Trim(),
                            ORD_EXCH_ORDER_NO = "0",
                            ORD_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.clientid).Trim(),
                            ORD_BUY_SELL_IND = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.BuyOrSell).Trim(),
                            ORD_TRANS_CODE = oe_RESPONSEs.ExchTcode,
                            ORD_STATUS = "E",
                            ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(oe_RESPONSEs.IntRespHeader.TimeStamp.ToString())).ToString(),
                            ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction.ConvertToLong(oe_RESPONSEs.IntRespHeader.TimeStamp.ToString())).ToString(),
                            ORD_QTY_ORIGINAL = oe_RESPONSEs.TotalQty,
                            ORD_QTY_REMAINING = oe_RESPONSEs.TotalQtyRemaining,
                            ORD_QTY_DISC = oe_RESPONSEs.DiscQty,
                            ORD_QTY_DISC_REMAINING = oe_RESPONSEs.DiscQtyRemaining,
                            ORD_QTY_FILLED_TODAY = oe_RESPONSEs.QtyFilledToday,
                            ORD_TRIGGER_PRICE = oe_RESPONSEs.TriggerPrice,
                            ORD_DISC_QTY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(oe_RESPONSEs.DQFlag.ToString()),
                            ORD_GTC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(oe_RESPONSEs.GTCFlag.ToString()),
                            ORD_DAY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(oe_RESPONSEs.DayFlag.ToString()),
                            ORD_IOC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(oe_RESPONSEs.IOCFlag.ToString()),
                            ORD_MIN_FILL_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(oe_RESPONSEs.MFFlag.ToString()),
                            ORD_MKT_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(oe_RESPONSEs.MKTFlag.ToString())
                        };
                        // A market flag of 1 stores the price rounded to two decimals through a
                        // text round trip; for example 123.456 formats as "123.46" and converts
                        // back to 123.46. Any other flag value keeps the price exactly as
                        // received. Here ORD_MKT_FLG was set by ConvertToInt in the initializer,
                        // so its value follows that helper.
                        if (eQORDER.ORD_MKT_FLG != 1)
                        {
                            eQORDER.ORD_ORDER_PRICE = oe_RESPONSEs.Price;
                        }
                        else
                        {
                            eQORDER.ORD_ORDER_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(oe_RESPONSEs.Price.ToString("f2"));
                        }
                        // Stop-loss and all-or-none flags go through the same ConvertToInt helper
                        // as the flags in the initializer, not int.TryParse as in the other
                        // segments.
                        eQORDER.ORD_STOP_LOSS_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(oe_RESPONSEs.StopLossFlag.ToString());
                        eQORDER.ORD_AON_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(oe_RESPONSEs.AONFlag.ToString());
                        eQORDER.ORD_GOOD_TILL_DAYS = oe_RESPONSEs.GoodTillDays;
                        // The good-till date is trimmed once here; the extra Trim in the test
                        // below does not change it.
                        string strGoodTillDate = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.GoodTillDate).Trim();
                        // An empty or blank good-till date is stored as "01/01/1900", so equity
                        // rows always carry a date string. The derivative branches keep whatever
                        // trimmed text arrives, including an empty string.
                        if (strGoodTillDate.Trim().Length != 0)
                        {
                            eQORDER.ORD_GOOD_TILL_DATE = strGoodTillDate;
                        }
                        else
                        {
                            eQORDER.ORD_GOOD_TILL_DATE = "01/01/1900";
                        }
                        eQORDER.ORD_AUCTION_NO = oe_RESPONSEs.AuctionNum;
                        eQORDER.ORD_ACC_CODE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Acccode).Trim();
                        // The user id column takes the header's UserIdOrLogPktId in text form. The
                        // same source is used in every segment branch.
                        eQORDER.ORD_UM_USER_ID = oe_RESPONSEs.IntRespHeader.UserIdOrLogPktId.ToString();
                        eQORDER.ORD_MIN_FILL_QTY = oe_RESPONSEs.MinFillQty;
                        // Settlement days 7, competitor and solicitor periods 0, and custodian
                        // code "C" are fixed for every equity order, whatever the response holds.
                        // The three other branches use the same constants.
                        eQORDER.ORD_SETTLEMENT_DAYS = 7;
                        eQORDER.ORD_COMPETITOR_PERIOD = 0;
                        eQORDER.ORD_SOLICITOR_PERIOD = 0;
                        eQORDER.ORD_PRO_CLIENT = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.ProCLi).Trim();
                        eQORDER.ORD_PARTICIPANT_TYPE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.ParticipantType).Trim();
                        eQORDER.ORD_PARTICIPANT_CODE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.ParticipantCode).Trim();
                        eQORDER.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.CBrokerCode).Trim();
                        eQORDER.ORD_CUSTODIAN_CODE = "C";
                        eQORDER.ORD_SETTLER = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Settlor).Trim();
                        eQORDER.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Remarks).Trim();
                        // Remarks go through ReplaceSingleQuote after trimming, before OrderInsert
                        // builds SQL text from this object. The derivative branches store trimmed
                        // remarks without this step.
                        eQORDER.ORD_REMARKS = clsBALCommon.gobjclsFunction.ReplaceSingleQuote(eQORDER.ORD_REMARKS);
                        eQORDER.ORD_BSE_NOTICE_NUM = "0";
                        eQORDER.ORD_BSE_DELV_FLAG = "0";
                        eQORDER.ORD_EXT_CLIENT_ID = "";
                        // Single-character flags from the response are stored as one-character
                        // strings.
                        eQORDER.ORD_SOURCE_FLG = oe_RESPONSEs.SourceFlag.ToString();
                        eQORDER.ORD_BUY_BACK_FLG = oe_RESPONSEs.BuyBackFlag.ToString();
                        eQORDER.ORD_CARRY_FORWARD_FLAG = "";
                        eQORDER.ORD_D2C1FLAG = oe_RESPONSEs.D2C1Flag.ToString();
                        eQORDER.ORD_RETAILFIFLAG = oe_RESPONSEs.RetailFIFlag.ToString();
                        eQORDER.ORD_INTERNALREFID = oe_RESPONSEs.InternalRefID;
                        eQORDER.ORD_BOB_BASKET_ORD_NO = oe_RESPONSEs.EMarginDate;
                        eQORDER.ORD_Reserved = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Reserved).Trim();
                        eQORDER.ORD_PRODUCTID = oe_RESPONSEs.ProductID.ToString();
                        eQORDER.ORD_ORIGIN = oe_RESPONSEs.OrderSessionType.ToString();
                        eQORDER.ORD_SERIES = oe_RESPONSEs.SecSeriesInd.ToString();
                        eQORDER.ORD_CLIENT_SETTLEMENT_TYPE = oe_RESPONSEs.ClientSettlemenType;
                        // The client-type name is found by indexing the shared ClientTypeName
                        // collection with the numeric CAClientType. This happens before any SQL
                        // text is built, so if the lookup throws, nothing is written and the
                        // logged query part is empty.
                        eQORDER.ORD_CA_CLIENT_TYPE = clsBALCommon.gobjclsVariable.ClientTypeName[oe_RESPONSEs.CAClientType];
                        eQORDER.ORD_MKT_PROTECT_PER = oe_RESPONSEs.MktProtectPer;
                        // Trade columns on the new order row start at zero or null; nothing from
                        // the response fills them here.
                        eQORDER.ORD_TRD_EXCH_TRADE_NO = 0;
                        eQORDER.ORD_TRADE_QTY = 0;
                        eQORDER.ORD_TRADE_PRICE = 0;
                        eQORDER.ORD_TRADE_TIME = null;
                        eQORDER.ORD_TRD_MODIFYING_CLIENT_ID = null;
                        eQORDER.ORD_TRADE_TRANSCODE = 0;
                        eQORDER.ORD_TRADE_STATUS = null;
                        eQORDER.ORD_TRD_SERIAL_NO = 0;
                        eQORDER.ORD_TRD_LAST_MODIFY_TIME = null;
                        // LAST_UPDT_TIME keeps the raw header timestamp, while entry date and
                        // order time above hold its converted text form.
                        eQORDER.LAST_UPDT_TIME = oe_RESPONSEs.IntRespHeader.TimeStamp;
                        // The global clsVariables.oldORS setting chooses the field set. Any value
                        // other than 1 copies the second-leg and trailing fields from the
                        // response. A value of 1 stores zeros and a trail-at-market flag of 'N'.
                        if (clsVariables.oldORS != 1)
                        {
                            eQORDER.ORD_LEG2_PRICE = oe_RESPONSEs.Leg2Price;
                            eQORDER.ORD_TRAIL_PRICE = oe_RESPONSEs.TrailPrice;
                            eQORDER.ORD_TRAIL_AMOUNT = oe_RESPONSEs.TrailAmt;
                            eQORDER.ORD_BOOK_PROFIT = oe_RESPONSEs.BookProfit;
                            eQORDER.ORD_AT_ORDER_TYPE = oe_RESPONSEs.ATOrderType;
                            eQORDER.ORD_TRL_ORD_REFID = oe_RESPONSEs.TrailingOrderRefID;
                            eQORDER.ORD_TRL_AT_MKT_FLAG = oe_RESPONSEs.TrlAtMktFlag;
                        }
                        else
                        {
                            eQORDER.ORD_LEG2_PRICE = 0;
                            eQORDER.ORD_TRAIL_PRICE = 0;
                            eQORDER.ORD_TRAIL_AMOUNT = 0;
                            eQORDER.ORD_BOOK_PROFIT = 0;
                            eQORDER.ORD_AT_ORDER_TYPE = 0;
                            eQORDER.ORD_TRL_ORD_REFID = 0;
                            eQORDER.ORD_TRL_AT_MKT_FLAG = 'N';
                        }
                        // The order row is inserted first and the pending-order step follows. Both
                        // reuse str, so a failure in the pending step logs the pending SQL rather
                        // than the order insert.
                        str = eQORDER.OrderInsert();
                        // The return value of ExecuteNonQuery is not read. Only an exception stops
                        // the steps that follow.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        // The equity order-entry response transcode inserts a new pending row. Any
                        // other transcode updates the pending row and then calls InsertDMA. Unlike
                        // the "D", "G" and "F" branches, this update's affected-row count is not
                        // read, and no insert follows it.
                        if (dbDataReceived.transcode != clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY_RSP)
                        {
                            str = eQORDER.UpdPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                            // InsertDMA runs only on this non-entry path, after the pending
                            // update, and receives the whole decoded response.
                            this.InsertDMA(oe_RESPONSEs);
                        }
                        else
                        {
                            str = eQORDER.InsertPendOrder();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        }
                    }
                    else if (oe_RESPONSEs.IntRespHeader.Segment.ToString() == "D")
                    {
                        // Segment "D" orders are stored as one leg: order type "1L", leg number
                        // "1" and spread price difference 0. Entry date and order time come from
                        // DateTime.Now in its default string forms at processing time, not from
                        // the header timestamp.
                        DbUpdate.DRV_ORDERS dRVORDER = new DbUpdate.DRV_ORDERS
                        {
                            ORD_ORDER_NO = oe_RESPONSEs.OrderNum,
                            ORD_SERIAL_NO = oe_RESPONSEs.SerialNum,
                            ORD_ORDER_TYPE = "1L",
                            ORD_OPEN_CLOSE = oe_RESPONSEs.OpenCloseFlg.ToString(),
                            ORD_COVER_UNCOVER = oe_RESPONSEs.CoverUncoverFlg.ToString(),
                            ORD_LEG_NO = "1",
                            ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.SecurityId).Trim(),
                            ORD_BTM_EMM_MKT_TYPE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.MarketType).Trim(),
                            ORD_BTM_BOOK_TYPE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.BookType).Trim(),
                            ORD_EXCH_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.IntRespHeader.ExcgId).Trim(),
                            ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.EntityId).Trim(),
                            ORD_EXCH_ORDER_NO = "0",
                            ORD_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.clientid).Trim(),
                            ORD_BUY_SELL_IND = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.BuyOrSell).Trim(),
                            ORD_TRANS_CODE = oe_RESPONSEs.ExchTcode,
                            ORD_STATUS = "E",
                            ORD_ENTRY_DATE = DateTime.Now.ToString(),
                            ORD_ORDER_TIME = DateTime.Now.TimeOfDay.ToString(),
                            ORD_QTY_ORIGINAL = oe_RESPONSEs.TotalQty,
                            ORD_QTY_REMAINING = oe_RESPONSEs.TotalQtyRemaining,
                            ORD_QTY_DISC = oe_RESPONSEs.DiscQty,
                            ORD_QTY_DISC_REMAINING = oe_RESPONSEs.DiscQtyRemaining,
                            ORD_QTY_FILLED_TODAY = oe_RESPONSEs.QtyFilledToday,
                            ORD_TRIGGER_PRICE = oe_RESPONSEs.TriggerPrice,
                            ORD_SPREAD_PRICE_DIFF = 0
                        };
                        // Each one-character flag is parsed with int.TryParse. A digit such as '1'
                        // gives 1; a non-digit such as 'Y' makes TryParse fail and sets the field
                        // to 0 without throwing. The boolean results are not checked.
                        int.TryParse(oe_RESPONSEs.DQFlag.ToString(), out dRVORDER.ORD_DISC_QTY_FLG);
                        int.TryParse(oe_RESPONSEs.GTCFlag.ToString(), out dRVORDER.ORD_GTC_FLG);
                        int.TryParse(oe_RESPONSEs.DayFlag.ToString(), out dRVORDER.ORD_DAY_FLG);
                        int.TryParse(oe_RESPONSEs.IOCFlag.ToString(), out dRVORDER.ORD_IOC_FLG);
                        int.TryParse(oe_RESPONSEs.MFFlag.ToString(), out dRVORDER.ORD_MIN_FILL_FLG);
                        int.TryParse(oe_RESPONSEs.MKTFlag.ToString(), out dRVORDER.ORD_MKT_FLG);
                        int.TryParse(oe_RESPONSEs.StopLossFlag.ToString(), out dRVORDER.ORD_STOP_LOSS_FLG);
                        int.TryParse(oe_RESPONSEs.MITFlag.ToString(), out dRVORDER.ORD_MIT_FLG);
                        int.TryParse(oe_RESPONSEs.AONFlag.ToString(), out dRVORDER.ORD_AON_FLG);
                        // This test must stay after the TryParse lines, because ORD_MKT_FLG gets
                        // its value there. Before that it holds whatever the field had after
                        // construction. The rounding rule matches equity: a flag of 1 keeps two
                        // decimals.
                        if (dRVORDER.ORD_MKT_FLG != 1)
                        {
                            dRVORDER.ORD_ORDER_PRICE = oe_RESPONSEs.Price;
                        }
                        else
                        {
                            dRVORDER.ORD_ORDER_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(oe_RESPONSEs.Price.ToString("f2"));
                        }
                        dRVORDER.ORD_GOOD_TILL_DAYS = oe_RESPONSEs.GoodTillDays;
                        // The derivative good-till date is the trimmed text as received, empty if
                        // the response carries none.
                        dRVORDER.ORD_GOOD_TILL_DATE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.GoodTillDate).Trim();
                        dRVORDER.ORD_ACC_CODE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Acccode).Trim();
                        dRVORDER.ORD_UM_USER_ID = oe_RESPONSEs.IntRespHeader.UserIdOrLogPktId.ToString();
                        dRVORDER.ORD_MIN_FILL_QTY = oe_RESPONSEs.MinFillQty;
                        dRVORDER.ORD_SETTLEMENT_DAYS = 7;
                        dRVORDER.ORD_COMPETITOR_PERIOD = 0;
                        dRVORDER.ORD_SOLICITOR_PERIOD = 0;
                        dRVORDER.ORD_PRO_CLIENT = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.ProCLi).Trim();
                        dRVORDER.ORD_PARTICIPANT_TYPE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.ParticipantType).Trim();
                        dRVORDER.ORD_PARTICIPANT_CODE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.ParticipantCode).Trim();
                        dRVORDER.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.CBrokerCode).Trim();
                        dRVORDER.ORD_CUSTODIAN_CODE = "C";
                        dRVORDER.ORD_SETTLER = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Settlor).Trim();
                        dRVORDER.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Remarks).Trim();
                        // Error code 0 and give-up flag "P" are fixed for every "D" order. The
                        // basket order number comes from BasketOrderNo, and the basket type is
                        // null.
                        dRVORDER.ORD_ERROR_CODE = 0;
                        dRVORDER.ORD_SOURCE_FLG = oe_RESPONSEs.SourceFlag.ToString();
                        dRVORDER.ORD_GIVE_UP_FLG = "P";
                        dRVORDER.ORD_D2C1FLAG = oe_RESPONSEs.D2C1Flag.ToString();
                        dRVORDER.ORD_RETAILFIFLAG = oe_RESPONSEs.RetailFIFlag.ToString();
                        dRVORDER.ORD_INTERNALREFID = oe_RESPONSEs.InternalRefID;
                        dRVORDER.ORD_PRODUCTID = oe_RESPONSEs.ProductID.ToString();
                        dRVORDER.ORD_ORIGIN = oe_RESPONSEs.OrderSessionType.ToString();
                        dRVORDER.ORD_BOB_BASKET_ORD_NO = oe_RESPONSEs.BasketOrderNo;
                        dRVORDER.ORD_BOB_BASKET_TYPE = null;
                        dRVORDER.ORD_CLIENT_SETTLEMENT_TYPE = oe_RESPONSEs.ClientSettlemenType;
                        dRVORDER.ORD_Reserved = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Reserved).Trim();
                        dRVORDER.LAST_UPDT_TIME = oe_RESPONSEs.IntRespHeader.TimeStamp;
                        // Derivative rows always copy the second-leg and trailing fields; the
                        // oldORS switch used for equity is not consulted here.
                        dRVORDER.ORD_LEG2_PRICE = oe_RESPONSEs.Leg2Price;
                        dRVORDER.ORD_TRAIL_PRICE = oe_RESPONSEs.TrailPrice;
                        dRVORDER.ORD_TRAIL_AMOUNT = oe_RESPONSEs.TrailAmt;
                        dRVORDER.ORD_BOOK_PROFIT = oe_RESPONSEs.BookProfit;
                        dRVORDER.ORD_AT_ORDER_TYPE = oe_RESPONSEs.ATOrderType;
                        dRVORDER.ORD_TRL_ORD_REFID = oe_RESPONSEs.TrailingOrderRefID;
                        dRVORDER.ORD_TRL_AT_MKT_FLAG = oe_RESPONSEs.TrlAtMktFlag;
                        // The order row is built and run as SQL text on the shared SQLite
                        // connection. The pending step below runs only if this call returns
                        // without throwing.
                        str = dRVORDER.InsertDrvOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        // The derivative entry-response transcode inserts the pending row
                        // directly. Any other transcode updates first and inserts only when the
                        // update changed nothing. For example, a later response for an order with
                        // no pending row updates 0 rows and falls back to the insert, so the
                        // pending table holds the order either way.
                        if (dbDataReceived.transcode != clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_ENTRY_RSP)
                        {
                            str = dRVORDER.UpdDrvPendOrd();
                            // ExecuteNRowsAffected returns the count of rows the update changed,
                            // and that count alone decides the fallback.
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                            {
                                str = dRVORDER.InsertDrvPendOrd();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                            }
                        }
                        else
                        {
                            // Only on the entry-response path is the pending row inserted without
                            // first trying an update.
                            str = dRVORDER.InsertDrvPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        }
                    }
                    else if (oe_RESPONSEs.IntRespHeader.Segment.ToString() == "G")
                    {
                        // Segment "G" fills a CMD_ORDERS object with the same fields and fixed
                        // values as the "D" branch: one leg "1L", local-clock entry date and time,
                        // and spread difference 0.
                        DbUpdate.CMD_ORDERS cMDORDER = new DbUpdate.CMD_ORDERS
                        {
                            ORD_ORDER_NO = oe_RESPONSEs.OrderNum,
                            ORD_SERIAL_NO = oe_RESPONSEs.SerialNum,
                            ORD_ORDER_TYPE = "1L",
                            ORD_OPEN_CLOSE = oe_RESPONSEs.OpenCloseFlg.ToString(),
                            ORD_COVER_UNCOVER = oe_RESPONSEs.CoverUncoverFlg.ToString(),
                            ORD_LEG_NO = "1",
                            ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.SecurityId).Trim(),
                            ORD_BTM_EMM_MKT_TYPE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.MarketType).Trim(),
                            ORD_BTM_BOOK_TYPE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.BookType).Trim(),
                            ORD_EXCH_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.IntRespHeader.ExcgId).Trim(),
                            ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.EntityId).Trim(),
                            ORD_EXCH_ORDER_NO = "0",
                            ORD_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.clientid).Trim(),
                            ORD_BUY_SELL_IND = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.BuyOrSell).Trim(),
                            ORD_TRANS_CODE = oe_RESPONSEs.ExchTcode,
                            ORD_STATUS = "E",
                            ORD_ENTRY_DATE = DateTime.Now.ToString(),
                            ORD_ORDER_TIME = DateTime.Now.TimeOfDay.ToString(),
                            ORD_QTY_ORIGINAL = oe_RESPONSEs.TotalQty,
                            ORD_QTY_REMAINING = oe_RESPONSEs.TotalQtyRemaining,
                            ORD_QTY_DISC = oe_RESPONSEs.DiscQty,
                            ORD_QTY_DISC_REMAINING = oe_RESPONSEs.DiscQtyRemaining,
                            ORD_QTY_FILLED_TODAY = oe_RESPONSEs.QtyFilledToday,
                            ORD_TRIGGER_PRICE = oe_RESPONSEs.TriggerPrice,
                            ORD_SPREAD_PRICE_DIFF = 0
                        };
                        // Same TryParse rule as in "D": digit flags give their value, and any
                        // non-digit leaves the field at 0.
                        int.TryParse(oe_RESPONSEs.DQFlag.ToString(), out cMDORDER.ORD_DISC_QTY_FLG);
                        int.TryParse(oe_RESPONSEs.GTCFlag.ToString(), out cMDORDER.ORD_GTC_FLG);
                        int.TryParse(oe_RESPONSEs.DayFlag.ToString(), out cMDORDER.ORD_DAY_FLG);
                        int.TryParse(oe_RESPONSEs.IOCFlag.ToString(), out cMDORDER.ORD_IOC_FLG);
                        int.TryParse(oe_RESPONSEs.MFFlag.ToString(), out cMDORDER.ORD_MIN_FILL_FLG);
                        int.TryParse(oe_RESPONSEs.MKTFlag.ToString(), out cMDORDER.ORD_MKT_FLG);
                        int.TryParse(oe_RESPONSEs.StopLossFlag.ToString(), out cMDORDER.ORD_STOP_LOSS_FLG);
                        int.TryParse(oe_RESPONSEs.MITFlag.ToString(), out cMDORDER.ORD_MIT_FLG);
                        int.TryParse(oe_RESPONSEs.AONFlag.ToString(), out cMDORDER.ORD_AON_FLG);
                        // Must follow the flag parsing above. A market flag of 1 rounds the price
                        // to two decimals through ToString("f2") and ConvertToDouble.
                        if (cMDORDER.ORD_MKT_FLG != 1)
                        {
                            cMDORDER.ORD_ORDER_PRICE = oe_RESPONSEs.Price;
                        }
                        else
                        {
                            cMDORDER.ORD_ORDER_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(oe_RESPONSEs.Price.ToString("f2"));
                        }
                        cMDORDER.ORD_GOOD_TILL_DAYS = oe_RESPONSEs.GoodTillDays;
                        cMDORDER.ORD_GOOD_TILL_DATE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.GoodTillDate).Trim();
                        cMDORDER.ORD_ACC_CODE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Acccode).Trim();
                        cMDORDER.ORD_UM_USER_ID = oe_RESPONSEs.IntRespHeader.UserIdOrLogPktId.ToString();
                        cMDORDER.ORD_MIN_FILL_QTY = oe_RESPONSEs.MinFillQty;
                        cMDORDER.ORD_SETTLEMENT_DAYS = 7;
                        cMDORDER.ORD_COMPETITOR_PERIOD = 0;
                        cMDORDER.ORD_SOLICITOR_PERIOD = 0;
                        cMDORDER.ORD_PRO_CLIENT = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.ProCLi).Trim();
                        cMDORDER.ORD_PARTICIPANT_TYPE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.ParticipantType).Trim();
                        cMDORDER.ORD_PARTICIPANT_CODE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.ParticipantCode).Trim();
                        cMDORDER.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.CBrokerCode).Trim();
                        cMDORDER.ORD_CUSTODIAN_CODE = "C";
                        cMDORDER.ORD_SETTLER = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Settlor).Trim();
                        cMDORDER.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Remarks).Trim();
                        // Error code 0, give-up flag "P" and a null basket type are fixed here as
                        // in "D", and remarks are stored without ReplaceSingleQuote.
                        cMDORDER.ORD_ERROR_CODE = 0;
                        cMDORDER.ORD_SOURCE_FLG = oe_RESPONSEs.SourceFlag.ToString();
                        cMDORDER.ORD_GIVE_UP_FLG = "P";
                        cMDORDER.ORD_D2C1FLAG = oe_RESPONSEs.D2C1Flag.ToString();
                        cMDORDER.ORD_RETAILFIFLAG = oe_RESPONSEs.RetailFIFlag.ToString();
                        cMDORDER.ORD_INTERNALREFID = oe_RESPONSEs.InternalRefID;
                        cMDORDER.ORD_PRODUCTID = oe_RESPONSEs.ProductID.ToString();
                        cMDORDER.ORD_ORIGIN = oe_RESPONSEs.OrderSessionType.ToString();
                        cMDORDER.ORD_BOB_BASKET_ORD_NO = oe_RESPONSEs.BasketOrderNo;
                        cMDORDER.ORD_BOB_BASKET_TYPE = null;
                        cMDORDER.ORD_CLIENT_SETTLEMENT_TYPE = oe_RESPONSEs.ClientSettlemenType;
                        cMDORDER.ORD_Reserved = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Reserved).Trim();
                        cMDORDER.LAST_UPDT_TIME = oe_RESPONSEs.IntRespHeader.TimeStamp;
                        cMDORDER.ORD_LEG2_PRICE = oe_RESPONSEs.Leg2Price;
                        cMDORDER.ORD_TRAIL_PRICE = oe_RESPONSEs.TrailPrice;
                        cMDORDER.ORD_TRAIL_AMOUNT = oe_RESPONSEs.TrailAmt;
                        cMDORDER.ORD_BOOK_PROFIT = oe_RESPONSEs.BookProfit;
                        cMDORDER.ORD_AT_ORDER_TYPE = oe_RESPONSEs.ATOrderType;
                        cMDORDER.ORD_TRL_ORD_REFID = oe_RESPONSEs.TrailingOrderRefID;
                        cMDORDER.ORD_TRL_AT_MKT_FLAG = oe_RESPONSEs.TrlAtMktFlag;
                        // Order insert first, then the pending step, both through str so the log
                        // shows whichever was last built.
                        str = cMDORDER.InsertCmdOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        // Uses the same update-then-insert fallback as "D", keyed on
                        // TC_INT_CMD_ORDER_ENTRY_RSP. That transcode inserts directly; any other
                        // updates and inserts only when 0 rows changed.
                        if (dbDataReceived.transcode != clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_ENTRY_RSP)
                        {
                            str = cMDORDER.UpdCmdPendOrd();
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                            {
                                str = cMDORDER.InsertCmdPendOrd();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                            }
                        }
                        else
                        {
                            str = cMDORDER.InsertCmdPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        }
                    }
                    else if (oe_RESPONSEs.IntRespHeader.Segment.ToString() == "F")
                    {
                        // Segment "F" fills CDX_ORDERS with the same single-leg layout, fixed
                        // values and local-clock times as "D" and "G".
                        DbUpdate.CDX_ORDERS cDXORDER = new DbUpdate.CDX_ORDERS
                        {
                            ORD_ORDER_NO = oe_RESPONSEs.OrderNum,
                            ORD_SERIAL_NO = oe_RESPONSEs.SerialNum,
                            ORD_ORDER_TYPE = "1L",
                            ORD_OPEN_CLOSE = oe_RESPONSEs.OpenCloseFlg.ToString(),
                            ORD_COVER_UNCOVER = oe_RESPONSEs.CoverUncoverFlg.ToString(),
                            ORD_LEG_NO = "1",
                            ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.SecurityId).Trim(),
                            ORD_BTM_EMM_MKT_TYPE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.MarketType).Trim(),
                            ORD_BTM_BOOK_TYPE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.BookType).Trim(),
                            ORD_EXCH_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.IntRespHeader.ExcgId).Trim(),
                            ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.EntityId).Trim(),
                            ORD_EXCH_ORDER_NO = "0",
                            ORD_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.clientid).Trim(),
                            ORD_BUY_SELL_IND = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.BuyOrSell).Trim(),
                            ORD_TRANS_CODE = oe_RESPONSEs.ExchTcode,
                            ORD_STATUS = "E",
                            ORD_ENTRY_DATE = DateTime.Now.ToString(),
                            ORD_ORDER_TIME = DateTime.Now.TimeOfDay.ToString(),
                            ORD_QTY_ORIGINAL = oe_RESPONSEs.TotalQty,
                            ORD_QTY_REMAINING = oe_RESPONSEs.TotalQtyRemaining,
                            ORD_QTY_DISC = oe_RESPONSEs.DiscQty,
                            ORD_QTY_DISC_REMAINING = oe_RESPONSEs.DiscQtyRemaining,
                            ORD_QTY_FILLED_TODAY = oe_RESPONSEs.QtyFilledToday,
                            ORD_TRIGGER_PRICE = oe_RESPONSEs.TriggerPrice,
                            ORD_SPREAD_PRICE_DIFF = 0
                        };
                        // Flags are parsed the same way; a failed parse leaves 0 rather than
                        // throwing.
                        int.TryParse(oe_RESPONSEs.DQFlag.ToString(), out cDXORDER.ORD_DISC_QTY_FLG);
                        int.TryParse(oe_RESPONSEs.GTCFlag.ToString(), out cDXORDER.ORD_GTC_FLG);
                        int.TryParse(oe_RESPONSEs.DayFlag.ToString(), out cDXORDER.ORD_DAY_FLG);
                        int.TryParse(oe_RESPONSEs.IOCFlag.ToString(), out cDXORDER.ORD_IOC_FLG);
                        int.TryParse(oe_RESPONSEs.MFFlag.ToString(), out cDXORDER.ORD_MIN_FILL_FLG);
                        int.TryParse(oe_RESPONSEs.MKTFlag.ToString(), out cDXORDER.ORD_MKT_FLG);
                        int.TryParse(oe_RESPONSEs.StopLossFlag.ToString(), out cDXORDER.ORD_STOP_LOSS_FLG);
                        int.TryParse(oe_RESPONSEs.MITFlag.ToString(), out cDXORDER.ORD_MIT_FLG);
                        int.TryParse(oe_RESPONSEs.AONFlag.ToString(), out cDXORDER.ORD_AON_FLG);
                        // Placed after the parsing so it reads the parsed market flag; a flag of 1
                        // rounds the price to two decimals.
                        if (cDXORDER.ORD_MKT_FLG != 1)
                        {
                            cDXORDER.ORD_ORDER_PRICE = oe_RESPONSEs.Price;
                        }
                        else
                        {
                            cDXORDER.ORD_ORDER_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(oe_RESPONSEs.Price.ToString("f2"));
                        }
                        cDXORDER.ORD_GOOD_TILL_DAYS = oe_RESPONSEs.GoodTillDays;
                        cDXORDER.ORD_GOOD_TILL_DATE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.GoodTillDate).Trim();
                        cDXORDER.ORD_ACC_CODE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Acccode).Trim();
                        cDXORDER.ORD_UM_USER_ID = oe_RESPONSEs.IntRespHeader.UserIdOrLogPktId.ToString();
                        cDXORDER.ORD_MIN_FILL_QTY = oe_RESPONSEs.MinFillQty;
                        cDXORDER.ORD_SETTLEMENT_DAYS = 7;
                        cDXORDER.ORD_COMPETITOR_PERIOD = 0;
                        cDXORDER.ORD_SOLICITOR_PERIOD = 0;
                        cDXORDER.ORD_PRO_CLIENT = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.ProCLi).Trim();
                        cDXORDER.ORD_PARTICIPANT_TYPE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.ParticipantType).Trim();
                        cDXORDER.ORD_PARTICIPANT_CODE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.ParticipantCode).Trim();
                        cDXORDER.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.CBrokerCode).Trim();
                        cDXORDER.ORD_CUSTODIAN_CODE = "C";
                        cDXORDER.ORD_SETTLER = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Settlor).Trim();
                        cDXORDER.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Remarks).Trim();
                        cDXORDER.ORD_ERROR_CODE = 0;
                        cDXORDER.ORD_SOURCE_FLG = oe_RESPONSEs.SourceFlag.ToString();
                        cDXORDER.ORD_GIVE_UP_FLG = "P";
                        cDXORDER.ORD_D2C1FLAG = oe_RESPONSEs.D2C1Flag.ToString();
                        cDXORDER.ORD_RETAILFIFLAG = oe_RESPONSEs.RetailFIFlag.ToString();
                        cDXORDER.ORD_INTERNALREFID = oe_RESPONSEs.InternalRefID;
                        cDXORDER.ORD_PRODUCTID = oe_RESPONSEs.ProductID.ToString();
                        cDXORDER.ORD_ORIGIN = oe_RESPONSEs.OrderSessionType.ToString();
                        cDXORDER.ORD_BOB_BASKET_ORD_NO = oe_RESPONSEs.BasketOrderNo;
                        cDXORDER.ORD_BOB_BASKET_TYPE = null;
                        cDXORDER.ORD_CLIENT_SETTLEMENT_TYPE = oe_RESPONSEs.ClientSettlemenType;
                        cDXORDER.ORD_Reserved = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.Reserved).Trim();
                        cDXORDER.LAST_UPDT_TIME = oe_RESPONSEs.IntRespHeader.TimeStamp;
                        cDXORDER.ORD_LEG2_PRICE = oe_RESPONSEs.Leg2Price;
                        cDXORDER.ORD_TRAIL_PRICE = oe_RESPONSEs.TrailPrice;
                        cDXORDER.ORD_TRAIL_AMOUNT = oe_RESPONSEs.TrailAmt;
                        cDXORDER.ORD_BOOK_PROFIT = oe_RESPONSEs.BookProfit;
                        cDXORDER.ORD_AT_ORDER_TYPE = oe_RESPONSEs.ATOrderType;
                        cDXORDER.ORD_TRL_ORD_REFID = oe_RESPONSEs.TrailingOrderRefID;
                        cDXORDER.ORD_TRL_AT_MKT_FLAG = oe_RESPONSEs.TrlAtMktFlag;
                        // Inserts the order row; an exception here skips the pending step and both
                        // refresh calls.
                        str = cDXORDER.InsertCDXOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        // The test is written the other way round from "D" and "G". Only
                        // TC_INT_CURR_NSE_OE_RESP inserts the pending row directly; every other
                        // transcode takes the update path, with an insert when no row was
                        // affected.
                        if (dbDataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OE_RESP)
                        {
                            str = cDXORDER.InsertCDXPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        }
                        else
                        {
                            str = cDXORDER.UpdCDXPendOrd();
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                            {
                                str = cDXORDER.InsertCDXPendOrd();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                            }
                        }
                    }
                    // The parameterless refresh runs first, then the parameterised one. Both run
                    // for every non-'Y' response, including one whose segment matched no branch.
                    // If any table write above threw, neither runs, because control jumps to the
                    // catch.
                    this.UpdateOrsers();
                    // Filled with the same values as on the 'Y' path: untrimmed client, exchange
                    // and security id, product id and segment as text, and isTradesOrConfimation
                    // false.
                    autoRefreshParameter1.Client = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.clientid);
                    autoRefreshParameter1.Exch = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.IntRespHeader.ExcgId);
                    autoRefreshParameter1.isTradesOrConfimation = false;
                    autoRefreshParameter1.ProductType = Convert.ToString(oe_RESPONSEs.ProductID);
                    autoRefreshParameter1.SecurityId = clsBALCommon.gobjclsFunction.getString(oe_RESPONSEs.SecurityId);
                    autoRefreshParameter1.Segment = Convert.ToString(oe_RESPONSEs.IntRespHeader.Segment);
                    this.UpdateOrsers(autoRefreshParameter1);
                }
            }
            catch (Exception exception2)
            {
                // The caught exception is logged with the decoded structure, and the method then
                // returns normally.
                Exception exception = exception2;
                // The message joins a fixed prefix with str. It shows the last SQL text prepared
                // before the failure, or an empty string if the failure came before any was built.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGSERVICE, "DbUpdate:InsertOrders", string.Concat("DbUpdate:InsertOrdersQuery: ", str), exception, clsBALCommon.gobjclsFunction.StructureToString(oe_RESPONSEs), EnumCriticality.Critical, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }
        }
    }
}
