/*
 * Looks up facts about a spread order and assembles the SQL for previous trades, sending each
 * request to the table that matches a segment code and running named, parameterized queries
 * through the shared object clsBALCommon.gobjSqlLiteDB. The lookups return remaining quantity, the
 * latest serial number, the full row of a revision, a count of earlier revisions and the market
 * status. GetPartQueriesForTrades turns the instance properties into filter text kept in fields
 * (otherWhereCond, bookCond, bookTypeCond, secCond). Filter values are written straight into the
 * SQL text with their single quotes doubled. GetPreviousTradeWholeQuery refreshes the record
 * counts, then builds finalQuery for the segment, joining both tables with UNION for "ALL".
 * Because finalQuery is a field, segments that do not rebuild it return whatever an earlier call
 * left.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace RaldeVia.MiraVex
{
    public partial class clsSpreadClientQuery
    {
        #region "Get Information about the Spread Orders"

        /// <summary>
        /// Method to find the Order Quantity for a given OrderNo.
        /// </summary>
        /// <param name="orderNo">takes the orderno.</param>
        /// <param name="legNO">takes the leg no.</param>
        /// <param name="segment">takes the segment type.</param>
        /// <returns> Order Quantity.</returns>
        public int getOrderQuantity(double orderNo, string legNO, string segment)
        {
            try
            {
                // Starts as a boxed 0, so a segment other than D, G or F reaches the conversion
                // below with no query run and yields 0.
                object result = 0;
                // Holds two values, the order number then the leg number, while each SQL text
                // below names @LEG_NO twice.
                object[] parameters = new object[] { orderNo, legNO };
                if (segment == "D")
                {
                    // The subquery picks the highest serial number among open rows ('C', remaining
                    // quantity not zero, trans code 2124 or 2136) for the same order and leg. Only
                    // the latest qualifying revision's remaining quantity comes back.
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetOrderQuantity", "select ORD_QTY_REMAINING from drv_orders a where a.ORD_ORDER_NO = @orderNo  AND a.ORD_QTY_REMAINING <> 0 AND a.ORD_STATUS = 'C' AND a.ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO and a.ORD_SERIAL_NO = (select max(ORD_SERIAL_NO) from drv_orders b where b.ORD_ORDER_NO=a.ORD_ORDER_NO AND b.ORD_QTY_REMAINING <> 0 AND b.ORD_STATUS = 'C' AND b.ORD_TRANS_CODE IN (2124, 2136) and b.ORD_LEG_NO = @LEG_NO)", ref parameters);
                }
                else if (segment == "G")
                {
                    // Same query as the D branch, run against cmd_orders under its own query name.
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetCmdOrderQuantity", "select ORD_QTY_REMAINING from cmd_orders a where a.ORD_ORDER_NO = @orderNo  AND a.ORD_QTY_REMAINING <> 0 AND a.ORD_STATUS = 'C' AND a.ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO and a.ORD_SERIAL_NO = (select max(ORD_SERIAL_NO) from cmd_orders b where b.ORD_ORDER_NO=a.ORD_ORDER_NO AND b.ORD_QTY_REMAINING <> 0 AND b.ORD_STATUS = 'C' AND b.ORD_TRANS_CODE IN (2124, 2136) and b.ORD_LEG_NO = @LEG_NO)", ref parameters);
                }
                else if (segment == "F")
                {
                    // Same query again, run against cdx_orders.
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetCdxOrderQuantity", "select ORD_QTY_REMAINING from cdx_orders a where a.ORD_ORDER_NO = @orderNo  AND a.ORD_QTY_REMAINING <> 0 AND a.ORD_STATUS = 'C' AND a.ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO and a.ORD_SERIAL_NO = (select max(ORD_SERIAL_NO) from cdx_orders b where b.ORD_ORDER_NO=a.ORD_ORDER_NO AND b.ORD_QTY_REMAINING <> 0 AND b.ORD_STATUS = 'C' AND b.ORD_TRANS_CODE IN (2124, 2136) and b.ORD_LEG_NO = @LEG_NO)", ref parameters);
                }
                // No matching row gives null, which is reported as 0, so 0 covers both "nothing
                // open" and "unknown segment".
                if (result != null)
                    return Convert.ToInt32(result);
                return 0;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns a label for the book's market status: the SQL maps BTM_STATUS 0 to 4 onto names
        /// and any other value to a single space. A segment other than D or F, or no matching book
        /// row, gives "". The parameters are positional: exchange first, then market type.
        /// </summary>
        public string getMktStatus(string exch, string seg, string mktTyp)
        {
            try
            {
                object[] parameters;
                object result = null;
                parameters = new object[] { exch, mktTyp };
                if (seg == "D")
                {
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("mstrGetMktStatus", "Select case BTM_STATUS when 0 then 'PreOpen' when 1 then 'Open' when 2 then 'Close' when 3 then 'PreOpenEnd' when 4 then 'PostClose' else ' ' end BTM_STATUS from DRV_BOOK_TYPE_MASTER where btm_emm_exm_exch_id=@exch and BTM_EMM_MKT_TYPE =@mktTyp", ref parameters);
                }
                else if (seg == "F")
                {
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("mstrGetCdxMktStatus", "Select case BTM_STATUS when 0 then 'PreOpen' when 1 then 'Open' when 2 then 'Close' when 3 then 'PreOpenEnd' when 4 then 'PostClose' else ' ' end BTM_STATUS from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id=@exch and BTM_EMM_MKT_TYPE =@mktTyp", ref parameters);
                }
                if (result != null)
                    return Convert.ToString(result);
                return "";
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Method to find the latest Serial No for a given OrderNo.
        /// </summary>
        /// <param name="orderNO">takes the orderno.</param>
        /// <param name="legNO">takes the leg no.</param>
        /// <param name="segment">takes the segment type.</param>
        /// <returns> serial number.</returns>
        public int GetMaxSerialNo(double orderNO, string legNO, string segment)
        {
            try
            {
                object[] parameters;
                object result = 0;
                // Segments E and D run the identical DRV_ORDERS query under the same query name.
                if (segment == "E")
                {
                    parameters = new object[] { orderNO, legNO };
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetSpreadOrdMaxSLNo", "select max(ORD_SERIAL_NO) from DRV_ORDERS where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO", ref parameters);
                }
                else if (segment == "D")
                {
                    parameters = new object[] { orderNO, legNO };
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetSpreadOrdMaxSLNo", "select max(ORD_SERIAL_NO) from DRV_ORDERS where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO", ref parameters);
                }
                else if (segment == "F")
                {
                    parameters = new object[] { orderNO, legNO };
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetCDXSpreadOrdMaxSLNo", "select max(ORD_SERIAL_NO) from CDX_ORDERS where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO", ref parameters);
                }
                else if (segment == "G")
                {
                    parameters = new object[] { orderNO, legNO };
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetSpreadCmdOrdMaxSLNo", "select max(ORD_SERIAL_NO) from CMD_ORDERS where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2124, 2136) and ORD_LEG_NO = @LEG_NO", ref parameters);
                }
                else
                {
                    // Any other segment returns 0 without touching the database.
                    return 0;
                }
                // max() over no matching rows yields SQL NULL, which arrives as DBNull. A null
                // result means nothing came back at all. Both cases give 0.
                if (!DBNull.Value.Equals(result) && (result != null))
                    return Convert.ToInt16(result);
                return 0;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Method to get the Order Details for a given Order No, Serial No, Segment Type.
        /// </summary>
        /// <param name="segment">takes the segment type.</param>
        /// <param name="orderNO">takes the orderno.</param>
        /// <param name="slNO">takes the serial number.</param>
        /// <returns> Order Details.</returns>
        public DataTable GetOrdDtls(string segment, double orderNO, int slNO)
        {
            // Built before the try, with the order number first and the serial number second,
            // matching the order of the parameters in every query below.
            object[] parameters = new object[] { orderNO, slNO };
            try
            {
                if (segment == "E")
                {
                    // Segment E reads the ORDERS table, not DRV_ORDERS as it does in
                    // GetMaxSerialNo.
                    return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetOrdDtlsBySLNo", "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ", ref parameters);
                }
                if (segment == "D")
                {
                    return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetDrvOrdDtlsBySLNo", "SELECT * FROM DRV_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ", ref parameters);
                }
                if (segment == "F")
                {
                    return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetCdxOrdDtlsBySLNo", "SELECT * FROM CDX_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ", ref parameters);
                }
                if (segment == "G")
                {
                    return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetCmdOrdDtlsBySLNo", "SELECT * FROM CMD_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ", ref parameters);
                }
                // An unknown segment returns null rather than an empty table.
                return null;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Method to get the previous status of order to find if an order is modified or cancelled.
        /// </summary>
        /// <param name="orderNO">takes the orderno.</param>
        /// <param name="segment">takes the segment type.</param>

        public int GetOrdStatus(double orderNO, string segment)
        {
            try
            {
                object[] parameters;
                // Replaced in every branch that runs a query, so this empty table is never the one
                // counted.
                DataTable result = new DataTable();
                if (segment == "E")
                {
                    parameters = new object[] { orderNO };
                    // Selects earlier revisions (serial below the order's highest) whose status is
                    // E or D. For serials 1 (E), 2 (D) and 3, the result has two rows. An order
                    // with a single row gives 0.
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetEqOrdStatus", "SELECT ORD_STATUS FROM ORDERS WHERE ORD_STATUS IN ('E', 'D') AND   ORD_ORDER_NO = @ORD_ORDER_NO AND ORD_SERIAL_NO <  (SELECT  MAX(ORD_SERIAL_NO) FROM ORDERS WHERE  ORD_ORDER_NO = @ORD_ORDER_NO )", ref parameters);

                }
                else if (segment == "D")
                {
                    parameters = new object[] { orderNO };
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetDrvOrdStatus", "SELECT ORD_STATUS FROM DRV_ORDERS WHERE ORD_STATUS IN ('E', 'D') AND   ORD_ORDER_NO = @ORD_ORDER_NO AND ORD_SERIAL_NO <  (SELECT  MAX(ORD_SERIAL_NO) FROM DRV_ORDERS WHERE  ORD_ORDER_NO = @ORD_ORDER_NO )", ref parameters);
                }
                else if (segment == "F")
                {
                    parameters = new object[] { orderNO };
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetCdxOrdStatus", "SELECT ORD_STATUS FROM CDX_ORDERS WHERE ORD_STATUS IN ('E', 'D') AND   ORD_ORDER_NO = @ORD_ORDER_NO AND ORD_SERIAL_NO <  (SELECT  MAX(ORD_SERIAL_NO) FROM CDX_ORDERS WHERE  ORD_ORDER_NO = @ORD_ORDER_NO )", ref parameters);
                }
                else if (segment == "G")
                {
                    parameters = new object[] { orderNO };
                    result = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetCmdOrdStatus", "SELECT ORD_STATUS FROM CMD_ORDERS WHERE ORD_STATUS IN ('E', 'D') AND   ORD_ORDER_NO = @ORD_ORDER_NO AND ORD_SERIAL_NO <  (SELECT  MAX(ORD_SERIAL_NO) FROM CMD_ORDERS WHERE  ORD_ORDER_NO = @ORD_ORDER_NO )", ref parameters);
                }
                else
                {
                    // -1 marks an unknown segment, kept apart from 0, which means no earlier E or
                    // D revision.
                    return -1;
                }
                return result.Rows.Count;
            }
            catch
            {
                throw;
            }
        }

        #endregion "Get Information about the Spread Orders"

        #region "PreviousTrades"

        /// <summary>
        /// Doubles the single quotes of a value placed inside a quoted SQL literal.
        /// </summary>
        private static string SqlQuote(string value)
        {
            // Example: O'Neil becomes O''Neil, so the value stays inside its quoted literal. Null
            // stays null, and C# concatenation then writes nothing for it.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts one or more comma-separated names made of word characters and dots, each
        /// optionally followed by asc or desc in any case. "ORD_ORDER_TIME desc, a.ORD_ORDER_NO"
        /// matches. "ORD_ORDER_TIME desc nulls" and the empty string do not.
        /// </summary>
        private static readonly Regex SortListPattern = new Regex(
            @"^\s*[\w.]+(\s+(asc|desc))?\s*(,\s*[\w.]+(\s+(asc|desc))?\s*)*$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// Returns the sort list when it consists of column names with optional sort directions.
        /// </summary>
        private static string SortListColumns(string value)
        {
            // Null or a non-matching value throws ArgumentException naming sortlist. A valid value
            // is returned unchanged.
            if (value == null || !SortListPattern.IsMatch(value))
                throw new ArgumentException("Invalid sort list.", "sortlist");
            return value;
        }

        /// <summary>
        /// Method to get the partial query for previous trades.
        /// </summary>
        /// <param name="buysell">Takes buy, sell orders.</param>
        public void GetPartQueriesForTrades(string buysell)
        {
            try
            {
                // Replaced on each call so conditions from an earlier call do not pile up.
                // bookCond and bookTypeCond are only assigned in some branches below.
                otherWhereCond = new StringBuilder();
                if (OMSType == "OMS")
                {
                    // InternalRefID 0 selects rows with any non-zero reference, and any other
                    // value selects that exact reference. The double is written unquoted, e.g.
                    // 12345 becomes "12345". An OMSType other than "OMS" or "Non-OMS" adds no
                    // reference filter.
                    if (InternalRefID == 0)
                        otherWhereCond.Append(" and a.ORD_InternalRefId <>  " + InternalRefID.ToString());
                    else
                        otherWhereCond.Append(" and a.ORD_InternalRefId = " + InternalRefID.ToString());
                }
                else if (OMSType == "Non-OMS")
                {
                    otherWhereCond.Append(" and a.ORD_InternalRefId = 0 ");
                }

                if (Product != "ALL" && Product != "")
                {
                    // Maps the product name through clsConstantsEnums.ProductValues. The single
                    // character is also stored in ProdID, so the property changes as a side
                    // effect.
                    clsConstantsEnums.ProductValues.TryGetValue(Product, out var productValues);
                    ProdID = Convert.ToChar(productValues);
                    otherWhereCond.Append(" and a.ORD_PRODUCTID = '" + ProdID + "'");
                }

                // "ALL" leaves the exchange unfiltered. Any other value, including null, adds a
                // quoted equality test.
                if (Exchange != "ALL")
                {
                    otherWhereCond.Append(" and a.ord_exch_id = '" + SqlQuote(Exchange) + "' ");
                }

                // A ProCli value that matches no case adds no client or book filter.
                switch (ProCli)
                {
                    case "PRO":
                        // PRO keeps only dealer rows, and a non-empty BookID then narrows them by
                        // account code.
                        otherWhereCond.Append(" and a.ord_client_id = 'Dealer' ");
                        if (BookID != "")
                        {
                            bookCond = " and a.ORD_ACC_CODE= '" + SqlQuote(BookID) + "'";
                            otherWhereCond.Append(bookCond);
                        }
                        break;
                    case "OWN":
                        // OWN filters by book alone and adds no test on the client id.
                        if (BookID != "")
                        {
                            bookCond = " and a.ORD_ACC_CODE= '" + SqlQuote(BookID) + "'";
                            otherWhereCond.Append(bookCond);
                        }
                        break;
                    case "CLI-PRO":
                        {
                            otherWhereCond.Append(" and a.ord_client_id <> 'Dealer' ");
                            // In CLI-PRO a given ClientID is matched against ORD_ACC_CODE. Without
                            // one, the account must exist in client_master with em_acc_type 'B'.
                            if (ClientID != "")
                            {
                                otherWhereCond.Append(" and a.ORD_ACC_CODE ='" + SqlQuote(ClientID) + "' ");
                            }
                            else
                            {
                                otherWhereCond.Append(
                                    " and EXISTS(select EM_EXCH_CLIENT_ID from client_master where  A.ord_acc_code=EM_EXCH_CLIENT_ID AND CM_CLIENT_TYPE <>'' and em_acc_type='B') ");
                            }
                            // Here BookID filters ORD_CLIENT_ID, not the account code as in PRO
                            // and OWN, and bookCond is always assigned on this path.
                            if (BookID != "")
                            {
                                bookCond = " and a.ORD_CLIENT_ID= '" + SqlQuote(BookID) + "'";
                                otherWhereCond.Append(bookCond);
                            }
                            else
                            {
                                bookCond =
                                    " and exists(select cm_entity_id from client_master where a.ORD_CLIENT_ID=cm_entity_id and CM_CLIENT_TYPE <>'' and em_acc_type='B') ";
                                otherWhereCond.Append(bookCond);
                            }
                            break;
                        }
                    case "CLI":
                    case "FI":
                        otherWhereCond.Append(" and a.ord_client_id <> 'Dealer' ");
                        // CLI and FI match ClientID against ord_client_id. Without one, the entity
                        // must exist in client_master with em_acc_type 'N'. bookCond is left as it
                        // was.
                        if (ClientID != "")
                        {
                            otherWhereCond.Append(" and a.ord_client_id ='" + SqlQuote(ClientID) + "' ");
                        }
                        else
                        {
                            otherWhereCond.Append(
                                " and EXISTS(select cm_entity_id from client_master where  a.ORD_CLIENT_ID=CM_ENTITY_ID AND CM_CLIENT_TYPE <>'' and em_acc_type='N') ");
                        }
                        break;
                }

                // For "ALL", bookTypeCond is not assigned and keeps its current value.
                if (BookType != "ALL")
                    bookTypeCond = " and a.ord_btm_book_type = '" + SqlQuote(BookType) + "' ";

                // Passes buysell on and stores the returned condition in secCond.
                GetSecCondForTrades(out secCond, buysell);

                getTimeFormat();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This method executes queries to get the record count for previous trades.
        ///  </summary>
        public void getCountQuery(string lsBuySell)
        {
            // Runs two counts with the same buy/sell parameter, both limited to rows with
            // ORD_TRD_SERIAL_NO above 0. DRV_ORDERS is joined to securities flagged 'Y', and
            // CDX_ORDERS to those flagged 'F'.
            object value;
            var objParam = new object[] { lsBuySell };
            value = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("mstrGetDrvCountPreviousTrades", "select COUNT(*) as count from DRV_ORDERS a,SECURITY_EXCH_MAP  b where ORD_TRD_SERIAL_NO > 0  and  b.sem_smst_security_id= a.ord_sem_smst_security_id and b.SEM_DERIVATIVE_FLG='Y'  and a.ORD_BUY_SELL_IND =@lsBuySell ", ref objParam);
            // A null result leaves the earlier count in place, and the same holds for the CDX
            // count below.
            if (value != null)
                count_drv_records = Convert.ToInt32(value);

            value = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("mstrGetCdxCountPreviousTrades", "select COUNT(*) as count from CDX_ORDERS a,SECURITY_EXCH_MAP  b where ORD_TRD_SERIAL_NO > 0  and  b.sem_smst_security_id= a.ord_sem_smst_security_id and b.SEM_DERIVATIVE_FLG='F'  and a.ORD_BUY_SELL_IND =@lsBuySell ", ref objParam);
            if (value != null)
                count_cdx_records = Convert.ToInt32(value);
        }

        /// <summary>
        /// Method to get the whole query for previous trades.
        /// </summary>
        /// <param name="buysell">takes buy, sell orders.</param>
        public string GetPreviousTradeWholeQuery(string buysell)
        {
            // The counts are refreshed on every call, even when the query text is not rebuilt.
            getCountQuery(buysell);
            // Segment E returns the current finalQuery unchanged: empty at first, otherwise
            // whatever an earlier call built.
            if (Segment == "E")
            {
                return finalQuery;
            }
            if (Segment == "D")
            {
                finalQuery = PreviousTradeDrvQueryString(buysell);
            }
            else if (Segment == "F")
            {
                finalQuery = PreviousTradeCDXQueryString(buysell);
            }
            else if (Segment == "ALL")
            {
                // UNION joins the derivative and CDX selects and drops duplicate rows across them.
                finalQuery = PreviousTradeDrvQueryString(buysell);
                finalQuery += (" UNION   ");
                finalQuery += (PreviousTradeCDXQueryString(buysell));
                // Inside this branch Segment is always "ALL", so the test passes for any
                // SpreadType. Only IsSpreadPendingTrades decides whether a sort is added.
                if ((SpreadType != "ALL") || ((Segment == "ALL") && (SpreadType == "ALL")))
                {
                    if (!clsBALCommon.gobjclsVariable.IsSpreadPendingTrades)
                    {
                        // The ORDER BY applies to the whole union. If the sort list is rejected,
                        // the exception leaves finalQuery holding the union without it.
                        finalQuery += " order by " + SortListColumns(sortlist);
                    }
                }
            }
            
            // Segments other than D, F and ALL, such as G, also return the earlier finalQuery
            // unchanged.
            return finalQuery;
        }

        #endregion "PreviousTrades"
    }
}
