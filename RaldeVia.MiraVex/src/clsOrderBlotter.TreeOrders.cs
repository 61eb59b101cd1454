/*
 * Builds one SQL text that lists open orders for the order blotter and runs it, returning the rows
 * as a table. Filter fragments are built up as strings from the arguments (client type,
 * securities, book type, client, order instruction number, exchange, product) and from global mode
 * flags. They are then spliced into a derivative SELECT over PENDING_DRV_ORDERS and an equity
 * SELECT over PENDING_ORDERS, which use matching column aliases in the same order. In multiselect
 * mode, BSP and SSP spread SELECTs can be appended through MergedQuery as well. Any exception is
 * logged and the method returns null.
 */
namespace RaldeVia.MiraVex
{
    public partial class clsOrderBlotter
    {
        /// <summary>
        /// Returns the blotter rows, or null when building or running the query throws. An oiNumber
        /// of 0 means no single instruction is targeted, and CLI_SEC then decides how
        /// ORD_InternalRefId is filtered. Text arguments are compared with string.Empty, so an
        /// empty string means "no filter" for that field.
        /// </summary>
        public System.Data.DataTable Get_rs_TreeOrders(string exchange, string bookType, string client, string seclist, 
                                              string clientType, string drv_equity, string CLI_SEC, double oiNumber, 
                                              bool orderBlotterFlag, string productId, string segment, string BulkOIQuery, 
                                              string mkttype, string ordType, bool isAlgo,bool isBSP,bool isSSP)
        {
            string str_algo_cond = string.Empty;
            string str_other_cond = string.Empty;     
            string str_instrument_cond = string.Empty;
            // Table names reused in the FROM clauses, the latest-serial subqueries and the bulk
            // status subqueries, so each query reads from one table throughout.
            string str_pending_orders = "PENDING_DRV_ORDERS";
            string str_pending_orders_eq = "PENDING_ORDERS";
            string str_security_cond1 = string.Empty;
            string str_instrument_spread_cond = string.Empty;
            string str_cp_cond = string.Empty;
            string strInternalRefCond1 = string.Empty;
            string strOrderTypeCnd = string.Empty;
            string strFinalCollection = string.Empty;
            string str_drv_status_cond = string.Empty, str_spread_status_cond = string.Empty, str_eq_status_cond = string.Empty, str_drv_select = string.Empty, str_eq_select = string.Empty;
            string str_remarks_col = string.Empty, str_drv_where = string.Empty, str_eq_where = string.Empty, str_drv_query = string.Empty, str_eq_query = string.Empty;
            string strQuery_bsp = string.Empty;
            string strQuery_ssp = string.Empty;
            string strQuery_spread = string.Empty;
            // Literal placed in the EXPIRY_DATE column of BSP and SSP rows in the derivative
            // query. It stays "x" unless the single-select spread lookup below finds a combined
            // expiry date.
            string strSchVarValue = "x";            
            System.Data.DataTable dataTableResult = null;
            // Set only in multiselect mode once the market type resolves to "SS". These two flags
            // decide whether the BSP and SSP spread queries are built.
            bool isBSP1 = false;
            bool isSSP1 = false;

            try
            {
                // Single-select mode filters on one order type. Multiselect mode keeps derivative
                // and equity rows to '1L' and adds spread rows through separate queries.
                if (!clsVariables.isBlotterMultiselected)
                {
                    if (mkttype == "SS")
                    {
                        // The caller's order type is quoted with single quotes doubled and limited
                        // to leg 1. For example, ordType "BSP" yields " AND ORD_ORDER_TYPE='BSP'
                        // and ORD_LEG_NO ='1' ".
                        strOrderTypeCnd = " AND ORD_ORDER_TYPE='"+ (ordType ?? string.Empty).Replace("'", "''") + "' and ORD_LEG_NO ='1' ";
                    // Reads the combined expiry of instruction oiNumber. The double is
                    // concatenated as its default text, so 12345 becomes "... = 12345".
                    string sql = "select OIB_COMB_EXPDATE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oiNumber;
                    System.Data.DataTable dtrecord = clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                    // The placeholder is replaced only when a row exists and its first column is
                    // not DBNull; otherwise "x" is kept.
                    if (dtrecord != null && dtrecord.Rows.Count > 0 && dtrecord.Rows[0][0] != System.DBNull.Value)
                    {
                        strSchVarValue = dtrecord.Rows[0][0].ToString();
                    }
                    }
                    else
                    {
                        // Outside the spread market, the single-select blotter shows only '1L'
                        // orders.
                        strOrderTypeCnd = " AND ORD_ORDER_TYPE='1L' ";
                    }
                }
                else
                {
                    // Asking for either spread type forces the spread market type, whatever
                    // mkttype was passed in.
                    if (isBSP == true || isSSP == true)
                    {
                        mkttype = "SS";
                    }
                    if(mkttype == "SS")
                    {
                        isBSP1 = isBSP;
                        isSSP1 = isSSP;
                    }
                    // Multiselect derivative and equity rows are still '1L' only, because spread
                    // orders come from the BSP and SSP queries built further down.
                    strOrderTypeCnd = " AND ORD_ORDER_TYPE='1L' ";             
                }                
                
                // In FLOPPY mode neither the client type condition nor the security conditions are
                // built, so both stay empty.
                if (clsBALCommon.gobjclsVariable.Queries != clsConstantsEnums.EnumQueries.FLOPPY)
                {
                    // Query Conditions for client type
                    if (clientType != string.Empty)
                    {
                        str_other_cond = clientType;
                        // clientType goes verbatim inside IN (...), so it must already be a
                        // quoted, comma-separated list such as 'A','B'.
                        str_other_cond = " and b.CM_CLIENT_TYPE in (" + str_other_cond + ") ";
                    }
                    else
                    {
                        str_other_cond = string.Empty;
                    }

                    // Query Conditions for Pending orders and Pending Drv Orders

                    if (seclist != string.Empty)
                    {
                            // The list is wrapped in a single pair of quotes, so security 100
                            // becomes '100'. The two identical conditions feed the derivative and
                            // the equity query respectively.
                            seclist = "'"+seclist+"'";
                        str_instrument_cond = str_instrument_cond + "a.ord_sem_smst_security_id in (" + seclist + ")";
                        str_security_cond1 = str_security_cond1 + "a.ord_sem_smst_security_id in (" + seclist + ")";
                    }
                    else
                    {
                        // With no security list, like '%' lets every security id through while
                        // keeping the WHERE clause well formed.
                        str_instrument_cond = str_instrument_cond + " a.ord_sem_smst_security_id like '%'";
                        str_security_cond1 = str_security_cond1 + " a.ord_sem_smst_security_id like '%'";
                    }
                }

                // Query Conditions for bookType
                if (((bookType == string.Empty) || (bookType == "ALL")))
                {
                    // "ALL" and empty both become the wildcard for the like comparison below.
                    bookType = "%";
                }

                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.NET_POSITION)
                {
                    // The net position query ignores the requested book type and matches every
                    // book.
                    str_cp_cond += " and a.ord_btm_book_type like '%'";
                }
                else
                {
                    str_cp_cond = str_cp_cond + " and a.ord_btm_book_type like ('" + (bookType ?? string.Empty).Replace("'", "''") + "')";
                }

                // Query Conditions for client
                if ((client != string.Empty))
                {
                        // The client is quoted the same way as seclist, so "C01" becomes 'C01'
                        // inside IN (...).
                        client = "'" + client + "'";
                    str_cp_cond = str_cp_cond + " and a.ord_client_id in (" + client + ") ";
                }
                else
                {
                    str_cp_cond = str_cp_cond + " and a.ord_client_id like '%'";
                }
                // Joins each order to its client_master row, which supplies CM_NAME and
                // CM_CLIENT_TYPE to every query that uses this fragment.
                str_cp_cond += " and a.ord_client_id = b.cm_entity_id ";

                // Query Conditions for order no
                if ((oiNumber == 0))
                {
                    // With no instruction number, "NON_OMS" keeps orders without an internal
                    // reference and "TCSID(OMSID)" keeps orders with one. Any other value adds no
                    // reference filter. A null CLI_SEC throws here, and the method then logs and
                    // returns null.
                    if ((CLI_SEC.ToUpper() == "NON_OMS"))
                    {
                        str_cp_cond += " and (a.ORD_InternalRefId = 0 OR a.ORD_InternalRefId = NULL) ";
                    }
                    else if ((CLI_SEC.ToUpper() == "TCSID(OMSID)"))
                    {
                        str_cp_cond += " and (a.ORD_InternalRefId <> 0 and a.ORD_InternalRefId is not NULL) ";
                        // An order passes only if its internal reference names an
                        // ORDER_INSTRUCTION row whose OIB_SL_NO equals the highest serial among
                        // that instruction's rows with status 'Dealing'.
                        strInternalRefCond1 += " and a.ORD_InternalRefId = (select OI.OIB_INT_ORDINSTRUCT_ID from ORDER_INSTRUCTION OI ";
                        strInternalRefCond1 += " where  OI.OIB_INT_ORDINSTRUCT_ID = a.ORD_InternalRefId and ";
                        strInternalRefCond1 += " OI.OIB_SL_NO = (select max(OI2.OIB_SL_NO) from ORDER_INSTRUCTION OI2 ";
                        strInternalRefCond1 += " where  OI.OIB_INT_ORDINSTRUCT_ID = OI2.OIB_INT_ORDINSTRUCT_ID and OI2.OIB_STATUS = 'Dealing'))";
                        str_cp_cond += strInternalRefCond1;
                    }
                }
                else
                {
                    if ((BulkOIQuery != string.Empty))
                    {
                        // BulkOIQuery is appended right after the column name, so it must carry
                        // its own operator, for example "in (101,102)". The preceding fragment
                        // ends in a space, so the missing leading space here still yields valid
                        // SQL.
                        str_cp_cond = str_cp_cond + "and  a.ORD_InternalRefId " + BulkOIQuery;
                    }
                    else
                    {
                        // The double is appended as text, so oiNumber 250 gives "and
                        // a.ORD_InternalRefId = 250".
                        str_cp_cond = str_cp_cond + "and a.ORD_InternalRefId = " + oiNumber;
                    }
                    // A specific instruction also has to pass the same latest-'Dealing' check used
                    // in the TCSID(OMSID) case above.
                    strInternalRefCond1 += " and a.ORD_InternalRefId = (select OI.OIB_INT_ORDINSTRUCT_ID from ORDER_INSTRUCTION OI ";
                    strInternalRefCond1 += " where  OI.OIB_INT_ORDINSTRUCT_ID = a.ORD_InternalRefId and ";
                    strInternalRefCond1 += " OI.OIB_SL_NO = (select max(OI2.OIB_SL_NO) from ORDER_INSTRUCTION OI2 ";
                    strInternalRefCond1 += "where  OI.OIB_INT_ORDINSTRUCT_ID = OI2.OIB_INT_ORDINSTRUCT_ID and OI2.OIB_STATUS = 'Dealing'))";
                    str_cp_cond += strInternalRefCond1;
                }

                // Query Conditions for exchange
                if ((exchange == string.Empty))
                {
                    str_cp_cond += " and a.ord_exch_id like '%'";
                }
                else
                {
                        // The argument is quoted with single quotes doubled, but it is not
                        // upper-cased while the column side is. An exact match therefore needs an
                        // upper-case argument, and '%' or '_' in it act as like wildcards.
                        exchange = "'" + (exchange ?? string.Empty).Replace("'", "''") + "'";
                    str_cp_cond = str_cp_cond + "  and ucase(a.ord_exch_id) like " + exchange;
                }

                // Query Conditions for product id
                if ((productId == string.Empty))
                {
                    str_cp_cond += " and a.ord_productid like '%'";
                }
                else
                {
                        // Product id is handled like exchange: quoted, quotes doubled, compared
                        // against the upper-cased column.
                        productId = "'" + (productId ?? string.Empty).Replace("'", "''") + "'";
                    str_cp_cond = str_cp_cond + " and ucase(a.ord_productid) like " + productId;
                }

                    // Copied before the security_exch_map join is added, because the spread
                    // queries read spread_cmb_master and have no table d.
                    str_instrument_spread_cond = str_cp_cond;

                // Links each order's exchange to the map row; together with the security join this
                // supplies the instrument columns.
                str_cp_cond += " and a.ORD_EXCH_ID = d.SEM_EXM_EXCH_ID ";

                // Query Conditions for bulk modify / cancel
                if ((clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BULK_ORD_MOD_CANCEL || clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.OIQUERY_BULK_CANCEL))
                {
                    // Bulk modify or cancel drops a row whose status is 'E' when an earlier serial
                    // of the same order also had 'E'. Example: serials 1 ('E') and 2 ('E', latest)
                    // give the subquery 'E', so the row is excluded. Serials 1 ('E') and 2 ('M')
                    // keep it.
                    str_drv_status_cond = " AND ORD_STATUS NOT IN  (SELECT ORD_STATUS FROM " + str_pending_orders + "  g WHERE ORD_STATUS = 'E'   ";
                    str_drv_status_cond += " and a.ord_order_no = g.ord_order_no AND g.ORD_SERIAL_NO < ";
                    str_drv_status_cond = str_drv_status_cond + " (SELECT  MAX(ORD_SERIAL_NO) FROM " + str_pending_orders + "  h WHERE ";
                    str_drv_status_cond += " h.ORD_ORDER_NO = g.ORD_ORDER_NO ))";
                    // Same rule for the spread queries, with the outer status qualified as
                    // a.ORD_STATUS.
                    str_spread_status_cond = " AND a.ORD_STATUS NOT IN  (SELECT ORD_STATUS FROM " + str_pending_orders + "  g WHERE ORD_STATUS = 'E'   ";
                    str_spread_status_cond += " and a.ord_order_no = g.ord_order_no AND g.ORD_SERIAL_NO < ";
                    str_spread_status_cond = str_spread_status_cond + " (SELECT  MAX(ORD_SERIAL_NO) FROM " + str_pending_orders + "  h WHERE ";
                    str_spread_status_cond += " h.ORD_ORDER_NO = g.ORD_ORDER_NO ))";
                    // Same rule against the equity pending table.
                    str_eq_status_cond = " AND ORD_STATUS NOT IN (SELECT ORD_STATUS FROM " + str_pending_orders_eq + "  g WHERE ORD_STATUS = 'E'   ";
                    str_eq_status_cond += "  and a.ord_order_no = g.ord_order_no AND g.ORD_SERIAL_NO < ";
                    str_eq_status_cond = str_eq_status_cond + " (SELECT  MAX(ORD_SERIAL_NO) FROM " + str_pending_orders_eq + "  h WHERE ";
                    str_eq_status_cond += " h.ORD_ORDER_NO = g.ORD_ORDER_NO ))";
                }
                if (mkttype == "SS")
                {
                    // The helper supplies extra select columns and a trailing where fragment for
                    // derivatives ("D") and equities ("E"). These are spliced into the two SELECTs
                    // below.
                    clsBALCommon.gobjclsClientQueries.GetSelectNWhereCond(false, false, "D", out str_drv_select, out str_drv_where);
                    clsBALCommon.gobjclsClientQueries.GetSelectNWhereCond(false, false, "E", out str_eq_select, out str_eq_where);
                }
                else
                {
                    clsBALCommon.gobjclsClientQueries.GetSelectNWhereCond(false, false, "D", out str_drv_select, out str_drv_where);
                    clsBALCommon.gobjclsClientQueries.GetSelectNWhereCond(false, false, "E", out str_eq_select, out str_eq_where);
                }

                // A remark consisting only of ';' is shown as a single blank.
                str_remarks_col = " Case  a.ord_remarks when ';' then ' '  else   a.ord_remarks end  as ORD_REMARKKS ";

                // Algo blotters show only orders with ord_reserved '7'. The spread market without
                // algo applies no reserved filter, and every other case excludes '7'.
                if (isAlgo == true)
                {
                    str_algo_cond = " and a.ord_reserved = '7' ";                    
                }
                else if(mkttype == "SS")
                {
                    str_algo_cond = string.Empty;
                }
                else 
                {
                    str_algo_cond = " and a.ord_reserved != '7' ";                    
                }

                // The buy/sell column shows 'BSP' or 'SSP' for spread order types, and their
                // EXPIRY_DATE is strSchVarValue. Only the row with an order's highest serial is
                // kept, and only when that row's remaining quantity is not 0.
                str_drv_query = " select case  when a.ord_order_type='BSP' then 'BSP' when  a.ord_order_type='SSP' then 'SSP' when a.ord_buy_sell_ind in ('B','S') then a.ord_buy_sell_ind end as ORD_BUY_SELL_IND, a.ord_exch_order_no as ORD_EXCH_ORDER_NO ,a.ord_exch_id as ORD_EXCH_ID ,a.ord_client_id as ORD_CLIENT_ID,b.CM_NAME as CM_NAME,  d.INSTRUMENT_NAME as INSTRUMENT_NAME ,d.SYMBOL as SYMBOL ,d.OPTION_TYPE as OPTION_TYPE,Case when  a.ord_order_type in('SSP','BSP') then '" + strSchVarValue + "' when a.ord_order_type = '1L' then d.EXPIRY_DATE end as EXPIRY_DATE,d.STRIKE_PRICE as STRIKE_PRICE, a.ord_btm_emm_mkt_type as ORD_BTM_EMM_MKT_TYPE, a.ord_btm_book_type  as ORD_BTM_BOOK_TYPE,a.ord_open_close as ORD_OPEN_CLOSE,a.ord_cover_uncover as ORD_COVER_UNCOVER,  a.ord_qty_original as ORD_QTY_ORIGINAL ,a.ord_qty_remaining as ORD_QTY_REMAINING,a.ord_order_price as ORD_ORDER_PRICE,a.ORD_TRIGGER_PRICE as ORD_TRIGGER_PRICE, " + str_remarks_col + " ,a.ord_qty_disc_remaining as ORD_QTY_DISC_REMAINING ,a.ord_order_time as ORD_ORDER_TIME,  a.ORD_InternalRefId as ORD_INTERNALREFID, a.ord_order_no as ORD_ORDER_NO, " + str_drv_select + " ,a.ord_serial_no as ORD_SERIAL_NO ,a.ORD_GTC_FLG as ORD_GTC_FLG, a.ORD_DAY_FLG as ORD_DAY_FLG,  a.ORD_IOC_FLG as ORD_IOC_FLG,a.ORD_GOOD_TILL_DAYS as ORD_GOOD_TILL_DAYS,a.ORD_GOOD_TILL_DATE as ORD_GOOD_TILL_DATE,a.ord_aon_flg as ORD_AON_FLG ,  a.ord_min_fill_qty as ORD_MIN_FILL_QTY , a.ORD_MKT_FLG as ORD_MKT_FLG , a.ord_leg_no as ORD_LEG_NO, a.ord_order_type as ORD_ORDER_TYPE ,a.ord_sem_smst_security_id as ORD_SEM_SMST_SECURITY_ID,  a.ORD_DISC_QTY_FLG as ORD_DISC_QTY_FLG,  a.ORD_MIN_FILL_FLG as ORD_MIN_FILL_FLG, a.ORD_COUNTER_BROKER_CODE as ORD_COUNTER_BROKER_CODE,  a.ORD_PRO_CLIENT as ORD_PRO_CLIENT, a.ORD_SETTLER as ORD_SETTLER, a.ORD_ACC_CODE as ORD_ACC_CODE, a.ORD_EPM_EM_ENTITY_ID as ORD_EPM_EM_ENTITY_ID, a.ORD_PARTICIPANT_TYPE as ORD_PARTICIPANT_TYPE,  a.ORD_QTY_FILLED_TODAY as ORD_QTY_FILLED_TODAY, a.ORD_STOP_LOSS_FLG as ORD_STOP_LOSS_FLG,   a.ORD_MIT_FLG as ORD_MIT_FLG, a.ORD_QTY_DISC as ORD_QTY_DISC, '-' as ORD_BUY_BACK_FLG , case ORD_PRODUCTID when  'M' then 'MARGIN' when  'C' then 'CASH' End as ORD_PRODUCTID ,  Case ORD_ORIGIN when 'O' then 'OffMarket' When 'N' then 'Online'  when 'P' then 'Post Close' end as ORD_ORIGIN, ORD_SOURCE_FLG  from " + str_pending_orders + " a , client_master b,security_exch_map d  where  a.ORD_SEM_SMST_SECURITY_ID=d.SEM_SMST_SECURITY_ID  and " + str_instrument_cond + str_cp_cond + str_other_cond + strOrderTypeCnd + str_algo_cond + " and a.ord_serial_no = (select max(ord_serial_no) from " + str_pending_orders + " c  where c.ord_order_no = a.ord_order_no and a.ord_qty_remaining <> 0  )" + str_drv_where + str_drv_status_cond + "";
                // Columns that equities lack are filled with constants ('-', '-0.01', leg 1, MIT
                // 0), giving the same column layout as the derivative query. No order type or leg
                // condition is applied here.
                str_eq_query = "select a.ord_buy_sell_ind as ORD_BUY_SELL_IND, a.ord_exch_order_no as ORD_EXCH_ORDER_NO ,a.ord_exch_id as ORD_EXCH_ID,a.ord_client_id  as ORD_CLIENT_ID,b.CM_NAME as CM_NAME, d.INSTRUMENT_NAME as INSTRUMENT_NAME, d.SYMBOL as SYMBOL, '-' as OPTION_TYPE,   '-' as EXPIRY_DATE, '-0.01' as STRIKE_PRICE, a.ord_btm_emm_mkt_type as ORD_BTM_EMM_MKT_TYPE, a.ord_btm_book_type as ORD_BTM_BOOK_TYPE, '-' as ORD_OPEN_CLOSE , '-' as ORD_COVER_UNCOVER, a.ord_qty_original as ORD_QTY_ORIGINAL,a.ord_qty_remaining as ORD_QTY_REMAINING,a.ord_order_price as ORD_ORDER_PRICE,a.ORD_TRIGGER_PRICE as ORD_TRIGGER_PRICE, " + str_remarks_col + " ,a.ord_qty_disc_remaining as ORD_QTY_DISC_REMAINING,a.ord_order_time as ORD_ORDER_TIME, a.ORD_InternalRefId as ORD_INTERNALREFID, a.ord_order_no as ORD_ORDER_NO, " + str_eq_select + " ,a.ord_serial_no as ORD_SERIAL_NO ,a.ORD_GTC_FLG as ORD_GTC_FLG, a.ORD_DAY_FLG as ORD_DAY_FLG, a.ORD_IOC_FLG as ORD_IOC_FLG,a.ORD_GOOD_TILL_DAYS as ORD_GOOD_TILL_DAYS,a.ORD_GOOD_TILL_DATE as ORD_GOOD_TILL_DATE,a.ord_aon_flg as ORD_AON_FLG, a.ord_min_fill_qty as ORD_MIN_FILL_QTY,a.ORD_MKT_FLG as ORD_MKT_FLG, 1 as ORD_LEG_NO, '-' as ORD_ORDER_TYPE,a.ord_sem_smst_security_id as ORD_SEM_SMST_SECURITY_ID,   a.ORD_DISC_QTY_FLG as ORD_DISC_QTY_FLG,  a.ORD_MIN_FILL_FLG as ORD_MIN_FILL_FLG, a.ORD_COUNTER_BROKER_CODE as ORD_COUNTER_BROKER_CODE,  a.ORD_PRO_CLIENT as ORD_PRO_CLIENT, a.ORD_SETTLER as ORD_SETTLER, a.ORD_ACC_CODE as ORD_ACC_CODE, a.ORD_EPM_EM_ENTITY_ID as ORD_EPM_EM_ENTITY_ID,  a.ORD_PARTICIPANT_TYPE as ORD_PARTICIPANT_TYPE,  a.ORD_QTY_FILLED_TODAY as ORD_QTY_FILLED_TODAY, a.ORD_STOP_LOSS_FLG as ORD_STOP_LOSS_FLG,  0 as  ORD_MIT_FLG, a.ORD_QTY_DISC as ORD_QTY_DISC, '-' as ORD_BUY_BACK_FLG , case ORD_PRODUCTID when  'M' then 'MARGIN' when  'C' then 'CASH' End as ORD_PRODUCTID,  Case ORD_ORIGIN when 'O' then 'OffMarket' When 'N' then 'Online'  when 'P' then 'Post Close' end as ORD_ORIGIN, ORD_SOURCE_FLG from " + str_pending_orders_eq + " a , client_master b,security_exch_map d  where  a.ORD_SEM_SMST_SECURITY_ID=d.SEM_SMST_SECURITY_ID  and " + str_security_cond1 + str_cp_cond + str_other_cond + str_algo_cond + " and a.ord_serial_no = (select max(ord_serial_no) from " + str_pending_orders_eq + " c  where c.ord_order_no = a.ord_order_no and a.ord_qty_remaining <> 0  )  " + str_eq_where + str_eq_status_cond + "";
                // Spread queries are built only for the multiselect blotter.
                if (clsVariables.isBlotterMultiselected)
                {                     
                    if (isBSP1 == true)
                    {
                        // Overwrites the derivative select and where fragments with the spread
                        // helper's versions. The derivative query text above was already built, so
                        // it is not affected.
                        clsBALCommon.gobjclsSpreadClientQueries.GetSelectNWhereCond(false, false, "D", out str_drv_select, out str_drv_where);
                        // Self-joins pending derivative orders a and e on order number. a's
                        // security must be leg one and e's leg two of the same spread_cmb_master
                        // combination. It keeps 'BSP' orders with the same latest-serial,
                        // remaining-quantity rule, and its columns mostly carry no aliases.
                        strQuery_bsp = "select 'BSP' as ord_buy_sell_ind, a.ord_exch_order_no,a.ord_exch_id,a.ord_client_id,b.CM_NAME,  scb1.SCM_INSTRUMENT_NAME1,scb1.SCM_SYMBOL1,'-' as OPTION_TYPE,scb1.scm_comb_exp as EXPIRY_DATE,'-0.01' as STRIKE_PRICE, a.ord_btm_emm_mkt_type,a.ord_btm_book_type,a.ord_open_close,a.ord_cover_uncover,  a.ord_qty_original,a.ord_qty_remaining,a.ord_order_price,a.ORD_TRIGGER_PRICE, " + str_remarks_col + " ,a.ord_qty_disc_remaining,a.ord_order_time,  a.ORD_InternalRefId, a.ord_order_no, " + str_drv_select + " ,a.ord_serial_no,a.ORD_GTC_FLG, a.ORD_DAY_FLG,  a.ORD_IOC_FLG,a.ORD_GOOD_TILL_DAYS,a.ORD_GOOD_TILL_DATE,a.ord_aon_flg,  a.ord_min_fill_qty,a.ORD_MKT_FLG, a.ord_leg_no,a.ord_order_type,scb1.SCM_SECURITY_ID1,  a.ORD_DISC_QTY_FLG,  a.ORD_MIN_FILL_FLG, a.ORD_COUNTER_BROKER_CODE,  a.ORD_PRO_CLIENT, a.ORD_SETTLER, a.ORD_ACC_CODE, a.ORD_EPM_EM_ENTITY_ID, a.ORD_PARTICIPANT_TYPE,  a.ORD_QTY_FILLED_TODAY, a.ORD_STOP_LOSS_FLG,   a.ORD_MIT_FLG, a.ORD_QTY_DISC, '-' as ORD_BUY_BACK_FLG , case a.ORD_PRODUCTID when  'M' then 'MARGIN' when  'C' then 'CASH' End as ORD_PRODUCTID ,  Case a.ORD_ORIGIN when 'O' then 'OffMarket' When 'N' then 'Online'  when 'P' then 'Post Close' end as ORD_ORIGIN, a.ORD_SOURCE_FLG  from " + str_pending_orders + " a," + str_pending_orders + " e , client_master b,spread_cmb_master scb1,spread_cmb_master scb2  where  scb1.SCM_SECURITY_ID1 =a.ord_sem_smst_security_id  and  scb2.SCM_SECURITY_ID2 =e.ord_sem_smst_security_id  and a.ORD_ORDER_NO =  e.ORD_ORDER_NO  and scb1.SCM_SECURITY_ID1 = scb2.SCM_SECURITY_ID1 and scb1.SCM_SECURITY_ID2 = scb2.SCM_SECURITY_ID2  and " + str_instrument_cond + str_instrument_spread_cond + str_other_cond + "  and a.ORD_ORDER_TYPE='BSP'   and a.ord_serial_no = (select max(ord_serial_no) from " + str_pending_orders + " c  where c.ord_order_no = a.ord_order_no and a.ord_qty_remaining <> 0  )  " + str_drv_where + str_spread_status_cond + "";
                    }
                    if (isSSP1 == true)
                    {
                        clsBALCommon.gobjclsSpreadClientQueries.GetSelectNWhereCond(false, false, "D", out str_drv_select, out str_drv_where);
                        // Mirror of the BSP query for 'SSP' orders, reusing the same spread
                        // fragments.
                        strQuery_ssp = "select 'SSP' as ord_buy_sell_ind, a.ord_exch_order_no,a.ord_exch_id,a.ord_client_id,b.CM_NAME,  scb1.SCM_INSTRUMENT_NAME1,scb1.SCM_SYMBOL1,'-' as OPTION_TYPE,scb1.scm_comb_exp as EXPIRY_DATE,'-0.01' as STRIKE_PRICE, a.ord_btm_emm_mkt_type,a.ord_btm_book_type,a.ord_open_close,a.ord_cover_uncover,  a.ord_qty_original,a.ord_qty_remaining,a.ord_order_price,a.ORD_TRIGGER_PRICE, " + str_remarks_col + " ,a.ord_qty_disc_remaining,a.ord_order_time,  a.ORD_InternalRefId, a.ord_order_no, " + str_drv_select + " ,a.ord_serial_no,a.ORD_GTC_FLG, a.ORD_DAY_FLG,  a.ORD_IOC_FLG,a.ORD_GOOD_TILL_DAYS,a.ORD_GOOD_TILL_DATE,a.ord_aon_flg,  a.ord_min_fill_qty,a.ORD_MKT_FLG, a.ord_leg_no,a.ord_order_type,scb1.SCM_SECURITY_ID1,  a.ORD_DISC_QTY_FLG,  a.ORD_MIN_FILL_FLG, a.ORD_COUNTER_BROKER_CODE,  a.ORD_PRO_CLIENT, a.ORD_SETTLER, a.ORD_ACC_CODE, a.ORD_EPM_EM_ENTITY_ID, a.ORD_PARTICIPANT_TYPE,  a.ORD_QTY_FILLED_TODAY, a.ORD_STOP_LOSS_FLG,   a.ORD_MIT_FLG, a.ORD_QTY_DISC, '-' as ORD_BUY_BACK_FLG ,  case a.ORD_PRODUCTID when  'M' then 'MARGIN' when  'C' then 'CASH' End as ORD_PRODUCTID ,  Case a.ORD_ORIGIN when 'O' then 'OffMarket' When 'N' then 'Online'  when 'P' then 'Post Close' end as ORD_ORIGIN, a.ORD_SOURCE_FLG  from " + str_pending_orders + " a," + str_pending_orders + " e , client_master b,spread_cmb_master scb1,spread_cmb_master scb2  where  scb1.SCM_SECURITY_ID1 =a.ord_sem_smst_security_id  and  scb2.SCM_SECURITY_ID2 =e.ord_sem_smst_security_id  and a.ORD_ORDER_NO =  e.ORD_ORDER_NO  and scb1.SCM_SECURITY_ID1 = scb2.SCM_SECURITY_ID1 and scb1.SCM_SECURITY_ID2 = scb2.SCM_SECURITY_ID2  and " + str_instrument_cond + str_instrument_spread_cond + str_other_cond + "  and a.ORD_ORDER_TYPE='SSP'   and a.ord_serial_no = (select max(ord_serial_no) from " + str_pending_orders + " c  where c.ord_order_no = a.ord_order_no and a.ord_qty_remaining <> 0  )  " + str_drv_where + str_spread_status_cond + "";
                    }
                    if (isBSP1 == true && isSSP1 == true)
                    {
                        // When both spread types are requested, their two texts are combined
                        // through MergedQuery.
                        strQuery_spread = clsBALCommon.gobjclsClientQueries.MergedQuery(strQuery_bsp, strQuery_ssp);
                    }
                    else if (isBSP1 == true)
                    {
                        strQuery_spread = strQuery_bsp;
                    }
                    else if (isSSP1 == true)
                    {
                        strQuery_spread = strQuery_ssp;
                    }
                }

                if ((segment == "ALL") || (segment == string.Empty))
                {
                    // "ALL" or empty combines the derivative and equity texts. Any segment other
                    // than the three handled leaves the text empty unless spread text is added
                    // below.
                    strFinalCollection = clsBALCommon.gobjclsClientQueries.MergedQuery(str_drv_query,str_eq_query);
                 }
                 else if ((segment == "EQUITY"))
                 {
                    strFinalCollection = str_eq_query;                   
                 }
                 else if ((segment == "DERIVATIVE"))
                 {
                    strFinalCollection = str_drv_query;
                 }

                    if (clsVariables.isBlotterMultiselected && strQuery_spread != string.Empty)
                    {
                        // Spread rows are merged after the segment choice, so they appear even
                        // when only "EQUITY" was requested.
                        strFinalCollection = clsBALCommon.gobjclsClientQueries.MergedQuery(strFinalCollection, strQuery_spread);
                    }
                // The finished text runs against the local database object and sets the returned
                // table.
                dataTableResult = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strFinalCollection);
            }
            catch (System.Exception ex)
            {
                // Failures are logged and not rethrown, so the caller sees only a null result.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "InsertNewOI", "InsertOI Record failed: " + System.Environment.NewLine + "Error:" + ex.Message);
            }
            // Null here means the query threw or was never executed.
            return dataTableResult;
        }  
    }
}
