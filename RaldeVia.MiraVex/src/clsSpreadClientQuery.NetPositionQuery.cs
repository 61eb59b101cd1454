/*
 * Builds SQL text for a net-position view and loads spread activity-log tables with a multiplier
 * per row. GetNetPositionWholeQuery assembles up to four candidate queries from filter strings
 * held on the class (Segment, Product, OrderStatusNetPos and several where-clause fragments), then
 * returns one of them according to segment, product and order status. Along the way it stores the
 * cumulative derivative query in QrydrvPosition and writes two global values in clsVariables.
 * ShowResultsForActivityLog runs the buy or sell activity-log query and adds a MULTIPLIER_FACTOR
 * column, looked up from a shared dictionary keyed by exchange, instrument and security id.
 */
using System;
using System.Text;

namespace RaldeVia.MiraVex
{
    public partial class clsSpreadClientQuery
    {
        #region Public Fucntions

        /// <summary>
        /// This function is to get the Query formed for getting the net Position.
        /// </summary>
        /// <returns></returns>
        public string GetNetPositionWholeQuery()
        {
            // Any exception raised while building or choosing a query is logged as critical and
            // turned into an empty string, so callers get the same result as for an unmatched
            // segment.
            try
            {
                // The builder whose text is returned for segment "E" outside the ML cumulative
                // case.
                StringBuilder sqlBuilderCM = new StringBuilder();
                StringBuilder sqlBuilderDrv = new StringBuilder();

                // The cumulative derivative query, returned for segment "D" when the order status
                // is "Cumm".
                StringBuilder sqlBuilderDrvCummPos = new StringBuilder();
                // The cumulative query for the ML product, returned for segment "E" with product
                // "ML" and status "Cumm".
                StringBuilder sqlBuilderCashMlbCummPos = new StringBuilder();
                // The global flag picks the source view: NetposDrvquery when set,
                // NetposDrvNoModquery otherwise; both branches produce the same column list and
                // grouping.
                if (clsVariables.gbDRVModDone == true)
                { 
                    //Query for drv -  For the modified
                    sqlBuilderDrv.Append("select ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    // Option type 'XX' and strike price -0.01 are shown as a blank, and the rows
                    // are aggregated by summing buy and sell quantities and values.
                    sqlBuilderDrv.Append(" b.instrument_name instrument_name,b.symbol symbol,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,b.expiry_date expiry_date, CASE WHEN  b.STRIKE_PRICE = -0.01 then ' ' else  b.STRIKE_PRICE END as  STRIKE_PRICE ,sum(buy_value) as buy_value,sum(buy_qty) as buy_qty,");
                    // Average prices and net figures come back from the query as single-space
                    // placeholders, not computed values.
                    sqlBuilderDrv.Append(" ' ' as AvgBuyPrice, ' ' as AvgSellPrice,sum(sell_qty) as sell_qty,sum(sell_value) as sell_value,' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,");
                    sqlBuilderDrv.Append(" 0 as ord_InternalrefId,ord_btm_book_type,ord_acc_code,");
                    // Settlement type codes 1 to 4 are mapped to NRO/NRE PIS labels; 0 and any
                    // other code give an empty string.
                    sqlBuilderDrv.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    sqlBuilderDrv.Append(" when 1 then 'NRO PIS'");
                    sqlBuilderDrv.Append(" when 2 then 'NRO NON-PIS'");
                    sqlBuilderDrv.Append(" when 3 then 'NRE PIS'");
                    sqlBuilderDrv.Append(" when 4 then 'NRE NON-PIS'");
                    sqlBuilderDrv.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE");
                    // For a specific segment the join condition is appended with no connector, so
                    // any leading "and" must come from otherWhereCond itself. For "ALL" the clause
                    // ends in "and", so otherWhereCond is joined directly as the next condition.
                    if (Segment != "ALL")
                    {
                        sqlBuilderDrv.Append(" from NetposDrvquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id " );
                    }
                    else
                    {
                        sqlBuilderDrv.Append(" from NetposDrvquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id and");
                    }
                    sqlBuilderDrv.Append(otherWhereCond);
                    // The algo condition is appended only when otherWhereCond has text, so it is
                    // never added on its own after the join condition.
                    if (otherWhereCond.Length != 0)
                    {
                        sqlBuilderDrv.Append(lAlgoWhereCond);
                    }
                    // The derivative-specific condition is always appended, after the general and
                    // algo conditions and before the GROUP BY.
                    sqlBuilderDrv.Append(otherWhereCondDeriavative);
                    // The grouping lists every non-aggregated selected column, so each row is one
                    // client, product, security, book type, account and settlement type per
                    // exchange.
                    sqlBuilderDrv.Append(" Group By a.ord_exch_id,a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,b.option_type,b.expiry_date, b.strike_price,a.ord_btm_book_type,A.ORD_aCC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                }
                else
                {
                    //Query for drv -  For the unmodified
                    sqlBuilderDrv.Append("select ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    // Same column list as the modified branch, so both views give identical result
                    // shapes.
                    sqlBuilderDrv.Append(" b.instrument_name instrument_name,b.symbol symbol,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,b.expiry_date expiry_date, CASE WHEN  b.STRIKE_PRICE = -0.01 then ' ' else  b.STRIKE_PRICE END as  STRIKE_PRICE ,sum(buy_value) as buy_value,sum(buy_qty) as buy_qty,");
                    sqlBuilderDrv.Append(" ' ' as AvgBuyPrice, ' ' as AvgSellPrice,sum(sell_qty) as sell_qty,sum(sell_value) as sell_value,' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,");
                    sqlBuilderDrv.Append(" 0 as ord_InternalrefId,ord_btm_book_type,ord_acc_code,");
                    sqlBuilderDrv.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    sqlBuilderDrv.Append(" when 1 then 'NRO PIS'");
                    sqlBuilderDrv.Append(" when 2 then 'NRO NON-PIS'");
                    sqlBuilderDrv.Append(" when 3 then 'NRE PIS'");
                    sqlBuilderDrv.Append(" when 4 then 'NRE NON-PIS'");
                    sqlBuilderDrv.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE");
                    if (Segment != "ALL")
                    {
                        sqlBuilderDrv.Append(" from NetposDrvNoModquery as a , security_exch_map as b where  b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                    }
                    else
                    {
                        sqlBuilderDrv.Append(" from NetposDrvNoModquery as a , security_exch_map as b where  b.sem_smst_security_id = a.ord_sem_smst_security_id and");
                    }
                    sqlBuilderDrv.Append(otherWhereCond);
                    if (otherWhereCond.Length != 0)
                    {
                        sqlBuilderDrv.Append(lAlgoWhereCond);
                    }
                    sqlBuilderDrv.Append(otherWhereCondDeriavative);
                    sqlBuilderDrv.Append(" Group By a.ord_exch_id,a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,");
                    sqlBuilderDrv.Append(" b.option_type,b.expiry_date, b.strike_price,a.ord_btm_book_type,A.ORD_aCC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                }

                //Query for Position as on previous - caption Summary
                sqlBuilderDrvCummPos.Append("select a.pos_exch_id, a.ord_client_id ,a.productid,a.pos_contract_id,b.instrument_name,b.symbol,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,");
                sqlBuilderDrvCummPos.Append(" b.expiry_date,CASE WHEN  b.STRIKE_PRICE = -0.01 then ' ' else  b.STRIKE_PRICE END as  STRIKE_PRICE ,sum(a.pos_cum_buy_value) as pos_cum_buy_value,sum(a.pos_cum_buy_qty) as pos_cum_buy_qty ,' ' as AvgBuyPrice,' ' as AvgSellPrice , sum(a.pos_cum_sell_qty) as pos_cum_sell_qty,");
                sqlBuilderDrvCummPos.Append(" sum(a.pos_cum_sell_value) as pos_cum_sell_value,' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,0 as ord_InternalrefId,a.ord_btm_book_type,a.ord_acc_code,");

                    sqlBuilderDrvCummPos.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    sqlBuilderDrvCummPos.Append(" when 1 then 'NRO PIS'");
                    sqlBuilderDrvCummPos.Append(" when 2 then 'NRO NON-PIS'");
                    sqlBuilderDrvCummPos.Append(" when 3 then 'NRE PIS'");
                    sqlBuilderDrvCummPos.Append(" when 4 then 'NRE NON-PIS'");
                    sqlBuilderDrvCummPos.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE");
                sqlBuilderDrvCummPos.Append(" from NetposCummQuery a,security_exch_map as b, client_master c where a.ord_client_id =c.CM_ENTITY_ID and b.sem_smst_security_id = a.pos_contract_id");
                // PositionCond and whereCondOI are appended right after the join conditions, so
                // each must begin with its own conjunction.
                sqlBuilderDrvCummPos.Append(PositionCond);
                sqlBuilderDrvCummPos.Append(whereCondOI);
                // This repeats the security join already in the FROM clause; it adds no new
                // filter.
                sqlBuilderDrvCummPos.Append(" and a.pos_contract_id =b.sem_smst_security_id ");
                sqlBuilderDrvCummPos.Append(" group  by a.pos_exch_id,a.ord_client_id,a.productid, a.pos_contract_id, b.instrument_name,");
                sqlBuilderDrvCummPos.Append(" b.symbol, b.option_type,b.strike_price, a.ord_btm_book_type,b.expiry_date,b.Strike_Price,A.ORD_ACC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");



                //select query for cash commodity and MLB
                sqlBuilderCashMlbCummPos.Append("select a.pos_exch_id, a.ord_client_id ,a.productid,a.pos_SEM_SMT_SECURITY_ID,'EQUITY' as instrument_name,a.pos_SEM_SMT_SECURITY_ID AS symbol,' ' as option_type,");
                sqlBuilderCashMlbCummPos.Append(" ' ' as expiry_date,' ' as strike_price,sum(a.pos_cum_buy_value) as pos_cum_buy_value,sum(a.pos_cum_buy_qty) as pos_cum_buy_qty ,' ' as AvgBuyPrice,' ' as AvgSellPrice ,");
                sqlBuilderCashMlbCummPos.Append(" sum(a.pos_cum_sell_qty) as pos_cum_sell_qty,sum(a.pos_cum_sell_value) as pos_cum_sell_value,' 'as Netqty,' ' as NetValue,");
                sqlBuilderCashMlbCummPos.Append("' ' as AvgNetPrice,0 as ord_InternalrefId,a.ord_btm_book_type,");
                sqlBuilderCashMlbCummPos.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sqlBuilderCashMlbCummPos.Append(" when 1 then 'NRO PIS'");
                sqlBuilderCashMlbCummPos.Append(" when 2 then 'NRO NON-PIS'");
                sqlBuilderCashMlbCummPos.Append(" when 3 then 'NRE PIS'");
                sqlBuilderCashMlbCummPos.Append(" when 4 then 'NRE NON-PIS'");
                sqlBuilderCashMlbCummPos.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE");

                // Mlbpositioncond and whereCondOI follow the client join and must supply their own
                // leading conjunctions.
                sqlBuilderCashMlbCummPos.Append(" from NetposmlbCummQuery a, client_master b where a.ord_client_id =b.CM_ENTITY_ID");
                sqlBuilderCashMlbCummPos.Append(Mlbpositioncond);
                sqlBuilderCashMlbCummPos.Append(whereCondOI);
                sqlBuilderCashMlbCummPos.Append(" group  by a.pos_exch_id,a.ord_client_id,a.productid, a.pos_sem_smt_security_id, a.ord_btm_book_type,a.ORD_CLIENT_SETTLEMENT_TYPE");
                // QrydrvPosition is refreshed only for the "Cumm" status; otherwise it keeps
                // whatever value it held before.
                if (OrderStatusNetPos != null && OrderStatusNetPos .ToString() == "Cumm")
                {
                    QrydrvPosition = sqlBuilderDrvCummPos.ToString();
                }
                // These globals are set on every call that reaches this point, whichever query is
                // returned, and the second one records the current order status text.
                clsVariables.gstrNetProductmlb = "ML";
                clsVariables.gstrNetRefIDmlb = OrderStatusNetPos.ToString();
                // Branches are tested in order. For example, Segment "E", Product "ML" and status
                // "Cumm" fail the second test, skip "D", and reach the fourth branch, which
                // returns the ML cumulative query.
                if (Segment == "ALL")
                {
                    
                    // For "ALL" the derivative order-level query is returned, whatever the order
                    // status.
                    return sqlBuilderDrv.ToString();
                }
                else if (Segment == "E" && !(Product == "ML" && OrderStatusNetPos.ToString() == "Cumm"))
                {
                    return sqlBuilderCM.ToString();
                }
                else if (Segment == "D")
                {
                    if (OrderStatusNetPos.ToString() == "Cumm")
                    {
                         // This is the cumulative query text stored above in this same call.
                         return QrydrvPosition;
                    }
                    else
                    {
                        return sqlBuilderDrv.ToString();
                    }
                }
                else if (Segment == "E" && Product == "ML" && OrderStatusNetPos.ToString() == "Cumm")
                {
                    return sqlBuilderCashMlbCummPos.ToString();
                }
                else
                {
                    // Any other segment value yields an empty string.
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                // The failure is logged under ClientQueries/GetNetPositionWholeQuery with critical
                // severity before falling back to an empty query.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "ClientQueries", "GetNetPositionWholeQuery", ex, string .Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string .Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                return string .Empty;
            }
        }

        /// <summary>
        /// "BSP" fills the buy activity table; any other value, including null, fills the sell
        /// table using the "SSP" query. Returns true once the chosen table is loaded and tagged,
        /// and false after a logged exception.
        /// </summary>
        public bool ShowResultsForActivityLog(string buysell)
        {
            try
            {
                string SQLString;
                if (buysell == "BSP")
                {
                    SQLString = GetActivityLogWholeQuery("BSP");
                    _dtSpreadBuyActivityLog = clsBALCommon.gobjclsFunction.ExecuteReader(SQLString);
                    // The new integer column is filled for every row below, so the table leaves
                    // this method with no null multipliers.
                    _dtSpreadBuyActivityLog.Columns.Add("MULTIPLIER_FACTOR", typeof(int));
                    for (int i = 0; i <= _dtSpreadBuyActivityLog.Rows.Count - 1; i++)
                    {
                        if (i > int.MaxValue) { break; }
                        string exh_id = _dtSpreadBuyActivityLog.Rows[i][colSpreadPendORD_EXCH_ID].ToString();
                        string instrument = _dtSpreadBuyActivityLog.Rows[i]["INSTRUMENT"].ToString();
                        string sec_id = _dtSpreadBuyActivityLog.Rows[i][colSpreadPendORD_sem_smst_security_id].ToString();
                        // The lookup key is the three trimmed values joined with no separator; for
                        // example, exchange "A ", instrument "B" and security " 7" give "AB7".
                        string key = exh_id.Trim() + instrument.Trim() + sec_id.Trim();
                        if (clsBALCommon.gobjclsVariable.dictCdxMultiplier.ContainsKey(key))
                        {
                            // The dictionary value is stored as its string form, which the
                            // DataTable converts into the int column.
                            _dtSpreadBuyActivityLog.Rows[i]["MULTIPLIER_FACTOR"] = clsBALCommon.gobjclsVariable.dictCdxMultiplier[key.Trim()].ToString();
                        }
                        else
                        {
                            // Rows whose key is not in the dictionary get a multiplier of 1.
                            _dtSpreadBuyActivityLog.Rows[i]["MULTIPLIER_FACTOR"] = 1;
                        }
                    }
                }
                else
                {
                    // Same processing as the buy branch, applied to the sell activity table.
                    SQLString = GetActivityLogWholeQuery("SSP");
                    _dtSpreadSellActivityLog = clsBALCommon.gobjclsFunction.ExecuteReader(SQLString);
                    _dtSpreadSellActivityLog.Columns.Add("MULTIPLIER_FACTOR", typeof(int));
                    for (int i = 0; i <= _dtSpreadSellActivityLog.Rows.Count - 1; i++)
                    {
                        if (i > int.MaxValue) { break; }
                        string exh_id = _dtSpreadSellActivityLog.Rows[i][colSpreadPendORD_EXCH_ID].ToString();
                        string instrument = _dtSpreadSellActivityLog.Rows[i]["INSTRUMENT"].ToString();
                        string sec_id = _dtSpreadSellActivityLog.Rows[i][colSpreadPendORD_sem_smst_security_id].ToString();
                        string key = exh_id.Trim() + instrument.Trim() + sec_id.Trim();
                        if (clsBALCommon.gobjclsVariable.dictCdxMultiplier.ContainsKey(key))
                        {
                            _dtSpreadSellActivityLog.Rows[i]["MULTIPLIER_FACTOR"] = clsBALCommon.gobjclsVariable.dictCdxMultiplier[key.Trim()].ToString();
                        }
                        else
                        {
                            _dtSpreadSellActivityLog.Rows[i]["MULTIPLIER_FACTOR"] = 1;
                        }
                    }
                }
                return true;


            }
            catch (Exception ex)
            {
                // The exception is logged and reported as false; a table assigned before the
                // failure stays in its field.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                return false;

            }
        }
        #endregion
    }
}
