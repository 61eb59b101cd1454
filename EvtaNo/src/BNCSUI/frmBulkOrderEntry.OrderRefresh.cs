/*
 * Loads one saved offline order back into a single row of the bulk-order grid. The segment,
 * exchange and buy/sell combos, together with the `instrument` and `mkttype` arguments, choose
 * which offline table and which join a SQL string is built from. The string runs through the
 * shared query helper. Only the first returned row is written into the sheet, with several display
 * conversions on the way. The row is then coloured, order types are loaded and the action buttons
 * are enabled. Later steps read back cells written earlier in the same call, so the order of the
 * writes matters.
 */
namespace EvtaNo.BNCSUI
{
    using RaldeVia.MiraVex;
    using System;
    using System.Data;
    using System.Drawing.Drawing2D;
    using System.IO.Compression;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    public partial class frmBulkOrderEntry : Form
    {

        /// <summary>
        /// Reloads one saved offline order by serial number into grid row `row`, then re-enables
        /// the order actions. The source table depends on the segment combo and on `mkttype`: "NL"
        /// reads the single-security tables, "SS" the spread-combination master. Errors are logged
        /// and swallowed, so on failure the grid may be left hidden.
        /// </summary>
        private void RefreshOrder(int orderserialno, int row, string instrument, string mkttype)
        {
            // Every local starts empty or zero. A branch that assigns nothing therefore leaves a
            // predictable value rather than one from an earlier call.
            string strAuctionColumn = string.Empty;
            string strQuery = string.Empty;
            int rowindex = 0;
            DataTable ordTbl;
            // The four per-kind query strings are used only under segment "ALL". Each one is
            // finished there, including its exchange filter, and is then copied into `strQuery`.
            string strEquityQuery = string.Empty;
            string strDerivativeQuery = string.Empty;
            string strCurrencyQuery = string.Empty;
            string strCommodityQuery = string.Empty;
            try
            {
                // The exchange combo decides which column feeds the auction-number slot. BSE uses
                // its notice number, while NSE and MCX use the auction number. For any other
                // exchange, including "ALL", `strAuctionColumn` stays empty. The query then selects the literal
                // '' in that position.
                if (!this.cboExchange.Text.Equals("BSE"))
                {
                    // The NSE and MCX tests are separate branches but assign the same column name.
                    // Adding an exchange here changes only the literal text placed in the auction
                    // slot.
                    if (this.cboExchange.Text.Equals("NSE"))
                    {
                        strAuctionColumn = "ORDO_AUCTION_NO";
                    }
                    else if (this.cboExchange.Text.Equals("MCX"))
                    {
                        strAuctionColumn = "ORDO_AUCTION_NO";
                    }
                }
                else
                {
                    // BSE is tested first, through the negated condition. Its notice-number name
                    // is set only when the exchange text is exactly "BSE", and the comparison is
                    // case-sensitive.
                    strAuctionColumn = "ORDO_BSE_NOTICE_NUM";
                }
                // Any segment outside EQUITY, DERIVATIVE, CURRENCY, COMMODITY and ALL leaves
                // `strQuery` empty, and the empty query is still sent. The same happens when `mkttype`
                // is neither "NL" nor "SS".
                if (!this.cboSegment.Text.Equals("EQUITY"))
                {
                    // The derivative segment reads ORDERS_OFFLINE. A later `mkttype` test chooses
                    // a join either with the security map, for single orders, or with the spread
                    // master, for two-leg orders.
                    if (this.cboSegment.Text.Equals("DERIVATIVE"))
                    {
                        // Every branch must select the same column aliases in the same roles. The
                        // grid-filling code below reads the first row only by these names, so a
                        // renamed alias throws and lands in the catch.
                        if (mkttype.Equals("NL"))
                        {
                            // Each branch resets the string before building it. The SELECT list
                            // always starts with exchange and side, which feed grid columns 1 and
                            // 2 and the buy/sell filter after the query.
                            strQuery = string.Empty;
                            strQuery = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                            strQuery = strQuery + " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                            // The instrument and symbol columns are aliased to
                            // ORDO_INSTRUMENT_NAME and ORDO_SYMBOL so that the single-order and
                            // spread queries return the same names. EXPIRY_DATE, STRIKE_PRICE and
                            // OPTION_TYPE carry no table prefix, so SQL resolves each of them by
                            // name across the two joined tables.
                            strQuery = strQuery + "b.INSTRUMENT_NAME as ORDO_INSTRUMENT_NAME, b.SYMBOL as ORDO_SYMBOL,EXPIRY_DATE, ";
                            strQuery = strQuery + " STRIKE_PRICE,OPTION_TYPE,";
                            // Zero trigger price, AON flag, min-fill quantity and good-till days
                            // are shown as '---' rather than 0. The CASE mixes a string with a
                            // number, which is why the trigger price is cast to string.
                            strQuery = strQuery + "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE  ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end)as string) as TRIGGER_PRICE,";
                            // ORDO_PRO_CLIENT is selected unchanged, because the grid code
                            // compares it with "PRO" to decide whether to write the settler cell.
                            strQuery = strQuery + "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                            strQuery = strQuery + "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                            // The counter-broker code is selected unchanged. Its special value
                            // "CB" is blanked later in C#, not in SQL.
                            strQuery = strQuery + "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                            // ORDO_GOOD_TILL_DATE is returned as stored. After the grid cell is
                            // written it is reshaped according to the product, into either an
                            // e-margin date or a dd/MM/yyyy string.
                            strQuery = strQuery + "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                            // Unlike the AON, min-fill and good-till-days columns, the disclosed
                            // quantity gets no CASE here. Its zero is turned into '---' in C# when
                            // the grid cell is written.
                            strQuery = strQuery + "ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                            // `strAuctionColumn` is spliced in as a quoted literal, not as a column reference.
                            // For BSE, for example, the query selects the text
                            // 'ORDO_BSE_NOTICE_NUM' under an unnamed column, not the column's
                            // value.
                            object[] objArray1 = new object[] { strQuery, " '", strAuctionColumn, "',ORDO_LEG_NO,ORDO_ORDER_TYPE, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_Settlement_Type ", " FROM  ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ", " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ", " and a.ORDO_SERIAL_NO = ", orderserialno.ToString(), " " };
                            // string.Concat joins the array items in order. The int serial number
                            // is added through ToString without quotes, so serial 1024 gives "and
                            // a.ORDO_SERIAL_NO = 1024 ". The trailing space keeps any exchange
                            // filter added afterwards separate from the number.
                            strQuery = string.Concat(objArray1);
                        }
                        else if (mkttype.Equals("SS"))
                        {
                            // The spread-order query starts here. It shares the opening columns
                            // with the single-order query so that both produce the same aliases.
                            strQuery = string.Empty;
                            strQuery = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                            strQuery = strQuery + " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                            // Spread rows take instrument, symbol, strike and option type from the
                            // first leg of the combination, and expiry from the combined expiry.
                            // The order matches only when both leg security ids match the
                            // combination's two legs.
                            strQuery = strQuery + "b.SCM_INSTRUMENT_NAME1 as ORDO_INSTRUMENT_NAME, b.SCM_SYMBOL1 as ORDO_SYMBOL,b.SCM_COMB_EXP as EXPIRY_DATE, ";
                            strQuery = strQuery + " b.SCM_STRIKE_PRICE1 as STRIKE_PRICE,b.SCM_OPTION_TYPE1 as OPTION_TYPE,";
                            strQuery = strQuery + "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE  ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end)as string) as TRIGGER_PRICE,";
                            strQuery = strQuery + "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                            strQuery = strQuery + "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                            strQuery = strQuery + "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                            strQuery = strQuery + "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                            // The aliases from here to the FROM clause are the ones the grid code
                            // reads by name. Changing them in one branch only makes the later
                            // lookup fail in that branch.
                            strQuery = strQuery + " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                            // Spread orders have no auction number, so '---' is returned under
                            // that alias. This branch also selects ORDO_ERR_MSG, which the NL
                            // branch does not.
                            strQuery = strQuery + " '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_Settlement_Type ";
                            // The comma join with a WHERE condition acts as an inner join. A
                            // spread order whose two legs have no matching combination row returns
                            // no rows, and the method then takes the no-records path, which clears
                            // the sheet.
                            strQuery = strQuery + " FROM  ORDERS_OFFLINE a ,SPREAD_CMB_MASTER b ";
                            strQuery = strQuery + " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SCM_SECURITY_ID1 and a.ORDO_SEM_SMST_SECURITY_ID_Leg2 = b.SCM_SECURITY_ID2 ";
                            // The serial-number condition follows the leg match. The exchange
                            // filter below is appended after it.
                            strQuery = strQuery + " and a.ORDO_SERIAL_NO = " + orderserialno.ToString() + " ";
                        }
                        // "ALL" exchanges means no exchange filter. Otherwise the exchange text is
                        // quoted with single quotes doubled, so a stray quote cannot end the
                        // literal early.
                        if (!this.cboExchange.Text.Equals("ALL"))
                        {
                            // For example, exchange text "NSE" appends " and ORDO_EXCH_ID = 'NSE'
                            // ". Text such as O'X becomes 'O''X' inside the literal.
                            strQuery = strQuery + " and ORDO_EXCH_ID = '" + this.cboExchange.Text.Replace("'", "''") + "' ";
                        }
                    }
                    else if (this.cboSegment.Text.Equals("CURRENCY"))
                    {
                        // The currency segment uses the same two `mkttype` shapes as the
                        // derivative segment. Only the order table differs.
                        if (mkttype.Equals("NL"))
                        {
                            strQuery = string.Empty;
                            strQuery = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                            strQuery = strQuery + " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                            strQuery = strQuery + "b.INSTRUMENT_NAME as ORDO_INSTRUMENT_NAME, b.SYMBOL as ORDO_SYMBOL,EXPIRY_DATE, ";
                            strQuery = strQuery + " STRIKE_PRICE,OPTION_TYPE,";
                            strQuery = strQuery + "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE  ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end)as string) as TRIGGER_PRICE,";
                            strQuery = strQuery + "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                            strQuery = strQuery + "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                            strQuery = strQuery + "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                            strQuery = strQuery + "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                            strQuery = strQuery + "ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                            // Currency orders are read from CDX_ORDERS_OFFLINE with the same
                            // column layout as derivatives.
                            object[] objArray2 = new object[] { strQuery, " '", strAuctionColumn, "',ORDO_LEG_NO,ORDO_ORDER_TYPE, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_Settlement_Type ", " FROM  CDX_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ", " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ", " and a.ORDO_SERIAL_NO = ", orderserialno.ToString(), " " };
                            strQuery = string.Concat(objArray2);
                        }
                        else if (mkttype.Equals("SS"))
                        {
                            // This spread branch is the derivative spread query with
                            // CDX_ORDERS_OFFLINE as the order table. It is still joined to the
                            // same spread master.
                            strQuery = string.Empty;
                            strQuery = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                            strQuery = strQuery + " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                            strQuery = strQuery + "b.SCM_INSTRUMENT_NAME1 as ORDO_INSTRUMENT_NAME, b.SCM_SYMBOL1 as ORDO_SYMBOL,b.SCM_COMB_EXP as EXPIRY_DATE, ";
                            strQuery = strQuery + " b.SCM_STRIKE_PRICE1 as STRIKE_PRICE,b.SCM_OPTION_TYPE1 as OPTION_TYPE,";
                            strQuery = strQuery + "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE  ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end)as string) as TRIGGER_PRICE,";
                            strQuery = strQuery + "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                            strQuery = strQuery + "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                            strQuery = strQuery + "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                            strQuery = strQuery + "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                            strQuery = strQuery + " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                            strQuery = strQuery + " '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_Settlement_Type ";
                            // Changing only this table name keeps the column list the same as in
                            // the other spread branches, and the grid code depends on that.
                            strQuery = strQuery + " FROM  CDX_ORDERS_OFFLINE a ,SPREAD_CMB_MASTER b ";
                            strQuery = strQuery + " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SCM_SECURITY_ID1 and a.ORDO_SEM_SMST_SECURITY_ID_Leg2 = b.SCM_SECURITY_ID2 ";
                            strQuery = strQuery + " and a.ORDO_SERIAL_NO = " + orderserialno.ToString() + " ";
                        }
                        // The exchange filter is added after whichever `mkttype` branch ran, so
                        // single and spread orders are filtered the same way.
                        if (!this.cboExchange.Text.Equals("ALL"))
                        {
                            strQuery = strQuery + " and ORDO_EXCH_ID = '" + this.cboExchange.Text.Replace("'", "''") + "' ";
                        }
                    }
                    else if (this.cboSegment.Text.Equals("COMMODITY"))
                    {
                        // The commodity segment again has the two `mkttype` shapes, both on
                        // CMD_ORDERS_OFFLINE.
                        if (mkttype.Equals("NL"))
                        {
                            strQuery = string.Empty;
                            strQuery = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                            strQuery = strQuery + " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                            strQuery = strQuery + "b.INSTRUMENT_NAME as ORDO_INSTRUMENT_NAME, b.SYMBOL as ORDO_SYMBOL,EXPIRY_DATE, ";
                            strQuery = strQuery + " STRIKE_PRICE,OPTION_TYPE,";
                            strQuery = strQuery + "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE  ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end)as string) as TRIGGER_PRICE,";
                            strQuery = strQuery + "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                            strQuery = strQuery + "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                            strQuery = strQuery + "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                            strQuery = strQuery + "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                            strQuery = strQuery + "ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                            // Commodity orders are read from CMD_ORDERS_OFFLINE.
                            object[] objArray3 = new object[] { strQuery, " '", strAuctionColumn, "',ORDO_LEG_NO,ORDO_ORDER_TYPE, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_Settlement_Type ", " FROM  CMD_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ", " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ", " and a.ORDO_SERIAL_NO = ", orderserialno.ToString(), " " };
                            strQuery = string.Concat(objArray3);
                        }
                        else if (mkttype.Equals("SS"))
                        {
                            // This is the commodity spread query. It uses the same spread master
                            // and leg-matching condition as the derivative and currency spread
                            // queries.
                            strQuery = string.Empty;
                            strQuery = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                            strQuery = strQuery + " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                            strQuery = strQuery + "b.SCM_INSTRUMENT_NAME1 as ORDO_INSTRUMENT_NAME, b.SCM_SYMBOL1 as ORDO_SYMBOL,b.SCM_COMB_EXP as EXPIRY_DATE, ";
                            strQuery = strQuery + " b.SCM_STRIKE_PRICE1 as STRIKE_PRICE,b.SCM_OPTION_TYPE1 as OPTION_TYPE,";
                            strQuery = strQuery + "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE  ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end)as string) as TRIGGER_PRICE,";
                            strQuery = strQuery + "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                            strQuery = strQuery + "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                            strQuery = strQuery + "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                            strQuery = strQuery + "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                            strQuery = strQuery + " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                            strQuery = strQuery + " '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_Settlement_Type ";
                            // This uses the spread master with the commodity order table, so a
                            // combination is found only when both leg ids match.
                            strQuery = strQuery + " FROM  CMD_ORDERS_OFFLINE a ,SPREAD_CMB_MASTER b ";
                            strQuery = strQuery + " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SCM_SECURITY_ID1 and a.ORDO_SEM_SMST_SECURITY_ID_Leg2 = b.SCM_SECURITY_ID2 ";
                            strQuery = strQuery + " and a.ORDO_SERIAL_NO = " + orderserialno.ToString() + " ";
                        }
                        // As in the other segments, "ALL" exchanges adds no filter.
                        if (!this.cboExchange.Text.Equals("ALL"))
                        {
                            strQuery = strQuery + " and ORDO_EXCH_ID = '" + this.cboExchange.Text.Replace("'", "''") + "' ";
                        }
                    }
                    else if (this.cboSegment.Text.Equals("ALL"))
                    {
                        // With segment "ALL", the table comes from the `instrument` argument
                        // instead of the segment combo, and `mkttype` is ignored. Equity goes to
                        // the equity table, segment "F" to currency, "G" to commodity, and
                        // anything else to the derivative table.
                        if (instrument.Equals("EQUITY"))
                        {
                            // Under segment "ALL", the equity case is chosen by the `instrument`
                            // argument equal to "EQUITY", not by any value read from the database.
                            strEquityQuery = string.Empty;
                            strEquityQuery = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                            // Equity has no open/close, cover, expiry, strike, option, leg or
                            // order type, so '---' placeholders keep the aliases the grid expects.
                            // Only the equity query also selects ORDO_SERIES and ORDO_MKTPROT.
                            strEquityQuery = strEquityQuery + "'---' as ORDO_OPEN_CLOSE,'---' as ORDO_COVER_UNCOVER,";
                            strEquityQuery = strEquityQuery + "b.INSTRUMENT_NAME as ORDO_INSTRUMENT_NAME, b.SYMBOL as ORDO_SYMBOL,'---' as EXPIRY_DATE, ";
                            strEquityQuery = strEquityQuery + "'---' as STRIKE_PRICE,'---' as OPTION_TYPE,";
                            strEquityQuery = strEquityQuery + "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE  ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end)as string) as TRIGGER_PRICE,";
                            strEquityQuery = strEquityQuery + "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                            strEquityQuery = strEquityQuery + "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                            strEquityQuery = strEquityQuery + "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                            strEquityQuery = strEquityQuery + "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                            strEquityQuery = strEquityQuery + " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                            // The equity query alone fills the leg and order-type slots with '---'
                            // and adds ORDO_SERIES and ORDO_MKTPROT at the end. The grid code
                            // reads those two columns only when `instrument` is "EQUITY".
                            object[] objArray4 = new object[] { strEquityQuery, " '", strAuctionColumn, "','---' as ORDO_LEG_NO,'---' as ORDO_ORDER_TYPE, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_SERIES,ORDO_Settlement_Type,ORDO_MKTPROT ", " FROM  EQUITY_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ", " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ", " and a.ORDO_SERIAL_NO = ", orderserialno.ToString(), " " };
                            strEquityQuery = string.Concat(objArray4);
                            // Inside the "ALL" segment, each sub-branch adds its own exchange
                            // filter before copying its string into `strQuery`.
                            if (!this.cboExchange.Text.Equals("ALL"))
                            {
                                strEquityQuery = strEquityQuery + " and ORDO_EXCH_ID = '" + this.cboExchange.Text.Replace("'", "''") + "' ";
                            }
                            // The finished equity string becomes the query that is sent.
                            strQuery = strEquityQuery;
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[instrument] == "F")
                        {
                            // The segment lookup keyed by `instrument` runs only when the
                            // instrument is not "EQUITY". It runs again for the "G" test if the
                            // code is not "F".
                            strCurrencyQuery = string.Empty;
                            strCurrencyQuery = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                            strCurrencyQuery = strCurrencyQuery + " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                            strCurrencyQuery = strCurrencyQuery + "b.INSTRUMENT_NAME as ORDO_INSTRUMENT_NAME, b.SYMBOL as ORDO_SYMBOL,EXPIRY_DATE, ";
                            strCurrencyQuery = strCurrencyQuery + " STRIKE_PRICE,OPTION_TYPE,";
                            strCurrencyQuery = strCurrencyQuery + "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE  ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end)as string) as TRIGGER_PRICE,";
                            strCurrencyQuery = strCurrencyQuery + "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                            strCurrencyQuery = strCurrencyQuery + "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                            strCurrencyQuery = strCurrencyQuery + "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                            strCurrencyQuery = strCurrencyQuery + "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                            strCurrencyQuery = strCurrencyQuery + " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                            // This is the currency order table joined with the security map. There
                            // is no spread alternative under segment "ALL".
                            object[] objArray5 = new object[] { strCurrencyQuery, " '", strAuctionColumn, "',ORDO_LEG_NO,ORDO_ORDER_TYPE, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_Settlement_Type ", " FROM  CDX_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ", " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ", " and a.ORDO_SERIAL_NO = ", orderserialno.ToString(), " " };
                            strCurrencyQuery = string.Concat(objArray5);
                            if (!this.cboExchange.Text.Equals("ALL"))
                            {
                                strCurrencyQuery = strCurrencyQuery + " and ORDO_EXCH_ID = '" + this.cboExchange.Text.Replace("'", "''") + "' ";
                            }
                            // The currency string, exchange filter included, becomes the query
                            // that is sent.
                            strQuery = strCurrencyQuery;
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[instrument] == "G")
                        {
                            // Segment code "G" reads commodity orders with the single-security
                            // join.
                            strCommodityQuery = string.Empty;
                            strCommodityQuery = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                            strCommodityQuery = strCommodityQuery + " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                            strCommodityQuery = strCommodityQuery + "b.INSTRUMENT_NAME as ORDO_INSTRUMENT_NAME, b.SYMBOL as ORDO_SYMBOL,EXPIRY_DATE, ";
                            strCommodityQuery = strCommodityQuery + " STRIKE_PRICE,OPTION_TYPE,";
                            strCommodityQuery = strCommodityQuery + "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE  ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end)as string) as TRIGGER_PRICE,";
                            strCommodityQuery = strCommodityQuery + "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                            strCommodityQuery = strCommodityQuery + "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                            strCommodityQuery = strCommodityQuery + "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                            strCommodityQuery = strCommodityQuery + "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                            strCommodityQuery = strCommodityQuery + " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                            // CMD_ORDERS_OFFLINE is joined with SECURITY_EXCH_MAP on security id
                            // and exchange, as in the single-order branches above.
                            object[] objArray6 = new object[] { strCommodityQuery, " '", strAuctionColumn, "',ORDO_LEG_NO,ORDO_ORDER_TYPE, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_Settlement_Type ", " FROM  CMD_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ", " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ", " and a.ORDO_SERIAL_NO = ", orderserialno.ToString(), " " };
                            strCommodityQuery = string.Concat(objArray6);
                            if (!this.cboExchange.Text.Equals("ALL"))
                            {
                                strCommodityQuery = strCommodityQuery + " and ORDO_EXCH_ID = '" + this.cboExchange.Text.Replace("'", "''") + "' ";
                            }
                            // The commodity string becomes the query that is sent.
                            strQuery = strCommodityQuery;
                        }
                        else
                        {
                            // Any other segment code, including one the lookup returns for an
                            // unknown instrument, falls back to ORDERS_OFFLINE with the
                            // single-security join. `mkttype` is not consulted here.
                            strDerivativeQuery = string.Empty;
                            strDerivativeQuery = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                            strDerivativeQuery = strDerivativeQuery + " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                            strDerivativeQuery = strDerivativeQuery + "b.INSTRUMENT_NAME as ORDO_INSTRUMENT_NAME, b.SYMBOL as ORDO_SYMBOL,EXPIRY_DATE, ";
                            strDerivativeQuery = strDerivativeQuery + " STRIKE_PRICE,OPTION_TYPE,";
                            strDerivativeQuery = strDerivativeQuery + "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE  ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end)as string) as TRIGGER_PRICE,";
                            strDerivativeQuery = strDerivativeQuery + "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                            strDerivativeQuery = strDerivativeQuery + "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                            strDerivativeQuery = strDerivativeQuery + "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                            strDerivativeQuery = strDerivativeQuery + "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                            strDerivativeQuery = strDerivativeQuery + " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                            // This is the same derivative single-order layout as the NL branch
                            // under segment DERIVATIVE.
                            object[] objArray7 = new object[] { strDerivativeQuery, " '", strAuctionColumn, "',ORDO_LEG_NO,ORDO_ORDER_TYPE, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_Settlement_Type ", " FROM  ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ", " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ", " and a.ORDO_SERIAL_NO = ", orderserialno.ToString(), " " };
                            strDerivativeQuery = string.Concat(objArray7);
                            if (!this.cboExchange.Text.Equals("ALL"))
                            {
                                strDerivativeQuery = strDerivativeQuery + " and ORDO_EXCH_ID = '" + this.cboExchange.Text.Replace("'", "''") + "' ";
                            }
                            // The derivative string becomes the query that is sent.
                            strQuery = strDerivativeQuery;
                        }
                    }
                }
                else
                {
                	// This is the equity-segment query. It matches the "ALL"/EQUITY branch, so
                	// both paths feed the same grid columns.
                	strQuery = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                            // In the equity segment, `mkttype` and `instrument` play no part in
                            // choosing the table. Only the exchange decides the auction slot and
                            // the filter.
                            strQuery += "'---' as ORDO_OPEN_CLOSE,'---' as ORDO_COVER_UNCOVER,";
                            strQuery += "b.INSTRUMENT_NAME as ORDO_INSTRUMENT_NAME, b.SYMBOL as ORDO_SYMBOL,'---' as EXPIRY_DATE, ";
                            strQuery += "'---' as STRIKE_PRICE,'---' as OPTION_TYPE,";
                            strQuery += "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE  ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end)as string) as TRIGGER_PRICE,";
                            strQuery += "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                            strQuery += "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                            strQuery += "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                            strQuery += "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                            strQuery += "ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                            // The ORDO_SERIES and ORDO_MKTPROT columns here are the ones the
                            // equity-only grid steps read later.
                            strQuery = strQuery + " '" + strAuctionColumn + "','---' as ORDO_LEG_NO,'---' as ORDO_ORDER_TYPE, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_SERIES,ORDO_Settlement_Type,ORDO_MKTPROT ";
                            strQuery += " FROM  EQUITY_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ";
                            strQuery += " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ";
                            // The serial number is appended unquoted, as in the other branches.
                            strQuery = strQuery + " and a.ORDO_SERIAL_NO = " + orderserialno.ToString() + " ";
                    // The equity segment applies the same "ALL" rule for the exchange filter.
                    if (!this.cboExchange.Text.Equals("ALL"))
                    {
                        strQuery = strQuery + " and ORDO_EXCH_ID = '" + this.cboExchange.Text.Replace("'", "''") + "' ";
                    }
                }
                // Only the first returned row is used. The serial number is expected to identify
                // one order within the chosen table.
                ordTbl = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                // A null result and an empty table both lead to the no-records path. Rows beyond
                // the first are never read.
                if ((ordTbl != null) && (ordTbl.Rows.Count > 0))
                {
                    // The order is shown only if its side matches the first letter of the buy/sell
                    // combo ("B" or "S"), or the combo reads "ALL". A non-matching order leaves
                    // the grid and buttons untouched and gives no message.
                    if (ordTbl.Rows[0]["ORDO_BUY_SELL_IND"].ToString().Equals(this.cboBuySell.Text.Substring(0, 1)) || this.cboBuySell.Text.Equals("ALL"))
                    {
                        // The grid is hidden while cells are written, and shown again at the end.
                        // If an exception is thrown in between, it stays hidden.
                        this.fpsBulkOrder.Visible = false;
                        // `rowindex` is a working copy of `row`. Every cell write below uses it.
                        rowindex = row;
                        // This grows the sheet so that `rowindex` exists. For example, with 3 rows
                        // and row 5 it adds one row at index 5. Only one row is added, so a larger
                        // gap would still leave the index out of range.
                        if (this.fpsBulkOrder_Sheet1.RowCount < (rowindex + 1))
                        {
                            this.fpsBulkOrder_Sheet1.Rows.Add(rowindex,1);
                        }
                        // Columns 1 to 5 and a few others are addressed by fixed numbers, the rest
                        // by named constants. Column 0 of the row is not written here.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, 1].Value = ordTbl.Rows[0]["ORDO_EXCH_ID"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, 2].Value = ordTbl.Rows[0]["ORDO_BUY_SELL_IND"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, 3].Value = ordTbl.Rows[0]["ORDO_OPEN_CLOSE"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, 4].Value = ordTbl.Rows[0]["ORDO_COVER_UNCOVER"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, 5].Value = ordTbl.Rows[0]["ORDO_INSTRUMENT_NAME"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_SecurityID].Value = ordTbl.Rows[0]["ORDO_SYMBOL"].ToString();
                        // Expiry is shown exactly as returned. For equity that is the '---'
                        // placeholder from the query.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex,7].Value = ordTbl.Rows[0]["EXPIRY_DATE"].ToString();
                        // Option instruments of segment "F" show strike with four decimals, for
                        // example 82.5 becomes "82.5000". All others use two, for example "82.50".
                        // A '---' strike passes through ConvertToDouble, whose handling of
                        // non-numeric text is not shown here.
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(ordTbl.Rows[0]["ORDO_INSTRUMENT_NAME"].ToString().Trim()))
                        {
                            // `coll_OPTIONS` is checked with ContainsKey first, so an instrument
                            // missing from it skips straight to two decimals. Its boolean value
                            // then decides whether the instrument counts as an option.
                            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[ordTbl.Rows[0]["ORDO_INSTRUMENT_NAME"].ToString().Trim()])
                            {
                                // This lookup is keyed by the trimmed instrument name from the
                                // result row, not by the `instrument` argument used when the query
                                // was built.
                                if (clsBALCommon.gobjclsVariable.GetSegment[ordTbl.Rows[0]["ORDO_INSTRUMENT_NAME"].ToString().Trim()] == "F")
                                {
                                    // ToString("f4") uses the current culture's decimal separator.
                                    // For example, 1.25 becomes "1.2500" under a culture that uses
                                    // a dot.
                                    this.fpsBulkOrder_Sheet1.Cells[rowindex, 8].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(ordTbl.Rows[0]["STRIKE_PRICE"].ToString()).ToString("f4");
                                }
                                else
                                {
                                    // Options of any other segment code keep two decimals.
                                    this.fpsBulkOrder_Sheet1.Cells[rowindex, 8].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(ordTbl.Rows[0]["STRIKE_PRICE"].ToString()).ToString("f2");
                                }
                            }
                            else
                            {
                                // Instruments that are in the options map but flagged false use
                                // two decimals.
                                this.fpsBulkOrder_Sheet1.Cells[rowindex, 8].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(ordTbl.Rows[0]["STRIKE_PRICE"].ToString()).ToString("f2");
                            }
                        }
                        else
                        {
                            // Instruments absent from the options map also use two decimals, so
                            // equity rows go through this path too.
                            this.fpsBulkOrder_Sheet1.Cells[rowindex, 8].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(ordTbl.Rows[0]["STRIKE_PRICE"].ToString()).ToString("f2");
                        }
                        // The option type is copied as text. Equity shows its '---' placeholder.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, 9].Value = ordTbl.Rows[0]["OPTION_TYPE"].ToString();
                        // The original quantity is written as raw text, with no number formatting.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_OrderQty].Value = ordTbl.Rows[0]["ORDO_QTY_ORIGINAL"].ToString();
                        // Column 6 gets the symbol again. This relies on `SecurityID` being column
                        // 6; otherwise the symbol appears in two columns.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, 6].Value = ordTbl.Rows[0]["ORDO_SYMBOL"].ToString();
                        // A zero order price is shown as "MKT", meaning a market order. Any other
                        // price goes into the column named ORD_PRICE, while the MKT case writes to
                        // `Price`. The two must be the same column, or the two cases land in
                        // different cells.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(ordTbl.Rows[0]["ORDO_ORDER_PRICE"].ToString()) == 0.0)
                        {
                            // A price that converts to exactly 0.0 is shown as "MKT". For example,
                            // "0" and "0.00" both give "MKT".
                            this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Price].Value = "MKT";
                        }
                        else
                        {
                            // The cell is first set to an empty string and then immediately to the
                            // price text. The final value is the stored price, unformatted, for
                            // example "125.5".
                            this.fpsBulkOrder_Sheet1.Cells[rowindex, this.fpsBulkOrder_Sheet1.Columns["ORD_PRICE"].Index].Value = "";
                            this.fpsBulkOrder_Sheet1.Cells[rowindex, this.fpsBulkOrder_Sheet1.Columns["ORD_PRICE"].Index].Value = ordTbl.Rows[0]["ORDO_ORDER_PRICE"].ToString();
                        }
                        if (instrument.Equals("EQUITY"))
                        {
                            // For BSE equity orders, a market-protection value of -1 is shown as
                            // '---'. Non-equity orders always show '---' here, because only the
                            // equity queries select ORDO_MKTPROT.
                            if (ordTbl.Rows[0]["ORDO_EXCH_ID"].ToString().Equals("BSE") && clsBALCommon.gobjclsFunction.ConvertToDouble(ordTbl.Rows[0]["ORDO_MKTPROT"].ToString()).Equals(-1.0))
                            {
                                // Both conditions must hold: the exchange must be "BSE" and the
                                // converted protection must be exactly -1.0.
                                this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_MProt].Value = "---";
                            }
                            else
                            {
                                // For every other exchange, and for BSE values other than -1, the
                                // raw protection text is shown, including -1 outside BSE.
                                this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_MProt].Value = ordTbl.Rows[0]["ORDO_MKTPROT"].ToString();
                            }
                        }
                        else
                        {
                            // Non-equity rows do not read ORDO_MKTPROT. This avoids a column
                            // lookup that their queries could not satisfy.
                            this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_MProt].Value = "---";
                        }
                        // The trigger price is written through the cell's Text rather than Value.
                        // The zero case is already '---' from the SQL cast.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_TrgPrice].Text = ordTbl.Rows[0]["TRIGGER_PRICE"].ToString();
                        // The pro/client flag is written before the settler check below compares
                        // the same field.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Pro_Client].Value = ordTbl.Rows[0]["ORDO_PRO_CLIENT"].ToString();
                        // DataTable column lookup ignores case, so "Client_Id" finds the CLIENT_ID
                        // alias. The query has already turned a 'Dealer' client into 'PRO'.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_ClientID].Value = ordTbl.Rows[0]["Client_Id"].ToString();
                        // The market-type code goes into fixed column 16.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, 16].Value = ordTbl.Rows[0]["ORDO_BTM_EMM_MKT_TYPE"].ToString();
                        // Book type, AON flag, min-fill quantity and order time are copied as
                        // returned. The AON and min-fill zeros are already '---' from SQL.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Book].Value = ordTbl.Rows[0]["ORDO_BTM_BOOK_TYPE"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_AON].Value = ordTbl.Rows[0]["AON_FLG"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_MFQty].Value = ordTbl.Rows[0]["MIN_FILL_QTY"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_OrderTime].Value = ordTbl.Rows[0]["ORDO_ORDER_TIME"].ToString();
                        // A counter-broker code of "CB" is shown blank.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_CounterBroker].Value = ordTbl.Rows[0]["ORDO_COUNTER_BROKER_CODE"].ToString().Equals("CB") ? string.Empty : ordTbl.Rows[0]["ORDO_COUNTER_BROKER_CODE"].ToString();
                        // The raw good-till value is stored first. The e-margin and
                        // date-reformatting steps further down read it back from this cell, so
                        // this write must stay ahead of them.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_GTDt].Value = ordTbl.Rows[0]["ORDO_GOOD_TILL_DATE"].ToString();
                        // Good-till days arrive as '---' from SQL when zero.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_GTDays].Value = ordTbl.Rows[0]["GOOD_TILL_DAYS"].ToString();
                        // A zero disclosed quantity is shown as '---'.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_DiscQty].Value = ordTbl.Rows[0]["QTY_DISC"].ToString().Equals("0") ? "---" : ordTbl.Rows[0]["QTY_DISC"].ToString();
                        // The settler is written only for non-PRO orders. On a reused row, a PRO
                        // order keeps whatever settler value the cell already held.
                        if (!ordTbl.Rows[0]["ORDO_PRO_CLIENT"].ToString().Equals("PRO"))
                        {
                            // Non-PRO orders get the settler text as returned, even when it is
                            // empty.
                            this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Settler].Value = ordTbl.Rows[0]["ORDO_SETTLER"].ToString();
                        }
                        // Remarks and serial number are copied unchanged. The serial cell lets
                        // later actions find the same order again.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Remarks].Value = ordTbl.Rows[0]["ORDO_REMARKS"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_SRNO].Value = ordTbl.Rows[0]["ORDO_SERIAL_NO"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_OrdType].Value = ordTbl.Rows[0]["ORDO_ORDER_TYPE"].ToString();
                        // The product label written here comes from the SQL CASE, so code 'E' is
                        // stored as "E-MARGIN". The e-margin check below compares this cell with
                        // that exact text.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Product].Value = ordTbl.Rows[0]["ORDO_PRODUCTID"].ToString();
                        // The session label comes from the ORDO_ORIGIN CASE. An origin other than
                        // P, O or N gives a null that ToString turns into an empty string.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Session].Value = ordTbl.Rows[0]["SESSION_TYPE"].ToString();
                        // The leg-type column repeats the order type, not ORDO_LEG_NO.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_LegType].Value = ordTbl.Rows[0]["ORDO_ORDER_TYPE"].ToString();
                        // Series is mapped only for equity. The tests run in this order: any
                        // occurrence of T, Z or BE (case-insensitive) gives "Trade for Trade",
                        // before EQ or IL are checked. So a series containing T, such as "ST", is
                        // labelled Trade for Trade, and any unmatched series is shown as it is.
                        if (instrument.Equals("EQUITY") && !ordTbl.Rows[0]["ORDO_SERIES"].ToString().Equals(string.Empty))
                        {
                            if (Strings.InStr(ordTbl.Rows[0]["ORDO_SERIES"].ToString(), "T", CompareMethod.Text) != 0 || Strings.InStr(ordTbl.Rows[0]["ORDO_SERIES"].ToString(), "Z", CompareMethod.Text) != 0 || Strings.InStr(ordTbl.Rows[0]["ORDO_SERIES"].ToString(), "BE", CompareMethod.Text) != 0)
                            {
                                // For example, series "BE", "T" or "Z1" gives "Trade for Trade".
                                this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Series].Value = "Trade for Trade";
                            }
                            else if (Strings.InStr(ordTbl.Rows[0]["ORDO_SERIES"].ToString(), "EQ", CompareMethod.Text) != 0)
                            {
                                // Series containing EQ but no T, Z or BE, such as "EQ", are
                                // labelled "Normal".
                                this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Series].Value = "Normal";
                            }
                            else if (Strings.InStr(ordTbl.Rows[0]["ORDO_SERIES"].ToString(), "IL", CompareMethod.Text) != 0)
                            {
                                // Series containing IL and none of the earlier markers are
                                // labelled "Institutional".
                                this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Series].Value = "Institutional";
                            }
                            else
                            {
                                // An empty series never reaches this point, because the outer test
                                // skips it. The series cell then keeps its previous content.
                                this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Series].Value = ordTbl.Rows[0]["ORDO_SERIES"].ToString();
                            }
                        }
                        // The settlement-type code is converted to an int and then shown as its
                        // display string.
                        this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Settlement_Type].Value = clsBALCommon.gobjclsFunction.GetSettlementTypeString(clsBALCommon.gobjclsFunction.ConvertToInt(ordTbl.Rows[0]["ORDO_Settlement_Type"].ToString()));
                        // Rows are coloured only for NSE, BSE, MCX and NCDEX. Any other exchange
                        // keeps the row's previous colour. The colour is applied as the row's text
                        // colour, even though the settings are the buy and sell back colours.
                        if (ordTbl.Rows[0]["ORDO_BUY_SELL_IND"].ToString().Equals("B"))
                        {
                            // Each exchange and side pair sets the same colour. The four exchange
                            // tests differ only in which exchange texts receive a colour.
                            if (ordTbl.Rows[0]["ORDO_EXCH_ID"].ToString().Equals("NSE"))
                            {
                                this.fpsBulkOrder_Sheet1.Rows[rowindex].ForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                            }
                            else if (ordTbl.Rows[0]["ORDO_EXCH_ID"].ToString().Equals("BSE"))
                            {
                                this.fpsBulkOrder_Sheet1.Rows[rowindex].ForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                            }
                            else if (ordTbl.Rows[0]["ORDO_EXCH_ID"].ToString().Equals("MCX"))
                            {
                                this.fpsBulkOrder_Sheet1.Rows[rowindex].ForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                            }
                            else if (ordTbl.Rows[0]["ORDO_EXCH_ID"].ToString().Equals("NCDEX"))
                            {
                                this.fpsBulkOrder_Sheet1.Rows[rowindex].ForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                            }
                        }
                        else if (ordTbl.Rows[0]["ORDO_BUY_SELL_IND"].ToString().Equals("S"))
                        {
                            // Sell orders use the sell colour on the same four exchanges. A side
                            // other than "B" or "S" leaves the colour unchanged.
                            if (ordTbl.Rows[0]["ORDO_EXCH_ID"].ToString().Equals("NSE"))
                            {
                                this.fpsBulkOrder_Sheet1.Rows[rowindex].ForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                            }
                            else if (ordTbl.Rows[0]["ORDO_EXCH_ID"].ToString().Equals("BSE"))
                            {
                                this.fpsBulkOrder_Sheet1.Rows[rowindex].ForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                            }
                            else if (ordTbl.Rows[0]["ORDO_EXCH_ID"].ToString().Equals("MCX"))
                            {
                                this.fpsBulkOrder_Sheet1.Rows[rowindex].ForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                            }
                            else if (ordTbl.Rows[0]["ORDO_EXCH_ID"].ToString().Equals("NCDEX"))
                            {
                                this.fpsBulkOrder_Sheet1.Rows[rowindex].ForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                            }
                        }
                        // For E-MARGIN orders, the good-till value is read as yyyyMMdd. It moves
                        // to the e-margin date column as dd/MM/yyyy (for example 20240115 becomes
                        // 15/01/2024) and the good-till cell becomes '---'. Values of six
                        // characters or fewer give '---' in both cells. A null cell value would
                        // throw on ToString.
                        if ("E-MARGIN".Equals(this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_Product].Value))
                        {
                            // The length test allows only values longer than six characters. For
                            // example, "202401" (six characters) takes the '---' path.
                            if (!((string.IsNullOrEmpty(this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_GTDt].Value.ToString()) || (this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_GTDt].Value.ToString().Length <= 6))))
                            {
                                string strGoodTillDate = this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_GTDt].Value.ToString();
                                // Strings.Mid is 1-based and reads only the first eight
                                // characters. For example, "20240115093000" also becomes
                                // "15/01/2024", and the rest is ignored.
                                string strEMarginDate = Strings.Mid(strGoodTillDate, 7, 2) + "/" + Strings.Mid(strGoodTillDate, 5, 2) + "/" + Strings.Mid(strGoodTillDate, 1, 4);
                                // The e-margin date cell receives the rebuilt date. The good-till
                                // cell is then cleared to '---', so the date appears in one column
                                // only.
                                this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_EMarginDate].Value = strEMarginDate;
                                this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_GTDt].Value = "---";
                            }
                            else
                            {
                                // Short or empty good-till values give '---' in both cells. The
                                // raw value is not kept anywhere.
                                this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_EMarginDate].Value = "---";
                                this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_GTDt].Value = "---";
                            }
                        }
                        else
                        {
                            // Non-e-margin rows always show '---' in the e-margin date column.
                            // This replaces anything left from an earlier order in a reused row.
                            this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_EMarginDate].Value = "---";
                            // For other products, a good-till value longer than nine characters is
                            // parsed as a date using the current culture and rewritten as
                            // dd/MM/yyyy. Shorter values are left as they are. Text that cannot be
                            // parsed throws and ends in the catch.
                            if (!((string.IsNullOrEmpty(this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_GTDt].Value.ToString()) || (this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_GTDt].Value.ToString().Length <= 9))))
                            {
                                // In a custom format, "/" is the culture's date separator, so some
                                // cultures would output dashes. The Replace turns them back into
                                // slashes. For example, "2024-01-15 00:00:00" becomes
                                // "15/01/2024", while "15-Jan-24" (nine characters) is left as it
                                // is.
                                this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_GTDt].Value = Convert.ToDateTime(this.fpsBulkOrder_Sheet1.Cells[rowindex, frmBulkOrderEntry_GTDt].Value.ToString()).ToString("dd/MM/yyyy").Replace('-', '/');
                            }
                        }
                        // Order types are loaded from the table matching the segment, or from its
                        // BSO_ counterpart when bulk square-off is on. "ALL" loads all four
                        // tables.
                        if (this.cboSegment.Text.Equals("EQUITY"))
                        {
                            // The bulk square-off flag is a shared global. The same order is
                            // therefore given BSO_ tables whenever that mode is on, whatever
                            // segment it came from.
                            if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                            {
                                this.Order_Type("EQUITY_ORDERS_OFFLINE");
                            }
                            else
                            {
                                this.Order_Type("BSO_EQUITY_ORDERS_OFFLINE");
                            }
                        }
                        else if (this.cboSegment.Text.Equals("DERIVATIVE"))
                        {
                            if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                            {
                                this.Order_Type("ORDERS_OFFLINE");
                            }
                            else
                            {
                                this.Order_Type("BSO_ORDERS_OFFLINE");
                            }
                        }
                        else if (this.cboSegment.Text.Equals("COMMODITY"))
                        {
                            if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                            {
                                this.Order_Type("CMD_ORDERS_OFFLINE");
                            }
                            else
                            {
                                this.Order_Type("BSO_CMD_ORDERS_OFFLINE");
                            }
                        }
                        else if (this.cboSegment.Text.Equals("CURRENCY"))
                        {
                            if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                            {
                                this.Order_Type("CDX_ORDERS_OFFLINE");
                            }
                            else
                            {
                                this.Order_Type("BSO_CDX_ORDERS_OFFLINE");
                            }
                        }
                        else if (this.cboSegment.Text.Equals("ALL"))
                        {
                            if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                            {
                                // Under "ALL", the four Order_Type calls run in a fixed order:
                                // equity, derivative, currency, commodity.
                                this.Order_Type("EQUITY_ORDERS_OFFLINE");
                                this.Order_Type("ORDERS_OFFLINE");
                                this.Order_Type("CDX_ORDERS_OFFLINE");
                                this.Order_Type("CMD_ORDERS_OFFLINE");
                            }
                            else
                            {
                                // In bulk square-off mode, the same four tables are called in the
                                // same order, each with its BSO_ prefix.
                                this.Order_Type("BSO_EQUITY_ORDERS_OFFLINE");
                                this.Order_Type("BSO_ORDERS_OFFLINE");
                                this.Order_Type("BSO_CDX_ORDERS_OFFLINE");
                                this.Order_Type("BSO_CMD_ORDERS_OFFLINE");
                            }
                        }
                        // This counts every row in the sheet, not just this order.
                        this.lblMsg.Text = this.fpsBulkOrder_Sheet1.RowCount.ToString() + " records found.";
                        // The grid becomes visible again only after every cell, the colour and the
                        // order types have been set.
                        this.fpsBulkOrder.Visible = true;
                        // Cancel, modify, save, send and the grid itself are enabled only on this
                        // success path. A side mismatch or an exception leaves them as they were.
                        this.btnOrdCancel.Enabled = true;
                        this.btnOrdModify.Enabled = true;
                        this.btnSave.Enabled = true;
                        this.btnSend.Enabled = true;
                        this.fpsBulkOrder.Enabled = true;
                    }
                }
                else
                {
                    // When no row is found, the whole sheet is cleared, not just this row. For
                    // equity, the offline list is then repopulated for the current exchange, side
                    // and market type.
                    this.lblMsg.Text = "No records found for privileged exchange(s) ";
                    // The no-records message is set before the sheet is cleared. Every row is
                    // removed, including orders loaded by earlier calls.
                    this.fpsBulkOrder_Sheet1.Rows.Clear();
                    if (instrument.Equals("EQUITY"))
                    {
                        // Only an `instrument` of "EQUITY" triggers a reload, passing the current
                        // exchange, side and `mkttype`. Other instruments leave the sheet empty.
                        this.Populate_Offline(this.cboExchange.Text, this.cboBuySell.Text, mkttype);
                    }
                }
            }
            catch (Exception exception1)
            {
                Exception Exp = exception1;
                // The exception is logged as a moderate trace entry tagged " RefreshOrder", with
                // the current time as text. It is not rethrown, so callers cannot see the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, string.Empty, " RefreshOrder", Exp, string.Empty, clsConstantsEnums.EnumCriticality.Moderate, clsConstantsEnums.EnumRespOutputColor.none, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.OrderEntry);
            }
        }


    }
}
