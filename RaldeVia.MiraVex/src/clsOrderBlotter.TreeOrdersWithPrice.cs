/*
 * Builds one SQL text for the pending-orders blotter, runs it, and returns the rows, or null if
 * any step throws. A single filter fragment, strOIExcCom1, is assembled from the client, book,
 * instruction, exchange, product and price arguments. That fragment is shared by a derivative
 * query on PENDING_DRV_ORDERS and an equity query on PENDING_ORDERS. When the blotter is
 * multiselected and a spread flag is set, extra BSP/SSP queries are built from a snapshot of the
 * fragment taken before the security join and price filter. The segment argument picks which
 * queries are merged through MergedQuery. Behaviour also depends on the static flags
 * clsVariables.isBlotterMultiselected and gobjclsVariable.Queries.
 */
using System;
using System.Windows.Forms;
using System.Data;
using RaldeVia.MiraVex;
using TormeDex;
namespace RaldeVia.MiraVex
{
    public partial class clsOrderBlotter
    {
        /// <summary>
        /// To fetch the Pending Orders
        /// </summary>
        /// <param name="exchange">Exchange Value</param>
        /// <param name="bookType">Book Type</param>
        /// <param name="oiNumber">Order Instruction Id</param>
        /// <returns>DataTable</returns>
        public DataTable Get_rs_TreeOrders(string exchange, string bookType,
                                    string client,
                                    string seclist,
                                    string clientType, string drv_equity,
                                    string CLI_SEC, double oiNumber, bool orderBlotterFlag, string productId, string segment, string BulkOIQuery, string mkttype, string ordType, bool isAlgo, bool isBSP, bool isSSP, string lsPrice, string lsSide)
        {
            string strAlgoOrders = string.Empty;
            string strOrdertype = string.Empty;
            // Derivative and equity pending-order tables. Every query below, including the status
            // subqueries and the spread self-joins, reads from one of these two.
            string strPendingOrders = "PENDING_DRV_ORDERS";
            string strPendingOrders1 = "PENDING_ORDERS";
            string strSecQuery = string.Empty;
            string strSecQuery1 = string.Empty;
            string strOIExcCom = string.Empty;
            string strOIExcCom1 = string.Empty;
            // Copy of the filter fragment taken before the security_exch_map join and the price
            // filter. The spread queries use it because they do not join table d.
            string strOIExcProdCom = string.Empty;
            string strPendingCond = string.Empty;
            string strPendingCond1 = string.Empty;
            string strPendingCancCond = string.Empty;
            string strFROM = string.Empty;
            string strWHERE = string.Empty;
            string strRemarks = string.Empty;
            string strCombine = string.Empty;
            string strODQuery1 = string.Empty;
            string strODQuery2 = string.Empty;
            string strOrderUnion = string.Empty;
            string str_Query = string.Empty;
            string str_ORD_Query = string.Empty;
            // Goes into EXPIRY_DATE for BSP/SSP rows of the derivative query. It keeps the value
            // "x" unless the single-select SS lookup below finds a non-null OIB_COMB_EXPDATE.
            string strIntRefId = "x";
            // Stays null if anything throws before the final execute, so callers must handle a
            // null table.
            DataTable rs_PendingOrders = null;
            bool blnIsBSP = false;
            bool blnIsSSP = false;
            string strComb_BSPOrders = string.Empty;
            string strComb_SSPOrders = string.Empty;
            string strSSP_BSP_Query = string.Empty;

            try
            {
                // Single selection. For SS the derivative query is narrowed to the given order
                // type and leg 1. For any other market type it is narrowed to type '1L'.
                if (clsVariables.isBlotterMultiselected == false)
                {
                    if (mkttype == "SS")
                    {
                        strOrdertype = " AND ORD_ORDER_TYPE='" + (ordType ?? string.Empty).Replace("'", "''") + "' and ORD_LEG_NO ='1' ";
                        // The instruction number is concatenated as a plain number. With oiNumber
                        // 0 the lookup usually finds nothing, and strIntRefId keeps "x".
                        string query = "select OIB_COMB_EXPDATE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oiNumber;
                        DataTable dt_SplQry = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                        if (dt_SplQry != null && dt_SplQry.Rows.Count > 0)
                        {
                            // A DBNull expiry is skipped so the default "x" survives, rather than
                            // an empty string.
                            if (dt_SplQry.Rows[0][0] != DBNull.Value)
                            {
                                strIntRefId = dt_SplQry.Rows[0][0].ToString();
                            }
                        }
                    }
                    else
                    {
                        strOrdertype = " AND ORD_ORDER_TYPE='1L' ";
                    }
                }
                else
                {
                    //if entered as multileg
                    if (isBSP || isSSP)
                    {
                        // In multiselect, either spread flag forces SS. Only then are
                        // blnIsBSP/blnIsSSP copied, so with both flags false no spread query is
                        // built.
                        mkttype = "SS";
                    }
                    if (mkttype == "SS")
                    {
                        blnIsBSP = isBSP;
                        blnIsSSP = isSSP;
                    }
                    // In multiselect the main derivative query always keeps only '1L' orders.
                    // Spread rows come only from the separate BSP/SSP queries.
                    strOrdertype = " AND ORD_ORDER_TYPE='1L' ";
                }

                // In FLOPPY mode the client-type and security fragments are not built and stay
                // empty.
                if (clsBALCommon.gobjclsVariable.Queries != clsConstantsEnums.EnumQueries.FLOPPY)
                {
                    if (clientType != string.Empty)
                    {
                        strODQuery2 = clientType;
                        // clientType is placed verbatim inside IN (...), so it must already be a
                        // quoted, comma-separated list such as 'A','B'.
                        strODQuery2 = " and b.CM_CLIENT_TYPE in (" + strODQuery2 + ") ";
                    }
                    else
                    {
                        strODQuery2 = string.Empty;
                    }

                    if (seclist != string.Empty)
                    {
                        // The list gets one outer pair of quotes only. For example, 500180 becomes
                        // in ('500180'), and several ids must arrive already joined with ','
                        // between them.
                        seclist = "'" + seclist + "'";
                        strSecQuery += "a.ord_sem_smst_security_id in (" + seclist + ")";
                        strSecQuery1 += "a.ord_sem_smst_security_id in (" + seclist + ")";

                    }
                    else
                    {
                        // With no security chosen, a match-all LIKE keeps the "and" that precedes
                        // this fragment syntactically valid.
                        strSecQuery += " a.ord_sem_smst_security_id like '%'";
                        strSecQuery1 += " a.ord_sem_smst_security_id like '%'";
                    }
                }

                if (bookType == string.Empty || bookType == "ALL")
                {
                    // An empty or ALL book type becomes the LIKE wildcard, so every book matches.
                    bookType = "%";
                }
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.NET_POSITION)
                {
                    // NET_POSITION ignores the bookType argument and matches all books.
                    strOIExcCom1 += " and a.ord_btm_book_type like '%'";
                }
                else
                {
                    strOIExcCom1 += " and a.ord_btm_book_type like ('" + (bookType ?? string.Empty).Replace("'", "''") + "')";
                }

                if (client != string.Empty)
                {
                    // The client id is wrapped in quotes as given; embedded quotes are not doubled
                    // here.
                    client = "'" + client + "'";
                    strOIExcCom1 += " and a.ord_client_id in (" + client + ") ";
                }
                else
                {
                    strOIExcCom1 += " and a.ord_client_id like '%'";
                }
                // Joins the order's client to client_master b. Both main queries select b.CM_NAME,
                // so this join must stay.
                strOIExcCom1 += " and a.ord_client_id = b.cm_entity_id ";
                
                // Zero means no specific instruction. CLI_SEC then picks orders without an
                // internal reference or orders tied to an instruction. Any other CLI_SEC adds no
                // filter, and a null CLI_SEC throws in ToUpper, so the method returns null.
                if (oiNumber == 0)
                {
                    if (CLI_SEC.ToUpper() == "NON_OMS")
                    {
                        strOIExcCom1 += " and (a.ORD_InternalRefId = 0 OR a.ORD_InternalRefId = NULL) ";
                    }
                    else if (CLI_SEC.ToUpper() == "TCSID(OMSID)")
                    {
                        // The correlated subquery returns the instruction id only when the
                        // instruction has a Dealing row whose serial is the highest Dealing
                        // serial. Orders whose instruction never reached Dealing are excluded.
                        strOIExcCom1 += " and (a.ORD_InternalRefId <> 0 and a.ORD_InternalRefId is not NULL) ";
                        strOIExcCom1 += " and a.ORD_InternalRefId = (select OI.OIB_INT_ORDINSTRUCT_ID from ORDER_INSTRUCTION OI ";
                        strOIExcCom1 += " where  OI.OIB_INT_ORDINSTRUCT_ID = a.ORD_InternalRefId and ";
                        strOIExcCom1 += " OI.OIB_SL_NO = (select max(OI2.OIB_SL_NO) from ORDER_INSTRUCTION OI2 ";
                        strOIExcCom1 += " where  OI.OIB_INT_ORDINSTRUCT_ID = OI2.OIB_INT_ORDINSTRUCT_ID and OI2.OIB_STATUS = 'Dealing'))";
                        strOIExcCom1 += strOIExcCom;
                    }
                }
                else
                {
                    // BulkOIQuery is appended directly after the column name, so it must be a
                    // complete predicate tail, e.g. "in (101,102)".
                    if (BulkOIQuery != string.Empty)
                    {
                        strOIExcCom1 += "and  a.ORD_InternalRefId " + BulkOIQuery;
                    }
                    else
                    {
                        strOIExcCom1 += "and a.ORD_InternalRefId = " + oiNumber;
                    }

                    // Whichever instruction filter was chosen above, the order must also belong to
                    // an instruction with a Dealing row.
                    strOIExcCom1 += " and a.ORD_InternalRefId = (select OI.OIB_INT_ORDINSTRUCT_ID from ORDER_INSTRUCTION OI ";
                    strOIExcCom1 += " where  OI.OIB_INT_ORDINSTRUCT_ID = a.ORD_InternalRefId and ";
                    strOIExcCom1 += " OI.OIB_SL_NO = (select max(OI2.OIB_SL_NO) from ORDER_INSTRUCTION OI2 ";
                    strOIExcCom1 += "where  OI.OIB_INT_ORDINSTRUCT_ID = OI2.OIB_INT_ORDINSTRUCT_ID and OI2.OIB_STATUS = 'Dealing'))";
                    strOIExcCom1 += strOIExcCom;
                }

                if (exchange == string.Empty)
                {
                    strOIExcCom1 += " and a.ord_exch_id like '%'";
                }
                else
                {
                    // Quotes in the value are doubled before it is wrapped. The column is
                    // upper-cased before LIKE, so a lower-case argument without wildcards matches
                    // nothing.
                    exchange = "'" + (exchange ?? string.Empty).Replace("'", "''") + "'";
                    strOIExcCom1 = strOIExcCom1 + "  and ucase(a.ord_exch_id) like " + exchange;
                }

                if (productId == string.Empty)
                {
                    strOIExcCom1 += " and a.ord_productid like '%'";
                }
                else
                {
                    // Same handling as exchange: the value is quoted and escaped, then compared
                    // against the upper-cased product id.
                    productId = "'" + (productId ?? string.Empty).Replace("'", "''") + "'";
                    strOIExcCom1 = strOIExcCom1 + " and ucase(a.ord_productid) like " + productId;
                }

                strOIExcProdCom = strOIExcCom1;
                // Joins the order's exchange to security_exch_map d. Only the main queries, which
                // include d in their FROM, receive this clause.
                strOIExcCom1 += " and a.ORD_EXCH_ID = d.SEM_EXM_EXCH_ID ";
                // Buy and Sell rate option
                if (lsPrice != null && Convert.ToDouble(lsPrice) != 0)
                {
                    if (lsSide == "1")
                    {
                        strOIExcCom1 = strOIExcCom1 + " and a.ORD_ORDER_PRICE  > " + Convert.ToDouble(lsPrice);
                    }
                    else if (lsSide == "2")
                    {
                        strOIExcCom1 = strOIExcCom1 + " and a.ORD_ORDER_PRICE  < " + Convert.ToDouble(lsPrice);
                    }
                }



                // In bulk modify/cancel modes, an order is excluded when its status matches a
                // status 'E' that appears on an earlier serial of the same order.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BULK_ORD_MOD_CANCEL ||
                    clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.OIQUERY_BULK_CANCEL)
                {
                    strPendingCond = " AND ORD_STATUS NOT IN  (SELECT ORD_STATUS FROM " + strPendingOrders + "  g WHERE ORD_STATUS = 'E'   ";
                    strPendingCond += " and a.ord_order_no = g.ord_order_no AND g.ORD_SERIAL_NO < ";
                    strPendingCond = strPendingCond + " (SELECT  MAX(ORD_SERIAL_NO) FROM " + strPendingOrders + "  h WHERE ";
                    strPendingCond += " h.ORD_ORDER_NO = g.ORD_ORDER_NO ))";

                    // Same condition, but ORD_STATUS is qualified with a. The spread queries join
                    // the pending table twice as a and e, so an unqualified column would be
                    // ambiguous there.
                    strPendingCancCond = " AND a.ORD_STATUS NOT IN  (SELECT ORD_STATUS FROM " + strPendingOrders + "  g WHERE ORD_STATUS = 'E'   ";
                    strPendingCancCond += " and a.ord_order_no = g.ord_order_no AND g.ORD_SERIAL_NO < ";
                    strPendingCancCond = strPendingCancCond + " (SELECT  MAX(ORD_SERIAL_NO) FROM " + strPendingOrders + "  h WHERE ";
                    strPendingCancCond += " h.ORD_ORDER_NO = g.ORD_ORDER_NO ))";

                    // Equity version of the condition, reading PENDING_ORDERS for the
                    // earlier-serial check.
                    strPendingCond1 = " AND ORD_STATUS NOT IN (SELECT ORD_STATUS FROM " + strPendingOrders1 + "  g WHERE ORD_STATUS = 'E'   ";
                    strPendingCond1 += "  and a.ord_order_no = g.ord_order_no AND g.ORD_SERIAL_NO < ";
                    strPendingCond1 = strPendingCond1 + " (SELECT  MAX(ORD_SERIAL_NO) FROM " + strPendingOrders1 + "  h WHERE ";
                    strPendingCond1 += " h.ORD_ORDER_NO = g.ORD_ORDER_NO ))";
                }

                //work done on multi leg order entry on filter
                if (mkttype == "SS")
                {
                    // "D" fills a select-list fragment (strCombine) and a trailing condition
                    // (strODQuery1) for the derivative query. "E" fills the equivalent pair
                    // (strFROM, strWHERE) for the equity query.
                    clsBALCommon.gobjclsClientQueries.GetSelectNWhereCond(false, false, "D", out strCombine, out strODQuery1);
                    clsBALCommon.gobjclsClientQueries.GetSelectNWhereCond(false, false, "E", out strFROM, out strWHERE);


                }

                else
                {
                    clsBALCommon.gobjclsClientQueries.GetSelectNWhereCond(false, false, "D", out strCombine, out strODQuery1);
                    clsBALCommon.gobjclsClientQueries.GetSelectNWhereCond(false, false, "E", out strFROM, out strWHERE);
                }

                // A remark of ';' alone is shown as a blank. The alias ORD_REMARKKS is shared by
                // all queries, so callers read that exact name.
                strRemarks = " Case  a.ord_remarks when ';' then ' '  else   a.ord_remarks end  as ORD_REMARKKS ";

                // Algo mode keeps only orders with reserved '7'. SS mode keeps both kinds, and
                // every other mode excludes '7'.
                if (isAlgo == true)
                {
                    strAlgoOrders = " and a.ord_reserved = '7' ";
                }
                else if (mkttype == "SS")
                {
                    strAlgoOrders = string.Empty;
                }
                else
                {
                    strAlgoOrders = " and a.ord_reserved != '7' ";
                }

                // An order appears only when this row has the highest serial for the order and
                // that row still has quantity remaining. If the latest row has remaining 0, the
                // subquery finds nothing and the order drops out. BSP/SSP rows get their side
                // label and strIntRefId as expiry.
                str_Query = " select case  when a.ord_order_type='BSP' then 'BSP' when  a.ord_order_type='SSP' then 'SSP' when a.ord_buy_sell_ind in ('B','S') then a.ord_buy_sell_ind end as ORD_BUY_SELL_IND, a.ord_exch_order_no as ORD_EXCH_ORDER_NO ,a.ord_exch_id as ORD_EXCH_ID ,a.ord_client_id as ORD_CLIENT_ID,b.CM_NAME as CM_NAME,  d.INSTRUMENT_NAME as INSTRUMENT_NAME ,d.SYMBOL as SYMBOL ,d.OPTION_TYPE as OPTION_TYPE,Case when  a.ord_order_type in('SSP','BSP') then '" + strIntRefId + "'"
                        + " when a.ord_order_type = '1L' then d.EXPIRY_DATE end as EXPIRY_DATE,d.STRIKE_PRICE as STRIKE_PRICE, a.ord_btm_emm_mkt_type as ORD_BTM_EMM_MKT_TYPE, a.ord_btm_book_type  as ORD_BTM_BOOK_TYPE,a.ord_open_close as ORD_OPEN_CLOSE,a.ord_cover_uncover as ORD_COVER_UNCOVER,  a.ord_qty_original as ORD_QTY_ORIGINAL ,a.ord_qty_remaining as ORD_QTY_REMAINING,a.ord_order_price as ORD_ORDER_PRICE,a.ORD_TRIGGER_PRICE as ORD_TRIGGER_PRICE, " + strRemarks + " ,a.ord_qty_disc_remaining as ORD_QTY_DISC_REMAINING ,a.ord_order_time as ORD_ORDER_TIME,  a.ORD_InternalRefId as ORD_INTERNALREFID, a.ord_order_no as ORD_ORDER_NO, " + strCombine + " ,a.ord_serial_no as ORD_SERIAL_NO ,a.ORD_GTC_FLG as ORD_GTC_FLG, a.ORD_DAY_FLG as ORD_DAY_FLG,  a.ORD_IOC_FLG as ORD_IOC_FLG,a.ORD_GOOD_TILL_DAYS as ORD_GOOD_TILL_DAYS,a.ORD_GOOD_TILL_DATE as ORD_GOOD_TILL_DATE,a.ord_aon_flg as ORD_AON_FLG ,  a.ord_min_fill_qty as ORD_MIN_FILL_QTY , a.ORD_MKT_FLG as ORD_MKT_FLG , a.ord_leg_no as ORD_LEG_NO, a.ord_order_type as ORD_ORDER_TYPE ,a.ord_sem_smst_security_id as ORD_SEM_SMST_SECURITY_ID,  a.ORD_DISC_QTY_FLG as ORD_DISC_QTY_FLG,  a.ORD_MIN_FILL_FLG as ORD_MIN_FILL_FLG, a.ORD_COUNTER_BROKER_CODE as ORD_COUNTER_BROKER_CODE,  a.ORD_PRO_CLIENT as ORD_PRO_CLIENT, a.ORD_SETTLER as ORD_SETTLER, a.ORD_ACC_CODE as ORD_ACC_CODE, a.ORD_EPM_EM_ENTITY_ID as ORD_EPM_EM_ENTITY_ID, a.ORD_PARTICIPANT_TYPE as ORD_PARTICIPANT_TYPE,  a.ORD_QTY_FILLED_TODAY as ORD_QTY_FILLED_TODAY, a.ORD_STOP_LOSS_FLG as ORD_STOP_LOSS_FLG,   a.ORD_MIT_FLG as ORD_MIT_FLG, a.ORD_QTY_DISC as ORD_QTY_DISC, '-' as ORD_BUY_BACK_FLG , case ORD_PRODUCTID when  'M' then 'MARGIN' when  'C' then 'CASH' End as ORD_PRODUCTID ,  Case ORD_ORIGIN when 'O' then 'OffMarket' When 'N' then 'Online'  when 'P' then 'Post Close' end as ORD_ORIGIN, ORD_SOURCE_FLG "
                        + " from " + strPendingOrders + " a , client_master b,security_exch_map d "
                        + " where "
                        + " a.ORD_SEM_SMST_SECURITY_ID=d.SEM_SMST_SECURITY_ID "
                        + " and " + strSecQuery + strOIExcCom1 + strODQuery2 + strOrdertype + strAlgoOrders
                        + " and a.ord_serial_no = (select max(ord_serial_no) from " + strPendingOrders + " c "
                        + " where c.ord_order_no = a.ord_order_no and a.ord_qty_remaining <> 0 "
                        + " )" + strODQuery1 + strPendingCond;

                // Columns that exist only for derivatives are filled with constants ('-', '-0.01',
                // leg 1, MIT 0), so the equity select has the same column count and order for the
                // merge. The order-type filter is not applied here.
                str_ORD_Query = "select a.ord_buy_sell_ind as ORD_BUY_SELL_IND, a.ord_exch_order_no as ORD_EXCH_ORDER_NO ,a.ord_exch_id as ORD_EXCH_ID,a.ord_client_id  as ORD_CLIENT_ID,b.CM_NAME as CM_NAME, d.INSTRUMENT_NAME as INSTRUMENT_NAME, d.SYMBOL as SYMBOL, '-' as OPTION_TYPE,   '-' as EXPIRY_DATE, '-0.01' as STRIKE_PRICE, a.ord_btm_emm_mkt_type as ORD_BTM_EMM_MKT_TYPE, a.ord_btm_book_type as ORD_BTM_BOOK_TYPE, '-' as ORD_OPEN_CLOSE , '-' as ORD_COVER_UNCOVER, a.ord_qty_original as ORD_QTY_ORIGINAL,a.ord_qty_remaining as ORD_QTY_REMAINING,a.ord_order_price as ORD_ORDER_PRICE,a.ORD_TRIGGER_PRICE as ORD_TRIGGER_PRICE, " + strRemarks + " ,a.ord_qty_disc_remaining as ORD_QTY_DISC_REMAINING,a.ord_order_time as ORD_ORDER_TIME, a.ORD_InternalRefId as ORD_INTERNALREFID, a.ord_order_no as ORD_ORDER_NO, " + strFROM + " ,a.ord_serial_no as ORD_SERIAL_NO ,a.ORD_GTC_FLG as ORD_GTC_FLG, a.ORD_DAY_FLG as ORD_DAY_FLG, a.ORD_IOC_FLG as ORD_IOC_FLG,a.ORD_GOOD_TILL_DAYS as ORD_GOOD_TILL_DAYS,a.ORD_GOOD_TILL_DATE as ORD_GOOD_TILL_DATE,a.ord_aon_flg as ORD_AON_FLG, a.ord_min_fill_qty as ORD_MIN_FILL_QTY,a.ORD_MKT_FLG as ORD_MKT_FLG, 1 as ORD_LEG_NO, '-' as ORD_ORDER_TYPE,a.ord_sem_smst_security_id as ORD_SEM_SMST_SECURITY_ID,   a.ORD_DISC_QTY_FLG as ORD_DISC_QTY_FLG,  a.ORD_MIN_FILL_FLG as ORD_MIN_FILL_FLG, a.ORD_COUNTER_BROKER_CODE as ORD_COUNTER_BROKER_CODE,  a.ORD_PRO_CLIENT as ORD_PRO_CLIENT, a.ORD_SETTLER as ORD_SETTLER, a.ORD_ACC_CODE as ORD_ACC_CODE, a.ORD_EPM_EM_ENTITY_ID as ORD_EPM_EM_ENTITY_ID,  a.ORD_PARTICIPANT_TYPE as ORD_PARTICIPANT_TYPE,  a.ORD_QTY_FILLED_TODAY as ORD_QTY_FILLED_TODAY, a.ORD_STOP_LOSS_FLG as ORD_STOP_LOSS_FLG,  0 as  ORD_MIT_FLG, a.ORD_QTY_DISC as ORD_QTY_DISC, '-' as ORD_BUY_BACK_FLG , case ORD_PRODUCTID when  'M' then 'MARGIN' when  'C' then 'CASH' End as ORD_PRODUCTID,  Case ORD_ORIGIN when 'O' then 'OffMarket' When 'N' then 'Online'  when 'P' then 'Post Close' end as ORD_ORIGIN, ORD_SOURCE_FLG from " + strPendingOrders1 + " a , client_master b,security_exch_map d "
                    + " where "
                    + " a.ORD_SEM_SMST_SECURITY_ID=d.SEM_SMST_SECURITY_ID "
                    + " and " + strSecQuery1 + strOIExcCom1 + strODQuery2 + strAlgoOrders
                    + " and a.ord_serial_no = (select max(ord_serial_no) from " + strPendingOrders1 + " c "
                    + " where c.ord_order_no = a.ord_order_no and a.ord_qty_remaining <> 0 "
                    + " )  " + strWHERE + strPendingCond1;

                // Spread queries are built only for a multiselected blotter with a spread flag
                // set. Otherwise strSSP_BSP_Query stays empty.
                if (clsVariables.isBlotterMultiselected)
                {
                    if (blnIsBSP == true)
                    {
                        // This overwrites strCombine and strODQuery1 with the spread helper's
                        // fragments. It is only harmless because str_Query has already been built
                        // from the earlier values.
                        clsBALCommon.gobjclsSpreadClientQueries.GetSelectNWhereCond(false, false, "D", out strCombine, out strODQuery1);
                        // Two copies of the pending table with the same order number are matched
                        // to a single spread_cmb_master pair on their leg securities. Instrument,
                        // symbol and expiry come from that pair, and the filters use
                        // strOIExcProdCom.
                        strComb_BSPOrders = "select 'BSP' as ord_buy_sell_ind, a.ord_exch_order_no,a.ord_exch_id,a.ord_client_id,b.CM_NAME,  scb1.SCM_INSTRUMENT_NAME1,scb1.SCM_SYMBOL1,'-' as OPTION_TYPE,scb1.scm_comb_exp as EXPIRY_DATE,'-0.01' as STRIKE_PRICE, a.ord_btm_emm_mkt_type,a.ord_btm_book_type,a.ord_open_close,a.ord_cover_uncover,  a.ord_qty_original,a.ord_qty_remaining,a.ord_order_price,a.ORD_TRIGGER_PRICE, " + strRemarks + " ,a.ord_qty_disc_remaining,a.ord_order_time,  a.ORD_InternalRefId, a.ord_order_no, " + strCombine + " ,a.ord_serial_no,a.ORD_GTC_FLG, a.ORD_DAY_FLG,  a.ORD_IOC_FLG,a.ORD_GOOD_TILL_DAYS,a.ORD_GOOD_TILL_DATE,a.ord_aon_flg,  a.ord_min_fill_qty,a.ORD_MKT_FLG, a.ord_leg_no,a.ord_order_type,scb1.SCM_SECURITY_ID1,  a.ORD_DISC_QTY_FLG,  a.ORD_MIN_FILL_FLG, a.ORD_COUNTER_BROKER_CODE,  a.ORD_PRO_CLIENT, a.ORD_SETTLER, a.ORD_ACC_CODE, a.ORD_EPM_EM_ENTITY_ID, a.ORD_PARTICIPANT_TYPE,  a.ORD_QTY_FILLED_TODAY, a.ORD_STOP_LOSS_FLG,   a.ORD_MIT_FLG, a.ORD_QTY_DISC, '-' as ORD_BUY_BACK_FLG , case a.ORD_PRODUCTID when  'M' then 'MARGIN' when  'C' then 'CASH' End as ORD_PRODUCTID ,  Case a.ORD_ORIGIN when 'O' then 'OffMarket' When 'N' then 'Online'  when 'P' then 'Post Close' end as ORD_ORIGIN, a.ORD_SOURCE_FLG "
                            + " from " + strPendingOrders + " a," + strPendingOrders + " e"
                            + " , client_master b,spread_cmb_master scb1,spread_cmb_master scb2 "
                            + " where "
                            + " scb1.SCM_SECURITY_ID1 =a.ord_sem_smst_security_id "
                            + " and  scb2.SCM_SECURITY_ID2 =e.ord_sem_smst_security_id "
                            + " and a.ORD_ORDER_NO =  e.ORD_ORDER_NO "
                            + " and scb1.SCM_SECURITY_ID1 = scb2.SCM_SECURITY_ID1 and scb1.SCM_SECURITY_ID2 = scb2.SCM_SECURITY_ID2 "
                            + " and " + strSecQuery + strOIExcProdCom + strODQuery2
                            + "  and a.ORD_ORDER_TYPE='BSP' "
                            + "  and a.ord_serial_no = (select max(ord_serial_no) from " + strPendingOrders + " c "
                            + " where c.ord_order_no = a.ord_order_no and a.ord_qty_remaining <> 0 "
                            + " )  " + strODQuery1 + strPendingCancCond;
                    }

                    if (blnIsSSP == true)
                    {
                        clsBALCommon.gobjclsSpreadClientQueries.GetSelectNWhereCond(false, false, "D", out strCombine, out strODQuery1);
                        // Mirrors the BSP query with the side label and type filter set to SSP. It
                        // also relies on strCombine/strODQuery1 having just been refreshed above.
                        strComb_SSPOrders = "select 'SSP' as ord_buy_sell_ind, a.ord_exch_order_no,a.ord_exch_id,a.ord_client_id,b.CM_NAME, " +
                          " scb1.SCM_INSTRUMENT_NAME1,scb1.SCM_SYMBOL1,'-' as OPTION_TYPE,scb1.scm_comb_exp as EXPIRY_DATE,'-0.01' as STRIKE_PRICE, a.ord_btm_emm_mkt_type,a.ord_btm_book_type,a.ord_open_close,a.ord_cover_uncover, " +
                           " a.ord_qty_original,a.ord_qty_remaining,a.ord_order_price,a.ORD_TRIGGER_PRICE, " + strRemarks + " ,a.ord_qty_disc_remaining,a.ord_order_time, " +
                           " a.ORD_InternalRefId, a.ord_order_no, " + strCombine + " ,a.ord_serial_no,a.ORD_GTC_FLG, a.ORD_DAY_FLG, " +
                           " a.ORD_IOC_FLG,a.ORD_GOOD_TILL_DAYS,a.ORD_GOOD_TILL_DATE,a.ord_aon_flg, " +
                           " a.ord_min_fill_qty,a.ORD_MKT_FLG, a.ord_leg_no,a.ord_order_type,scb1.SCM_SECURITY_ID1, " +
                           " a.ORD_DISC_QTY_FLG,  a.ORD_MIN_FILL_FLG, a.ORD_COUNTER_BROKER_CODE, " +
                           " a.ORD_PRO_CLIENT, a.ORD_SETTLER, a.ORD_ACC_CODE, a.ORD_EPM_EM_ENTITY_ID, a.ORD_PARTICIPANT_TYPE, " +
                           " a.ORD_QTY_FILLED_TODAY, a.ORD_STOP_LOSS_FLG,   a.ORD_MIT_FLG, a.ORD_QTY_DISC, '-' as ORD_BUY_BACK_FLG , " +
                           " case a.ORD_PRODUCTID when  'M' then 'MARGIN' when  'C' then 'CASH' End as ORD_PRODUCTID , " +
                           " Case a.ORD_ORIGIN when 'O' then 'OffMarket' When 'N' then 'Online'  when 'P' then 'Post Close' end as ORD_ORIGIN, a.ORD_SOURCE_FLG "
                               + " from " + strPendingOrders + " a," + strPendingOrders + " e"
                               + " , client_master b,spread_cmb_master scb1,spread_cmb_master scb2 "
                           + " where "
                               + " scb1.SCM_SECURITY_ID1 =a.ord_sem_smst_security_id "
                               + " and  scb2.SCM_SECURITY_ID2 =e.ord_sem_smst_security_id "
                               + " and a.ORD_ORDER_NO =  e.ORD_ORDER_NO "
                               + " and scb1.SCM_SECURITY_ID1 = scb2.SCM_SECURITY_ID1 and scb1.SCM_SECURITY_ID2 = scb2.SCM_SECURITY_ID2 "
                               + " and " + strSecQuery + strOIExcProdCom + strODQuery2
                               + "  and a.ORD_ORDER_TYPE='SSP' "
                               + "  and a.ord_serial_no = (select max(ord_serial_no) from " + strPendingOrders + " c "
                           + " where c.ord_order_no = a.ord_order_no and a.ord_qty_remaining <> 0 "
                               + " )  " + strODQuery1 + strPendingCancCond;
                    }

                    // With both flags set, the two spread queries are merged. With one flag, that
                    // query is used alone, and with neither, the spread text stays empty.
                    if (blnIsBSP == true & blnIsSSP == true)
                    {
                        strSSP_BSP_Query = clsBALCommon.gobjclsClientQueries.MergedQuery(strComb_BSPOrders, strComb_SSPOrders);
                    }
                    else if (blnIsBSP == true)
                    {
                        strSSP_BSP_Query = strComb_BSPOrders;
                    }
                    else if (blnIsSSP == true)
                    {
                        strSSP_BSP_Query = strComb_SSPOrders;
                    }
                }

                // ALL or an empty segment merges derivative and equity. Any other value than
                // EQUITY or DERIVATIVE leaves strOrderUnion empty, and that empty text is what
                // gets executed.
                if (segment == "ALL" || segment == string.Empty)
                {
                    strOrderUnion = clsBALCommon.gobjclsClientQueries.MergedQuery(str_Query, str_ORD_Query);
                }
                else if (segment == "EQUITY")
                {
                    strOrderUnion = str_ORD_Query;
                }
                else if (segment == "DERIVATIVE")
                {
                    strOrderUnion = str_Query;
                }

                // Spread rows are added on top of whichever segment queries were chosen.
                if (clsVariables.isBlotterMultiselected && strSSP_BSP_Query != string.Empty)
                {
                    strOrderUnion = clsBALCommon.gobjclsClientQueries.MergedQuery(strOrderUnion, strSSP_BSP_Query);
                }

                // The SS expiry lookup ran through gobjclsFunction, but the combined query runs
                // against gobjSqlLiteDB.
                rs_PendingOrders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strOrderUnion);



            }
            catch (Exception ex)
            {
                // Any exception from building or running the queries is logged here, and the
                // method then returns null.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "InsertNewOI", "InsertOI Record failed: " + System.Environment.NewLine + "Error:" + ex.Message);
            }

            return rs_PendingOrders;
        }
    }
}
