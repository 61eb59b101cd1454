/*
 * Builds and runs SQL lookups for the client query screens. The order table or book-type table is
 * chosen by a one-letter segment code ("E", "D", "F", "G"), or by the global market flags when no
 * code matches. The two net position methods read instance state (BookType, Instrument, OptType,
 * StrikePrice, ExpDt) and build WHERE-clause fragments from it. Each fragment goes into a fresh
 * per-method builder and is also appended to the shared PositionCond. PositionCond must already
 * exist before either method runs. Neither method clears it, so every call adds more conditions.
 */
using System;
using System.Data;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Text;

namespace RaldeVia.MiraVex
{
    public partial class clsClientQueries
    {
        /// <summary>
        /// Looks up an order by order number and trade serial number in the table for the segment:
        /// "E" uses ORDERS, "D" uses DRV_ORDERS and "F" uses CDX_ORDERS. Any other code returns
        /// null rather than an empty table, so callers must check for null before reading rows.
        /// </summary>
        public DataTable GetOrdTradeDtls(string segment, double orderNO, int slNO)
        {
            // The values follow the same order in which @ORDER_NO and @ORD_SERIAL_NO appear in
            // each query below.
            object[] lstrParam = { orderNO, slNO };

            try
            {
                switch (segment)
                {
                    case "E":
                        return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetOrdDtlsByTradeSLNo", "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_TRD_SERIAL_NO = @ORD_SERIAL_NO ", ref lstrParam);
                    case "D":
                        return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetDrvOrdDtlsByTradeSLNo", "SELECT * FROM DRV_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_TRD_SERIAL_NO = @ORD_SERIAL_NO ", ref lstrParam);
                    case "F":
                        return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetCDXOrdDtlsByTradeSLNo", "SELECT * FROM CDX_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_TRD_SERIAL_NO = @ORD_SERIAL_NO ", ref lstrParam);
                    default:
                        return null;
                };
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Segment codes take priority. The global flags are consulted only when the segment is
        /// none of E, D, F or G. In that case the first true flag wins, in this order: NSE or BSE,
        /// NSE derivatives, NSE currency, then MCX or NCDEX commodities. If nothing matches, qry
        /// stays empty and that empty string is still passed to ExecuteReader.
        /// </summary>
        public DataTable getBookType(string lExch, string segment)
        {
            string qry = string.Empty;
            // A null exchange becomes empty, and each single quote is doubled so that a value
            // containing an apostrophe stays one SQL literal. Because the comparison uses LIKE,
            // any % or _ in lExch acts as a wildcard.
            lExch = (lExch ?? string.Empty).Replace("'", "''");

            //Query for each market for algo order
            if (segment == "E") qry = "select distinct BTM_BOOK_TYPE from EQUITY_BOOK_TYPE_MASTER where BTM_EMM_EXM_EXCH_ID like '" + lExch + "'";
            else if (segment == "D") qry = "select distinct BTM_BOOK_TYPE from DRV_BOOK_TYPE_MASTER where BTM_EMM_EXM_EXCH_ID like '" + lExch + "'";
            else if (segment == "F") qry = "select distinct BTM_BOOK_TYPE from CDX_BOOK_TYPE_MASTER where BTM_EMM_EXM_EXCH_ID like '" + lExch + "'";
            else if (segment == "G") qry = "select distinct BTM_BOOK_TYPE from CMD_MCX_BOOK_MASTER where BTM_EMM_EXM_EXCH_ID like '" + lExch + "'";

            //Query for each market separately
            else if (clsVariables.gblnNSE || clsVariables.gblnBSE) qry = "select distinct BTM_BOOK_TYPE from EQUITY_BOOK_TYPE_MASTER where BTM_EMM_EXM_EXCH_ID like '" + lExch + "'";
            else if (clsVariables.gblnNSEDrv) qry = "select distinct BTM_BOOK_TYPE from DRV_BOOK_TYPE_MASTER where BTM_EMM_EXM_EXCH_ID like '" + lExch + "'";
            else if (clsVariables.gblnNSECdx) qry = "select distinct BTM_BOOK_TYPE from CDX_BOOK_TYPE_MASTER where BTM_EMM_EXM_EXCH_ID like '" + lExch + "'";
            else if (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd) qry = "select distinct BTM_BOOK_TYPE from CMD_MCX_BOOK_MASTER where BTM_EMM_EXM_EXCH_ID like '" + lExch + "'";
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(qry);
        }

        /// <summary>
        /// Joins two SELECT statements with UNION. UNION drops duplicate rows, and both statements
        /// must return the same number of columns.
        /// </summary>
        public string MergedQuery(string selectEquity, string selectDrv)
        {
            return (selectEquity + " UNION " + selectDrv);
        }

        /// <summary>
        /// this method will set "Partial Quries" for net position commodity 
        /// </summary>
        public void GetPartQueriesNetPositionCommodity()
        {
            // A new builder is created on each call, so this fragment holds only the conditions
            // from this call, unlike PositionCond.
            otherWhereCondCommodity = new StringBuilder();

            // A BookType of "ALL" means no book filter. The clause is also kept in the
            // bookTypeCond field.
            if (BookType != "ALL")
            {
                bookTypeCond = " and ord_btm_book_type = '" + (BookType ?? string.Empty).Replace("'", "''") + "' ";
                otherWhereCondCommodity.Append(bookTypeCond);
            }

            // The option-type and strike filters are added only when coll_OPTIONS is true for the
            // trimmed instrument name.
            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
            {
                // An OptType of "ALL" adds no filter. A null OptType passes these checks, and the
                // ?? below turns it into an empty LIKE pattern.
                if (OptType != "" && OptType != "ALL" && OptType != string.Empty)
                {
                    otherWhereCondCommodity.Append(" and OPTION_TYPE like '" + (OptType ?? string.Empty).Replace("'", "''") + "'");
                }

                // A StrikePrice of zero means no strike filter.
                if ((StrikePrice.ToString() != "") && (StrikePrice != 0))
                {
                    otherWhereCondCommodity.Append(" and STRIKE_PRICE = " + StrikePrice.ToString());
                }
            }
            // ExpDt counts as unset when it is null, empty, one space or six spaces.
            if ((ExpDt != null) && (ExpDt != "      ") && (ExpDt.Length != 0) && (ExpDt != " "))
            {
                DateTime dt;
                // The expiry is parsed with the current culture, then rewritten day first as
                // two-digit day, two-digit month and full year, separated by slashes. EXPIRY_DATE
                // is compared as that text.
                dt = Convert.ToDateTime(ExpDt).Date;
                otherWhereCondCommodity.Append(" and EXPIRY_DATE = '" + dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString() + "'");
            }
            // PositionCond receives the book, option, strike and expiry conditions before the
            // instrument clause. The instrument clause is then appended to each builder separately
            // below.
            PositionCond.Append(otherWhereCondCommodity);

            //For Instrument ALL clause should not be appended
            if ((Instrument != "ALL"))
            {
                otherWhereCondCommodity.Append(" and b.INSTRUMENT_NAME = '" + Instrument.Replace("'", "''") + "'");
                PositionCond.Append(" and b.INSTRUMENT_NAME = '" + Instrument.Replace("'", "''") + "'");
            }
        }

        /// <summary>
        /// this method will set "Partial Quries" for net position currency 
        /// </summary>
        public void GetPartQueriesNetPositionCurrency()
        {
            // Follows the same steps as the commodity version but fills otherWhereCondCurrency.
            // Both methods share bookTypeCond and PositionCond, so running both appends two sets
            // of conditions to PositionCond.
            otherWhereCondCurrency = new StringBuilder();

            if (BookType != "ALL")
            {
                bookTypeCond = " and ord_btm_book_type = '" + (this.BookType ?? string.Empty).Replace("'", "''") + "' ";
                otherWhereCondCurrency.Append(bookTypeCond);
            }

            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
            {
                if (OptType != "" && OptType != "ALL" && OptType != string.Empty)
                {
                    otherWhereCondCurrency.Append(" and OPTION_TYPE like '" + (OptType ?? string.Empty).Replace("'", "''") + "'");
                }

                if ((StrikePrice.ToString() != "") && (StrikePrice != 0))
                {
                    otherWhereCondCurrency.Append(" and STRIKE_PRICE = " + StrikePrice.ToString());
                }
            }
            if ((ExpDt != null) && (ExpDt != "      ") && (ExpDt.Length != 0) && (ExpDt != " "))
            {
                DateTime dt;
                dt = Convert.ToDateTime(ExpDt).Date;
                otherWhereCondCurrency.Append(" and EXPIRY_DATE = '" + dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString() + "'");
            }

            // Only the book, option, strike and expiry parts reach PositionCond at this point. The
            // instrument clause follows separately.
            PositionCond.Append(otherWhereCondCurrency);

            //For Instrument ALL clause should not be appended
            if ((Instrument != "ALL"))
            {
                otherWhereCondCurrency.Append(" and b.INSTRUMENT_NAME = '" + this.Instrument.Replace("'", "''") + "'");
                PositionCond.Append(" and b.INSTRUMENT_NAME = '" + this.Instrument.Replace("'", "''") + "'");
            }
        }
    }
}
