/*
 * Builds SQL text that labels and filters order-book rows for the query type held in
 * clsBALCommon.gobjclsVariable.Queries. GetSelectNWhereCond runs one switch on that shared value
 * and writes into four pairs of string builders. Each pair is one CASE-expression builder and one
 * WHERE-fragment builder for a segment code, and the method then copies out the pair that seg
 * names. The trdFlg and oiPendTrdFlg arguments, and the class members Segment and orderTypeFilter,
 * change which arms or conditions some query types add. The query type must be set before the
 * call. Once the text is built without an exception, orderTypeFilter is written back to
 * clsVariables.orderTypeFilter.
 */
#region ************************** NAMESPACES ************************
using System;
using System.Text;
using Microsoft.VisualBasic;
using System.Collections.Generic;
#endregion

namespace RaldeVia.MiraVex
{
    public partial class clsClientQueries
    {
        /// <summary>
        /// Builds a status-label column expression and the extra filter text for the order-book
        /// query named by clsBALCommon.gobjclsVariable.Queries, then returns only the pair that
        /// belongs to seg. The where text never starts with WHERE. Each fragment begins with "and",
        /// so the caller must append it after a condition that already exists and must leave
        /// trailing whitespace before it, because some fragments have no leading space. Query types
        /// the switch does not handle, and segments other than E, D, F and G, give empty strings
        /// for both outputs.
        /// </summary>
        public void GetSelectNWhereCond(bool trdFlg, bool oiPendTrdFlg, String seg, out String selectClause, out String whereClause)
        {

            // Both out parameters must be definitely assigned before the method can end normally,
            // so they start as empty strings. These starting values are also what the caller
            // receives when nothing later overwrites them. For example, a query type with no case
            // in the switch, called with seg "D", leaves both outputs as "". Likewise, seg "X"
            // with a query type that the switch does handle still returns two empty strings,
            // because only the four exact segment tests after the switch copy text out.
            selectClause = "";
            whereClause = "";

            // Every call creates eight builders, but only two of them reach the caller. Each
            // switch case fills the builders without looking at seg, and the seg tests after the
            // switch pick one select builder and one where builder. The builders are independent,
            // so a case that never writes one of them leaves that segment's output empty. Text
            // written to the other six builders is simply dropped when the method returns.
            StringBuilder ord_status_new = new StringBuilder();
            StringBuilder ord_status_pen = new StringBuilder();
            StringBuilder whereClausePendNew = new StringBuilder();
            StringBuilder whereClausePendNewCxlMod = new StringBuilder();
            StringBuilder aws_whereClausePendNew = new StringBuilder();
            StringBuilder aws_ord_status_new = new StringBuilder();
            StringBuilder aws_whereClausePendNewCxlMod = new StringBuilder();
            StringBuilder aws_ord_status_pen = new StringBuilder();

            try
            {
                // The query type comes from shared state, not a parameter, so it must hold the
                // intended value before this call. Several cases read it again inside their bodies
                // to split stacked labels apart. C# does not let one non-empty case run into the
                // next. The only shared bodies are therefore the stacked labels: the five
                // order-book types, ALL with ACTIVITY_LOG, and the two previous-trade types.
                switch (clsBALCommon.gobjclsVariable.Queries)
                {
                    // These five labels share one body, and inside it the query type is tested
                    // twice more to separate NET_POSITION from the other four. A label added to
                    // this group without being added to both if tests lands in both else branches.
                    // It would then get the NET_POSITION codes and labels and no order-type
                    // filter.
                    case clsConstantsEnums.EnumQueries.CONFIRM:
                    case clsConstantsEnums.EnumQueries.PENDING:
                    case clsConstantsEnums.EnumQueries.NET_POSITION:
                    case clsConstantsEnums.EnumQueries.BULK_ORD_MOD_CANCEL:
                    case clsConstantsEnums.EnumQueries.OIQUERY_BULK_CANCEL:

                        // CONFIRM, PENDING (the pending order book) and the two bulk cancel
                        // queries accept 2073, 2074 and 2124.
                        // NET_POSITION falls to the else branch and accepts only 2124 and 2074.
                        // NET_POSITION also gets no order-type filter, because that is added only
                        // inside the next matching if.
                        if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CONFIRM || clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PENDING || clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.OIQUERY_BULK_CANCEL || clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BULK_ORD_MOD_CANCEL)
                        {
                            // Worked for CONFIRM with seg "D" and orderTypeFilter 0, this builder
                            // ends as " and a.ord_status in ('C') And a.ord_trans_code in
                            // (2073,2074,2124) and ord_at_order_type = 0 ". The integers become
                            // decimal text through string concatenation, so the list items carry
                            // no quotes.
                            whereClausePendNew.Append(" and a.ord_status in ('C') And a.ord_trans_code in  "
                                + " (" + 2073 + "," + 2074 + ",2124)");

                            // Segments F and G receive the same three codes as D in this branch. A
                            // row with code 2124 and status 'C' therefore passes the D, F and G
                            // filters. The E filter written after this if/else has no 2124, so the
                            // same row never passes it.
                            aws_whereClausePendNew.Append(" and a.ord_status in ('C') And a.ord_trans_code in  "
                                + " (" + 2073 + "," + 2074 + ",2124)");

                            // aws_whereClausePendNewCxlMod is the where builder that seg "G"
                            // returns. Its text is the same as D's and F's, which keeps G in line
                            // with those segments rather than with E.
                            aws_whereClausePendNewCxlMod.Append(" and a.ord_status in ('C') And a.ord_trans_code in  "
                                + " (" + 2073 + "," + 2074 + ",2124)");
                        }
                        else
                        {
                            // For NET_POSITION, seg "F" returns "and a.ord_status in ('C') And
                            // a.ord_trans_code in  (2124,2074)" as its whole where text. A D, F or
                            // G row in status 'C' with code 2073 is therefore not returned for
                            // this query type, even though the E filter for the same call accepts
                            // 2073.
                            whereClausePendNew.Append("and a.ord_status in ('C') And a.ord_trans_code in "
                                + " (" + 2124 + "," + 2074 + ")");

                            aws_whereClausePendNew.Append("and a.ord_status in ('C') And a.ord_trans_code in "
                                + " (" + 2124 + "," + 2074 + ")");

                            aws_whereClausePendNewCxlMod.Append("and a.ord_status in ('C') And a.ord_trans_code in "
                                + " (" + 2124 + "," + 2074 + ")");
                        }

                        // The segment "E" filter is the same for all four query types in this
                        // group: 'C' status with 2073 and 2074 only.
                        whereClausePendNewCxlMod.Append(" and a.ord_status in ('C') And a.ord_trans_code in  "
                               + " (" + 2073 + "," + 2074 + ")");

                        // This test repeats the one above word for word. The two must list the
                        // same query types, or a type could get one branch's filter and the other
                        // branch's labels. For example, a type listed only here would get the
                        // two-code filter from the first else branch but the three-arm CASE and
                        // the order-type filter from this branch.
                        if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CONFIRM || clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PENDING || clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.OIQUERY_BULK_CANCEL || clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BULK_ORD_MOD_CANCEL)
                        {

                            // The label CASE lists the same three codes as the filter for D. Every
                            // D row returned for these four query types therefore reads either
                            // 'NEW' or 'MOD', and the ELSE arm is reached only if the filter and
                            // the CASE stop matching. Codes 2073 and 2124 both map to 'NEW', so
                            // ORD_STATUS alone cannot tell those two apart.
                            ord_status_new.Append("  case when a.ord_trans_Code = " + 2073 + " then 'NEW'  "
                                                                  + " when a.ord_trans_Code = " + 2074 + " then 'MOD' "
                                                                  + " when a.ord_trans_Code = " + 2124 + " then 'NEW' "
                                                                  + " else '' end AS ORD_STATUS");

                            // The F select is built from the same literal as D. After this branch,
                            // D and F return identical label expressions for these four query
                            // types. A label change made in only one of the three copies would
                            // make the segments disagree about the same code.
                            aws_ord_status_new.Append("  case when a.ord_trans_Code = " + 2073 + " then 'NEW'  "
                                                                               + " when a.ord_trans_Code = " + 2074 + " then 'MOD' "
                                                                               + " when a.ord_trans_Code = " + 2124 + " then 'NEW' "
                                                                               + " else '' end AS ORD_STATUS");

                            // aws_ord_status_pen is the select that seg "G" returns, and its
                            // filter also got the three-code list above, so G's labels and rows
                            // stay matched. The E pair is the exception: its CASE is the two-code
                            // one written after this if/else.
                            aws_ord_status_pen.Append("  case when a.ord_trans_Code = " + 2073 + " then 'NEW'  "
                                                                               + " when a.ord_trans_Code = " + 2074 + " then 'MOD' "
                                                                               + " when a.ord_trans_Code = " + 2124 + " then 'NEW' "
                                                                               + " else '' end AS ORD_STATUS");

                            // orderTypeFilter chooses the order-type filter: 2 adds nothing, 0
                            // keeps only rows whose ord_at_order_type is 0, and 1 keeps only rows
                            // where it is not 0. Any other value adds nothing, the same as 2. The
                            // same three-way block is repeated for each builder so that every
                            // segment is filtered the same way.
                            if (orderTypeFilter == 2)
                            {
                                // Worked for PENDING with seg "E" and orderTypeFilter 1: the E
                                // where text becomes " and a.ord_status in ('C') And
                                // a.ord_trans_code in   (2073,2074) and ord_at_order_type <> 0 ".
                                // The column ord_at_order_type has no "a." prefix. In a query that
                                // joins tables, it must therefore name a column found in only one
                                // of them, or the database cannot resolve it.
                                whereClausePendNewCxlMod.Append("");
                            }
                            else if (orderTypeFilter == 0)
                            {
                                whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                            }
                            else if (orderTypeFilter == 1)
                            {
                                whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                            }

                            if (orderTypeFilter == 2)
                            {
                                whereClausePendNew.Append("");
                            }
                            else if (orderTypeFilter == 0)
                            {
                                whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                            }
                            else if (orderTypeFilter == 1)
                            {
                                whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                            }

                            if (orderTypeFilter == 2)
                            {
                                aws_whereClausePendNew.Append("");
                            }
                            else if (orderTypeFilter == 0)
                            {
                                aws_whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                            }
                            else if (orderTypeFilter == 1)
                            {
                                aws_whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                            }

                            if (orderTypeFilter == 2)
                            {
                                aws_whereClausePendNewCxlMod.Append("");
                            }
                            else if (orderTypeFilter == 0)
                            {
                                aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                            }
                            else if (orderTypeFilter == 1)
                            {
                                aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                            }
                        }

                        else
                        {

                            // NET_POSITION labels only the two codes its D, F and G filter admits:
                            // 2124 as 'NEW' and 2074 as 'MOD'. Each returned row in those segments
                            // matches one of the two arms, so the ELSE does not come into play.
                            // The E builder instead gets the 2073 and 2074 CASE that follows the
                            // branch.
                            ord_status_new.Append("  case when a.ord_trans_Code = "
                                                                     + 2124
                                                                     + " then 'NEW'  "
                                                                     + " when a.ord_trans_Code = "
                                                                     + 2074
                                                                     + " then  'MOD' "
                                                                    + " else '' end  AS ORD_STATUS");

                            aws_ord_status_new.Append("  case when a.ord_trans_Code = "
                                                                     + 2124
                                                                     + " then 'NEW'  "
                                                                     + " when a.ord_trans_Code = "
                                                                     + 2074
                                                                     + " then  'MOD' "
                                                                    + " else '' end  AS ORD_STATUS");

                            // D, F and G receive the same two-arm CASE for NET_POSITION. Their
                            // filter already excludes 2073, so a row with that code cannot appear
                            // in those segments, and leaving 2073 out of these labels changes no
                            // output.
                            aws_ord_status_pen.Append("  case when a.ord_trans_Code = "
                                                                    + 2124
                                                                    + " then 'NEW'  "
                                                                    + " when a.ord_trans_Code = "
                                                                    + 2074
                                                                    + " then  'MOD' "
                                                                   + " else '' end  AS ORD_STATUS");

                        }

                        // The segment "E" label is the same for every query in this group, so it
                        // is written once after the branch.
                        ord_status_pen.Append("  case when a.ord_trans_Code = " + 2073 + " then 'NEW'  "
                                                                     + " when a.ord_trans_Code = " + 2074 + " then 'MOD' "
                                                                     + " else '' end AS ORD_STATUS");
                        break;

                    case clsConstantsEnums.EnumQueries.TRANSIT:

                        // Transit orders are those in 'E' status with one of four transaction
                        // codes. All four builders get identical filter text.
                        whereClausePendNew.Append(" and a.ord_status in ('E') and a.ord_trans_code in  "
                        + " (" + 2000 + " , " + 2070 + ", "
                        + 2071 + ", " + 2040 + ")");

                        // Worked for seg "G" with orderTypeFilter 2, the where text is " and
                        // a.ord_status in ('E') and a.ord_trans_code in   (2000 , 2070, 2071,
                        // 2040)" with nothing after it. The E copy written next starts without a
                        // space and spaces its list differently, "(2000, 2070, 2071, 2040)". That
                        // changes the string, but not which rows match.
                        aws_whereClausePendNewCxlMod.Append(" and a.ord_status in ('E') and a.ord_trans_code in  "
                        + " (" + 2000 + " , " + 2070 + ", "
                        + 2071 + ", " + 2040 + ")");

                        aws_whereClausePendNew.Append(" and a.ord_status in ('E') and a.ord_trans_code in  "
                        + " (" + 2000 + " , " + 2070 + ", "
                        + 2071 + ", " + 2040 + ")");

                        whereClausePendNewCxlMod.Append("and a.ord_status in ('E')  and a.ord_trans_code in  "
                        + " (" + 2000 + ", " + 2070 + ", "
                        + 2071 + ", " + 2040 + ")");

                        // The label CASE has an arm for 2041 that the filter above never passes,
                        // so that arm only matters if the filter changes. The segment "E" label
                        // has no 2041 arm.
                        ord_status_new.Append(" case when a.ord_trans_Code = " + 2000 + " then 'TRANS'  "
                        + " when a.ord_trans_Code = " + 2070 + " then  'CXLTRANS' "
                        + " when a.ord_trans_Code = " + 2071 + " then  'CXLTRANS' "
                        + " when a.ord_trans_Code = " + 2040 + " then  'MODTRANS' "
                        + " when a.ord_trans_Code = " + 2041 + " then  'MODTRANS' "
                        + " else '' end AS ORD_STATUS");

                        // Tracing a row with code 2070 through this CASE: the 2000 arm fails and
                        // the next arm returns 'CXLTRANS'. Codes 2070 and 2071 share 'CXLTRANS',
                        // and 2040 and 2041 share 'MODTRANS'. The label alone therefore does not
                        // show which code of each pair the row carried.
                        aws_ord_status_new.Append(" case when a.ord_trans_Code = " + 2000 + " then 'TRANS'  "
                        + " when a.ord_trans_Code = " + 2070 + " then  'CXLTRANS' "
                        + " when a.ord_trans_Code = " + 2071 + " then  'CXLTRANS' "
                        + " when a.ord_trans_Code = " + 2040 + " then  'MODTRANS' "
                        + " when a.ord_trans_Code = " + 2041 + " then  'MODTRANS' "
                        + " else '' end AS ORD_STATUS");

                        aws_ord_status_pen.Append(" case when a.ord_trans_Code = " + 2000 + " then 'TRANS'  "
                        + " when a.ord_trans_Code = " + 2070 + " then  'CXLTRANS' "
                        + " when a.ord_trans_Code = " + 2071 + " then  'CXLTRANS' "
                        + " when a.ord_trans_Code = " + 2040 + " then  'MODTRANS' "
                        + " when a.ord_trans_Code = " + 2041 + " then  'MODTRANS' "
                        + " else '' end AS ORD_STATUS");

                        ord_status_pen.Append("  case when a.ord_trans_Code = " + 2000 + " then 'TRANS' "
                                                  + " when a.ord_trans_Code = " + 2070 + " then  'CXLTRANS'"
                                                  + " when a.ord_trans_Code = " + 2071 + " then  'CXLTRANS'"
                                                  + " when a.ord_trans_Code = " + 2040 + " then 'MODTRANS'"
                                                  + " else '' end AS ORD_STATUS");

                        // Transit applies the order-type choice the same way as the order-book
                        // group. A caller that leaves orderTypeFilter at 0 gets only rows with
                        // ord_at_order_type = 0 in all four segments. The condition is appended
                        // after the closing parenthesis of the code list, so it joins the AND
                        // chain as a separate test.
                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }

                        break;

                    case clsConstantsEnums.EnumQueries.MODIFIED:
                        // Modified orders may be in 'E' or 'C' status. Segments D, F and G also
                        // accept code 2041, but the segment "E" filter allows only 2074 and 2040.
                        whereClausePendNew.Append("and   a.ord_status in ('E','C') and   a.ord_trans_code in "
                        + " (" + 2074 + ","
                        + 2040 + ","
                        + 2041 + ")");

                        // Worked for seg "F" with orderTypeFilter 0: "and   a.ord_status in
                        // ('E','C') and   a.ord_trans_code in  (2074,2040,2041) and
                        // ord_at_order_type = 0 ". Status and code are tested separately, so a 'C'
                        // row with 2040 and an 'E' row with 2074 both pass. The filter does not
                        // tie each status to a particular code.
                        aws_whereClausePendNew.Append("and   a.ord_status in ('E','C') and   a.ord_trans_code in "
                        + " (" + 2074 + ","
                        + 2040 + ","
                        + 2041 + ")");

                        aws_whereClausePendNewCxlMod.Append("and   a.ord_status in ('E','C') and   a.ord_trans_code in "
                        + " (" + 2074 + ","
                        + 2040 + ","
                        + 2041 + ")");

                        // The E filter's two codes, 2074 and 2040, are exactly the two arms of the
                        // E label CASE written below. Every E row returned for MODIFIED is
                        // therefore labelled 'MOD' or 'MODTRANS', never ''.
                        whereClausePendNewCxlMod.Append("and a.ord_status in ('E','C') and a.ord_trans_code in "
                        + " (" + 2074
                        + "," + 2040 + ")");

                        // Tracing code 2041 in segment D: the 2074 arm fails, the 2040 arm fails,
                        // and the third arm returns 'MODTRANS', the same label that 2040 gets. A
                        // row with 2074 stops at the first arm and reads 'MOD'.
                        ord_status_new.Append(" case when a.ord_trans_Code  = " + 2074
                        + " then 'MOD'" +
                        " when a.ord_trans_Code = " + 2040
                        + " then 'MODTRANS' " +
                        " when a.ord_trans_Code = " + 2041
                        + " then 'MODTRANS' " +
                        " else '' end AS ORD_STATUS");

                        aws_ord_status_new.Append(" case when a.ord_trans_Code  = " + 2074
                        + " then 'MOD'" +
                        " when a.ord_trans_Code = " + 2040
                        + " then 'MODTRANS' " +
                        " when a.ord_trans_Code = " + 2041
                        + " then 'MODTRANS' " +
                        " else '' end AS ORD_STATUS");

                        aws_ord_status_pen.Append(" case when a.ord_trans_Code  = " + 2074
                        + " then 'MOD'" +
                        " when a.ord_trans_Code = " + 2040
                        + " then 'MODTRANS' " +
                        " when a.ord_trans_Code = " + 2041
                        + " then 'MODTRANS' " +
                        " else '' end AS ORD_STATUS");

                        // The E label covers only the E filter's two codes. Because the E filter
                        // never admits 2041, the missing 2041 arm does not leave any E row
                        // unlabelled.
                        ord_status_pen.Append(" case when a.ord_trans_Code  = " + 2074 + " then 'MOD' " +
                                            " when a.ord_trans_Code = " + 2040 + "  then 'MODTRANS' " +
                                            " else '' end AS ORD_STATUS");

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }

                        break;

                    case clsConstantsEnums.EnumQueries.CANCELLED:
                        // Cancelled orders are 'D' status with one of four codes, and all of them
                        // are labelled 'CXL'. The order of the codes in the list does not affect
                        // the result.
                        whereClausePendNew.Append(" and a.ord_status in ('D') and a.ord_trans_code in "
                        + " (" + 2070 + ","
                        + 2071 + ",   "
                        + 2075 + ","
                        + 1531 + ")");

                        // Worked for seg "F" with orderTypeFilter 1: " and a.ord_status in ('D')
                        // and a.ord_trans_code in  (2070,2071,   2075,1531) and ord_at_order_type
                        // <> 0 ". The extra spaces inside the list sit between tokens, so SQL
                        // reads them as ordinary whitespace.
                        aws_whereClausePendNew.Append(" and a.ord_status in ('D') and a.ord_trans_code in "
                        + " (" + 2070 + ","
                        + 2071 + ",   "
                        + 2075 + ","
                        + 1531 + ")");

                        // G's cancelled filter has the same status and the same four codes as D
                        // and F. Only the E copy below is spaced differently, and it still tests
                        // status 'D' against the same codes.
                        aws_whereClausePendNewCxlMod.Append(" and a.ord_status in ('D') and a.ord_trans_code in "
                        + " (" + 2070 + ","
                        + 2071 + ",   "
                        + 2075 + ","
                        + 1531 + ")");

                        whereClausePendNewCxlMod.Append(" and a.ord_status in ('D') and a.ord_trans_code in "
                        + " (" + 2070 + ", "
                        + 2071 + " ,"
                        + " " + 2075 + "," + 1531 + ")");

                        // Each code in the IN list above has its own arm here, all returning
                        // 'CXL'. A code added to the filter without a matching arm would come back
                        // with an empty label, because nothing else in this CASE catches it.
                        ord_status_new.Append(" case when a.ord_trans_Code = " + 2070 + " then 'CXL' "
                        + " when a.ord_trans_Code = " + 2071 + " then 'CXL' "
                        + " when a.ord_trans_Code = " + 2075 + " then 'CXL' "
                        + " when a.ord_trans_Code = " + 1531 + " then 'CXL' "
                        + " else '' end AS ORD_STATUS");

                        aws_ord_status_new.Append(" case when a.ord_trans_Code = " + 2070 + " then 'CXL' "
                        + " when a.ord_trans_Code = " + 2071 + " then 'CXL' "
                        + " when a.ord_trans_Code = " + 2075 + " then 'CXL' "
                        + " when a.ord_trans_Code = " + 1531 + " then 'CXL' "
                        + " else '' end AS ORD_STATUS");

                        aws_ord_status_pen.Append(" case when a.ord_trans_Code = " + 2070 + " then 'CXL' "
                        + " when a.ord_trans_Code = " + 2071 + " then 'CXL' "
                        + " when a.ord_trans_Code = " + 2075 + " then 'CXL' "
                        + " when a.ord_trans_Code = " + 1531 + " then 'CXL' "
                        + " else '' end AS ORD_STATUS");

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }

                        // The E label for cancelled rows is written after the order-type blocks
                        // rather than before them as in other cases. That order has no effect,
                        // because select text and where text live in separate builders that never
                        // touch each other.
                        ord_status_pen.Append(" case when a.ord_trans_Code = " + 2070 + " then 'CXL' "
                                            + " when a.ord_trans_Code = " + 2071 + " then 'CXL' "
                                            + " when a.ord_trans_Code = " + 2075 + " then 'CXL' "
                                            + " when a.ord_trans_Code = " + 1531 + " then 'CXL' "
                                            + " else '' end AS ORD_STATUS");
                        break;

                    case clsConstantsEnums.EnumQueries.EXPIRED:
                        // Expired orders need both 'W' status and code 9002. A row with only one
                        // of the two does not match.
                        whereClausePendNew.Append(" and a.ord_status in ('W') and a.ord_trans_code in "
                                + " (" + 9002 + ")");

                        aws_whereClausePendNew.Append(" and a.ord_status in ('W') and a.ord_trans_code in "
                                + " (" + 9002 + ")");

                        // EXPIRED writes the same filter into all four where builders, so seg has
                        // no effect on which rows this text selects for that query type.
                        aws_whereClausePendNewCxlMod.Append(" and a.ord_status in ('W') and a.ord_trans_code in "
                                + " (" + 9002 + ")");

                        // With seg "E" and orderTypeFilter 2 the full output is select " case when
                        // a.ord_trans_Code = 9002 then 'EXPIRED'  else '' end AS ORD_STATUS" and
                        // where " and a.ord_status in ('W') and a.ord_trans_code in  (9002)". An
                        // IN list with one item tests the same thing as an equality.
                        whereClausePendNewCxlMod.Append(" and a.ord_status in ('W') and a.ord_trans_code in "
                                + " (" + 9002 + ")");

                        ord_status_new.Append(" case when a.ord_trans_Code = " + 9002 + " then 'EXPIRED' "
                                     + " else '' end AS ORD_STATUS");

                        aws_ord_status_new.Append(" case when a.ord_trans_Code = " + 9002 + " then 'EXPIRED' "
                                     + " else '' end AS ORD_STATUS");

                        aws_ord_status_pen.Append(" case when a.ord_trans_Code = " + 9002 + " then 'EXPIRED' "
                                     + " else '' end AS ORD_STATUS");

                        ord_status_pen.Append(" case when a.ord_trans_Code = " + 9002 + " then 'EXPIRED' "
                                            + " else '' end AS ORD_STATUS");

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }
                        break;

                    case clsConstantsEnums.EnumQueries.RETURNED:
                        // Returned orders are 'R' status with any of five codes, and each code is
                        // labelled 'RET'.
                        whereClausePendNew.Append(" and a.ord_status in ('R') and a.ord_trans_code in "
                            + " (" + 3037 + "," + 3047 + ", "
                            + " " + 2042 + "," + 2072 + ", "
                            + 2231
                            + ")");

                        aws_whereClausePendNew.Append(" and a.ord_status in ('R') and a.ord_trans_code in "
                            + " (" + 3037 + "," + 3047 + ", "
                            + " " + 2042 + "," + 2072 + ", "
                            + 2231
                            + ")");

                        aws_whereClausePendNewCxlMod.Append(" and a.ord_status in ('R') and a.ord_trans_code in "
                            + " (" + 3037 + "," + 3047 + ", "
                            + " " + 2042 + "," + 2072 + ", "
                            + 2231
                            + ")");

                        // The E filter here has the same five codes as D, F and G. Unlike the
                        // order-book and modified queries, every segment therefore returns the
                        // same kinds of returned rows.
                        whereClausePendNewCxlMod.Append(" and a.ord_status in ('R') and a.ord_trans_code in  "
                            + " (" + 3037 + "," + 3047 + ", "
                            + " " + 2042 + "," + 2072 + ", "
                            + 2231
                            + ")");

                        // Tracing a D row in status 'R' with code 2072: it passes the IN list, and
                        // this CASE returns 'RET' from its fourth arm. A row in 'R' with code
                        // -5311 fails this filter and passes the BLOCKED one instead. Before the
                        // order-type condition, the two query types select disjoint sets of 'R'
                        // rows.
                        ord_status_new.Append(" case when a.ord_trans_Code = " + 3037 + " then 'RET'"
                            + " when a.ord_trans_Code = " + 3047 + " then 'RET'"
                            + " when a.ord_trans_Code = " + 2042 + " then 'RET'"
                            + " when a.ord_trans_Code = " + 2072 + " then 'RET'"
                            + " when a.ord_trans_Code = " + 2231 + " then 'RET'"
                            + " else '' end AS ORD_STATUS ");

                        aws_ord_status_new.Append(" case when a.ord_trans_Code = " + 3037 + " then 'RET'"
                            + " when a.ord_trans_Code = " + 3047 + " then 'RET'"
                            + " when a.ord_trans_Code = " + 2042 + " then 'RET'"
                            + " when a.ord_trans_Code = " + 2072 + " then 'RET'"
                            + " when a.ord_trans_Code = " + 2231 + " then 'RET'"
                            + " else '' end AS ORD_STATUS ");

                        aws_ord_status_pen.Append(" case when a.ord_trans_Code = " + 3037 + " then 'RET'"
                            + " when a.ord_trans_Code = " + 3047 + " then 'RET'"
                            + " when a.ord_trans_Code = " + 2042 + " then 'RET'"
                            + " when a.ord_trans_Code = " + 2072 + " then 'RET'"
                            + " when a.ord_trans_Code = " + 2231 + " then 'RET'"
                            + " else '' end AS ORD_STATUS ");

                        ord_status_pen.Append(" case when a.ord_trans_Code = " + 3037 + " then 'RET'"
                                + " when a.ord_trans_Code = " + 3047 + " then 'RET'"
                                + " when a.ord_trans_Code = " + 2042 + " then 'RET'"
                                + " when a.ord_trans_Code = " + 2072 + " then 'RET'"
                                + " when a.ord_trans_Code = " + 2231 + " then 'RET'"
                                + " else '' end AS ORD_STATUS");

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }
                        break;

                    case clsConstantsEnums.EnumQueries.BLOCKED:
                        // Blocked orders share the 'R' status with returned ones and are told
                        // apart only by code -5311. The sign matters: concatenating the negative
                        // number gives "(-5311)".
                        whereClausePendNewCxlMod.Append(" and a.ord_status in ('R') And a.ord_trans_code in  " + " (" + -5311 + ")");
                        // The label 'GTDt Blocked' contains a space and mixed case, so code that
                        // compares the returned ORD_STATUS value must use this exact text.
                        ord_status_pen.Append(" case when a.ord_trans_Code = " + -5311 + " then 'GTDt Blocked' "
                                            + " else '' end AS ORD_STATUS");
                        // The BLOCKED statements alternate between a filter and a label for each
                        // segment. Each builder is written once before the order-type blocks, so
                        // the output matches the pattern of the other cases.
                        whereClausePendNew.Append(" and a.ord_status in ('R') And a.ord_trans_code in  " + " (" + -5311 + ")");
                        ord_status_new.Append(" case when a.ord_trans_Code = " + -5311 + " then 'GTDt Blocked' "
                                            + " else '' end AS ORD_STATUS");
                        aws_whereClausePendNew.Append(" and a.ord_status in ('R') And a.ord_trans_code in  " + " (" + -5311 + ")");
                        aws_ord_status_new.Append(" case when a.ord_trans_Code = " + -5311 + " then 'GTDt Blocked' "
                                            + " else '' end AS ORD_STATUS");
                        aws_whereClausePendNewCxlMod.Append(" and a.ord_status in ('R') And a.ord_trans_code in  " + " (" + -5311 + ")");
                        aws_ord_status_pen.Append(" case when a.ord_trans_Code = " + -5311 + " then 'GTDt Blocked' "
                                            + " else '' end AS ORD_STATUS");

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }
                        break;

                    // The two labels share one body, and the later tests for ACTIVITY_LOG and ALL
                    // decide which extra arms and filters each gets. A third label stacked here
                    // would get neither the TRD arms nor the order-type filter unless those tests
                    // are widened.
                    case clsConstantsEnums.EnumQueries.ALL:
                    case clsConstantsEnums.EnumQueries.ACTIVITY_LOG:
                        // This CASE is left open on purpose. The ACTIVITY_LOG branches may add
                        // more WHEN arms, and the FROZ arm below closes it with ELSE and the
                        // alias. Moving the closing text above those appends would produce SQL
                        // with WHEN after END. SQL CASE returns the first arm that matches, so a
                        // code listed twice keeps its first label: for example, 2070 shows
                        // 'CXLTRANS', never 'CXL', and 2074 shows 'MOD' from its first arm.
                        ord_status_new.Append("  case when a.ord_trans_Code = " + 2073 + " then 'NEW'  "
                            + " when a.ord_trans_Code = " + 2074 + " then 'MOD' "
                            + " when a.ord_trans_Code = " + 2000 + " then 'TRANS'  "
                            + " when a.ord_trans_Code = " + 2070 + " then  'CXLTRANS' "
                            + " when a.ord_trans_Code = " + 2071 + " then  'CXLTRANS' "
                            + " when a.ord_trans_Code = " + 2040 + " then  'MODTRANS' "
                            + " when a.ord_trans_Code = " + 2041 + " then  'MODTRANS' "
                            + " when a.ord_trans_Code  = " + 2074 + " then 'MOD' "
                            + " when a.ord_trans_Code = " + 2070 + " then 'CXL'"
                            + " when a.ord_trans_Code = " + 2071 + " then 'CXL'"
                            + " when a.ord_trans_Code = " + 2075 + " then 'CXL'"
                            + " when a.ord_trans_Code = " + 1531 + " then 'CXL'"
                            + " when a.ord_trans_Code  = " + 9002 + " then 'EXPIRED' "
                            + " when a.ord_trans_Code = " + 3037 + " then 'RET' "
                            + " when a.ord_trans_Code = " + 3047 + " then 'RET' "
                            + " when a.ord_trans_Code = " + 2042 + " then 'RET' "
                            + " when a.ord_trans_Code = " + 2072 + " then 'RET' "
                            + " when a.ord_trans_Code = " + 2231 + " then 'RET' "
                            + " when a.ord_trans_Code = " + -5311 + " then 'GTDt Blocked' ");

                        // aws_ord_status_pen receives the same open CASE text as ord_status_new,
                        // character for character. The G rebuild further down clears this builder
                        // by using ord_status_new's length, which relies on the two texts being
                        // equal at that point.
                        aws_ord_status_pen.Append("  case when a.ord_trans_Code = " + 2073 + " then 'NEW'  "
                            + " when a.ord_trans_Code = " + 2074 + " then 'MOD' "
                            + " when a.ord_trans_Code = " + 2000 + " then 'TRANS'  "
                            + " when a.ord_trans_Code = " + 2070 + " then  'CXLTRANS' "
                            + " when a.ord_trans_Code = " + 2071 + " then  'CXLTRANS' "
                            + " when a.ord_trans_Code = " + 2040 + " then  'MODTRANS' "
                            + " when a.ord_trans_Code = " + 2041 + " then  'MODTRANS' "
                            + " when a.ord_trans_Code  = " + 2074 + " then 'MOD' "
                            + " when a.ord_trans_Code = " + 2070 + " then 'CXL'"
                            + " when a.ord_trans_Code = " + 2071 + " then 'CXL'"
                            + " when a.ord_trans_Code = " + 2075 + " then 'CXL'"
                            + " when a.ord_trans_Code = " + 1531 + " then 'CXL'"
                            + " when a.ord_trans_Code  = " + 9002 + " then 'EXPIRED' "
                            + " when a.ord_trans_Code = " + 3037 + " then 'RET' "
                            + " when a.ord_trans_Code = " + 3047 + " then 'RET' "
                            + " when a.ord_trans_Code = " + 2042 + " then 'RET' "
                            + " when a.ord_trans_Code = " + 2072 + " then 'RET' "
                            + " when a.ord_trans_Code = " + 2231 + " then 'RET' "
                            + " when a.ord_trans_Code = " + -5311 + " then 'GTDt Blocked' ");

                        // The F builder gets the same opening text. For ALL, D, F and G are each
                        // closed unchanged by the FROZ appends, so the three segments share one
                        // label expression. Traced: a row with code 9002 fails every earlier arm,
                        // stops at the 9002 arm and reads 'EXPIRED'.
                        aws_ord_status_new.Append("  case when a.ord_trans_Code = " + 2073 + " then 'NEW'  "
                            + " when a.ord_trans_Code = " + 2074 + " then 'MOD' "
                            + " when a.ord_trans_Code = " + 2000 + " then 'TRANS'  "
                            + " when a.ord_trans_Code = " + 2070 + " then  'CXLTRANS' "
                            + " when a.ord_trans_Code = " + 2071 + " then  'CXLTRANS' "
                            + " when a.ord_trans_Code = " + 2040 + " then  'MODTRANS' "
                            + " when a.ord_trans_Code = " + 2041 + " then  'MODTRANS' "
                            + " when a.ord_trans_Code  = " + 2074 + " then 'MOD' "
                            + " when a.ord_trans_Code = " + 2070 + " then 'CXL'"
                            + " when a.ord_trans_Code = " + 2071 + " then 'CXL'"
                            + " when a.ord_trans_Code = " + 2075 + " then 'CXL'"
                            + " when a.ord_trans_Code = " + 1531 + " then 'CXL'"
                            + " when a.ord_trans_Code  = " + 9002 + " then 'EXPIRED' "
                            + " when a.ord_trans_Code = " + 3037 + " then 'RET' "
                            + " when a.ord_trans_Code = " + 3047 + " then 'RET' "
                            + " when a.ord_trans_Code = " + 2042 + " then 'RET' "
                            + " when a.ord_trans_Code = " + 2072 + " then 'RET' "
                            + " when a.ord_trans_Code = " + 2231 + " then 'RET' "
                            + " when a.ord_trans_Code = " + -5311 + " then 'GTDt Blocked' ");

                        // Only ACTIVITY_LOG labels rows in trade state as 'TRD'. ALL has no such
                        // arm, so those rows fall through to the later arms or to ''.
                        if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ACTIVITY_LOG)
                        {

                            // The TRD arm is placed after every order-code arm. A row in status
                            // 'T' whose code is listed earlier, such as 2074, still reads 'MOD'.
                            // Only a 'T' row whose code matches none of the earlier arms,
                            // including a NULL code, reaches 'TRD'.
                            aws_ord_status_pen.Append(" when a.ord_status = 'T'  then 'TRD' ");
                            ord_status_new.Append(" when a.ord_status = 'T'  then 'TRD' ");
                            aws_ord_status_new.Append(" when a.ord_status = 'T'  then 'TRD' ");

                            // Segment is a class member, separate from the seg parameter. A
                            // rebuild reaches the caller only when the rebuilt builder is the one
                            // seg selects. For example, Segment containing "D" with seg "F"
                            // rewrites ord_status_new but returns the unchanged F text.
                            if (trdFlg && Segment.Contains("D"))
                            {
                                // Setting Length to 0 throws away the order-code CASE built above,
                                // including its TRD arm, and starts a new CASE keyed on the trade
                                // transaction code. Only segment "D" is rebuilt here. The FROZ arm
                                // and ELSE are still appended after this block, so the new text
                                // must also stay an open CASE.
                                ord_status_new.Length = 0;

                                // The rebuilt CASE tests ORD_TRD_TRANS_CODE, not ord_trans_Code.
                                // Traced: trade code -5086 reads 'FILL' and 2223 reads 'RET_TRD'.
                                // A row with none of the four trade codes falls to TRD and then to
                                // the FROZ arm added later. That arm still tests ord_trans_code,
                                // so the finished expression mixes both columns.
                                ord_status_new.Append(" case when a.ORD_TRD_TRANS_CODE = " + 5440 + " then 'CXLTRANS_TRD' "
                                                       + " when  a.ORD_TRD_TRANS_CODE = " + 5463 + " then 'MODTRANS_TRD'  "
                                                       + " when  a.ORD_TRD_TRANS_CODE = " + -5086 + " then 'FILL'  "
                                                       + " when a.ORD_TRD_TRANS_CODE = " + 2223 + " then 'RET_TRD'");

                                // Setting Length to 0 also discarded the TRD arm appended a few
                                // lines earlier, so it is written again here after the trade-code
                                // arms. A 'T' row whose trade code is 5440 therefore reads
                                // 'CXLTRANS_TRD', not 'TRD'.
                                ord_status_new.Append(" when a.ord_status = 'T' then  'TRD' ");
                            }
                            else if (trdFlg && Segment.Contains("F"))
                            {
                                // Same rebuild as for "D", but applied to the "F" builder. The
                                // conditions are else-ifs, so only the first segment letter found
                                // in Segment is rebuilt.
                                aws_ord_status_new.Length = 0;

                                // The F rebuild writes the same text as the D one. F pairs with
                                // aws_whereClausePendNew, which ACTIVITY_LOG leaves empty, so this
                                // rebuild changes only the labels, not which rows come back.
                                aws_ord_status_new.Append(" case when a.ORD_TRD_TRANS_CODE = " + 5440 + " then 'CXLTRANS_TRD' "
                                                       + " when  a.ORD_TRD_TRANS_CODE = " + 5463 + " then 'MODTRANS_TRD'  "
                                                       + " when  a.ORD_TRD_TRANS_CODE = " + -5086 + " then 'FILL'  "
                                                       + " when a.ORD_TRD_TRANS_CODE = " + 2223 + " then 'RET_TRD'");

                                aws_ord_status_new.Append(" when a.ord_status = 'T' then  'TRD' ");
                            }
                            else if (trdFlg && Segment.Contains("G"))
                            {
                                // This branch is reached only when the D branch was not taken, so
                                // ord_status_new still holds the same text as aws_ord_status_pen.
                                // The Remove call, starting at index 0, therefore clears
                                // aws_ord_status_pen before the new CASE is written.
                                aws_ord_status_pen.Remove(0, ord_status_new.Length);

                                aws_ord_status_pen.Append(" case when a.ORD_TRD_TRANS_CODE = " + 5440 + " then 'CXLTRANS_TRD' "
                                                       + " when  a.ORD_TRD_TRANS_CODE = " + 5463 + " then 'MODTRANS_TRD'  "
                                                       + " when  a.ORD_TRD_TRANS_CODE = " + -5086 + " then 'FILL'  "
                                                       + " when a.ORD_TRD_TRANS_CODE = " + 2223 + " then 'RET_TRD'");

                                aws_ord_status_pen.Append(" when a.ord_status = 'T' then  'TRD' ");
                            }
                        }

                        // These appends close the CASE expressions opened for ALL and
                        // ACTIVITY_LOG. They must come after every optional WHEN arm, because the
                        // ELSE must be the last arm before END.
                        ord_status_new.Append(" when a.ord_trans_code = " + 2170 + " then 'FROZ'  "
                            + " else '' end AS ORD_STATUS");

                        // Traced for ALL: a row with code 2170 fails all nineteen earlier arms of
                        // the F CASE and this arm returns 'FROZ'. A row whose code is listed
                        // nowhere reaches the ELSE and reads ''. In a rebuilt F expression, the
                        // same FROZ arm follows the trade-code arms instead.
                        aws_ord_status_new.Append(" when a.ord_trans_code = " + 2170 + " then 'FROZ'  "
                            + " else '' end AS ORD_STATUS");

                        // This append closes G's CASE whether it kept the order-code text or was
                        // rebuilt on trade codes. Without it, the G select would end on a WHEN arm
                        // and the SQL would have no END.
                        aws_ord_status_pen.Append(" when a.ord_trans_code = " + 2170 + " then 'FROZ'  "
                           + " else '' end AS ORD_STATUS");

                        // The E CASE differs from the other three. It has no 2041 arm, so an E row
                        // with code 2041 reads ''. It ends with an arm on a.ord_trade_transcode =
                        // 2282, a different column, which yields 'CXL_TRD'. It is left open here
                        // and closed by the FROZ append further down.
                        ord_status_pen.Append("  case when a.ord_trans_Code = " + 2073 + " then 'NEW' "
                                          + " when a.ord_trans_Code = " + 2074 + " then 'MOD' "
                                          + " when a.ord_trans_Code = " + 2000 + " then 'TRANS' "
                                          + " when a.ord_trans_Code = " + 2070 + " then 'CXLTRANS' "
                                          + " when a.ord_trans_Code = " + 2071 + " then 'CXLTRANS' "
                                          + " when a.ord_trans_Code = " + 2040 + " then 'MODTRANS' "
                                          + " when a.ord_trans_Code  = " + 2074 + " then 'MOD' "
                                          + " when a.ord_trans_Code = " + 2070 + " then  'CXL' "
                                          + " when a.ord_trans_Code = " + 2071 + " then  'CXL' "
                                          + " when a.ord_trans_Code = " + 2075 + " then  'CXL' "
                                          + " when a.ord_trans_Code = " + 1531 + " then  'CXL' "
                                          + " when a.ord_trans_Code  = " + 9002 + " then 'EXPIRED' "
                                          + " when a.ord_trans_Code = " + 3037 + " then 'RET' "
                                          + " when a.ord_trans_Code = " + 3047 + " then 'RET' "
                                          + " when a.ord_trans_Code = " + 2042 + " then 'RET' "
                                          + " when a.ord_trans_Code = " + 2072 + " then 'RET' "
                                          + " when a.ord_trans_Code = " + 2231 + " then 'RET' "
                                          + " when a.ord_trans_Code = " + -5311 + " then 'GTDt Blocked' "
                                          + " when a.ord_trade_transcode = " + 2282 + " then 'CXL_TRD' ");

                        // The segment "E" activity log adds its TRD arm and its rebuild only after
                        // its CASE text has been written, and before the FROZ arm closes it.
                        if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ACTIVITY_LOG)
                        {
                            // The E TRD arm comes after the 2282 arm, so a 'T' row whose trade
                            // code is 2282 reads 'CXL_TRD' rather than 'TRD'.
                            ord_status_pen.Append(" when a.ord_status = 'T'  then 'TRD' ");

                            if (trdFlg && Segment.Contains("E"))
                            {
                                // For segment "E" in the activity log, the order-code CASE is
                                // replaced by one keyed on ORD_TRADE_TRANSCODE. The TRD and GTDt
                                // arms are added again because clearing removed them. Where the
                                // same code 1193 appears under several labels, the first one,
                                // 'CLI_MOD_TRD', is the label that is returned.
                                ord_status_pen.Length = 0;

                                // The rebuilt E CASE mixes trade-code tests, one order-code test
                                // (-5311) and a status test. Traced: trade code 5445 reads
                                // 'MODTRANS_TRD'. Trade code 2223 reads 'RET' here, not the
                                // 'RET_TRD' that the D, F and G rebuilds give for the same code.
                                ord_status_pen.Append(" case when a.ORD_TRADE_TRANSCODE = " + 5440 + " then 'CXLTRANS_TRD'  "
                                    + " when a.ORD_TRADE_TRANSCODE = " + 1193 + " then 'CLI_MOD_TRD' "
                                    + " when a.ORD_TRADE_TRANSCODE= " + 1193 + " then 'CLI_MODTRANS_TRD' "
                                    + " when a.ORD_TRADE_TRANSCODE = " + 1193 + " then 'CLI_MODRETURNED_TRD' "
                                    + " when a.ORD_TRADE_TRANSCODE = " + -5086 + " then 'FILL' "
                                    + " when a.ORD_TRADE_TRANSCODE = " + 5445 + " then 'MODTRANS_TRD' "
                                    + " when a.ORD_TRADE_TRANSCODE= " + 2223 + " then 'RET' "
                                    + " when a.ord_trans_Code = " + -5311 + " then 'GTDt Blocked' "
                                    + " when a.ord_trade_transcode = " + 2282 + " then 'CXL_TRD' ");

                                // The TRD arm comes after all the trade-code arms and the -5311
                                // order-code arm. 'TRD' therefore appears only for 'T' rows that
                                // match none of those, before the FROZ arm is tried.
                                ord_status_pen.Append(" when a.ord_status = 'T'  then 'TRD'  ");
                            }
                        }

                        // This closes the E CASE for both ALL and ACTIVITY_LOG, whether or not it
                        // was rebuilt. Like the other FROZ arms it tests ord_trans_code, so it can
                        // still label a row with code 2170 whose trade code matched nothing above.
                        ord_status_pen.Append(" when a.ord_trans_code = " + 2170 + " then 'FROZ' "
                            + " else '' end AS ORD_STATUS");

                        // Only ALL gets the order-type filter in this shared case. ACTIVITY_LOG is
                        // not narrowed by order type. ALL and ACTIVITY_LOG add no status or code
                        // condition, so they return every row that the caller's own filter allows.
                        if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ALL)
                        {

                            // Worked for ALL with orderTypeFilter 0: each where builder ends up
                            // holding only " and ord_at_order_type = 0 ". With orderTypeFilter 2,
                            // all four where texts stay empty.
                            if (orderTypeFilter == 2)
                            {
                                whereClausePendNewCxlMod.Append("");
                            }
                            else if (orderTypeFilter == 0)
                            {
                                whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                            }
                            else if (orderTypeFilter == 1)
                            {
                                whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                            }

                            if (orderTypeFilter == 2)
                            {
                                whereClausePendNew.Append("");
                            }
                            else if (orderTypeFilter == 0)
                            {
                                whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                            }
                            else if (orderTypeFilter == 1)
                            {
                                whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                            }

                            if (orderTypeFilter == 2)
                            {
                                aws_whereClausePendNew.Append("");
                            }
                            else if (orderTypeFilter == 0)
                            {
                                aws_whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                            }
                            else if (orderTypeFilter == 1)
                            {
                                aws_whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                            }

                            if (orderTypeFilter == 2)
                            {
                                aws_whereClausePendNewCxlMod.Append("");
                            }
                            else if (orderTypeFilter == 0)
                            {
                                aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                            }
                            else if (orderTypeFilter == 1)
                            {
                                aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                            }
                        }
                        break;
                    case clsConstantsEnums.EnumQueries.FROZEN:

                        // Frozen orders are matched with equality on a single code rather than an
                        // IN list. The status 'Z' and code 2170 must both hold.
                        whereClausePendNew.Append("and a.ord_status in ('Z') and a.ord_trans_code = "
                        + 2170);

                        // Worked for seg "E" with orderTypeFilter 1: "and a.ord_status in ('Z')
                        // and a.ord_trans_code = 2170 and ord_at_order_type <> 0 ". The number
                        // ends the status text, and the order-type text starts with a space, so
                        // the two join without running together.
                        whereClausePendNewCxlMod.Append("and a.ord_status in ('Z') and a.ord_trans_code = "
                        + 2170);

                        aws_whereClausePendNew.Append("and a.ord_status in ('Z') and a.ord_trans_code = "
                        + 2170);

                        aws_whereClausePendNewCxlMod.Append("and a.ord_status in ('Z') and a.ord_trans_code = "
                        + 2170);

                        // The parentheses around the test do not change its result. The filter
                        // admits only code 2170, and this CASE has one arm for that code, so every
                        // row returned for FROZEN reads 'FROZ'.
                        ord_status_new.Append(" case when (a.ord_trans_code = " + 2170 + ") then 'FROZ' "
                            + " else '' end AS ORD_STATUS");

                        ord_status_pen.Append("  case when (a.ord_trans_code = " + 2170 + ") then 'FROZ'  "
                            + " else '' end AS ORD_STATUS");

                        aws_ord_status_pen.Append(" case when (a.ord_trans_code = " + 2170 + ") then 'FROZ' "
                            + " else '' end AS ORD_STATUS");

                        aws_ord_status_new.Append(" case when (a.ord_trans_code = " + 2170 + ") then 'FROZ' "
                            + " else '' end AS ORD_STATUS");

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }
                        break;
                    // The offline query adds no filter and fills no aws_ord_status_new, so segment
                    // "F" gets an empty select and where clause. Its labels test ordO_status, so
                    // the caller's table must have that column.
                    case clsConstantsEnums.EnumQueries.FLOPPY:

                        // The CASE is written in two appends, the WHEN arm first and then the ELSE
                        // with the alias, and they must stay in that order. The arm tests
                        // ordO_status against 'O'. This case adds no filter, so rows with any
                        // other ordO_status value come back labelled ''.
                        ord_status_new.Append(" case when a.ordO_status = 'O' then 'OFFLINE' ");
                        ord_status_new.Append(" else '' end AS ORD_STATUS");

                        ord_status_pen.Append("  case when a.ordO_status = 'O' then 'OFFLINE'  ");
                        ord_status_pen.Append(" else '' end AS ORD_STATUS");

                        aws_ord_status_pen.Append(" case when a.ordO_status = 'O' then 'OFFLINE' ");
                        aws_ord_status_pen.Append(" else '' end AS ORD_STATUS");

                        break;

                    // The spread activity log adds no filter and labels rows by order status
                    // letter alone. Any letter not listed maps to ''.
                    case clsConstantsEnums.EnumQueries.SPREAD_ACTIVITY_LOG:
                        // SPREAD_ACTIVITY_LOG never writes ord_status_pen, so seg "E" returns an
                        // empty select as well as an empty where. The appended empty strings leave
                        // the where builders empty for D, F and G too.
                        whereClausePendNew.Append("");
                        whereClausePendNewCxlMod.Append("");
                        ord_status_new.Append("  case when a.ord_status = 'C' then 'NEW' ");
                        ord_status_new.Append(" when a.ord_status = 'E' then 'TRANS' ");
                        ord_status_new.Append(" when a.ord_status = 'D' then 'CXL' ");
                        ord_status_new.Append(" when a.ord_status = 'R' then 'RET' ");
                        ord_status_new.Append(" when a.ord_status = 'T' then 'TRD' ");
                        ord_status_new.Append(" else '' end AS ORD_STATUS");
                        aws_whereClausePendNew.Append("");
                        // F and G get the same five status arms as D. Because the where text stays
                        // empty, every row the caller's own conditions allow is labelled from its
                        // ord_status letter alone.
                        aws_ord_status_new.Append("  case when a.ord_status = 'C' then 'NEW' ");
                        aws_ord_status_new.Append(" when a.ord_status = 'E' then 'TRANS' ");
                        aws_ord_status_new.Append(" when a.ord_status = 'D' then 'CXL' ");
                        aws_ord_status_new.Append(" when a.ord_status = 'R' then 'RET' ");
                        aws_ord_status_new.Append(" when a.ord_status = 'T' then 'TRD' ");
                        aws_ord_status_new.Append(" else '' end AS ORD_STATUS");
                        aws_whereClausePendNewCxlMod.Append("");
                        aws_ord_status_pen.Append("  case when a.ord_status = 'C' then 'NEW' ");
                        aws_ord_status_pen.Append(" when a.ord_status = 'E' then 'TRANS' ");
                        aws_ord_status_pen.Append(" when a.ord_status = 'D' then 'CXL' ");
                        aws_ord_status_pen.Append(" when a.ord_status = 'R' then 'RET' ");
                        aws_ord_status_pen.Append(" when a.ord_status = 'T' then 'TRD' ");
                        aws_ord_status_pen.Append(" else '' end AS ORD_STATUS");
                        break;

                    case clsConstantsEnums.EnumQueries.PREVIOUS_TRADES:
                    case clsConstantsEnums.EnumQueries.OIQUERY_PREVIOUS_TRADES:
                        // Appending an empty string leaves the builder unchanged. The real
                        // condition is the next append.
                        whereClausePendNew.Append("");
                        whereClausePendNewCxlMod.Append("");
                        // The IN list is split across two appends. The first leaves the
                        // parenthesis open after -5086, and the next append starts with a comma
                        // and closes it. Both appends must stay together and in this order.
                        whereClausePendNew.Append("and a.ORD_TRD_STATUS in('C','E','D','R','X')" +
                            "  and a.ORD_TRD_TRANS_CODE in(" +
                            2222 + "," +
                            -5086);

                        // Joined with the previous append, the D where text reads "and
                        // a.ORD_TRD_STATUS in('C','E','D','R','X')  and a.ORD_TRD_TRANS_CODE
                        // in(2222,-5086,2287,5440,5463,2223)". Status and code are tested
                        // separately, so a row in 'X' with code 2222 passes. PREVIOUS_TRADES adds
                        // no order-type condition to any builder.
                        whereClausePendNew.Append("," + 2287 +
                            "," + 5440 +
                            "," + 5463 +
                            "," + 2223 + ")");

                        // Trade-history queries label by the trade transaction code first. The
                        // status arms below are reached only for codes not listed above, so a row
                        // with code 5440 shows 'CXLTRANS_TRD' even when its trade status is 'D'.
                        ord_status_new.Append("  case when a.ORD_TRD_TRANS_CODE = " + 2222 + " then 'NEW' ");
                        // Traced for D: trade code -5086 fails the 2222 arm and this arm returns
                        // 'FILL'. A row with 2287 reads 'MOD', and one with 2223 reads 'RET_TRD'.
                        ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + -5086 + " then 'FILL' ");
                        ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 2287 + " then 'MOD' ");
                        ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 5440 + " then 'CXLTRANS_TRD' ");
                        ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 5463 + " then 'MODTRANS_TRD' ");
                        ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 2223 + " then 'RET_TRD' ");

                        ord_status_new.Append(" when a.ORD_TRD_STATUS = 'E'  then  'TRANS' ");
                        ord_status_new.Append(" when a.ORD_TRD_STATUS = 'D' then  'CXL' ");
                        ord_status_new.Append(" when a.ORD_TRD_STATUS = 'R'  then  'RET' ");
                        ord_status_new.Append(" when a.ORD_TRD_STATUS = 'X'  then  'RET_TRD' ");

                        // The alias here is ORD_TRADE_STATUS, not ORD_STATUS, so callers must read
                        // a different column name for trade-history queries.
                        ord_status_new.Append(" else '' end ORD_TRADE_STATUS");

                        aws_whereClausePendNew.Append("");
                        aws_whereClausePendNew.Append("and a.ORD_TRD_STATUS in('C','E','D','R','X')" +
                           "  and a.ORD_TRD_TRANS_CODE in(" +
                           2222 + "," +
                           -5086);
                        aws_whereClausePendNew.Append("," + 2287 +
                            "," + 5440 +
                            "," + 5463 +
                            "," + 2223 + ")");

                        // The F labels use the same arms in the same order as D, so an F row and a
                        // D row with the same trade code get the same ORD_TRADE_STATUS value.
                        aws_ord_status_new.Append("  case when a.ORD_TRD_TRANS_CODE = " + 2222 + " then 'NEW' ");
                        aws_ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + -5086 + " then 'FILL' ");
                        aws_ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 2287 + " then 'MOD' ");
                        aws_ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 5440 + " then 'CXLTRANS_TRD' ");
                        aws_ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 5463 + " then 'MODTRANS_TRD' ");
                        aws_ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 2223 + " then 'RET_TRD' ");

                        aws_ord_status_new.Append(" when a.ORD_TRD_STATUS = 'E'  then  'TRANS' ");
                        aws_ord_status_new.Append(" when a.ORD_TRD_STATUS = 'D' then  'CXL' ");
                        aws_ord_status_new.Append(" when a.ORD_TRD_STATUS = 'R'  then  'RET' ");
                        aws_ord_status_new.Append(" when a.ORD_TRD_STATUS = 'X'  then  'RET_TRD' ");

                        aws_ord_status_new.Append(" else '' end ORD_TRADE_STATUS");

                        aws_whereClausePendNewCxlMod.Append("");
                        aws_whereClausePendNewCxlMod.Append("and a.ORD_TRD_STATUS in('C','E','D','R','X')" +
                         "  and a.ORD_TRD_TRANS_CODE in(" +
                         2222 + "," +
                         -5086);

                        aws_whereClausePendNewCxlMod.Append("," + 2287 +
                            "," + 5440 +
                            "," + 5463 +
                            "," + 2223 + ")");

                        aws_ord_status_pen.Append("  case when a.ORD_TRD_TRANS_CODE = " + 2222 + " then 'NEW' ");
                        aws_ord_status_pen.Append(" when a.ORD_TRD_TRANS_CODE = " + -5086 + " then 'FILL' ");
                        aws_ord_status_pen.Append(" when a.ORD_TRD_TRANS_CODE = " + 2287 + " then 'MOD' ");
                        aws_ord_status_pen.Append(" when a.ORD_TRD_TRANS_CODE = " + 5440 + " then 'CXLTRANS_TRD' ");
                        aws_ord_status_pen.Append(" when a.ORD_TRD_TRANS_CODE = " + 5463 + " then 'MODTRANS_TRD' ");
                        aws_ord_status_pen.Append(" when a.ORD_TRD_TRANS_CODE = " + 2223 + " then 'RET_TRD' ");

                        aws_ord_status_pen.Append(" when a.ORD_TRD_STATUS = 'E'  then  'TRANS' ");
                        aws_ord_status_pen.Append(" when a.ORD_TRD_STATUS = 'D' then  'CXL' ");
                        aws_ord_status_pen.Append(" when a.ORD_TRD_STATUS = 'R'  then  'RET' ");
                        aws_ord_status_pen.Append(" when a.ORD_TRD_STATUS = 'X'  then  'RET_TRD' ");
                        aws_ord_status_pen.Append(" else '' end ORD_TRADE_STATUS");

                        // The segment "E" builder uses the column names ORD_TRADE_STATUS and
                        // ORD_TRADE_TRANSCODE, while the other three use ORD_TRD_STATUS and
                        // ORD_TRD_TRANS_CODE. Its code list also adds 1193 and 5445. The two
                        // naming forms must not be swapped between builders.
                        whereClausePendNewCxlMod.Append("and a.ORD_TRADE_STATUS in('C','E','D','R','X')" +
                          "  and a.ORD_TRADE_TRANSCODE in(" +
                          2222 + "," +
                          -5086);

                        // Joined, the E where text ends
                        // "in(2222,-5086,2287,5440,5463,1193,5445,2223 )". Of the two extra codes,
                        // 5445 reads 'MODTRANS_TRD', and 1193 reads one of four CLI_ labels
                        // depending on its trade status, as traced below.
                        whereClausePendNewCxlMod.Append("," + 2287 +
                            "," + 5440 +
                            "," + 5463 +
                            "," + 1193 +
                            "," + 5445 +
                            "," + 2223 + " )");

                        ord_status_pen.Append(" case when a.ORD_TRADE_TRANSCODE = " + 2222 + " then 'NEW' ");
                        ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + -5086 + " then 'FILL' ");
                        ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 2287 + " then 'MOD' ");
                        // A 1193 row is labelled by its status. Status 'C' or 'X' matches this arm
                        // and reads 'CLI_MOD_TRD'. 'E' fails here and matches the 1193-with-'E'
                        // arm below, while 'D' and 'R' go on to their own 1193 arms. A NULL status
                        // makes NOT IN unknown and fails every later test too, so such a row reads
                        // ''.
                        ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 1193 + " and a.ORD_TRADE_STATUS not in ('E','D','R') then 'CLI_MOD_TRD' ");
                        ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 2223 + " then 'RET_TRD' ");
                        ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 5440 + " then 'CXLTRANS_TRD'  ");
                        ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 5445 + " then 'MODTRANS_TRD'  ");
                        ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 1193 + " and a.ORD_TRADE_STATUS = 'E' then 'CLI_MODTRANS_TRD' ");

                        // This plain 'E' arm must stay below the 1193-with-'E' arm. If it were
                        // moved above, a 1193 row in 'E' would read 'TRANS'. The same ordering
                        // holds for the 'D' and 'R' pairs that follow, where each 1193 arm sits
                        // just before its plain status arm.
                        ord_status_pen.Append(" when a.ORD_TRADE_STATUS = 'E' then 'TRANS'  ");
                        ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 1193 + " and a.ORD_TRADE_STATUS = 'D' then 'CLI_MODCXL_TRD' ");
                        ord_status_pen.Append(" when a.ORD_TRADE_STATUS = 'D' then 'CXL'   ");
                        ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 1193 + " and a.ORD_TRADE_STATUS = 'R' then 'CLI_MODRETURNED_TRD' ");
                        ord_status_pen.Append(" when a.ORD_TRADE_STATUS = 'R'  then  'RET' ");
                        ord_status_pen.Append(" when a.ORD_TRADE_STATUS  ='X'  then 'RET_TRD'");
                        // The alias is written without AS. SQL accepts a column alias with or
                        // without that keyword, so the column is still named ORD_TRADE_STATUS, the
                        // same name the other three segments use for this query type.
                        ord_status_pen.Append(" else '' end ORD_TRADE_STATUS");
                        break;

                    case clsConstantsEnums.EnumQueries.PENDING_TRADE:
                        // When oiPendTrdFlg is set, pending-trade uses the same order-code filter
                        // and labels as CONFIRM: 'C' status with 2124, 2073 and 2074. Otherwise it
                        // uses the trade-history filter and labels of PREVIOUS_TRADES. No branch
                        // of this case adds the order-type filter.
                        if (oiPendTrdFlg)
                        {
                            // With oiPendTrdFlg true, seg "D" yields " and a.ord_status in ('C')
                            // And a.ord_trans_code in  (2124,2073,2074)". The codes are in a
                            // different order from CONFIRM's list, but IN does not depend on
                            // order, so the same rows match. Callers read ORD_STATUS in this
                            // branch and ORD_TRADE_STATUS in the other.
                            whereClausePendNew.Append(" and a.ord_status in ('C') And a.ord_trans_code in "
                                + " (" + 2124 + "," + 2073 + ","
                                + 2074 + ")");
                            aws_whereClausePendNew.Append(" and a.ord_status in ('C') And a.ord_trans_code in "
                                + " (" + 2124 + "," + 2073 + ","
                                + 2074 + ")");
                            aws_whereClausePendNewCxlMod.Append(" and a.ord_status in ('C') And a.ord_trans_code in "
                                + " (" + 2124 + "," + 2073 + ","
                                + 2074 + ")");

                            // The segment "E" filter leaves out 2124, which the other three
                            // segments include.
                            whereClausePendNewCxlMod.Append(" and a.ord_status in ('C') And a.ord_trans_code in  "
                               + " (" + 2073 + "," + 2074 + ")");

                            // Codes 2124 and 2073 both map to 'NEW', so the label cannot tell them
                            // apart. The E CASE written below has no 2124 arm, which matches the E
                            // filter.
                            ord_status_new.Append("  case when a.ord_trans_Code = " + 2124 + " then 'NEW' "
                                                                     + "   when a.ord_trans_Code = " + 2073 + " then 'NEW' "
                                                                     + " when a.ord_trans_Code = " + 2074 + " then 'MOD' "
                                                                     + " else '' end AS ORD_STATUS");

                            aws_ord_status_new.Append("  case when a.ord_trans_Code = " + 2124 + " then 'NEW' "
                                                                     + "   when a.ord_trans_Code = " + 2073 + " then 'NEW' "
                                                                     + " when a.ord_trans_Code = " + 2074 + " then 'MOD' "
                                                                     + " else '' end AS ORD_STATUS");

                            aws_ord_status_pen.Append("  case when a.ord_trans_Code = " + 2124 + " then 'NEW' "
                                                                     + "   when a.ord_trans_Code = " + 2073 + " then 'NEW' "
                                                                     + " when a.ord_trans_Code = " + 2074 + " then 'MOD' "
                                                                     + " else '' end AS ORD_STATUS");

                            // With no 2124 arm and an E filter limited to 2073 and 2074, every E
                            // row from this branch reads 'NEW' for 2073 or 'MOD' for 2074.
                            ord_status_pen.Append("  case when a.ord_trans_Code = " + 2073 + " then 'NEW' "
                                       + " when a.ord_trans_Code = " + 2074 + " then 'MOD' "
                                       + " else '' end AS ORD_STATUS");

                        }
                        else
                        {
                            // The three empty appends leave their builders unchanged. The text
                            // that follows matches PREVIOUS_TRADES except that the aliases here
                            // use AS, which does not change the column name.
                            whereClausePendNew.Append("");
                            whereClausePendNewCxlMod.Append("");
                            aws_whereClausePendNew.Append("");
                            whereClausePendNew.Append("and a.ORD_TRD_STATUS in('C','E','D','R','X')" +
                            "  and a.ORD_TRD_TRANS_CODE in(" +
                            2222 + "," +
                            -5086);

                            whereClausePendNew.Append("," + 2287 +
                                "," + 5440 +
                                "," + 5463 +
                                "," + 2223 + ")");

                            ord_status_new.Append("  case when a.ORD_TRD_TRANS_CODE = " + 2222 + " then 'NEW' ");
                            ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + -5086 + " then 'FILL' ");
                            ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 2287 + " then  'MOD' ");
                            ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 5440 + " then  'CXLTRANS_TRD' ");
                            ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 5463 + " then  'MODTRANS_TRD' ");
                            ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 2223 + " then 'RET_TRD' ");

                            ord_status_new.Append(" when a.ORD_TRD_STATUS = 'E'  then  'TRANS'  ");
                            ord_status_new.Append(" when a.ORD_TRD_STATUS = 'D' then  'CXL' ");
                            ord_status_new.Append(" when a.ORD_TRD_STATUS = 'R'  then  'RET' ");
                            ord_status_new.Append(" when a.ORD_TRD_STATUS = 'X'  then  'RET_TRD' ");

                            ord_status_new.Append(" else '' end  AS ORD_TRADE_STATUS");

                            aws_whereClausePendNew.Append("and a.ORD_TRD_STATUS in('C','E','D','R','X')" +
                             "  and a.ORD_TRD_TRANS_CODE in(" +
                             2222 + "," +
                             -5086);

                            aws_whereClausePendNew.Append("," + 2287 +
                                "," + 5440 +
                                "," + 5463 +
                                "," + 2223 + ")");

                            aws_ord_status_new.Append("  case when a.ORD_TRD_TRANS_CODE = " + 2222 + " then 'NEW' ");
                            aws_ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + -5086 + " then 'FILL' ");
                            aws_ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 2287 + " then  'MOD' ");
                            aws_ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 5440 + " then  'CXLTRANS_TRD' ");
                            aws_ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 5463 + " then  'MODTRANS_TRD' ");
                            aws_ord_status_new.Append(" when a.ORD_TRD_TRANS_CODE = " + 2223 + " then 'RET_TRD' ");

                            aws_ord_status_new.Append(" when a.ORD_TRD_STATUS = 'E'  then  'TRANS'  ");
                            aws_ord_status_new.Append(" when a.ORD_TRD_STATUS = 'D' then  'CXL' ");
                            aws_ord_status_new.Append(" when a.ORD_TRD_STATUS = 'R'  then  'RET' ");
                            aws_ord_status_new.Append(" when a.ORD_TRD_STATUS = 'X'  then  'RET_TRD' ");

                            aws_ord_status_new.Append(" else '' end  AS ORD_TRADE_STATUS");

                            aws_whereClausePendNewCxlMod.Append("and a.ORD_TRD_STATUS in('C','E','D','R','X')" +
                            "  and a.ORD_TRD_TRANS_CODE in(" +
                            2222 + "," +
                            -5086);

                            aws_whereClausePendNewCxlMod.Append("," + 2287 +
                                "," + 5440 +
                                "," + 5463 +
                                "," + 2223 + ")");

                            aws_ord_status_pen.Append("  case when a.ORD_TRD_TRANS_CODE = " + 2222 + " then 'NEW' ");
                            aws_ord_status_pen.Append(" when a.ORD_TRD_TRANS_CODE = " + -5086 + " then 'FILL' ");
                            aws_ord_status_pen.Append(" when a.ORD_TRD_TRANS_CODE = " + 2287 + " then  'MOD' ");
                            aws_ord_status_pen.Append(" when a.ORD_TRD_TRANS_CODE = " + 5440 + " then  'CXLTRANS_TRD' ");
                            aws_ord_status_pen.Append(" when a.ORD_TRD_TRANS_CODE = " + 5463 + " then  'MODTRANS_TRD' ");
                            aws_ord_status_pen.Append(" when a.ORD_TRD_TRANS_CODE = " + 2223 + " then 'RET_TRD' ");

                            aws_ord_status_pen.Append(" when a.ORD_TRD_STATUS = 'E'  then  'TRANS'  ");
                            aws_ord_status_pen.Append(" when a.ORD_TRD_STATUS = 'D' then  'CXL' ");
                            aws_ord_status_pen.Append(" when a.ORD_TRD_STATUS = 'R'  then  'RET' ");
                            aws_ord_status_pen.Append(" when a.ORD_TRD_STATUS = 'X'  then  'RET_TRD' ");

                            aws_ord_status_pen.Append(" else '' end  AS ORD_TRADE_STATUS");

                            // The E where text in this branch has the same content as the one
                            // PREVIOUS_TRADES builds, including 1193 and 5445. E rows pass the
                            // same filter for both query types.
                            whereClausePendNewCxlMod.Append("and a.ORD_TRADE_STATUS in('C','E','D','R','X')" +
                          "  and a.ORD_TRADE_TRANSCODE in(" +
                          2222 + "," +
                          -5086);

                            whereClausePendNewCxlMod.Append("," + 2287 +
                                "," + 5440 +
                                "," + 5463 +
                                "," + 1193 +
                                "," + 5445 +
                                "," + 2223 + " )");

                            // Unlike PREVIOUS_TRADES, this E CASE lists 2287 before -5086. The two
                            // codes are distinct, so swapping those arms changes no label.
                            ord_status_pen.Append(" case when a.ORD_TRADE_TRANSCODE = " + 2222 + " then 'NEW' ");
                            ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 2287 + " then  'MOD' ");
                            ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + -5086 + " then 'FILL' ");
                            ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 1193 + " and a.ORD_TRADE_STATUS not in ('E','D','R') then 'CLI_MOD_TRD' ");
                            ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 2223 + " then 'RET_TRD'");
                            ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 5440 + " then  'CXLTRANS_TRD'  ");
                            ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 5445 + " then  'MODTRANS_TRD'  ");
                            ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 1193 + " and a.ORD_TRADE_STATUS = 'E' then 'CLI_MODTRANS_TRD' ");

                            ord_status_pen.Append(" when a.ORD_TRADE_STATUS = 'E'  then 'TRANS' ");
                            ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 1193 + " and a.ORD_TRADE_STATUS = 'D' then 'CLI_MODCXL_TRD' ");
                            ord_status_pen.Append(" when a.ORD_TRADE_STATUS = 'D' then 'CXL'   ");
                            ord_status_pen.Append(" when a.ORD_TRADE_TRANSCODE = " + 1193 + " and a.ORD_TRADE_STATUS = 'R' then 'CLI_MODRETURNED_TRD' ");
                            ord_status_pen.Append(" when a.ORD_TRADE_STATUS = 'R' then  'RET' ");
                            ord_status_pen.Append(" when a.ORD_TRADE_STATUS  ='X'  then 'RET_TRD' ");
                            ord_status_pen.Append(" else '' end ORD_TRADE_STATUS");
                        }
                        break;

                    case clsConstantsEnums.EnumQueries.TRADED:
                        whereClausePendNew.Append("");
                        whereClausePendNewCxlMod.Append("");
                        aws_whereClausePendNew.Append("");
                        // A traded row is shown only if it is the highest serial number among the
                        // order's 'T'/'D' rows and also the highest serial number for the order
                        // overall. An order whose latest row is in any other state is excluded,
                        // even if it traded earlier. For example, with serials 1 (T), 2 (E) and 3
                        // (D), serial 3 is shown; with 1 (T), 2 (E) and 3 (E), nothing is shown.
                        whereClausePendNew.Append(" and a.ord_status in ('T','D') And ");
                        // The traded filter is split over several appends that must stay in
                        // sequence. Each piece ends with "And " or "= " so that the next one can
                        // follow. Joined, D's text reads " and a.ord_status in ('T','D') And
                        // a.ORD_SERIAL_NO = ( select max(...) from DRV_ORDERS b ... ) And
                        // a.ORD_SERIAL_NO = ( select max(...) from DRV_ORDERS c ... )".
                        whereClausePendNew.Append("a.ORD_SERIAL_NO = ");
                        whereClausePendNew.Append("( select max(ord_Serial_no) from DRV_ORDERS b where b.ord_status in ('T','D') ");
                        whereClausePendNew.Append(" and b.ord_order_no = a.ord_order_no ) And ");
                        whereClausePendNew.Append(" a.ORD_SERIAL_NO = ");
                        whereClausePendNew.Append("( select max(ord_Serial_no) from DRV_ORDERS c where c.ord_order_no = a.ord_order_no )");

                        aws_whereClausePendNew.Append(" and a.ord_status in ('T','D') And ");
                        aws_whereClausePendNew.Append("a.ORD_SERIAL_NO = ");
                        // The subqueries name a different table for each segment's builder, and
                        // each must match the table that the caller aliases as "a" for that
                        // segment. Otherwise the max serial is taken from another book and no rows
                        // match.
                        aws_whereClausePendNew.Append("( select max(ord_Serial_no) from CDX_ORDERS b where b.ord_status in ('T','D') ");
                        aws_whereClausePendNew.Append(" and b.ord_order_no = a.ord_order_no ) And ");
                        aws_whereClausePendNew.Append(" a.ORD_SERIAL_NO = ");
                        aws_whereClausePendNew.Append("( select max(ord_Serial_no) from CDX_ORDERS c where c.ord_order_no = a.ord_order_no )");

                        // G's subqueries read CMD_ORDERS, and within each builder both subqueries
                        // name the same table. The aliases "b" and "c" apply only inside their own
                        // subquery, so they do not clash with the caller's "a".
                        aws_whereClausePendNewCxlMod.Append(" and a.ord_status in ('T','D') And ");
                        aws_whereClausePendNewCxlMod.Append("a.ORD_SERIAL_NO = ");
                        aws_whereClausePendNewCxlMod.Append("( select max(ord_Serial_no) from CMD_ORDERS b where b.ord_status in ('T','D') ");
                        aws_whereClausePendNewCxlMod.Append(" and b.ord_order_no = a.ord_order_no ) And ");
                        aws_whereClausePendNewCxlMod.Append(" a.ORD_SERIAL_NO = ");
                        aws_whereClausePendNewCxlMod.Append("( select max(ord_Serial_no) from CMD_ORDERS c where c.ord_order_no = a.ord_order_no )");

                        whereClausePendNewCxlMod.Append(" and a.ord_status in ('T','D') And ");
                        whereClausePendNewCxlMod.Append("a.ORD_SERIAL_NO = ");
                        whereClausePendNewCxlMod.Append("( select max(ord_Serial_no) from ORDERS b where b.ord_status in ('T','D') ");
                        whereClausePendNewCxlMod.Append(" and b.ord_order_no = a.ord_order_no ) And ");
                        whereClausePendNewCxlMod.Append(" a.ORD_SERIAL_NO = ");
                        whereClausePendNewCxlMod.Append("( select max(ord_Serial_no) from ORDERS c where c.ord_order_no = a.ord_order_no )");

                        // This label uses a single space for ELSE where the other cases use an
                        // empty string, and it is aliased lowercase "ord_status". Code that reads
                        // the column or tests for an empty label must allow for both.
                        ord_status_new.Append("  CASE when((a.ord_status = 'T' and a.ord_trans_Code = " + 2222 + ") || (a.ord_status = 'D' and a.ord_trans_Code = " + 2075 + ")) then 'TRD' ");
                        // Traced: a 'T' row with 2222 reads 'TRD', and so does a 'D' row with
                        // 2075. A row with -5086 reads 'FILL' in either status. A 'T' row with any
                        // other code falls to the ELSE and reads a single space.
                        ord_status_new.Append(" when a.ord_trans_Code = " + -5086 + " then 'FILL' ");
                        ord_status_new.Append(" else ' ' end ");
                        ord_status_new.Append("   AS ord_status");

                        aws_ord_status_new.Append("  CASE when((a.ord_status = 'T' and a.ord_trans_Code = " + 2222 + ") || (a.ord_status = 'D' and a.ord_trans_Code = " + 2075 + ")) then 'TRD' ");
                        aws_ord_status_new.Append(" when a.ord_trans_Code = " + -5086 + " then 'FILL' ");
                        aws_ord_status_new.Append(" else ' ' end ");
                        aws_ord_status_new.Append("   AS ord_status");

                        aws_ord_status_pen.Append("  CASE when((a.ord_status = 'T' and a.ord_trans_Code = " + 2222 + ") || (a.ord_status = 'D' and a.ord_trans_Code = " + 2075 + ")) then 'TRD' ");
                        aws_ord_status_pen.Append(" when a.ord_trans_Code = " + -5086 + " then 'FILL' ");
                        aws_ord_status_pen.Append(" else ' ' end ");
                        aws_ord_status_pen.Append("   AS ord_status");

                        ord_status_pen.Append("  CASE when((a.ord_status = 'T' and a.ord_trans_Code = " + 2222 + ") || (a.ord_status = 'D' and a.ord_trans_Code = " + 2075 + ")) then 'TRD' ");
                        ord_status_pen.Append(" when a.ord_trans_Code = " + -5086 + " then 'FILL' ");
                        ord_status_pen.Append(" else ' ' end ");
                        ord_status_pen.Append("   AS ord_status");

                        // The order-type condition is appended after the second subquery's closing
                        // parenthesis. It is part of the outer WHERE, so it limits the rows of
                        // "a", not the rows the subqueries scan for their maximum serial numbers.
                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNew.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNew.Append(" and ord_at_order_type <> 0 ");
                        }

                        if (orderTypeFilter == 2)
                        {
                            aws_whereClausePendNewCxlMod.Append("");
                        }
                        else if (orderTypeFilter == 0)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type = 0 ");
                        }
                        else if (orderTypeFilter == 1)
                        {
                            aws_whereClausePendNewCxlMod.Append(" and ord_at_order_type <> 0 ");
                        }
                        break;
                }

                // The segment code picks one of the four builder pairs: "E" uses ord_status_pen
                // with whereClausePendNewCxlMod, "D" uses ord_status_new with whereClausePendNew,
                // "F" uses aws_ord_status_new with aws_whereClausePendNew, and "G" uses
                // aws_ord_status_pen with aws_whereClausePendNewCxlMod. The match is
                // case-sensitive. Any other value, including null, leaves both outputs as the
                // empty strings set at the top, so every switch case must fill all four pairs if
                // every segment is to get a result.
                if (seg == "E")
                {
                    // ToString takes the builder's text as it stands after the switch. Any
                    // ACTIVITY_LOG rebuild done for this builder is therefore part of what the
                    // caller receives.
                    selectClause = ord_status_pen.ToString();
                    whereClause = whereClausePendNewCxlMod.ToString();
                }
                else if (seg == "D")
                {
                    selectClause = ord_status_new.ToString();
                    whereClause = whereClausePendNew.ToString();
                }
                else if (seg == "F")
                {
                    selectClause = aws_ord_status_new.ToString();
                    whereClause = aws_whereClausePendNew.ToString();
                }
                else if (seg == "G")
                {
                    // String == compares the characters exactly. A padded value such as "G " or a
                    // longer code such as "GE" matches none of the four tests, and the outputs
                    // stay "".
                    selectClause = aws_ord_status_pen.ToString();
                    whereClause = aws_whereClausePendNewCxlMod.ToString();
                }

                // The filter value used for this call is copied back to the shared variable only
                // after the query text is built without an exception.
                clsVariables.orderTypeFilter = orderTypeFilter;
            }
            catch (Exception err)
            {
                // A failure anywhere in building the text leaves both outputs as empty strings.
                // Callers see the exception instead of partial SQL.
                throw err;
            }
        }


    }
}
