/*
 * Loads saved offline orders into the bulk order grid so they can be selected, modified, saved or
 * sent. Populate_Offline first turns the exchange and side into SQL LIKE patterns, reading form
 * controls and global flags. It then picks the offline tables from the segment combo and the bulk
 * square-off flag. For a single segment it gets the SQL text from a mobjorder builder; for the ALL
 * segment it builds a four-table UNION itself. The one query runs through CommonDatabaseQuery and
 * each result row is written into fpsBulkOrder_Sheet1 with display formatting. In square-off mode
 * the grid population in Populate_Bulk_SquareOff_OE runs before the offline query, and Order_Type
 * runs for each chosen table after the rows are written.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.DrataVex.BcastLib;
using Microsoft.VisualBasic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : Form
    {
        /// <summary>
        /// Fills the bulk grid with saved offline orders for the chosen exchange, side and market
        /// type, then enables the action buttons only when at least one row comes back. The segment
        /// comes from cboSegment, not from a parameter. The value "ALL" unions the four segment
        /// tables. Bulk square-off mode reads the BSO_ tables instead of the normal offline tables.
        /// </summary>
        private void Populate_Offline(string exchang, string buysell, string mkttype)
        {
            // Holds the offline table name for the single-segment branches, where it is handed to
            // the query builders. The ALL branch writes its table names straight into the SQL text
            // instead.
            string tablename = string.Empty;
            // Read only by the PopulateOffLineEqu calls in the EQUITY branch. The other builders
            // never receive it.
            string tablename1 = string.Empty;
            // Set from ChkSegment in net-position square-off, but the row loop overwrites it with
            // each row's INSTRUMENT_NAME before it is ever read.
            string segmnt = string.Empty;
            // query to query3 are the four SELECTs joined by UNION in the ALL branch. The EQUITY
            // branch reuses query1 as a portfolio filter fragment instead.
            string query = string.Empty;
            string query1 = string.Empty;
            string query2 = string.Empty;
            string query3 = string.Empty;
            // The one SQL text executed at the end. Each segment branch replaces it, and an
            // unmatched segment leaves it empty.
            string finalquery = string.Empty;
            // Only a placeholder. It is replaced by the DataTable returned from
            // CommonDatabaseQuery.
            DataTable row = new DataTable();
            // Index of the sheet row being written in the current loop pass.
            int row_cnt = 0;
            try
            {
                // When bulk square-off is opened from net position, the segment combo is forced to
                // ChkSegment. This has to run before the segment branches below, because they read
                // cboSegment.Text.
                if (clsBALCommon.gobjclsVariable.gbBulkSqrOff && clsBALCommon.gobjclsVariable.bulkOrderEntryFromNetPositn)
                {
                    // The lasting effect of this block is on cboSegment.Text, so both the segment
                    // branch and the later Order_Type branch follow ChkSegment.
                    segmnt = ChkSegment;
                    cboSegment.Text = ChkSegment;
                }

                // "%" is the SQL LIKE wildcard, so "ALL" matches every exchange id in the queries
                // built below.
                if (exchang == "ALL")
                {
                    // The "%" flows into every builder call below. In square-off branches
                    // Populate_Bulk_SquareOff_OE also receives "%" rather than "ALL", because it
                    // is called before exchang is replaced with ChkExchange.
                    exchang = "%";
                }
                // This keys off the exchange combo text, not the exchang parameter. Any exchange
                // other than BSE, NSE, MCX or NCDEX leaves tablename1 empty.
                if (cboExchange.Text == "BSE")
                {
                    // Only the EQUITY builder receives this choice. The four exchanges name two
                    // different columns.
                    tablename1 = "ORDO_BSE_NOTICE_NUM";
                }
                else if (cboExchange.Text == "NSE" || cboExchange.Text == "MCX" || cboExchange.Text == "NCDEX")
                {
                    tablename1 = "ORDO_AUCTION_NO";
                }

                // Normal entry maps the side to the single letter stored in ORDO_BUY_SELL_IND, or
                // to "%" for ALL. BSP and SSP fold into B and S. Input matching none of these
                // passes through unchanged.
                if (!IsFromPortfolioOrderEntry)
                {
                    // The checks run in sequence on the already-mapped value. After "ALL" becomes
                    // "%", none of the later tests can match it again.
                    if (buysell.ToUpper() == "ALL")
                    {
                        // Example: "all" upper-cases to "ALL" and becomes "%".
                        buysell = "%";
                    }
                    if (buysell.ToUpper() == "BUY")
                    {
                        // Example: "Buy" becomes "B". The later "B" test then matches and
                        // reassigns the same letter.
                        buysell = "B";
                    }
                    if (buysell.ToUpper() == "BSP")
                    {
                        buysell = "B";
                    }
                    // This step normalises a lower-case "b" to "B". A value already equal to "B"
                    // is unchanged.
                    if (buysell.ToUpper() == "B")
                    {
                        buysell = "B";
                    }
                    if (buysell.ToUpper() == "SELL")
                    {
                        // Example: "sell" becomes "S", and the "SSP" test that follows cannot
                        // match it.
                        buysell = "S";
                    }
                    if (buysell.ToUpper() == "SSP")
                    {
                        buysell = "S";
                    }
                    // As with "b", a lower-case "s" is normalised to "S" here.
                    if (buysell.ToUpper() == "S")
                    {
                        buysell = "S";
                    }
                }
                else
                {   
                    // With the portfolio entry form open, the side comes from cboBuySell rather
                    // than the parameter.
                    if (clsMain.gobjFrmMdi.gobjfrmPortfolioOrderEntry != null)
                    {
                        // The buysell parameter is discarded on this path. Only the combo text
                        // counts.
                        buysell = cboBuySell.Text;
                        // A reverse portfolio swaps sides, so BUY selects stored "S" rows and SELL
                        // selects stored "B" rows. Because "BUY" is turned into "S" first, the
                        // later "SELL" test cannot fire on it.
                        if (clsBALCommon.gobjclsVariable.reverseportfolio)
                        {
                            // Single letters "B" or "S" taken from cboBuySell are not mapped in
                            // either sub-branch, so they pass through unchanged, just like any
                            // unrecognised text.
                            if (buysell.ToUpper() == "BUY")
                            {
                                buysell = "S";
                            }
                            if (buysell.ToUpper() == "SELL")
                            {
                                buysell = "B";
                            }
                            if (buysell.ToUpper() == "ALL")
                            {
                                buysell = "%";
                            }
                        }
                        else
                        {
                            // Same word mapping as normal entry, but without the
                            // letter-normalising steps, so a lower-case "b" stays "b".
                            if (buysell.ToUpper() == "BUY")
                            {
                                buysell = "B";
                            }
                            if (buysell.ToUpper() == "BSP")
                            {
                                buysell = "B";
                            }
                            if (buysell.ToUpper() == "SELL")
                            {
                                buysell = "S";
                            }
                            if (buysell.ToUpper() == "SSP")
                            {
                                buysell = "S";
                            }
                            if (buysell.ToUpper() == "ALL")
                            {
                                buysell = "%";
                            }
                        }
                    }
                    else
                    {
                        // Without the portfolio form, the reverse path expects single letters
                        // (B/S) while the normal path expects words (BUY/SELL/BSP/SSP). Any other
                        // input leaves ReverseOrdType empty, and that empty string becomes the
                        // LIKE pattern.
                        string ReverseOrdType = string.Empty;
                        // Here buysell is still the method argument, not the combo text.
                        if (clsBALCommon.gobjclsVariable.reverseportfolio)
                        {
                            if (buysell.ToUpper() == "B")
                            {
                                // Example: "b" upper-cases to "B" and selects stored "S" rows.
                                ReverseOrdType = "S";
                            }
                            if (buysell.ToUpper() == "S")
                            {
                                ReverseOrdType = "B";
                            }
                            // An empty side is treated like ALL and widened to "%".
                            if (buysell.ToUpper() == "ALL" || buysell == string.Empty)
                            {
                                // Example: an empty argument in reverse mode becomes "%", so both
                                // sides are listed.
                                ReverseOrdType = "%";
                            }
                        }
                        else
                        {
                            if (buysell.ToUpper() == "BUY")
                            {
                                // Example: "buy" becomes "B". A bare "B" matches none of these
                                // words and leaves ReverseOrdType empty.
                                ReverseOrdType = "B";
                            }
                            if (buysell.ToUpper() == "BSP")
                            {
                                ReverseOrdType = "B";
                            }
                            if (buysell.ToUpper() == "SELL")
                            {
                                ReverseOrdType = "S";
                            }
                            if (buysell.ToUpper() == "SSP")
                            {
                                ReverseOrdType = "S";
                            }
                            if (buysell.ToUpper() == "ALL" || buysell == string.Empty)
                            {
                                ReverseOrdType = "%";
                            }
                        }
                        // Example: argument "B" without reverse mode leaves ReverseOrdType empty,
                        // and LIKE '' matches only rows whose stored side is an empty string.
                        buysell = ReverseOrdType;
                    }
                }
                // The segment tests compare the combo text exactly. A value outside the five
                // listed leaves finalquery empty, and that empty text is what gets executed.
                if (cboSegment.Text == "EQUITY")
                {
                    if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                    {
                        // tablename is passed to PopulateOffLineEqu as the table to read.
                        tablename = "EQUITY_ORDERS_OFFLINE";
                        // Portfolio flag filter: 'P' with REV 'N' selects forward portfolio orders
                        // and 'P' with 'R' selects reversed ones. Outside portfolio entry, only
                        // non-portfolio rows ('N') are listed.
                        if (IsFromPortfolioOrderEntry && !clsBALCommon.gobjclsVariable.reverseportfolio)
                        {
                            // Each fragment begins with " and", so it is written to follow an
                            // existing condition in the text PopulateOffLineEqu builds.
                            query1 = " and ORDO_PORTFOLIO_FLG = 'P' and ORDO_PORTFOLIO_FLG_REV='N'";
                        }
                        else if (IsFromPortfolioOrderEntry && clsBALCommon.gobjclsVariable.reverseportfolio)
                        {
                            query1 = " and ORDO_PORTFOLIO_FLG = 'P' and ORDO_PORTFOLIO_FLG_REV='R'";
                        }
                        else
                        {
                            query1 = " and (ORDO_PORTFOLIO_FLG = 'N')";
                        }
                        // The builder returns SQL text that is executed only later, through
                        // CommonDatabaseQuery. The final false marks the non-square-off variant.
                        finalquery = mobjorder.PopulateOffLineEqu(tablename, tablename1, exchang, buysell, query1, false);
                    }
                    else
                    {
                        string segmt = string.Empty;
                        // segmt copies the combo text, which may have been forced to ChkSegment at
                        // the top.
                        segmt = cboSegment.Text;
                        // The square-off grid population runs first. Only after that call is
                        // exchang replaced with ChkExchange for the offline query, so the order of
                        // these two lines is kept.
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Populate_Bulk_SquareOff_OE(exchang, segmt, mkttype);
                        exchang = ChkExchange;
                        tablename = "BSO_EQUITY_ORDERS_OFFLINE";
                        // Clearing finalquery first has no effect, because the next assignment
                        // replaces it.
                        finalquery = string.Empty;
                        // In square-off mode the side and portfolio filters are passed empty, and
                        // the last argument marks the BSO table variant.
                        finalquery = mobjorder.PopulateOffLineEqu(tablename, tablename1, exchang, string.Empty, string.Empty, true);
                    }
                }
                else if (cboSegment.Text == "DERIVATIVE")
                {
                    if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                    {
                        // tablename reaches only the non-spread builder. The spread builder
                        // chooses its own source.
                        tablename = "ORDERS_OFFLINE";
                        // "SS" selects the spread query. Every other market type uses the plain
                        // derivative query.
                        if (mkttype == "SS")
                        {
                            finalquery = string.Empty;
                            // The spread builder takes only the exchange and side patterns, with
                            // no table name or square-off flag.
                            finalquery = mobjorder.PopulateOffLineDrvSpread(exchang, buysell);
                        }
                        else if (mkttype != "SS")
                        {
                            finalquery = string.Empty;
                            // false selects the normal variant, as with the equity builder.
                            finalquery = mobjorder.PopulateOffLineDrv(exchang, buysell, tablename, false);
                        }
                    }
                    else
                    {
                        // Unlike EQUITY square-off, the derivative square-off query keeps the
                        // mapped buysell pattern.
                        tablename = "BSO_ORDERS_OFFLINE";
                        finalquery = string.Empty;
                        string segmt = string.Empty;
                        segmt = cboSegment.Text;
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Populate_Bulk_SquareOff_OE(exchang, segmt, mkttype);
                        exchang = ChkExchange;
                        // exchang now holds ChkExchange, so the square-off query ignores the
                        // exchange that was passed in.
                        finalquery = mobjorder.PopulateOffLineDrv(exchang, buysell, tablename, true);
                    }
                }
                else if (cboSegment.Text == "CURRENCY")
                {
                    if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                    {
                        // Currency mirrors the derivative branch, using the Cdx builders.
                        tablename = "CDX_ORDERS_OFFLINE";
                        if (mkttype == "SS")
                        {
                            finalquery = string.Empty;
                            // "SS" routes to the currency spread builder.
                            finalquery = mobjorder.PopulateOffLineCdxSpread(exchang, buysell);
                        }
                        else if (mkttype != "SS")
                        {
                            finalquery = string.Empty;
                            // Non-spread currency orders come from the table named above.
                            finalquery = mobjorder.PopulateOffLineCdx(exchang, buysell, tablename, false);
                        }
                    }
                    else
                    {
                        // This table name is passed to the derivative builder below.
                        tablename = "BSO_CDX_ORDERS_OFFLINE";
                        finalquery = string.Empty;
                        string segmt = string.Empty;
                        segmt = cboSegment.Text;
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Populate_Bulk_SquareOff_OE(exchang, segmt, mkttype);
                        exchang = ChkExchange;
                        // In square-off mode currency uses PopulateOffLineDrv with a square-off
                        // table name, where normal mode uses PopulateOffLineCdx.
                        finalquery = mobjorder.PopulateOffLineDrv(exchang, buysell, tablename, true);
                    }
                }
                else if (cboSegment.Text == "COMMODITY")
                {
                    if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                    {
                        // Commodity mirrors the derivative branch, using the Cmd builders.
                        tablename = "CMD_ORDERS_OFFLINE";
                        if (mkttype == "SS")
                        {
                            finalquery = string.Empty;
                            // Only "SS" reaches the commodity spread builder.
                            finalquery = mobjorder.PopulateOffLineCmdSpread(exchang, buysell);
                        }
                        else if (mkttype != "SS")
                        {
                            finalquery = string.Empty;
                            // Non-spread commodity orders come from the table named above.
                            finalquery = mobjorder.PopulateOffLineCmd(exchang, buysell, tablename, false);
                        }
                    }
                    else
                    {
                        tablename = "BSO_ORDERS_OFFLINE";
                        finalquery = string.Empty;
                        string segmt = string.Empty;
                        segmt = cboSegment.Text;
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Populate_Bulk_SquareOff_OE(exchang, segmt, mkttype);
                        exchang = ChkExchange;
                        // Like the other square-off branches, this runs after
                        // Populate_Bulk_SquareOff_OE and uses ChkExchange.
                        finalquery = mobjorder.PopulateOffLineDrv(exchang, buysell, tablename, true);
                    }
                }
                else if (cboSegment.Text == "ALL")
                {
                    // Single quotes are doubled so the values can sit inside SQL string literals.
                    // A null turns into an empty pattern.
                    string exchangSql = (exchang ?? string.Empty).Replace("'", "''");
                    // Example: "%" or "B" pass through unchanged, while a value such as a'b
                    // becomes a''b so it stays inside the quoted literal.
                    string buysellSql = (buysell ?? string.Empty).Replace("'", "''");
                    // The client id is used only for operator logins ('O'), which restricts every
                    // branch to that client's own orders.
                    string clientIdSql = (clsVariables.gstrClientId ?? string.Empty).Replace("'", "''");
                    // Both sub-branches build four SELECTs with the same column list, one per
                    // segment table.
                    if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                    {
                        query = string.Empty;
                        // All four SELECTs joined by UNION must keep the same column count, order
                        // and compatible types. The equity part fills derivative-only columns such
                        // as expiry, strike, option type, leg and order type with '---' literals.
                        query = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                        // Equity rows have no open/close or cover values, so fixed '---' fills
                        // those positions.
                        query += "'---' as ORDO_OPEN_CLOSE,'---' as ORDO_COVER_UNCOVER,";
                        query += "b.INSTRUMENT_NAME as INSTRUMENT_NAME, b.SYMBOL as SYMBOL,'---' as EXPIRY_DATE, ";
                        query += "'---' as STRIKE_PRICE,'---' as OPTION_TYPE,";
                        // The trigger price is aliased to TRIGGER_PRICE, which is the name the row
                        // loop reads.
                        query += "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE  as TRIGGER_PRICE,";
                        // A 'Dealer' client id is shown as PRO, and zero AON, minimum fill and
                        // good-till-days values are shown as '---'.
                        query += "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                        query += "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                        query += "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                        // Good-till date is returned raw and reformatted in the row loop.
                        // Good-till days of 0 shows as '---'.
                        query += "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                        // QTY_DISC is returned raw, and the loop turns a "0" into "---".
                        query += " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                        // The product code is expanded to a display name, with unknown codes
                        // passed through. DRV_FLAG is 'N' for equity rows and 'Y' for all other
                        // tables, so the grid can tell which table a row came from.
                        query += " '---' as ORDO_AUCTION_NO,'---' as ORDO_LEG_NO,'---' as ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O' then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_SERIES,ORDO_Settlement_Type,ORDO_MKTPROT,'N' as DRV_FLAG ";
                        // Two tables joined with a comma, with the join conditions placed in the
                        // WHERE clause.
                        query += " FROM  EQUITY_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ";
                        // Only non-portfolio equity orders are listed in the ALL view.
                        query = query + " WHERE ORDO_EXCH_ID like '" + exchangSql + "'and ORDO_BUY_SELL_IND like '" + buysellSql + "' and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID and a.ORDO_PORTFOLIO_FLG = 'N'";
                        // Other user types see every client's offline orders.
                        if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            query = query + " and a.ORDO_CLIENT_ID = '" + clientIdSql + "'";
                        }
                        // query1 here is a full SELECT, unrelated to its use as a filter in the
                        // EQUITY branch.
                        query1 = string.Empty;
                        query1 = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                        // Derivative tables supply real open/close and cover values where equity
                        // used '---'.
                        query1 += " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                        // Expiry, strike and option type come from the security map rather than
                        // the order table.
                        query1 += "b.INSTRUMENT_NAME as INSTRUMENT_NAME, b.SYMBOL as SYMBOL, b.EXPIRY_DATE as EXPIRY_DATE, ";
                        query1 += " b.STRIKE_PRICE as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE,";
                        query1 += "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE  as TRIGGER_PRICE,";
                        query1 += "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                        query1 += "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                        query1 += "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                        query1 += "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                        query1 += " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                        // Derivative tables have no series or market protection column, so '---'
                        // and 0 stand in to keep the UNION shape aligned with the equity SELECT.
                        query1 += " '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,'---' as ORDO_SERIES,ORDO_Settlement_Type,0 as ORDO_MKTPROT,'Y' as DRV_FLAG ";
                        // Derivative offline orders use the same security map join as the equity
                        // SELECT.
                        query1 += " FROM  ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ";
                        // No portfolio flag filter applies here, unlike the equity SELECT.
                        query1 = query1 + " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and ORDO_EXCH_ID like '" + exchangSql + "' and ORDO_BUY_SELL_IND like '" + buysellSql + "' and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ";
                        // Spread legs with order type BSP or SSP are left out of the combined
                        // normal view.
                        query1 += " and ORDO_ORDER_TYPE <> 'BSP'   and ORDO_ORDER_TYPE <> 'SSP' ";

                        if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            // Same client restriction as the equity SELECT.
                            query1 = query1 + " and a.ORDO_CLIENT_ID = '" + clientIdSql + "'";
                        }
                        // query2 repeats query1 with only the source table changed to currency
                        // offline orders.
                        query2 = string.Empty;
                        query2 = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                        query2 += " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                        query2 += "b.INSTRUMENT_NAME as INSTRUMENT_NAME, b.SYMBOL as SYMBOL, b.EXPIRY_DATE as EXPIRY_DATE, ";
                        query2 += " b.STRIKE_PRICE as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE,";
                        query2 += "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE  as TRIGGER_PRICE,";
                        query2 += "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                        query2 += "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                        query2 += "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                        query2 += "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                        query2 += " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                        query2 += " '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,'---' as ORDO_SERIES,ORDO_Settlement_Type,0 as ORDO_MKTPROT,'Y' as DRV_FLAG ";
                        query2 += " FROM  CDX_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ";
                        query2 = query2 + " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and ORDO_EXCH_ID like '" + exchangSql + "' and ORDO_BUY_SELL_IND like '" + buysellSql + "' and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ";
                        // Spread-type legs are excluded here as in the derivative SELECT.
                        query2 += " and ORDO_ORDER_TYPE <> 'BSP'   and ORDO_ORDER_TYPE <> 'SSP' ";

                        if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            query2 = query2 + " and a.ORDO_CLIENT_ID = '" + clientIdSql + "'";
                        }
                        // query3 repeats query1 with only the source table changed to commodity
                        // offline orders.
                        query3 = string.Empty;
                        query3 = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                        query3 += " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                        query3 += "b.INSTRUMENT_NAME as INSTRUMENT_NAME, b.SYMBOL as SYMBOL, b.EXPIRY_DATE as EXPIRY_DATE, ";
                        query3 += " b.STRIKE_PRICE as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE,";
                        query3 += "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE  as TRIGGER_PRICE,";
                        query3 += "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                        query3 += "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                        query3 += "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                        query3 += "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                        query3 += " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                        query3 += " '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,'---' as ORDO_SERIES,ORDO_Settlement_Type,0 as ORDO_MKTPROT,'Y' as DRV_FLAG ";
                        query3 += " FROM  CMD_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ";
                        query3 = query3 + " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and ORDO_EXCH_ID like '" + exchangSql + "' and ORDO_BUY_SELL_IND like '" + buysellSql + "' and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ";
                        // Spread-type legs are excluded from commodity too.
                        query3 += " and ORDO_ORDER_TYPE <> 'BSP'   and ORDO_ORDER_TYPE <> 'SSP' ";

                        if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            query3 = query3 + " and a.ORDO_CLIENT_ID = '" + clientIdSql + "'";
                        }
                        // UNION, as opposed to UNION ALL, also drops rows that are identical
                        // across all selected columns.
                        finalquery = query + " UNION " + query1 + " UNION " + query2 + " UNION " + query3;
                    }
                    else
                    {
                        tablename = "BSO_ORDERS_OFFLINE";
                        query = string.Empty;
                        // The square-off equity SELECT matches the normal one except for its
                        // source table, the strike placeholder and the filters.
                        query = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                        query += "'---' as ORDO_OPEN_CLOSE,'---' as ORDO_COVER_UNCOVER,";
                        query += "b.INSTRUMENT_NAME as INSTRUMENT_NAME, b.SYMBOL as SYMBOL,'---' as EXPIRY_DATE, ";
                        // In square-off mode the equity strike placeholder is the number 0.00
                        // rather than '---'.
                        query += "0.00 as STRIKE_PRICE,'---' as OPTION_TYPE,";
                        query += "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE as TRIGGER_PRICE,";
                        query += "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                        query += "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                        query += "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                        query += "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                        query += " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                        // DRV_FLAG stays 'N' for square-off equity rows, as in the normal view.
                        query += " '---' as ORDO_AUCTION_NO,'---' as ORDO_LEG_NO,'---' as ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_SERIES,ORDO_Settlement_Type,ORDO_MKTPROT,'N' as DRV_FLAG ";
                        // Square-off equity rows come from the BSO equity table.
                        query += " FROM  BSO_EQUITY_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ";
                        // The square-off SELECTs carry no portfolio or spread-leg filter.
                        query = query + " WHERE ORDO_EXCH_ID like '" + exchangSql + "' and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID and ORDO_BUY_SELL_IND like '" + buysellSql + "'";
                        if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            // The operator client restriction still applies in square-off mode.
                            query = query + " and a.ORDO_CLIENT_ID = '" + clientIdSql + "'";
                        }
                        // query1 to query3 here mirror the normal derivative, currency and
                        // commodity SELECTs, reading the BSO tables instead.
                        query1 = string.Empty;
                        query1 = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                        query1 += " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                        query1 += "b.INSTRUMENT_NAME as INSTRUMENT_NAME, b.SYMBOL as SYMBOL, b.EXPIRY_DATE as EXPIRY_DATE, ";
                        query1 += " b.STRIKE_PRICE as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE,";
                        query1 += "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE as TRIGGER_PRICE,";
                        query1 += "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                        query1 += "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                        query1 += "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                        query1 += "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                        query1 += " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                        // The market protection placeholder 0 keeps the column numeric-compatible
                        // with the equity SELECT.
                        query1 += " '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,'---' as ORDO_SERIES,ORDO_Settlement_Type,0 as ORDO_MKTPROT ,'Y' as DRV_FLAG ";
                        query1 += " FROM  BSO_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ";
                        query1 = query1 + " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and ORDO_EXCH_ID like '" + exchangSql + "' and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID and ORDO_BUY_SELL_IND like '" + buysellSql + "'";

                        if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            query1 = query1 + " and a.ORDO_CLIENT_ID = '" + clientIdSql + "'";
                        }

                        query2 = string.Empty;
                        query2 = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                        query2 += " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                        query2 += "b.INSTRUMENT_NAME as INSTRUMENT_NAME, b.SYMBOL as SYMBOL, b.EXPIRY_DATE as EXPIRY_DATE, ";
                        query2 += " b.STRIKE_PRICE as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE,";
                        query2 += "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE as TRIGGER_PRICE,";
                        query2 += "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                        query2 += "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                        query2 += "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                        query2 += "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                        query2 += " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                        query2 += " '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,'---' as ORDO_SERIES,ORDO_Settlement_Type,0 as ORDO_MKTPROT ,'Y' as DRV_FLAG ";
                        // Currency square-off rows come from the BSO currency table.
                        query2 += " FROM  BSO_CDX_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ";
                        query2 = query2 + " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and ORDO_EXCH_ID like '" + exchangSql + "' and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID and ORDO_BUY_SELL_IND like '" + buysellSql + "'";
                        if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            query2 = query2 + " and a.ORDO_CLIENT_ID = '" + clientIdSql + "'";
                        }
                        query3 = string.Empty;
                        query3 = "SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,";
                        query3 += " ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,";
                        query3 += "b.INSTRUMENT_NAME as INSTRUMENT_NAME, b.SYMBOL as SYMBOL, b.EXPIRY_DATE as EXPIRY_DATE, ";
                        query3 += " b.STRIKE_PRICE as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE,";
                        query3 += "ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE as TRIGGER_PRICE,";
                        query3 += "ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,";
                        query3 += "ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,";
                        query3 += "CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,";
                        query3 += "ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,";
                        query3 += " ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,";
                        query3 += " '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,'---' as ORDO_SERIES,ORDO_Settlement_Type,0 as ORDO_MKTPROT ,'Y' as DRV_FLAG ";
                        // Commodity square-off rows come from the BSO commodity table.
                        query3 += " FROM  BSO_CMD_ORDERS_OFFLINE a ,SECURITY_EXCH_MAP b ";
                        query3 = query3 + " WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and ORDO_EXCH_ID like '" + exchangSql + "' and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID and ORDO_BUY_SELL_IND like '" + buysellSql + "'";

                        if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            query3 = query3 + " and a.ORDO_CLIENT_ID = '" + clientIdSql + "'";
                        }
                        // Built the same way as the normal ALL union.
                        finalquery = query + " UNION " + query1 + " UNION " + query2 + " UNION " + query3;
                    }
                }
                // The result is cast with "as", so any non-DataTable result becomes null and is
                // handled as "no records".
                row = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(finalquery);
                // A null result and an empty result both take the "no records" path.
                if (row != null && row.Rows.Count > 0)
                {
                    // Any earlier message is cleared before filling.
                    this.lblMsg.Text = string.Empty;
                    // The grid stays hidden while it is being filled. It is shown again only at
                    // the end of the success path, so after an exception it stays hidden.
                    this.fpsBulkOrder.Visible = false;
                    // Existing rows are cleared so each call replaces, rather than adds to, the
                    // previous load.
                    this.fpsBulkOrder_Sheet1.Rows.Clear();
                    // One pass per result row. A missing column name in any lookup throws and ends
                    // the fill in the catch block.
                    for (int i = 0; i < row.Rows.Count; i++)
                    {
                        // The target row is the next non-empty row. A new sheet row is added only
                        // when the sheet is too short to hold it.
                        row_cnt = fpsBulkOrder_Sheet1.NonEmptyRowCount;
                        if (fpsBulkOrder_Sheet1.RowCount < row_cnt + 1)
                        {
                            // Inserts one row at index row_cnt.
                            fpsBulkOrder_Sheet1.Rows.Add(row_cnt, 1);
                        }

                        // Both branches write the same columns. They differ only in how the strike
                        // price is formatted.
                        if (mkttype != "SS")
                        {
                            // segmnt is reset from each row's INSTRUMENT_NAME, and the EQUITY
                            // checks below use it per row.
                            segmnt = row.Rows[i]["INSTRUMENT_NAME"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 1].Value = row.Rows[i]["ORDO_EXCH_ID"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 2].Value = row.Rows[i]["ORDO_BUY_SELL_IND"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 3].Value = row.Rows[i]["ORDO_OPEN_CLOSE"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 4].Value = row.Rows[i]["ORDO_COVER_UNCOVER"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 5].Value = row.Rows[i]["INSTRUMENT_NAME"].ToString();
                            // The symbol goes into the column indexed by
                            // frmBulkOrderEntry_SecurityID and again into column 6 below.
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_SecurityID].Value = row.Rows[i]["SYMBOL"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 7].Value = row.Rows[i]["EXPIRY_DATE"].ToString();
                            // For an option instrument in segment "F", the strike is shown with 4
                            // decimals, otherwise with 2. For example, 102.5 shows as "102.5000"
                            // or "102.50".
                            if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(row.Rows[i]["INSTRUMENT_NAME"].ToString().Trim()))
                            {
                                // GetSegment is indexed directly, so an instrument present in
                                // coll_OPTIONS is expected to have a GetSegment entry as well.
                                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[row.Rows[i]["INSTRUMENT_NAME"].ToString().Trim()] && (clsBALCommon.gobjclsVariable.GetSegment[row.Rows[i]["INSTRUMENT_NAME"].ToString().Trim()] == "F"))
                                {
                                    this.fpsBulkOrder_Sheet1.Cells[row_cnt, 8].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(row.Rows[i]["STRIKE_PRICE"].ToString()).ToString("f4");
                                }
                                else
                                {
                                    // An option instrument outside segment "F" falls back to two
                                    // decimals.
                                    this.fpsBulkOrder_Sheet1.Cells[row_cnt, 8].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(row.Rows[i]["STRIKE_PRICE"].ToString()).ToString("f2");
                                }
                            }
                            else
                            {
                                // Non-option instruments, whose strike is often the '---' or 0
                                // placeholder, are converted through ConvertToDouble and shown
                                // with two decimals.
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, 8].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(row.Rows[i]["STRIKE_PRICE"].ToString()).ToString("f2");
                            }
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 9].Value = row.Rows[i]["OPTION_TYPE"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_OrderQty].Value = row.Rows[i]["ORDO_QTY_ORIGINAL"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 6].Value = row.Rows[i]["SYMBOL"].ToString();
                        }
                        else if (mkttype == "SS")
                        {
                            // The spread branch also refreshes segmnt per row.
                            segmnt = row.Rows[i]["INSTRUMENT_NAME"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 1].Value = row.Rows[i]["ORDO_EXCH_ID"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 2].Value = row.Rows[i]["ORDO_BUY_SELL_IND"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 3].Value = row.Rows[i]["ORDO_OPEN_CLOSE"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 4].Value = row.Rows[i]["ORDO_COVER_UNCOVER"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 5].Value = row.Rows[i]["INSTRUMENT_NAME"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_SecurityID].Value = row.Rows[i]["SYMBOL"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 7].Value = row.Rows[i]["EXPIRY_DATE"].ToString();
                            // Spread rows skip the options lookup and always use two decimals.
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 8].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(row.Rows[i]["STRIKE_PRICE"].ToString()).ToString("f2");
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 9].Value = row.Rows[i]["OPTION_TYPE"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_OrderQty].Value = row.Rows[i]["ORDO_QTY_ORIGINAL"].ToString();
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, 6].Value = row.Rows[i]["SYMBOL"].ToString();
                        }

                        // A zero price is shown as "MKT", except for spread rows, which keep the
                        // raw value.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(row.Rows[i]["ORDO_ORDER_PRICE"].ToString()) == 0)
                        {
                            if (mkttype != "SS")
                            {
                                // Example: a stored price of 0 on a normal order shows "MKT".
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Price].Value = "MKT";
                            }
                            else
                            {
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Price].Value = row.Rows[i]["ORDO_ORDER_PRICE"].ToString();
                            }
                            // Market protection counts as unset at -1 for BSE and at 0 for NSE,
                            // and both are shown as "---". Non-equity rows always show "---".
                            if (segmnt == "EQUITY")
                            {
                                // Example: a BSE equity row with protection -1 shows "---", but a
                                // BSE row with 0 shows "0".
                                if (row.Rows[i]["ORDO_EXCH_ID"].ToString() == "BSE" && clsBALCommon.gobjclsFunction.ConvertToDouble(row.Rows[i]["ORDO_MKTPROT"].ToString()) == -1)
                                {
                                    this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_MProt].Value = "---";
                                }
                                else if (row.Rows[i]["ORDO_EXCH_ID"].ToString() == "NSE" && clsBALCommon.gobjclsFunction.ConvertToDouble(row.Rows[i]["ORDO_MKTPROT"].ToString()) == 0)
                                {
                                    this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_MProt].Value = "---";
                                }
                                else
                                {
                                    // Any other protection value, including NSE -1, is shown as
                                    // stored.
                                    this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_MProt].Value = row.Rows[i]["ORDO_MKTPROT"].ToString();
                                }
                            }
                            else
                            {
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_MProt].Value = "---";
                            }
                        }
                        else
                        {
                            // With a non-zero price the market protection cell is not written at
                            // all for this row.
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Price].Value = row.Rows[i]["ORDO_ORDER_PRICE"].ToString();
                        }
                        // Only the exact strings "0" and "---" are blanked. Any other form of zero
                        // is shown as stored.
                        if (row.Rows[i]["TRIGGER_PRICE"].ToString() == "0" || row.Rows[i]["TRIGGER_PRICE"].ToString() == "---")
                        {
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_TrgPrice].Text = "---";
                        }
                        else
                        {
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_TrgPrice].Text = row.Rows[i]["TRIGGER_PRICE"].ToString();
                        }
                        // Pro/client and client id are copied as returned.
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Pro_Client].Value = row.Rows[i]["ORDO_PRO_CLIENT"].ToString();
                        // DataRow name lookup falls back to a case-insensitive match, so
                        // "Client_Id" finds the CLIENT_ID alias.
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_ClientID].Value = row.Rows[i]["Client_Id"].ToString();
                        // Column 16 receives the market type.
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, 16].Value = row.Rows[i]["ORDO_BTM_EMM_MKT_TYPE"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Book].Value = row.Rows[i]["ORDO_BTM_BOOK_TYPE"].ToString();
                        // Zero AON and minimum fill values arrive as '---' from queries that use
                        // the CASE mapping.
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_AON].Value = row.Rows[i]["AON_FLG"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_MFQty].Value = row.Rows[i]["MIN_FILL_QTY"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_OrderTime].Value = row.Rows[i]["ORDO_ORDER_TIME"].ToString();
                        // The counter broker code "CB" is shown as blank.
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_CounterBroker].Value = row.Rows[i]["ORDO_COUNTER_BROKER_CODE"].ToString() == "CB" ? string.Empty : row.Rows[i]["ORDO_COUNTER_BROKER_CODE"].ToString();
                        // The raw good-till date is stored here first and reformatted near the end
                        // of the pass.
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_GTDt].Value = row.Rows[i]["ORDO_GOOD_TILL_DATE"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_GTDays].Value = row.Rows[i]["GOOD_TILL_DAYS"].ToString();
                        // A disclosed quantity of "0" is shown as "---".
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_DiscQty].Value = row.Rows[i]["QTY_DISC"].ToString() == "0" ? "---" : row.Rows[i]["QTY_DISC"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Settler].Value = row.Rows[i]["ORDO_SETTLER"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Remarks].Value = row.Rows[i]["ORDO_REMARKS"].ToString();
                        // The serial number is copied as returned.
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_SRNO].Value = row.Rows[i]["ORDO_SERIAL_NO"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_OrdType].Value = row.Rows[i]["ORDO_ORDER_TYPE"].ToString();
                        // The order type is written to both the order type column and the leg type
                        // column.
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_LegType].Value = row.Rows[i]["ORDO_ORDER_TYPE"].ToString();
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_ErrorMsg].Value = row.Rows[i]["ORDO_ERR_MSG"].ToString();
                        // The ALL queries turn code 'E' into "E-MARGIN", which is the text tested
                        // near the end of the pass.
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Product].Value = row.Rows[i]["ORDO_PRODUCTID"].ToString();
                        // ORDO_ORIGIN values other than P, O or N give NULL from the CASE, and
                        // DBNull.ToString yields an empty string, so the session cell is blank.
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Session].Value = row.Rows[i]["SESSION_TYPE"].ToString();                            
                        // segmnt holds this row's INSTRUMENT_NAME here, not the segment combo.
                        if (segmnt == "EQUITY" && row.Rows[i]["ORDO_SERIES"].ToString() != string.Empty)
                        {
                            // Strings.InStr with CompareMethod.Text is case-insensitive and
                            // returns a 1-based position, or 0 when the text is not found. T, Z
                            // and BE are tested before EQ, so a series containing both is labelled
                            // Trade for Trade.
                            if (Strings.InStr(row.Rows[i]["ORDO_SERIES"].ToString(), "T", CompareMethod.Text) != 0 || Strings.InStr(row.Rows[i]["ORDO_SERIES"].ToString(), "Z", CompareMethod.Text) != 0 || Strings.InStr(row.Rows[i]["ORDO_SERIES"].ToString(), "BE", CompareMethod.Text) != 0)
                            {
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Series].Value = "Trade for Trade";
                            }
                            else if (Strings.InStr(row.Rows[i]["ORDO_SERIES"].ToString(), "EQ", CompareMethod.Text) != 0)
                            {
                                // Example: "eq" lands here because none of T, Z or BE occurs in
                                // it.
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Series].Value = "Normal";
                            }
                            else if (Strings.InStr(row.Rows[i]["ORDO_SERIES"].ToString(), "IL", CompareMethod.Text) != 0)
                            {
                                // Reached only when none of T, Z, BE or EQ occurs in the series.
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Series].Value = "Institutional";
                            }
                            else
                            {
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_DrvFlag].Value = row.Rows[i]["ORDO_SERIES"].ToString();
                            }
                        }
                        // The numeric settlement type is converted to its display string through
                        // GetSettlementTypeString.
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Settlement_Type].Value = clsBALCommon.gobjclsFunction.GetSettlementTypeString(clsBALCommon.gobjclsFunction.ConvertToInt(row.Rows[i]["ORDO_Settlement_Type"].ToString()));
                        // DRV_FLAG is 'N' or 'Y' in the ALL queries. For single-segment queries it
                        // comes from whatever the builder selected.
                        this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_DrvFlag].Value = row.Rows[i]["DRV_FLAG"].ToString();
                        // Row fore colour follows the side for the four listed exchanges. Other
                        // exchanges, or a side other than B/S, keep the default colour.
                        if (row.Rows[i]["ORDO_BUY_SELL_IND"].ToString() == "B")
                        {
                            if (row.Rows[i]["ORDO_EXCH_ID"].ToString() == "NSE")
                            {
                                // UserBuyBackColor is applied as the row's fore colour.
                                fpsBulkOrder_Sheet1.Rows[row_cnt].ForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                            } 
                            else if (row.Rows[i]["ORDO_EXCH_ID"].ToString() == "BSE")
                            {
                                fpsBulkOrder_Sheet1.Rows[row_cnt].ForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                            } 
                            else if (row.Rows[i]["ORDO_EXCH_ID"].ToString() == "MCX")
                            {
                                fpsBulkOrder_Sheet1.Rows[row_cnt].ForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                            } 
                            else if (row.Rows[i]["ORDO_EXCH_ID"].ToString() == "NCDEX")
                            {
                                fpsBulkOrder_Sheet1.Rows[row_cnt].ForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                            }

                        }
                        else if (row.Rows[i]["ORDO_BUY_SELL_IND"].ToString()== "S")
                        {
                            if (row.Rows[i]["ORDO_EXCH_ID"].ToString() == "NSE")
                            {                                    
                                // UserSellBackColor is applied as the row's fore colour.
                                fpsBulkOrder_Sheet1.Rows[row_cnt].ForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                            }
                            else if (row.Rows[i]["ORDO_EXCH_ID"].ToString() == "BSE")
                            {
                                fpsBulkOrder_Sheet1.Rows[row_cnt].ForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                            }
                            else if (row.Rows[i]["ORDO_EXCH_ID"].ToString() == "MCX")
                            {
                                fpsBulkOrder_Sheet1.Rows[row_cnt].ForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                            }
                            else if (row.Rows[i]["ORDO_EXCH_ID"].ToString() == "NCDEX")
                            {
                                fpsBulkOrder_Sheet1.Rows[row_cnt].ForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                            }                               
                        }

                        // For E-MARGIN rows, the good-till value is moved into the E-Margin date
                        // column and the good-till column is cleared to "---".
                        if ("E-MARGIN".Equals(this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_Product].Value))
                        {
                            // Length above 6 is required so that the day part at positions 7 and 8
                            // exists.
                            if (!string.IsNullOrEmpty(this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_GTDt].Value.ToString())
                                && this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_GTDt].Value.ToString().Length > 6)
                            {
                                // temp holds the raw good-till value copied into the cell earlier
                                // in this pass.
                                string temp = this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_GTDt].Value.ToString();
                                // Strings.Mid is 1-based and reads the value as year-month-day
                                // digits. Characters 1 to 4 are the year, 5 to 6 the month and 7
                                // to 8 the day, so "20240315" becomes "15/03/2024".
                                string temDate = Strings.Mid(temp, 7, 2) + "/" + Strings.Mid(temp, 5, 2) + "/" + Strings.Mid(temp, 1, 4);

                                // The converted day/month/year text goes into the E-Margin date
                                // column.
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_EMarginDate].Value = temDate;
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_GTDt].Value = "---";
                            }
                            else
                            {
                                // Example: an empty value or one of six characters or fewer gives
                                // "---" in both columns.
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_EMarginDate].Value = "---";
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_GTDt].Value = "---";
                            }
                        }
                        else
                        {
                            // Non-E-MARGIN rows never show an E-Margin date.
                            this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_EMarginDate].Value = "---";
                            // Values longer than 9 characters are parsed as dates and reformatted.
                            // Shorter values, such as "---", are left as they are.
                            if (!string.IsNullOrEmpty(this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_GTDt].Value.ToString()) &&
                             this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_GTDt].Value.ToString().Length > 9)
                            {
                                // The "/" in a .NET format string is the culture's date separator,
                                // so any '-' it produces is replaced to keep a slash.
                                this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_GTDt].Value = Convert.ToDateTime(this.fpsBulkOrder_Sheet1.Cells[row_cnt, frmBulkOrderEntry_GTDt].Value.ToString()).ToString("dd/MM/yyyy").Replace('-', '/');
                            }
                        }
                    }
                    // The count uses the sheet's RowCount rather than the query row count.
                    this.lblMsg.Text = this.fpsBulkOrder_Sheet1.RowCount + " records found.";
                    // noofrecord keeps the same count as the message.
                    noofrecord = this.fpsBulkOrder_Sheet1.RowCount;

                    // Order_Type is called with the same table names chosen above. The ALL segment
                    // calls it once for each of the four tables.
                    if (cboSegment.Text == "EQUITY")
                    {
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                        {
                            Order_Type("EQUITY_ORDERS_OFFLINE");
                        }
                        else
                        {
                            Order_Type("BSO_EQUITY_ORDERS_OFFLINE");
                        }
                    }
                    else if (cboSegment.Text == "DERIVATIVE")
                    {
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                        {
                            Order_Type("ORDERS_OFFLINE");
                        }
                        else
                        {
                            Order_Type("BSO_ORDERS_OFFLINE");
                        }
                    }
                    else if (cboSegment.Text == "CURRENCY")
                    {
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                        {
                            Order_Type("CDX_ORDERS_OFFLINE");
                        }
                        else
                        {
                            Order_Type("BSO_CDX_ORDERS_OFFLINE");
                        }
                    }
                    else if (cboSegment.Text == "COMMODITY")
                    {
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                        {
                            Order_Type("CMD_ORDERS_OFFLINE");
                        }
                        else
                        {
                            Order_Type("BSO_CMD_ORDERS_OFFLINE");
                        }
                    }
                    else if (cboSegment.Text == "ALL")
                    {
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                        {
                            // Each of the four tables behind the ALL union gets its own Order_Type
                            // call.
                            Order_Type("EQUITY_ORDERS_OFFLINE");
                            Order_Type("ORDERS_OFFLINE");
                            Order_Type("CDX_ORDERS_OFFLINE");
                            Order_Type("CMD_ORDERS_OFFLINE");
                        }
                        else
                        {
                            // In square-off mode the four BSO tables are passed instead.
                            Order_Type("BSO_EQUITY_ORDERS_OFFLINE");
                            Order_Type("BSO_ORDERS_OFFLINE");
                            Order_Type("BSO_CDX_ORDERS_OFFLINE");
                            Order_Type("BSO_CMD_ORDERS_OFFLINE");
                        }
                    }
                    // The grid becomes visible again only after every row and every Order_Type
                    // call has completed.
                    this.fpsBulkOrder.Visible = true;
                    // The four action buttons are enabled only on this success path.
                    btnOrdCancel.Enabled = true;
                    btnOrdModify.Enabled = true;
                    btnSave.Enabled = true;
                    btnSend.Enabled = true;
                    // Portfolio entry ticks the header check box and every row that has an
                    // exchange value, so every loaded order starts selected.
                    if (IsFromPortfolioOrderEntry)
                    {
                        fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = true;

                        // Walks every sheet row, including any that were not written in the loop.
                        for (int j = 0; j < fpsBulkOrder_Sheet1.RowCount; j++)
                        {
                            // A null exchange cell marks a row that was not filled, and that row
                            // stays unticked.
                            if (fpsBulkOrder_Sheet1.Cells[j, 1].Value != null)
                            {
                                fpsBulkOrder_Sheet1.Cells[j, 0].Value = true;
                            }
                        }
                    }
                }
                else
                {
                    // An empty or failed query clears the grid and disables cancel, modify, save
                    // and send.
                    this.lblMsg.Text = "No records found for privileged exchange(s) ";
                    // The button flags below reverse what the success path enables.
                    this.fpsBulkOrder_Sheet1.Rows.Clear();
                    btnOrdCancel.Enabled = false;
                    btnOrdModify.Enabled = false;
                    btnSave.Enabled = false;
                    btnSend.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                // Errors are logged and not rethrown. The grid and buttons keep whatever state
                // they reached before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Databases, string.Empty, " Populate_Offline", exc, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Any);
            }
        }
    }
}
