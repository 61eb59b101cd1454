/*
 * Builds the SQL fragments that filter and label spread orders and trades by status, and totals
 * the pending buy or sell spread orders. GetSelectNWhereCondALL reads the global query type and
 * fills three parallel pairs of SELECT and WHERE builders. It returns only the pair chosen by the
 * segment code, so a query type that fills no pair for that segment yields empty strings.
 * ShowResults fetches one side's pending orders through GetOrderWholeQuery and ExecuteReader and
 * keeps the table in a class field. It scales each row by a multiplier from the shared dictionary
 * and writes quantity, value and, for some query types, VWAP totals into class properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace RaldeVia.MiraVex
{
    public partial class clsSpreadClientQuery       //Phase 4 - New Query file for Spread Order Book.
    {
        /// <summary>
        /// Builds a CASE expression that labels each row's status, plus an extra WHERE filter, from
        /// clsBALCommon.gobjclsVariable.Queries. trdFlg matters only for ACTIVITY_LOG and
        /// oiPendTrdFlg only for PENDING_TRADE. seg picks the output: "D" returns sbSelect/sbWhere,
        /// "F" returns sbSelectTrd/sbWhereTrd and "E" returns sbSelectTrdBook/sbWhereTrdBook. Order
        /// cases alias the expression ORD_STATUS and trade cases alias it ORD_TRADE_STATUS, so the
        /// caller's column names depend on the query type.
        /// </summary>
        public void GetSelectNWhereCondALL(bool trdFlg, bool oiPendTrdFlg, String seg, out String selectClause, out String whereClause)
        {
            selectClause = ""; //defined as Empty so that multiple else ifs can is used!!
            whereClause = ""; //defined as Empty so that multiple else ifs can is used!!

            // This pair is what the method returns when seg is "D".
            System.Text.StringBuilder sbSelect = new System.Text.StringBuilder();      //derives value for SELECT Part

            // Returned when seg is "F". Most cases give it text identical to the "D" pair, so a
            // change to one filter has to be copied to the other for the two segments to agree.
            System.Text.StringBuilder sbSelectTrd = new System.Text.StringBuilder();   //Added For TradeBook
            System.Text.StringBuilder sbWhereTrd = new System.Text.StringBuilder();    //Added For TradeBook

            System.Text.StringBuilder sbWhere = new System.Text.StringBuilder();
            // Only the non-OI PENDING_TRADE branch and the PREVIOUS_TRADES branch fill this pair,
            // which is returned for seg "E". Every other query type leaves it empty, so seg "E"
            // then yields an empty select and an empty where.
            System.Text.StringBuilder sbSelectTrdBook = new System.Text.StringBuilder();
            System.Text.StringBuilder sbWhereTrdBook = new System.Text.StringBuilder();

            try
            {
                //derives the WHERE condition for the Query
                switch (clsBALCommon.gobjclsVariable.Queries)
                {
                    #region Start
                    // These four query types share the confirmed-order filter: status 'C' with
                    // trans code 2124 or 2136.
                    case clsConstantsEnums.EnumQueries.CONFIRM:
                    case clsConstantsEnums.EnumQueries.NET_POSITION:
                    case clsConstantsEnums.EnumQueries.BULK_ORD_MOD_CANCEL:
                    case clsConstantsEnums.EnumQueries.OIQUERY_BULK_CANCEL:
                        //Pending order Status
                        sbWhere.Append("and c.ord_status in ('C') And c.ord_trans_code in ");
                        // Concatenation gives " (2124,2136)". Every WHERE fragment here begins
                        // with "and", so it is only valid when appended after an existing
                        // condition.
                        sbWhere.Append(" (" + 2124 + "," +
                                        2136 + ")");
                        // SQL CASE takes the first WHEN that matches. Here 2124 gives 'NEW', 2136
                        // gives 'MOD', and the trailing else gives the empty string.
                        sbSelect.Append("  case when c.ord_status in ('C') And c.ord_trans_Code = "
                                        + 2124 + " then 'NEW'  ");
                        sbSelect.Append(" when c.ord_status in ('C') And c.ord_trans_Code = "
                                        + 2136 + " then  'MOD' ");
                        sbSelect.Append(" else '' end  AS ORD_STATUS");

                        //Added for TRADE Book
                        sbWhereTrd.Append("and c.ord_status in ('C') And c.ord_trans_code in ");
                        // The "F" pair gets the same text as the "D" pair above, word for word.
                        sbWhereTrd.Append(" (" + 2124 + "," +
                                        2136 + ")");
                        sbSelectTrd.Append("  case when c.ord_status in ('C') And c.ord_trans_Code = "
                                        + 2124 + " then 'NEW'  ");
                        sbSelectTrd.Append(" when c.ord_status in ('C') And c.ord_trans_Code = "
                                        + 2136 + " then  'MOD' ");
                        sbSelectTrd.Append(" else '' end  AS ORD_STATUS");
                        break;
                    #endregion Pending order book
                    #region Pending
                    // Pending orders are status 'E'. The WHERE list is " (2100 , 2106, 2118)", and
                    // those codes are labelled 'TRANS', 'CXLTRANS' and 'MODTRANS'.
                    case clsConstantsEnums.EnumQueries.PENDING:
                        //Order Status
                        sbWhere.Append(" and c.ord_status in ('E') and c.ord_trans_code in  ");
                        sbWhere.Append(" (" + 2100 + " , " +
                                        2106 + ", " +
                                        2118 + ")");
                        // Each WHEN repeats the status test, so a row's label depends on both its
                        // status and its trans code.
                        sbSelect.Append(" case when c.ord_status in ('E') and c.ord_trans_Code = "
                                        + 2100 + " then 'TRANS'  ");
                        sbSelect.Append(" when c.ord_status in ('E') and c.ord_trans_Code = "
                                        + 2106 + " then  'CXLTRANS' ");
                        sbSelect.Append(" when c.ord_status in ('E') and c.ord_trans_Code = "
                                        + 2071 + " then  'CXLTRANS' ");
                        sbSelect.Append(" when c.ord_status in ('E') and c.ord_trans_Code = "
                                        + 2118 + " then  'MODTRANS' ");
                        sbSelect.Append(" when c.ord_status in ('E') and c.ord_trans_Code = "
                                        + 2119 + " then  'MODTRANS' ");
                        sbSelect.Append(" else '' end AS ORD_STATUS");

                        //Added for TRADE Book
                        sbWhereTrd.Append(" and c.ord_status in ('E') and c.ord_trans_code in  ");
                        sbWhereTrd.Append(" (" + 2100 + " , " +
                                        2106 + ", " +
                                        2118 + ")");
                        // This is the "F" copy of the pending CASE; it must stay in step with the
                        // "D" copy.
                        sbSelectTrd.Append(" case when c.ord_status in ('E') and c.ord_trans_Code = "
                                        + 2100 + " then 'TRANS'  ");
                        sbSelectTrd.Append(" when c.ord_status in ('E') and c.ord_trans_Code = "
                                        + 2106 + " then  'CXLTRANS' ");
                        sbSelectTrd.Append(" when c.ord_status in ('E') and c.ord_trans_Code = "
                                        + 2071 + " then  'CXLTRANS' ");
                        sbSelectTrd.Append(" when c.ord_status in ('E') and c.ord_trans_Code = "
                                        + 2118 + " then  'MODTRANS' ");
                        sbSelectTrd.Append(" when c.ord_status in ('E') and c.ord_trans_Code = "
                                        + 2119 + " then  'MODTRANS' ");
                        sbSelectTrd.Append(" else '' end AS ORD_STATUS");
                        break;
                    #endregion Pending
                    #region Modified
                    // Modified covers two statuses in one filter. Status 'C' with 2136 is labelled
                    // 'MOD', and status 'E' with 2118 is labelled 'MODTRANS'.
                    case clsConstantsEnums.EnumQueries.MODIFIED:
                        //Order Status
                        sbWhere.Append("and   c.ord_status in ('E','C') and   c.ord_trans_code in ");
                        // The status list and the code list are tested separately, giving
                        // "c.ord_status in ('E','C') and c.ord_trans_code in (2136,2118)".
                        sbWhere.Append(" (" + 2136 + "," +
                                        2118 + ")");
                        sbSelect.Append(" case when c.ord_status = 'C' and c.ord_trans_Code  = "
                                        + 2136 + " then 'MOD'");
                        sbSelect.Append(" when c.ord_status = 'E' and c.ord_trans_Code = "
                                        + 2118 + " then 'MODTRANS' ");
                        sbSelect.Append(" when c.ord_status = 'E' and c.ord_trans_Code = "
                                        + 2119 + " then 'MODTRANS' ");
                        sbSelect.Append(" else '' end AS ORD_STATUS");

                        //Added for TradeBook
                        sbWhereTrd.Append("and   c.ord_status in ('E','C') and   c.ord_trans_code in ");
                        sbWhereTrd.Append(" (" + 2136 + "," +
                                        2118 + ")");
                        sbSelectTrd.Append(" case when c.ord_status = 'C' and c.ord_trans_Code  = "
                                        + 2136 + " then 'MOD'");
                        sbSelectTrd.Append(" when c.ord_status = 'E' and c.ord_trans_Code = "
                                        + 2118 + " then 'MODTRANS' ");
                        sbSelectTrd.Append(" when c.ord_status = 'E' and c.ord_trans_Code = "
                                        + 2119 + " then 'MODTRANS' ");
                        sbSelectTrd.Append(" else '' end AS ORD_STATUS");
                        break;
                    #endregion Modified
                    #region Cancelled
                    // Cancelled rows are status 'D' with code 2130 only, labelled 'CXL'.
                    case clsConstantsEnums.EnumQueries.CANCELLED:
                        //Order Staus
                        sbWhere.Append(" and c.ord_status in ('D') and c.ord_trans_code in ");
                        sbWhere.Append(" (" + 2130 + ")");
                        sbSelect.Append(" case when  c.ord_status in ('D') and  c.ord_trans_Code = "
                                        + 2130 + " then 'CXL' ");
                        sbSelect.Append(" else '' end AS ORD_STATUS");

                        //Added for TradeBook
                        sbWhereTrd.Append(" and c.ord_status in ('D') and c.ord_trans_code in ");
                        sbWhereTrd.Append(" (" + 2130 + ")");
                        sbSelectTrd.Append(" case when  c.ord_status in ('D') and  c.ord_trans_Code = "
                                        + 2130 + " then 'CXL' ");
                        sbSelectTrd.Append(" else '' end AS ORD_STATUS");
                        break;
                    #endregion Cancelled
                    #region Expired
                    // EXPIRED fills only the "D" pair. The "F" and "E" pairs stay empty, so for
                    // those segments this query type returns empty select and where strings.
                    case clsConstantsEnums.EnumQueries.EXPIRED:
                        //Order Status
                        sbWhere.Append(" and c.ord_status in ('W') and c.ord_trans_code in ");
                        sbWhere.Append(" (" + 9002 + ")");
                        sbSelect.Append(" case when c.ord_status in ('W') and c.ord_trans_Code = "
                                        + 9002 + " then 'EXPIRED' ");
                        sbSelect.Append(" else '' end AS ORD_STATUS");
                        break;
                    #endregion Expired
                    #region Returned
                    // Returned rows are status 'R' with code 2133, 2127 or 2154, and all three are
                    // labelled 'RET'. The list is built in two appends that join to " (2133,2127,
                    // 2154)"; SQL ignores the extra space.
                    case clsConstantsEnums.EnumQueries.RETURNED:
                        //Order Status
                        sbWhere.Append(" and c.ord_status in ('R') and c.ord_trans_code in ");
                        sbWhere.Append(" (" + 2133 + "," +
                                        2127 + ", ");
                        sbWhere.Append(" " + 2154 + ")");
                        // One WHEN per code keeps the CASE aligned with the WHERE list; adding a
                        // code to the filter also needs a WHEN here, or that row gets the empty
                        // label.
                        sbSelect.Append(" case when c.ord_status in ('R') and c.ord_trans_Code = "
                                        + 2133 + " then 'RET'");
                        sbSelect.Append(" when c.ord_status in ('R') and c.ord_trans_Code = "
                                        + 2127 + " then 'RET'");
                        sbSelect.Append(" when c.ord_status in ('R') and c.ord_trans_Code = "
                                        + 2154 + " then 'RET'");
                        sbSelect.Append(" else '' end AS ORD_STATUS ");

                        //Added for TradeBook
                        sbWhereTrd.Append(" and c.ord_status in ('R') and c.ord_trans_code in ");
                        sbWhereTrd.Append(" (" + 2133 + "," +
                                        2127 + ", ");
                        sbWhereTrd.Append(" " + 2154 + ")");
                        sbSelectTrd.Append(" case when c.ord_status in ('R') and c.ord_trans_Code = "
                                        + 2133 + " then 'RET'");
                        sbSelectTrd.Append(" when c.ord_status in ('R') and c.ord_trans_Code = "
                                        + 2127 + " then 'RET'");
                        sbSelectTrd.Append(" when c.ord_status in ('R') and c.ord_trans_Code = "
                                        + 2154 + " then 'RET'");
                        sbSelectTrd.Append(" else '' end AS ORD_STATUS ");
                        break;
                    #endregion Returned
                    #region ALL
                    // ALL and ACTIVITY_LOG add no WHERE fragment, so rows of every status pass and
                    // only the CASE labels them. The CASE is opened here and left open. The frozen
                    // WHEN and the closing "else '' end AS ORD_STATUS" come after the activity-log
                    // block, so anything inserted in between must not close it.
                    case clsConstantsEnums.EnumQueries.ALL:
                    case clsConstantsEnums.EnumQueries.ACTIVITY_LOG:
                        // Later WHENs are reached only when earlier ones fail. For example, a row
                        // with status 'D' and code 2075 skips the 'C' and 'E' tests and is
                        // labelled 'CXL'.
                        sbSelect.Append("  case when c.ord_status = 'C' and c.ord_trans_Code = "
                                        + 2124 + " then 'NEW'  ");
                        sbSelect.Append(" when c.ord_status = 'C' and  c.ord_trans_Code = "
                                        + 2136 + " then 'MOD' ");
                        sbSelect.Append(" when c.ord_status = 'E' and c.ord_trans_Code = "
                                        + 2100 + " then 'TRANS'  ");
                        sbSelect.Append(" when c.ord_status = 'E' and c.ord_trans_Code = "
                                        + 2106 + " then  'CXLTRANS' ");
                        sbSelect.Append(" when c.ord_status = 'E' and  c.ord_trans_Code = "
                                        + 2118 + " then  'MODTRANS' ");
                        sbSelect.Append(" when c.ord_status = 'C' and  c.ord_trans_Code  = "
                                        + 2136 + " then 'MOD' ");
                        // In this combined list 'CXL' covers codes 2130, 2075 and 1531, and 'RET'
                        // covers 3037, 3047, 2133, 2127 and 2154.
                        sbSelect.Append(" when c.ord_status = 'D' and c.ord_trans_Code = "
                                        + 2130 + " then 'CXL'");
                        sbSelect.Append(" when c.ord_status = 'D' and c.ord_trans_Code = "
                                        + 2075 + " then 'CXL'");
                        sbSelect.Append(" when c.ord_status = 'D' and c.ord_trans_Code = "
                                        + 1531 + " then 'CXL'");
                        sbSelect.Append(" when c.ord_status = 'W' and c.ord_trans_Code  = "
                                        + 9002 + " then 'EXPIRED' ");
                        sbSelect.Append(" when c.ord_status = 'R' and c.ord_trans_Code = "
                                        + 3037 + " then 'RET' ");
                        sbSelect.Append(" when c.ord_status = 'R' and c.ord_trans_Code = "
                                        + 3047 + " then 'RET' ");
                        sbSelect.Append(" when c.ord_status = 'R' and  c.ord_trans_Code = "
                                        + 2133 + " then 'RET' ");
                        sbSelect.Append(" when c.ord_status = 'R' and  c.ord_trans_Code = "
                                        + 2127 + " then 'RET' ");
                        sbSelect.Append(" when c.ord_status = 'R' and  c.ord_trans_Code = "
                                        + 2154 + " then 'RET' ");
                        //Added for TradeBook

                        sbSelectTrd.Append("  case when c.ord_status = 'C' and c.ord_trans_Code = "
                                        + 2124 + " then 'NEW'  ");
                        // This "F" copy of the combined CASE must match the "D" copy line for
                        // line.
                        sbSelectTrd.Append(" when c.ord_status = 'C' and  c.ord_trans_Code = "
                                        + 2136 + " then 'MOD' ");
                        sbSelectTrd.Append(" when c.ord_status = 'E' and c.ord_trans_Code = "
                                        + 2100 + " then 'TRANS'  ");
                        sbSelectTrd.Append(" when c.ord_status = 'E' and c.ord_trans_Code = "
                                        + 2106 + " then  'CXLTRANS' ");
                        sbSelectTrd.Append(" when c.ord_status = 'E' and  c.ord_trans_Code = "
                                        + 2118 + " then  'MODTRANS' ");
                        sbSelectTrd.Append(" when c.ord_status = 'C' and  c.ord_trans_Code  = "
                                        + 2136 + " then 'MOD' ");
                        sbSelectTrd.Append(" when c.ord_status = 'D' and c.ord_trans_Code = "
                                        + 2130 + " then 'CXL'");
                        sbSelectTrd.Append(" when c.ord_status = 'D' and c.ord_trans_Code = "
                                        + 2075 + " then 'CXL'");
                        sbSelectTrd.Append(" when c.ord_status = 'D' and c.ord_trans_Code = "
                                        + 1531 + " then 'CXL'");
                        sbSelectTrd.Append(" when c.ord_status = 'W' and c.ord_trans_Code  = "
                                        + 9002 + " then 'EXPIRED' ");
                        sbSelectTrd.Append(" when c.ord_status = 'R' and c.ord_trans_Code = "
                                        + 3037 + " then 'RET' ");
                        sbSelectTrd.Append(" when c.ord_status = 'R' and c.ord_trans_Code = "
                                        + 3047 + " then 'RET' ");
                        sbSelectTrd.Append(" when c.ord_status = 'R' and  c.ord_trans_Code = "
                                        + 2133 + " then 'RET' ");
                        sbSelectTrd.Append(" when c.ord_status = 'R' and  c.ord_trans_Code = "
                                        + 2127 + " then 'RET' ");
                        sbSelectTrd.Append(" when c.ord_status = 'R' and  c.ord_trans_Code = "
                                        + 2154 + " then 'RET' ");
                        //For Activity Log(Transaction Log)	
                        if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ACTIVITY_LOG)
                        {
                            //Order Status	
                            sbSelect.Append(" when c.ord_status = 'T'  then 'TRD' ");

                            //Added for TradeBook	
                            sbSelectTrd.Append(" when c.ord_status = 'T'  then 'TRD' ");
                            // When trdFlg is set, the "D" select is rebuilt to label by
                            // ORD_TRD_TRANS_CODE: 5440 gives 'CXLTRANS_TRD', 5463 gives
                            // 'MODTRANS_TRD', 2223 gives 'RET_TRD', and any remaining status 'T'
                            // gives 'TRD'. The test reads the class member Segment rather than
                            // seg. Contains matches the letter anywhere in it, so this block and
                            // the next can both run.
                            if (trdFlg && Segment.Contains("D"))
                            {
                                // Clearing the builder drops all the order-status WHENs appended
                                // above, including the 'T' branch. The rebuilt expression
                                // therefore holds only the trade-code WHENs, the re-added 'T'
                                // WHEN, and the frozen and closing text appended after this block.
                                sbSelect.Remove(0, sbSelect.Length);
                                sbSelect.Append(" case when c.ORD_TRD_TRANS_CODE = "
                                                + 5440 + " then 'CXLTRANS_TRD' ");
                                sbSelect.Append(" when  c.ORD_TRD_TRANS_CODE = "
                                                + 5463 + " then 'MODTRANS_TRD'  ");
                                sbSelect.Append(" when c.ORD_TRD_TRANS_CODE = "
                                                + 2223 + " then 'RET_TRD'");
                                sbSelect.Append(" when c.ord_status = 'T' then  'TRD' ");
                            }
                            // Same rebuild for the "F" select, applied when Segment contains "F".
                            if (trdFlg && Segment.Contains("F"))
                            {
                                sbSelectTrd.Remove(0, sbSelectTrd.Length);
                                sbSelectTrd.Append(" case when c.ORD_TRD_TRANS_CODE = "
                                                + 5440 + " then 'CXLTRANS_TRD' ");
                                sbSelectTrd.Append(" when  c.ORD_TRD_TRANS_CODE = "
                                                + 5463 + " then 'MODTRANS_TRD'  ");
                                sbSelectTrd.Append(" when c.ORD_TRD_TRANS_CODE = "
                                                + 2223 + " then 'RET_TRD'");
                                sbSelectTrd.Append(" when c.ord_status = 'T' then  'TRD' ");
                            }
                        }
                        //For Frozen Order	
                        //Order Status	
                        sbSelect.Append(" when c.ord_status ='Z' and c.ord_trans_code = "
                                        + 2170 + " then 'FROZ'  ");
                        // This close is appended on every path through ALL and ACTIVITY_LOG,
                        // rebuilt or not. It follows the frozen WHEN (status 'Z', code 2170, label
                        // 'FROZ'), which is likewise appended on every path.
                        sbSelect.Append(" else '' end AS ORD_STATUS");
                        //Added for TradeBook	
                        sbSelectTrd.Append(" when c.ord_status ='Z' and c.ord_trans_code = "
                                        + 2170 + " then 'FROZ'  ");
                        sbSelectTrd.Append(" else '' end AS ORD_STATUS");
                        break;
                    #endregion ALL
                    #region FROZEN
                    // Frozen rows are status 'Z' with code 2170. The WHERE uses "= 2170" rather
                    // than an IN list, and the CASE wraps the same test in parentheses and labels
                    // matches 'FROZ'.
                    case clsConstantsEnums.EnumQueries.FROZEN:
                        //Order Status	
                        sbWhere.Append("and c.ord_status in ('Z') and c.ord_trans_code = "
                                        + 2170);
                        sbSelect.Append(" case when ( c.ord_status in ('Z') and c.ord_trans_code = "
                                        + 2170 + ") then 'FROZ' ");
                        sbSelect.Append(" else '' end AS ORD_STATUS");

                        //Added for TradeBook	
                        sbWhereTrd.Append("and c.ord_status in ('Z') and c.ord_trans_code = "
                                        + 2170);
                        // This is the "F" copy of the frozen filter and label.
                        sbSelectTrd.Append(" case when ( c.ord_status in ('Z') and c.ord_trans_code = "
                                        + 2170 + ") then 'FROZ' ");
                        sbSelectTrd.Append(" else '' end AS ORD_STATUS");
                        break;
                    #endregion FROZEN
                    // FLOPPY adds no WHERE. It labels a row 'OFFLINE' when its ordO_status is 'O',
                    // and every other row gets the empty label. Only the "D" and "F" pairs are
                    // filled.
                    case clsConstantsEnums.EnumQueries.FLOPPY:
                        //select Clause added to implement Offline Orders.
                        sbSelect.Append(" case when c.ordO_status = 'O' then 'OFFLINE' ");
                        sbSelect.Append(" else '' end AS ORD_STATUS");

                        //Added for TradeBook	
                        sbSelectTrd.Append(" case when c.ordO_status = 'O' then 'OFFLINE' ");
                        sbSelectTrd.Append(" else '' end AS ORD_STATUS");
                        break;
                    #region TRADE BOOK
                    #region PENDING TRADE BOOK
                    // PENDING_TRADE has two forms. With oiPendTrdFlg it reuses the confirmed-order
                    // filter exactly as the CONFIRM case does, for "D" and "F" only. Without it,
                    // it builds the trade-status version that PREVIOUS_TRADES also builds, which
                    // fills all three pairs.
                    case clsConstantsEnums.EnumQueries.PENDING_TRADE:
                        if (oiPendTrdFlg)
                        {
                            #region OI TRADE PENDING
                            sbWhere.Append("and c.ord_status in ('C') And c.ord_trans_code in ");
                            sbWhere.Append(" (" + 2124 + "," +
                                            2136 + ")");
                            sbSelect.Append("  case when c.ord_status in ('C') And c.ord_trans_Code = "
                                            + 2124 + " then 'NEW'  ");
                            sbSelect.Append(" when c.ord_status in ('C') And c.ord_trans_Code = "
                                            + 2136 + " then  'MOD' ");
                            // The OI form still aliases the label ORD_STATUS, unlike the trade
                            // form below.
                            sbSelect.Append(" else '' end  AS ORD_STATUS");

                            //Added for TRADE Book
                            sbWhereTrd.Append("and c.ord_status in ('C') And c.ord_trans_code in ");
                            sbWhereTrd.Append(" (" + 2124 + "," +
                                            2136 + ")");
                            sbSelectTrd.Append("  case when c.ord_status in ('C') And c.ord_trans_Code = "
                                            + 2124 + " then 'NEW'  ");
                            sbSelectTrd.Append(" when c.ord_status in ('C') And c.ord_trans_Code = "
                                            + 2136 + " then  'MOD' ");
                            sbSelectTrd.Append(" else '' end  AS ORD_STATUS");
                            #endregion OI TRADE PENDING
                        }
                        else
                        {
                            #region TRADE PENDING
                            sbWhere.Append("");
                            sbWhereTrdBook.Append("");
                            //Trade Status
                            sbWhere.Append("and c.ORD_TRD_STATUS in('C','E','D','R','X')  and c.ORD_TRD_TRANS_CODE in("
                                            + 2222);
                            // With the previous append this joins to
                            // "in(2222,2287,5440,5463,2223)".
                            sbWhere.Append("," + 2287 +
                                            "," + 5440 + 
                                            "," + 5463 + "," 
                                            + 2223 + ")");
                            // Trans-code WHENs come before the status WHENs, and CASE takes the
                            // first match. So a row with code 5440 and status 'E' is labelled
                            // 'CXLTRANS_TRD', not 'TRANS'. This label is aliased ORD_TRADE_STATUS.
                            sbSelect.Append("  case when c.ORD_TRD_TRANS_CODE = " + 2222 +
                                            " then 'NEW' ");
                            sbSelect.Append(" when c.ORD_TRD_TRANS_CODE = " + 
                                            2287 +
                                            " then 'MOD' ");
                            sbSelect.Append(" when c.ORD_TRD_TRANS_CODE = " +
                                            5440 +
                                            " then 'CXLTRANS_TRD' ");
                            sbSelect.Append(" when c.ORD_TRD_TRANS_CODE = " +
                                            5463 +
                                            " then 'MODTRANS_TRD' ");
                            sbSelect.Append(" when c.ORD_TRD_TRANS_CODE = " +
                                            2223 +
                                            " then 'RET_TRD' ");
                            sbSelect.Append(" when c.ORD_TRD_STATUS = 'E'  then  'TRANS' ");
                            sbSelect.Append(" when c.ORD_TRD_STATUS = 'D' then  'CXL' ");
                            sbSelect.Append(" when c.ORD_TRD_STATUS = 'R'  then  'RET' ");
                            sbSelect.Append(" when c.ORD_TRD_STATUS = 'X'  then  'RET_TRD' ");
                            // The alias is written without AS, which SQL accepts for a column
                            // alias.
                            sbSelect.Append(" else '' end ORD_TRADE_STATUS");

                            //We are checking the status of trade as inital transaction can happen through 
                            //Call and Trade!! Not with order any initial trade transaction via order. 
                            sbWhereTrdBook.Append("and c.ORD_TRADE_STATUS in('C','E','D','R','X')  and c.ORD_TRADE_TRANSCODE in("
                                            + 2222);
                            // The "E" filter adds codes 1193 and 5445, giving
                            // "in(2222,2287,5440,5463,1193,5445,2223 )". It tests the
                            // ORD_TRADE_STATUS and ORD_TRADE_TRANSCODE columns instead of the
                            // ORD_TRD_ ones used by the other two pairs.
                            sbWhereTrdBook.Append("," + 2287 + "," + 5440 +
                                            "," + 5463 + "," +
                                            1193 + "," +
                                            5445 +
                                            "," + 2223 + " )");
                            sbSelectTrdBook.Append(" case when c.ORD_TRADE_TRANSCODE = " + 2222 +
                                            " then 'NEW' ");
                            sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " +
                                            2287 +
                                            " then 'MOD' ");
                            // Code 1193 is split by status across four WHENs, each placed ahead of
                            // the generic test for that status so it wins under first-match order.
                            // Trace for code 1193, status 'D': it fails this "not in" test, skips
                            // the code-only and 'E' WHENs, and stops at 'CLI_MODCXL_TRD' before
                            // the plain 'CXL'. With status 'C' or 'X' it stops here as
                            // 'CLI_MOD_TRD'.
                            sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " +
                                            1193 +
                                            " and c.ORD_TRADE_STATUS not in ('E','D','R') then 'CLI_MOD_TRD' ");
                            sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " +
                                            2223 +
                                            " then 'RET_TRD' ");
                            sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " +
                                            5440 +
                                            " then 'CXLTRANS_TRD'  ");
                            // In this pair it is 5445, not 5463, that maps to 'MODTRANS_TRD'.
                            sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " +
                                            5445 +
                                            " then 'MODTRANS_TRD'  ");
                            sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " +
                                            1193 +
                                            " and c.ORD_TRADE_STATUS = 'E' then 'CLI_MODTRANS_TRD' ");
                            // This comes after the 1193 'E' test, so 1193 rows in status 'E'
                            // become 'CLI_MODTRANS_TRD', and any 'E' row left unlabelled by a code
                            // WHEN becomes 'TRANS'.
                            sbSelectTrdBook.Append(" when c.ORD_TRADE_STATUS = 'E' then 'TRANS'  ");
                            sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " +
                                            1193 +
                                            " and c.ORD_TRADE_STATUS = 'D' then 'CLI_MODCXL_TRD' ");
                            sbSelectTrdBook.Append(" when c.ORD_TRADE_STATUS = 'D' then 'CXL'   ");
                            sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " +
                                            1193 +
                                            " and c.ORD_TRADE_STATUS = 'R' then 'CLI_MODRETURNED_TRD' ");
                            sbSelectTrdBook.Append(" when c.ORD_TRADE_STATUS = 'R'  then  'RET' ");
                            sbSelectTrdBook.Append(" when c.ORD_TRADE_STATUS  ='X'  then 'RET_TRD'");
                            // The "E" label is also aliased ORD_TRADE_STATUS, so all three trade
                            // pairs expose the same column name.
                            sbSelectTrdBook.Append(" else '' end ORD_TRADE_STATUS");

                            sbWhereTrd.Append("");
                            // The "F" pair repeats the "D" trade filter and CASE on the ORD_TRD_
                            // columns, giving the same code list "in(2222,2287,5440,5463,2223)".
                            sbWhereTrd.Append("and c.ORD_TRD_STATUS in('C','E','D','R','X')  and c.ORD_TRD_TRANS_CODE in("
                                            + 2222);
                            sbWhereTrd.Append("," + 2287 + "," + 5440 + "," + 5463 + "," + 2223 + ")");
                            sbSelectTrd.Append("  case when c.ORD_TRD_TRANS_CODE = " + 2222 + " then 'NEW' ");
                            sbSelectTrd.Append(" when c.ORD_TRD_TRANS_CODE = " + 2287 + " then 'MOD' ");
                            sbSelectTrd.Append(" when c.ORD_TRD_TRANS_CODE = " + 5440 + " then 'CXLTRANS_TRD' ");
                            sbSelectTrd.Append(" when c.ORD_TRD_TRANS_CODE = " + 5463 + " then 'MODTRANS_TRD' ");
                            sbSelectTrd.Append(" when c.ORD_TRD_TRANS_CODE = " + 2223 + " then 'RET_TRD' ");
                            sbSelectTrd.Append(" when c.ORD_TRD_STATUS = 'E'  then  'TRANS' ");
                            sbSelectTrd.Append(" when c.ORD_TRD_STATUS = 'D' then  'CXL' ");
                            sbSelectTrd.Append(" when c.ORD_TRD_STATUS = 'R'  then  'RET' ");
                            sbSelectTrd.Append(" when c.ORD_TRD_STATUS = 'X'  then  'RET_TRD' ");
                            sbSelectTrd.Append(" else '' end ORD_TRADE_STATUS");
                            #endregion TRADE PENDING
                        }
                        break;
                    #endregion PENDING TRADE BOOK
                    #region PREVIOUS TRADE BOOK
                    // PREVIOUS_TRADES and its OI variant build the same three pairs, text for
                    // text, as the non-OI PENDING_TRADE branch. Edits to the trade filters or
                    // labels therefore belong in both places.
                    case clsConstantsEnums.EnumQueries.PREVIOUS_TRADES:
                    case clsConstantsEnums.EnumQueries.OIQUERY_PREVIOUS_TRADES:
                        sbWhere.Append("");
                        sbWhereTrdBook.Append("");
                        //Trade Status
                        sbWhere.Append("and c.ORD_TRD_STATUS in('C','E','D','R','X')  and c.ORD_TRD_TRANS_CODE in("
                                        + 2222);
                        sbWhere.Append("," + 2287 +
                                        "," + 5440 + "," +
                                        5463 + ","
                                        + 2223 + ")");
                        sbSelect.Append("  case when c.ORD_TRD_TRANS_CODE = " + 2222 +
                                        " then 'NEW' ");
                        sbSelect.Append(" when c.ORD_TRD_TRANS_CODE = " + 2287 +
                                        " then 'MOD' ");
                        sbSelect.Append(" when c.ORD_TRD_TRANS_CODE = " +
                                        5440 +
                                        " then 'CXLTRANS_TRD' ");
                        sbSelect.Append(" when c.ORD_TRD_TRANS_CODE = " +
                                        5463 +
                                        " then 'MODTRANS_TRD' ");
                        sbSelect.Append(" when c.ORD_TRD_TRANS_CODE = " +
                                        2223 +
                                        " then 'RET_TRD' ");
                        sbSelect.Append(" when c.ORD_TRD_STATUS = 'E'  then  'TRANS' ");
                        sbSelect.Append(" when c.ORD_TRD_STATUS = 'D' then  'CXL' ");
                        sbSelect.Append(" when c.ORD_TRD_STATUS = 'R'  then  'RET' ");
                        sbSelect.Append(" when c.ORD_TRD_STATUS = 'X'  then  'RET_TRD' ");
                        // As in the pending-trade branch, the "D" trade label is tested code first
                        // and then status, and is aliased ORD_TRADE_STATUS.
                        sbSelect.Append(" else '' end ORD_TRADE_STATUS");

                        //We are checking the status of trade as inital transaction can happen through 
                        //Call and Trade!! Not with order any initial trade transaction via order. 
                        sbWhereTrdBook.Append("and c.ORD_TRADE_STATUS in('C','E','D','R','X')  and c.ORD_TRADE_TRANSCODE in("
                                        + 2222);
                        // This joins to the same seven-code list as the pending-trade "E" filter,
                        // ending with " )".
                        sbWhereTrdBook.Append("," + 2287 + "," + 5440 +
                                        "," + 5463 + "," +
                                        1193 + "," +
                                        5445 + "," + 2223 + " )"); //Order in Trade
                        sbSelectTrdBook.Append(" case when c.ORD_TRADE_TRANSCODE = " + 2222 +
                                        " then 'NEW' ");
                        sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " + 2287 +
                                        " then 'MOD' ");
                        sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " + 1193 +
                                        " and c.ORD_TRADE_STATUS not in ('E','D','R') then 'CLI_MOD_TRD' ");
                        sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " + 2223 +
                                        " then 'RET_TRD' ");
                        sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " +
                                        5440 +
                                        " then 'CXLTRANS_TRD'  ");
                        sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " +
                                        5445 +
                                        " then 'MODTRANS_TRD'  ");
                        sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " +
                                        1193 +
                                        " and c.ORD_TRADE_STATUS = 'E' then 'CLI_MODTRANS_TRD' ");
                        sbSelectTrdBook.Append(" when c.ORD_TRADE_STATUS = 'E' then 'TRANS'  ");
                        sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " + 1193 +
                                        " and c.ORD_TRADE_STATUS = 'D' then 'CLI_MODCXL_TRD' ");
                        sbSelectTrdBook.Append(" when c.ORD_TRADE_STATUS = 'D' then 'CXL'   ");
                        sbSelectTrdBook.Append(" when c.ORD_TRADE_TRANSCODE = " + 1193 +
                                        " and c.ORD_TRADE_STATUS = 'R' then 'CLI_MODRETURNED_TRD' ");
                        sbSelectTrdBook.Append(" when c.ORD_TRADE_STATUS = 'R'  then  'RET' ");
                        sbSelectTrdBook.Append(" when c.ORD_TRADE_STATUS  ='X'  then 'RET_TRD'");
                        // The first-match order of the 1193 WHENs matters here exactly as in the
                        // pending-trade "E" CASE.
                        sbSelectTrdBook.Append(" else '' end ORD_TRADE_STATUS");

                        sbWhereTrd.Append("");
                        sbWhereTrd.Append("and c.ORD_TRD_STATUS in('C','E','D','R','X')  and c.ORD_TRD_TRANS_CODE in("
                                        + 2222);
                        sbWhereTrd.Append("," + 2287 + "," + 5440 + "," + 5463 + "," + 2223 + ")");
                        sbSelectTrd.Append("  case when c.ORD_TRD_TRANS_CODE = " + 2222 + " then 'NEW' ");
                        sbSelectTrd.Append(" when c.ORD_TRD_TRANS_CODE = " + 2287 + " then 'MOD' ");
                        sbSelectTrd.Append(" when c.ORD_TRD_TRANS_CODE = " + 5440 + " then 'CXLTRANS_TRD' ");
                        sbSelectTrd.Append(" when c.ORD_TRD_TRANS_CODE = " + 5463 + " then 'MODTRANS_TRD' ");
                        sbSelectTrd.Append(" when c.ORD_TRD_TRANS_CODE = " + 2223 + " then 'RET_TRD' ");
                        sbSelectTrd.Append(" when c.ORD_TRD_STATUS = 'E'  then  'TRANS' ");
                        sbSelectTrd.Append(" when c.ORD_TRD_STATUS = 'D' then  'CXL' ");
                        sbSelectTrd.Append(" when c.ORD_TRD_STATUS = 'R'  then  'RET' ");
                        sbSelectTrd.Append(" when c.ORD_TRD_STATUS = 'X'  then  'RET_TRD' ");
                        // This closes the "F" trade CASE.
                        sbSelectTrd.Append(" else '' end ORD_TRADE_STATUS");
                        break;
                        #endregion PREVIOUS TRADE BOOK
                }
                #endregion TRADE BOOK
                #region END
                // seg picks which builder pair is returned, and the other pairs are discarded. Any
                // seg other than "E", "D" or "F", including null, leaves both outputs as the empty
                // strings assigned at the top.
                if (seg == "E")
                {
                    selectClause = sbSelectTrdBook.ToString();
                    whereClause = sbWhereTrdBook.ToString();
                }
                else if (seg == "D")
                {
                    selectClause = sbSelect.ToString();
                    whereClause = sbWhere.ToString();
                }
                else if (seg == "F")
                {
                    selectClause = sbSelectTrd.ToString();
                    whereClause = sbWhereTrd.ToString();
                }
                #endregion END
            }
            catch (Exception Ex)
            {
                // Errors are passed to the caller here, unlike ShowResults, which logs them and
                // returns false.
                throw Ex;
            }
        }

        /// <summary>
        /// Loads pending spread orders for one side and totals them. "BSP" selects the buy side;
        /// any other value, including null, runs the "SSP" query for the sell side. It returns
        /// false after logging if any step throws. In that case the Tot properties keep their
        /// previous values, because they are written only after the row loop completes.
        /// </summary>
        public bool ShowResults(string buysell)     //Phase 4 - DOCUMENTED
        {
            try
            {
                string strqry;
                // The initial 1 is replaced for every row by int.TryParse below, which writes 0 if
                // the text does not parse.
                int multiplier = 1;
                #region Buy Side
                if (buysell == "BSP")
                {
                    strqry = GetOrderWholeQuery("BSP");
                    // The fetched table replaces the class's buy-side table, so later readers of
                    // _dtSpreadBuyPendOrd see these rows together with the added MULTIPLIER_FACTOR
                    // column.
                    _dtSpreadBuyPendOrd = clsBALCommon.gobjclsFunction.ExecuteReader(strqry);
                    //Phase 5
                    _dtSpreadBuyPendOrd.Columns.Add("MULTIPLIER_FACTOR", typeof(int));
                    // Totals start at 0 on every call, so an empty result gives zero quantity and
                    // value and skips the VWAP division.
                    long lQty = 0, lAggrgQty = 0;
                    double dPrice = 0, dValue = 0, dVWAP = 0;
                    for (int i = 0; i <= _dtSpreadBuyPendOrd.Rows.Count - 1; i++)
                    {
                        //Phase 3 - Added multiplier
                        string strExchangeId = _dtSpreadBuyPendOrd.Rows[i][colSpreadPendORD_EXCH_ID].ToString();
                        string strSymbol = _dtSpreadBuyPendOrd.Rows[i][colSpreadPendORD_INSTRUMENT].ToString();
                        string strInstrument = _dtSpreadBuyPendOrd.Rows[i][colSpreadPendORD_sem_smst_security_id].ToString();
                        // The key joins the trimmed exchange id, instrument and security id with
                        // no separator. A dictionary entry only matches if it was stored under
                        // exactly the same concatenation.
                        string strkey = strExchangeId.Trim() + strSymbol.Trim() + strInstrument.Trim();
                        if (clsBALCommon.gobjclsVariable.dictCdxMultiplier.ContainsKey(strkey))
                        {
                            // The factor is stored in the row and read back below. A key missing
                            // from the dictionary gives factor 1, so unlisted contracts count at
                            // their plain quantity.
                            _dtSpreadBuyPendOrd.Rows[i]["MULTIPLIER_FACTOR"] =
                                clsBALCommon.gobjclsVariable.dictCdxMultiplier[strkey.Trim()].ToString();
                        }
                        else
                        {
                            _dtSpreadBuyPendOrd.Rows[i]["MULTIPLIER_FACTOR"] = 1;
                        }
                        //Phase 5 - Spread Book
                        int.TryParse(_dtSpreadBuyPendOrd.Rows[i]["MULTIPLIER_FACTOR"].ToString(), out multiplier);
                        // TryParse leaves 0 when remaining quantity or price is null or not
                        // numeric. A bad quantity removes the row from both totals, while a bad
                        // price still counts its quantity but adds nothing to value.
                        long.TryParse(_dtSpreadBuyPendOrd.Rows[i][colSpreadPendORD_QTY_REMAINING].ToString(), out lQty);
                        double.TryParse(_dtSpreadBuyPendOrd.Rows[i][colSpreadPendORD_ORDER_PRICE].ToString(), out dPrice);

                        // Both totals are scaled by the multiplier. Example: rows of 10 at 100
                        // with factor 1 and 5 at 200 with factor 2 give quantity 10 + 10 = 20 and
                        // value 1000 + 2000 = 3000.
                        lAggrgQty += (lQty * multiplier);
                        dValue += (lQty * dPrice * multiplier);
                    }
                    TotBuyQty = lAggrgQty;
                    TotBuyVal = dValue;
                    // VWAP is recomputed only for CONFIRM and BULK_ORD_MOD_CANCEL. For other query
                    // types TotPendingBuyVWAP keeps whatever it held before.
                    if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CONFIRM ||
                        clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BULK_ORD_MOD_CANCEL)
                    {
                        // Guarding the division keeps VWAP at 0 when the aggregate quantity is 0.
                        // With the example above, 3000 / 20 gives 150.
                        if (lAggrgQty != 0) dVWAP = dValue / lAggrgQty;
                        TotPendingBuyVWAP = dVWAP;
                    }
                }
                #endregion Buy Side
                #region Sell Side
                else
                {
                    // The sell side mirrors the buy side step for step, filling
                    // _dtSpreadSellPendOrd and the sell totals. A change to one side's arithmetic
                    // belongs on the other as well.
                    strqry = GetOrderWholeQuery("SSP");
                    _dtSpreadSellPendOrd = clsBALCommon.gobjclsFunction.ExecuteReader(strqry);
                    //Phase 5
                    _dtSpreadSellPendOrd.Columns.Add("MULTIPLIER_FACTOR", typeof(int));
                    long lQty = 0, lAggrgQty = 0;
                    double dPrice = 0, dValue = 0, dVWAP = 0;
                    for (int i = 0; i <= _dtSpreadSellPendOrd.Rows.Count - 1; i++)
                    {
                        string strExchangeId = _dtSpreadSellPendOrd.Rows[i][colSpreadPendORD_EXCH_ID].ToString();
                        string strSymbol = _dtSpreadSellPendOrd.Rows[i][colSpreadPendORD_INSTRUMENT].ToString();
                        string strInstrument = _dtSpreadSellPendOrd.Rows[i][colSpreadPendORD_sem_smst_security_id].ToString();
                        // Same key construction as the buy side, so both sides read the same
                        // dictionary entries.
                        string strkey = strExchangeId.Trim() + strSymbol.Trim() + strInstrument.Trim();
                        if (clsBALCommon.gobjclsVariable.dictCdxMultiplier.ContainsKey(strkey))
                        {
                            _dtSpreadSellPendOrd.Rows[i]["MULTIPLIER_FACTOR"] = clsBALCommon.gobjclsVariable.dictCdxMultiplier[strkey.Trim()].ToString();
                        }
                        else
                        {
                            // Rows without a dictionary entry count with factor 1, as on the buy
                            // side.
                            _dtSpreadSellPendOrd.Rows[i]["MULTIPLIER_FACTOR"] = 1;
                        }
                        //Phase 5 - Spread Book
                        int.TryParse(_dtSpreadSellPendOrd.Rows[i]["MULTIPLIER_FACTOR"].ToString(), out multiplier);
                        // As on the buy side, unparseable quantity or price becomes 0 for that
                        // row.
                        long.TryParse(_dtSpreadSellPendOrd.Rows[i][colSpreadPendORD_QTY_REMAINING].ToString(), out lQty);
                        double.TryParse(_dtSpreadSellPendOrd.Rows[i][colSpreadPendORD_ORDER_PRICE].ToString(), out dPrice);

                        lAggrgQty += (lQty * multiplier);
                        // The value is quantity times price times factor, summed over rows,
                        // exactly as for buys.
                        dValue += lQty * dPrice * multiplier;
                    }
                    // These are written only after every row has been processed, so a failure
                    // mid-loop leaves the previous sell totals in place.
                    TotSellQty = lAggrgQty;
                    TotSellVal = dValue;

                    if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CONFIRM ||
                        clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BULK_ORD_MOD_CANCEL)
                    {
                        // A zero aggregate quantity leaves the sell VWAP at 0 instead of dividing.
                        if (lAggrgQty != 0) dVWAP = dValue / lAggrgQty;
                        TotPendingSellVWAP = dVWAP;
                    }
                }                
                #endregion Sell Side
                // true means the query ran and the totals were set; it does not mean any rows were
                // found.
                return true;
            }
            catch (Exception Ex)
            {
                // The exception is logged under the LOGTWS category, and the caller learns of the
                // failure only through the false return.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, Ex);
                return false;
            }
        }
    }
}
