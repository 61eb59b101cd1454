/*
 * Loads offline orders from the database and turns each row into a clsOrderEntry for bulk
 * handling. PopulateBulkStructFromPortfolio picks an equity, derivative or combined query from its
 * flags, with MergeQuery joining the combined pair by UNION. It runs the query through
 * CommonDatabaseQuery and maps each row's columns onto a new order, turning display text back into
 * codes. For each row, GetRetailFIFlg looks the client up in the global client list to fill the
 * retail flag. The result is the public lobjOrderList field itself, which every call clears and
 * refills.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace RaldeVia.MiraVex
{
    public class clsPortfolioOrderEntry
    {
        /// <summary>
        /// Holds the query last built by PopulateBulkStructFromPortfolio and is reset at the start
        /// of each call.
        /// </summary>
        private string msSQL = string.Empty;
        /// <summary>
        /// PopulateBulkStructFromPortfolio returns this same instance, so a caller holding an
        /// earlier result sees it cleared and refilled by the next call.
        /// </summary>
        public List<clsOrderEntry> lobjOrderList = new List<clsOrderEntry>();
        /// <summary>
        /// The order being filled for the current row; a new instance replaces it for every row.
        /// </summary>
        private clsOrderEntry lobjOrder = new clsOrderEntry();
        /// <summary>
        /// Series codes and the display names PopulateBulkStructFromPortfolio maps them to. They
        /// are const so they can serve as case labels in its switch.
        /// </summary>
        public const string msTT = "TT";
        public const string msTradeForTrade = "Trade for Trade";
        public const string msEQ = "EQ";
        public const string msNormalEQ = "Normal";
        public const string msIL = "IL";
        public const string msInstitutional = "Institutional";
        public const string msT1 = "T1";
        public const string msBE = "BE";
        public const string msZ1 = "Z1";
        public const string msZGroup = "Z";
        public const string msTGroup = "T";
        public const string msTS = "TS";

        public void InsertIntoEquityOrdersOffline()
        {
        }

        /// <summary>
        /// When several flags are true the later block wins: drv replaces the equity query, and
        /// both replaces either one with the union. If a parse fails or a column is missing, the
        /// exception is logged and the list is returned with every row added so far, including the
        /// partly filled one that failed.
        /// </summary>
        public List<clsOrderEntry> PopulateBulkStructFromPortfolio(string exch, string buySell, bool equ, bool drv, bool both)
        {
            string lstrSelect = string.Empty;
            string lstrEquity = string.Empty;
            string lstrDrv = string.Empty;

            string lstrLegNo = string.Empty;
            msSQL = string.Empty;
            lobjOrderList.Clear();
            try
            {
                // ALL is turned into '*' before it enters the LIKE filters below.
                if (exch == "ALL") exch = "*";
                // BSE and NSE each choose the text that lstrSelect adds to the equity selects, and
                // any other exchange leaves it empty. This check runs before quotes are doubled,
                // so it sees the raw value.
                if (exch == "BSE")
                {
                    lstrSelect = "ORDO_BSE_NOTICE_NUM";
                }
                else if (exch == "NSE")
                {
                    lstrSelect = "ORDO_AUCTION_NO";
                }
                // Doubling single quotes keeps exch inside the SQL literal, and a null exch
                // becomes an empty pattern.
                exch = (exch ?? string.Empty).Replace("'", "''");

                // Only the exact text Buy becomes B; anything else, including null, becomes S.
                if (buySell == "Buy")
                {
                    buySell = "B";
                }
                else
                {
                    buySell = "S";
                }
                // The equity-only query reads EQUITY_ORDERS_OFFLINE rows with ORDO_PORTFOLIO_FLG
                // 'P' and ORDO_PORTFOLIO_FLG_REV 'N'. It fills the derivative-only columns
                // (expiry, strike, option type, open/close, cover) with '---'.
                if (equ)
                {
                    lstrLegNo = " and ORDO_PORTFOLIO_FLG = 'P' and ORDO_PORTFOLIO_FLG_REV='N'";
                        msSQL = "";
                    msSQL = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND, ";
                    msSQL = msSQL + " '---' as ORDO_OPEN_CLOSE, '---' as ORDO_COVER_UNCOVER, ";
                    msSQL = msSQL + " b.INSTRUMENT_NAME, b.SYMBOL,'---' as EXPIRY_DATE, ";
                    msSQL = msSQL + " '---' as STRIKE_PRICE,'---' as OPTION_TYPE, ";
                    msSQL = msSQL + " ORDO_QTY_ORIGINAL, ORDO_ORDER_PRICE , ORDO_TRIGGER_PRICE , ";
                    msSQL = msSQL + " ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as ORDO_CLIENT_ID,ORDO_BTM_EMM_MKT_TYPE, ";
                    msSQL = msSQL + " ORDO_BTM_BOOK_TYPE,ORDO_AON_FLG , ";
                    msSQL = msSQL + " ORDO_MIN_FILL_QTY  ,ORDO_COUNTER_BROKER_CODE, ";
                    msSQL = msSQL + " ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,ORDO_GOOD_TILL_DAYS , ";
                    msSQL = msSQL + " ORDO_QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO, ";
                    msSQL = msSQL + " CASE ORDO_PRODUCTID when 'C' then 'Cash N Carry' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' else ORDO_PRODUCTID end as ORDO_PRODUCTID , ";
                    msSQL = msSQL + " '" + lstrSelect + "','---' as ORDO_LEG_NO,'---' as ORDO_ORDER_TYPE,ORDO_ERR_MSG,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as ORDO_ORIGIN , ORDO_SERIES,ORDO_MKTPROT,ORDO_Settlement_Type,ORDO_EPM_EM_ENTITY_ID,ORDO_ACC_CODE,ORDO_MIN_FILL_FLG,ORDO_BUY_BACK_FLG,ORDO_MKT_FLG ";
                    msSQL = msSQL + " FROM  EQUITY_ORDERS_OFFLINE a , SECURITY_EXCH_MAP b ";
                    // The join needs both the security id and the exchange to match
                    // SECURITY_EXCH_MAP, so an order whose security is not mapped for its exchange
                    // is not loaded.
                    msSQL = msSQL + " WHERE ORDO_EXCH_ID like '" + exch + "' and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID " + lstrLegNo + "";
                    
                }

                // The derivative query over ORDERS_OFFLINE replaces msSQL, so when equ is also
                // true only the derivative rows are loaded.
                if (drv)
                {
                    msSQL = "";
                    msSQL = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,ORDO_OPEN_CLOSE, ";
                    msSQL = msSQL + "ORDO_COVER_UNCOVER,b.INSTRUMENT_NAME, b.SYMBOL, b.EXPIRY_DATE,";
                    msSQL = msSQL + "b.STRIKE_PRICE,b.OPTION_TYPE,ORDO_QTY_ORIGINAL,";
                    msSQL = msSQL + "ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE ,ORDO_PRO_CLIENT,";
                    msSQL = msSQL + " CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as ORDO_CLIENT_ID,ORDO_BTM_EMM_MKT_TYPE,ORDO_BTM_BOOK_TYPE,";
                    msSQL = msSQL + "ORDO_AON_FLG,";
                    msSQL = msSQL + "ORDO_MIN_FILL_QTY,ORDO_COUNTER_BROKER_CODE,";
                    msSQL = msSQL + "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,ORDO_GOOD_TILL_DAYS,";
                    msSQL = msSQL + "ORDO_QTY_DISC,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                    msSQL = msSQL + " CASE ORDO_PRODUCTID when 'C' then 'Cash N Carry' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' else ORDO_PRODUCTID end as ORDO_PRODUCTID , ";
                    msSQL = msSQL + "'---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as ORDO_ORIGIN,ORDO_Settlement_Type,ORDO_EPM_EM_ENTITY_ID,ORDO_ACC_CODE,ORDO_MIN_FILL_FLG,ORDO_MKT_FLG ";
                    msSQL = msSQL + " FROM  ORDERS_OFFLINE a, SECURITY_EXCH_MAP b ";
                    msSQL = msSQL + " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and ORDO_EXCH_ID like '" + exch + "' and  a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ";
                   
                }

                // Combined mode builds an equity select limited to ORDO_PORTFOLIO_FLG 'N' and a
                // derivative select, then unions them. This overwrites any query built above.
                if (both)
                {
                    lstrEquity = "";
                    lstrEquity = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND, ";
                    lstrEquity = lstrEquity + " '---' as ORDO_OPEN_CLOSE, '---' as ORDO_COVER_UNCOVER, ";
                    lstrEquity = lstrEquity + " b.INSTRUMENT_NAME, b.SYMBOL,'---' as EXPIRY_DATE, ";
                    lstrEquity = lstrEquity + " '---' as STRIKE_PRICE,'---' as OPTION_TYPE, ";
                    lstrEquity = lstrEquity + " ORDO_QTY_ORIGINAL, ORDO_ORDER_PRICE ,ORDO_TRIGGER_PRICE , ";
                    lstrEquity = lstrEquity + " ORDO_PRO_CLIENT, CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as ORDO_CLIENT_ID,ORDO_BTM_EMM_MKT_TYPE, ";
                    lstrEquity = lstrEquity + " ORDO_BTM_BOOK_TYPE,ORDO_AON_FLG, ";
                    lstrEquity = lstrEquity + " ORDO_MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE, ";
                    lstrEquity = lstrEquity + " ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,ORDO_GOOD_TILL_DAYS, ";
                    lstrEquity = lstrEquity + " ORDO_QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO, ";
                    lstrEquity = lstrEquity + " CASE ORDO_PRODUCTID when 'C' then 'Cash N Carry' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' else ORDO_PRODUCTID end as ORDO_PRODUCTID , ";
                    lstrEquity = lstrEquity + " '" + lstrSelect + "','---' as ORDO_LEG_NO,'---' as ORDO_ORDER_TYPE,ORDO_ERR_MSG,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as ORDO_ORIGIN, ORDO_SERIES,ordo_mktprot,ORDO_Settlement_Type,ORDO_EPM_EM_ENTITY_ID,ORDO_ACC_CODE,ORDO_MIN_FILL_FLG,ORDO_BUY_BACK_FLG,ORDO_MKT_FLG ";
                    lstrEquity = lstrEquity + " FROM  EQUITY_ORDERS_OFFLINE a , SECURITY_EXCH_MAP b ";
                    lstrEquity = lstrEquity + " WHERE ORDO_EXCH_ID like '" + exch + "' and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID  and a.ORDO_PORTFOLIO_FLG = 'N'";

                    lstrDrv = "";
                    lstrDrv = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,ORDO_OPEN_CLOSE, ";
                    lstrDrv = lstrDrv + "ORDO_COVER_UNCOVER,b.INSTRUMENT_NAME, b.SYMBOL, b.EXPIRY_DATE,";
                    lstrDrv = lstrDrv + "b.STRIKE_PRICE,b.OPTION_TYPE,ORDO_QTY_ORIGINAL,";
                    lstrDrv = lstrDrv + "ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE,ORDO_PRO_CLIENT,";
                    lstrDrv = lstrDrv + "CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as ORDO_CLIENT_ID,ORDO_BTM_EMM_MKT_TYPE,ORDO_BTM_BOOK_TYPE,";
                    lstrDrv = lstrDrv + "ORDO_AON_FLG,";
                    lstrDrv = lstrDrv + "ORDO_MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                    lstrDrv = lstrDrv + "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,ORDO_GOOD_TILL_DAYS,";
                    lstrDrv = lstrDrv + "ORDO_QTY_DISC,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                    lstrDrv = lstrDrv + " CASE ORDO_PRODUCTID when 'C' then 'Cash N Carry' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' else ORDO_PRODUCTID end as ORDO_PRODUCTID , ";
                    // The derivative half fills ORDO_SERIES and ordo_mktprot with placeholders, so
                    // its columns line up with the equity half for the UNION.
                    lstrDrv = lstrDrv + "'---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as ORDO_ORIGIN,'---' as ORDO_SERIES,'----' as ordo_mktprot, ORDO_Settlement_Type,ORDO_EPM_EM_ENTITY_ID,ORDO_ACC_CODE,ORDO_MIN_FILL_FLG,ORDO_BUY_BACK_FLG,ORDO_MKT_FLG ";
                    lstrDrv = lstrDrv + " FROM  ORDERS_OFFLINE a, SECURITY_EXCH_MAP b ";
                    lstrDrv = lstrDrv + " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and ORDO_EXCH_ID like '" + exch + "' and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ";

                    msSQL = MergeQuery(lstrEquity, lstrDrv);
                }

                // Runs whichever query was built last; an empty result leaves the list empty.
                DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(msSQL);

                if (dt.Rows.Count > 0)
                {
                    for (int il_Row = 0; il_Row < dt.Rows.Count; il_Row++)
                    {
                        if (il_Row == Int32.MaxValue) break;
                        // Each order is added to the list before it is filled, so if a later
                        // conversion throws, the partly filled order stays in the returned list.
                        lobjOrder = new clsOrderEntry();
                        lobjOrderList.Add(lobjOrder);
                        lobjOrder = lobjOrderList[il_Row];
                        lobjOrder.Exchange = dt.Rows[il_Row]["ORDO_EXCH_ID"].ToString();
                        // DataRow lookups by name fall back to a case-insensitive match, which is
                        // how Symbol and Strike_Price find the SYMBOL and STRIKE_PRICE columns.
                        // SecurityID is also filled from the symbol.
                        lobjOrder.Symbol = dt.Rows[il_Row]["Symbol"].ToString();
                        // Only a column value of exactly Buy gives B; every other value gives S.
                        if (dt.Rows[il_Row]["ORDO_BUY_SELL_IND"].ToString() == "Buy")
                        {
                            lobjOrder.BuySellIndicator = 'B';
                        }
                        else
                        {
                            lobjOrder.BuySellIndicator = 'S';
                        }
                        // Convert.ToInt32 throws on non-numeric or out-of-range quantity text, and
                        // the catch below then ends the loop.
                        lobjOrder.TotQty = Convert.ToInt32(dt.Rows[il_Row]["ORDO_QTY_ORIGINAL"].ToString());
                        lobjOrder.Instrument = dt.Rows[il_Row]["INSTRUMENT_NAME"].ToString();
                        // Segment is E only for the instrument name EQUITY. Every other instrument
                        // is D, including other names that start with E.
                        if (lobjOrder.Instrument == "EQUITY") lobjOrder.Segment = "E"; else lobjOrder.Segment = "D";
                        lobjOrder.SecurityID = dt.Rows[il_Row]["Symbol"].ToString();
                        lobjOrder.ExpDt = dt.Rows[il_Row]["EXPIRY_DATE"].ToString();
                        // Equity rows select '---' for strike price, which becomes 0. Any other
                        // text must parse as a double under the current culture.
                        if (dt.Rows[il_Row]["Strike_Price"].ToString() == "---")
                        {
                            lobjOrder.StrikePrice = 0;
                        }
                        else
                        {
                            lobjOrder.StrikePrice = Double.Parse(dt.Rows[il_Row]["Strike_Price"].ToString());
                        }
                        lobjOrder.OptType = dt.Rows[il_Row]["OPTION_TYPE"].ToString();
                        lobjOrder.OrdQty = Convert.ToInt32(dt.Rows[il_Row]["ORDO_QTY_ORIGINAL"].ToString());
                        if (equ)
                        {
                            lobjOrder.OrdPrice = Double.Parse(dt.Rows[il_Row]["ORDO_ORDER_PRICE"].ToString());
                        }
                        else
                        {
                            lobjOrder.OrdPrice = Double.Parse(dt.Rows[il_Row]["ORDO_ORDER_PRICE"].ToString());
                        }
                        int ti_temp = 0;
                        // In every branch the trigger price goes through Double.Parse, so text
                        // that isn't a number, such as '---', throws and ends the loop through the
                        // catch.
                        if (Int32.TryParse(dt.Rows[il_Row]["ORDO_TRIGGER_PRICE"].ToString(), out ti_temp))
                        {
                            if (equ)
                            {
                                lobjOrder.TrgPrice = Double.Parse(dt.Rows[il_Row]["ORDO_TRIGGER_PRICE"].ToString());
                            }
                            else
                            {
                                lobjOrder.TrgPrice = Double.Parse(dt.Rows[il_Row]["ORDO_TRIGGER_PRICE"].ToString());
                            }

                        }
                        else
                        {
                            lobjOrder.TrgPrice = Double.Parse(dt.Rows[il_Row]["ORDO_TRIGGER_PRICE"].ToString());
                        }


                        lobjOrder.ProCli = dt.Rows[il_Row]["ORDO_PRO_CLIENT"].ToString();
                        lobjOrder.ClientID = dt.Rows[il_Row]["ORDO_Client_Id"].ToString();
                        lobjOrder.MktType = dt.Rows[il_Row]["ORDO_BTM_EMM_MKT_TYPE"].ToString();
                        lobjOrder.BookType = dt.Rows[il_Row]["ordo_btm_book_type"].ToString();
                        lobjOrder.AONFlg = dt.Rows[il_Row]["ORDO_AON_FLG"].ToString();
                        // Minimum fill quantity, good-till days and disclosed quantity must be
                        // numeric text, and Int16.Parse also rejects good-till days above 32767.
                        lobjOrder.MinFillQty = Convert.ToInt32(dt.Rows[il_Row]["ORDO_MIN_FILL_QTY"].ToString());
                        // A counter broker code of CB is cleared to an empty string.
                        lobjOrder.CBrokerCode = dt.Rows[il_Row]["ORDO_COUNTER_BROKER_CODE"].ToString() == "CB" ? "" : dt.Rows[il_Row]["ORDO_COUNTER_BROKER_CODE"].ToString();
                        lobjOrder.OrderTime = dt.Rows[il_Row]["ORDO_ORDER_TIME"].ToString();
                        lobjOrder.GoodTillDt = dt.Rows[il_Row]["ORDO_GOOD_TILL_DATE"].ToString();
                        lobjOrder.GoodTillDays = Int16.Parse(dt.Rows[il_Row]["ORDO_GOOD_TILL_DAYS"].ToString());
                        lobjOrder.DiscQty = Convert.ToInt32(dt.Rows[il_Row]["ORDO_QTY_DISC"].ToString());
                        lobjOrder.Settler = dt.Rows[il_Row]["ORDO_SETTLER"].ToString();
                        lobjOrder.Remarks = dt.Rows[il_Row]["ORDO_REMARKS"].ToString();
                        // Every loaded order gets serial number 1 and the fixed MIT flag 0 and
                        // D2C1 flag N.
                        lobjOrder.SerialNo = 1;
                        lobjOrder.OrdType = dt.Rows[il_Row]["ORDO_ORDER_TYPE"].ToString();
                        lobjOrder.ErrMsg = dt.Rows[il_Row]["ORDO_ERR_MSG"].ToString();
                        lobjOrder.EntityID = dt.Rows[il_Row]["ORDO_EPM_EM_ENTITY_ID"].ToString();
                        lobjOrder.AccCode = dt.Rows[il_Row]["ORDO_ACC_CODE"].ToString();
                        lobjOrder.MFFlg = dt.Rows[il_Row]["ORDO_MIN_FILL_FLG"].ToString();
                        lobjOrder.BuyBackFlg = dt.Rows[il_Row]["ORDO_BUY_BACK_FLG"].ToString();
                        lobjOrder.MKTFlg = dt.Rows[il_Row]["ORDO_MKT_FLG"].ToString();
                        lobjOrder.MITFlg = "0";
                        lobjOrder.D2C1Flg = "N";
                        // The settlor client type comes from ExchUserDetail[4] for BSE orders and
                        // from ExchUserDetail[0] for all others.
                        if (lobjOrder.Exchange == "BSE")
                        {
                            lobjOrder.CAClientType = clsBALCommon.gobjclsFunction.ConvertToShort(clsVariables.ExchUserDetail[4].Settlor.ToString());
                        }
                        else if (lobjOrder.Instrument.StartsWith("E"))
                        {
                            lobjOrder.CAClientType = clsBALCommon.gobjclsFunction.ConvertToShort(clsVariables.ExchUserDetail[0].Settlor.ToString());
                        }
                        else
                        {
                            lobjOrder.CAClientType = clsBALCommon.gobjclsFunction.ConvertToShort(clsVariables.ExchUserDetail[0].Settlor.ToString());
                        }
                        // The give-up flag is 0 for instruments starting with E and P otherwise.
                        // Both paths fill the retail flag from the client list.
                        if (lobjOrder.Instrument.StartsWith("E"))
                        {
                            lobjOrder.GiveUpFlg = "0";
                            string lstrRetFlg = string.Empty;
                            this.GetRetailFIFlg(lobjOrder.ClientID, out lstrRetFlg);
                            lobjOrder.RetailFiFlg = lstrRetFlg;
                        }
                        else
                        {
                            lobjOrder.GiveUpFlg = "P";
                            string lstrRetFlg = string.Empty;
                            this.GetRetailFIFlg(lobjOrder.ClientID, out lstrRetFlg);
                            lobjOrder.RetailFiFlg = lstrRetFlg;
                        }

                        // The query turned product code M into Margin, so that text maps back to M
                        // and every other product becomes A.
                        if (dt.Rows[il_Row]["ORDO_PRODUCTID"].ToString() == "Margin")
                        {
                            lobjOrder.ProdID = 'M';
                        }
                        else
                        {
                            lobjOrder.ProdID = 'A';
                        }

                        // Series is translated only when equ is true and the column is not empty.
                        // BE, T1 and the other trade-for-trade codes become Trade for Trade, EQ
                        // becomes Normal, IL becomes Institutional, and any other code is kept as
                        // it is.
                        if (equ && dt.Rows[il_Row]["ORDO_SERIES"].ToString() != string.Empty)
                        {
                            switch (dt.Rows[il_Row]["ORDO_SERIES"].ToString())
                            {
                                case msT1:
                                case msTT:
                                case msBE:
                                case msZ1:
                                case msZGroup:
                                case msTGroup:
                                case msTS:
                                    lobjOrder.Series = msTradeForTrade;
                                    break;
                                case msEQ:
                                    lobjOrder.Series = msNormalEQ;
                                    break;
                                case msIL:
                                    lobjOrder.Series = msInstitutional;
                                    break;
                                default:
                                    lobjOrder.Series = dt.Rows[il_Row]["ORDO_SERIES"].ToString();
                                    break;
                            }
                        }

                        // Writes back the same instance the list already holds at index il_Row.
                        lobjOrderList[il_Row] = lobjOrder;
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsportfolio", "Error in Portfolio to bulk order", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return lobjOrderList;
        }

        /// <summary>
        /// Joins the two selects with UNION. Both need the same number of columns in matching
        /// order, and UNION drops rows that are duplicated across both halves.
        /// </summary>
        public string MergeQuery(string ms_Equity_SQL, string ms_Drv_SQL)
        {
            string lstrSql = ms_Equity_SQL + " UNION  " + ms_Drv_SQL;
            return lstrSql;
        }

        /// <summary>
        /// Returns the first matching client's cRetailFIFlg, or L when no client matches or the
        /// flag is empty.
        /// </summary>
        private void GetRetailFIFlg(string clientID, out string retailFIFlg)
        {
            retailFIFlg = "";
            // The filter matches CM_ENTITY_ID, with quotes in clientID doubled so it stays inside
            // the filter literal.
            DataRow[] lclsrClient = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.ClientList, "CM_ENTITY_ID = '" + (clientID ?? string.Empty).Replace("'", "''") + "'");
            if (lclsrClient.Length > 0)
            {
                if (lclsrClient[0]["cRetailFIFlg"].ToString() != "")
                {
                    retailFIFlg = lclsrClient[0]["cRetailFIFlg"].ToString();
                }
                else
                {
                    retailFIFlg = "L";
                }
            }
            else
            {
                retailFIFlg = "L";
            }
        }
    }
}
