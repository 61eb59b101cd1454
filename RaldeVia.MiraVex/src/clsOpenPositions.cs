/*
 * Reads a client's equity obligation rows and changes the product on an existing order.
 * GetPreviousOpenPositions builds a filtered SELECT on OBLIGATIONS from quote-doubled literals and
 * hands it to the shared query helper. UpdateProductForOpenOrder looks for the order in ORDERS,
 * then DRV_ORDERS, then CDX_ORDERS, and sets ORD_PRODUCTID in the first table that holds it and in
 * that table's PENDING_ counterpart. For order type 3 it also sets the AT order type in both
 * tables. All database access and logging go through clsBALCommon.gobjclsFunction, and no state is
 * kept between calls.
 */
using System;
using System.Data;
using System.Text;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// BusinessLayer for Square Off Open Positions
    /// </summary>
    public class clsOpenPositions
    {
        #region     " Methods & Functions "

        /// <summary>
        ///  It will return the obligation data captured for the client.
        /// </summary>
        /// <param name="pstrClientId"></param>
        /// <param name="pstrExchangeId"></param>
        /// <param name="pstrSecurityId"></param>
        /// <returns></returns>
        public DataTable GetPreviousOpenPositions(string pstrClientId, string pstrExchangeId, string pstrSecurityId)
        {
            // Starts as an empty table, so a query that throws leaves the caller with an empty
            // result rather than null.
            DataTable dtbOpenPositions = new DataTable();

            string strSQL = string.Empty;
            string strExchange = string.Empty;

            try
            {
                strSQL = " SELECT O.OBG_DT,O.OBG_EXM_EXCH_ID,OBG_CUM_BUY_QTY,OBG_CUM_SELL_QTY,OBG_CUM_BUY_AMT,OBG_CUM_SELL_AMT FROM OBLIGATIONS O ";

                // The client filter is always applied, and each value goes through
                // EscapeSqlLiteral, so an input like AB'C is written into the SQL as 'AB''C'.
                strExchange = " WHERE O.OBG_ENTITY_ID = '" + EscapeSqlLiteral(pstrClientId) + "'";

                // Only string.Empty skips this filter. A null still adds it, and concatenating the
                // null escape result produces an empty literal.
                if (pstrExchangeId != string.Empty)
                {
                    strExchange = strExchange + " AND O.OBG_EXM_EXCH_ID = '" + EscapeSqlLiteral(pstrExchangeId) + "'";
                }

                if (pstrSecurityId != string.Empty)
                {
                    strExchange = strExchange + " AND O.OBG_SMST_SECURITY_ID = '" + EscapeSqlLiteral(pstrSecurityId) + "'";
                }

                // Added after the optional filters so the statement ends with the product type
                // condition and its terminating semicolon.
                strExchange += " AND O.OBG_PRODUCT_TYPE = 'E';";

                strSQL += strExchange;

                dtbOpenPositions = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSQL);

            }
            catch (Exception exc)
            {
                // The exception is logged and swallowed, so callers cannot tell a failed query
                // from a client with no obligations.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, exc);
            }
            return dtbOpenPositions;
        }

        /// <summary>
        /// Doubling single quotes keeps a value from closing the surrounding SQL literal. A null
        /// input is returned as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Sets ORD_PRODUCTID to toProduct for every row keyed by basketOrderNo in whichever order
        /// table holds it. orderNo is used only in the order type 3 branch.
        /// </summary>
        public void UpdateProductForOpenOrder(string toProduct, string orderField, double basketOrderNo, double orderNo)
        {
            string query = string.Empty;
            string strQueryOrderOCO = string.Empty;

            object[] objParamters = new object[1];

            object[] objOrderParamters = new object[2];

            object[] objOCOOrderParamters = new object[2];

            string TableName = string.Empty;

            string OCOTable = string.Empty;

            DataTable dtbOrderDetails = new DataTable();

            // Collects a step-by-step trace that is written once, either at the end of the success
            // path or by the exception handler.
            StringBuilder sbLog = new StringBuilder();

            string orderNoOCOName = string.Empty;

            int OrderType = 0;

            try
            {
                sbLog.Append("Time of starting the request. " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));

                // Check order field is having basket order number or not. If not, assing order no to order field.
                if ("ORD_BOB_BASKET_ORD_NO".Equals(orderField))
                {
                    orderNoOCOName = "ORD_BOB_BASKET_ORD_NO";
                }
                else
                {
                    // Any orderField other than the exact basket column name falls back to
                    // ORD_ORDER_NO. The column name comes from these literals rather than from the
                    // argument, so only these two names can reach the SQL text.
                    orderNoOCOName = "ORD_ORDER_NO";
                }
                sbLog.Append(Environment.NewLine + "Starting execution: ToProduct: " + toProduct + " OrderField: " + orderNoOCOName + " OrderNumber: " + basketOrderNo.ToString());

                // basketOrderNo is the @ORDER_NO value for the lookups and the product updates,
                // whichever column was chosen.
                objParamters[0] = basketOrderNo;
                sbLog.Append(Environment.NewLine + "After setting the parameterCount: OrderField: " + orderNoOCOName + " OrderNumber " + objParamters[0].ToString());

                TableName = "ORDERS";
                query = "SELECT * FROM ORDERS WHERE " + orderNoOCOName + " = @ORDER_NO ";

                dtbOrderDetails = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("FindRowCount", query, ref objParamters);

                // The tables are tried in the order ORDERS, DRV_ORDERS, CDX_ORDERS, and the first
                // one returning a row wins. TableName keeps that choice for the later updates. If
                // no table matches, the trace is logged and the method returns without updating
                // anything.
                if (dtbOrderDetails == null || dtbOrderDetails.Rows.Count <= 0)
                {
                    TableName = "DRV_ORDERS";
                    query = "SELECT * FROM DRV_ORDERS WHERE " + orderNoOCOName + " = @ORDER_NO ";
                    dtbOrderDetails = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("FindRowCount", query, ref objParamters);
                    if (dtbOrderDetails == null || dtbOrderDetails.Rows.Count <= 0)
                    {
                        TableName = "CDX_ORDERS";
                        query = "SELECT * FROM CDX_ORDERS WHERE " + orderNoOCOName + " = @ORDER_NO ";
                        dtbOrderDetails = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("FindRowCount", query, ref objParamters);
                        if (dtbOrderDetails == null || dtbOrderDetails.Rows.Count <= 0)
                        {
                            sbLog.Append(Environment.NewLine + "Order not found.");
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOpenPositions:UpdateProductForOpenOrder", sbLog.ToString());
                            return;
                        }
                    }
                }

                // The order type is read from the first matching row only, although a basket key
                // can match several rows.
                OrderType = clsBALCommon.gobjclsFunction.ConvertToInt(dtbOrderDetails.Rows[0]["ORD_AT_ORDER_TYPE"].ToString());

                objOrderParamters[0] = toProduct;
                objOrderParamters[1] = basketOrderNo;
                sbLog.Append(Environment.NewLine + "Starting execution: ToProduct: " + objOrderParamters[0].ToString() + " OrderField: " + orderNoOCOName + " OrderNumber: " + objOrderParamters[1].ToString());

                // The update uses the same column and key as the lookup, so it changes every row
                // the lookup found, such as all orders of one basket.
                query = "UPDATE " + TableName + " SET ORD_PRODUCTID = @TO_PRODUCT WHERE " + orderNoOCOName + " = @ORDER_NO ";
                int rowCount = clsBALCommon.gobjclsFunction.ExecuteNonQuery("UpdatingCoverProduct", query, ref objOrderParamters);
                sbLog.Append(Environment.NewLine + "After execution of query");

                // Zero affected rows is only recorded in the trace and is not treated as an error.
                if (rowCount > 0)
                {
                    sbLog.Append(Environment.NewLine + "Execution is successful for: " + TableName);
                }
                else
                {
                    sbLog.Append(Environment.NewLine + "Execution is not successful for: " + TableName);
                }

                // The pending table name is derived from the matched table, so DRV_ORDERS becomes
                // PENDING_DRV_ORDERS. This update runs even when the main update changed nothing,
                // and it reuses the same parameters.
                OCOTable = "PENDING_" + TableName;
                query = "UPDATE " + OCOTable + " SET ORD_PRODUCTID = @TO_PRODUCT WHERE " + orderNoOCOName + " = @ORDER_NO ";
                int retRowCount = clsBALCommon.gobjclsFunction.ExecuteNonQuery("UpdatingCoverProduct", query, ref objOrderParamters);
                sbLog.Append(Environment.NewLine + "After execution of query");

                if (retRowCount > 0)
                {
                    sbLog.Append(Environment.NewLine + "Execution is successful for: " + OCOTable);
                }
                else
                {
                    sbLog.Append(Environment.NewLine + "Execution is not successful for: " + OCOTable);
                }

                // Order type 3 is logged as a bracket order. This branch switches the key to
                // ORD_ORDER_NO with orderNo, so only that single order gets AT order type 1, not
                // the whole basket.
                if (OrderType == 3)
                {
                    sbLog.Append(Environment.NewLine + "This is a bracket order.");
                    orderNoOCOName = "ORD_ORDER_NO";
                    objOCOOrderParamters[0] = (short)1;
                    objOCOOrderParamters[1] = orderNo;
                    sbLog.Append(Environment.NewLine + "Starting execution: 1 ToATOrderType: " + objOCOOrderParamters[0].ToString() + " OrderNumber: " + objOCOOrderParamters[1].ToString());

                    strQueryOrderOCO = "UPDATE " + TableName + " SET ORD_AT_ORDER_TYPE = @TO_AT_ORDER_TYPE WHERE " + orderNoOCOName + " = @ORDER_NO";

                    int rowCountAT1 = clsBALCommon.gobjclsFunction.ExecuteNonQuery("UpdatingATOrderType", strQueryOrderOCO, ref objOCOOrderParamters);
                    if (rowCountAT1 > 0)
                    {
                        sbLog.Append(Environment.NewLine + "1 AT Order Type Execution is successful for: " + TableName);
                    }
                    else
                    {
                        sbLog.Append(Environment.NewLine + "1 AT Order Type Execution is not successful for: " + TableName);
                    }

                    sbLog.Append(Environment.NewLine + "Starting execution: 4 ToATOrderType: " + objOCOOrderParamters[0].ToString() + " OrderNumber: " + objOCOOrderParamters[1].ToString());

                    // Applies the same AT order type and key to the pending table chosen earlier.
                    strQueryOrderOCO = "UPDATE " + OCOTable + " SET ORD_AT_ORDER_TYPE = @TO_AT_ORDER_TYPE WHERE " + orderNoOCOName + " = @ORDER_NO";

                    int rowCountAT = clsBALCommon.gobjclsFunction.ExecuteNonQuery("UpdatingATOrderType", strQueryOrderOCO, ref objOCOOrderParamters);
                    if (rowCountAT > 0)
                    {
                        sbLog.Append(Environment.NewLine + "2 AT Order Type Execution is successful for: " + OCOTable);
                    }
                    else
                    {
                        sbLog.Append(Environment.NewLine + "2 AT Order Type Execution is not successful for: " + OCOTable);
                    }
                }
                // The trace is logged here only when no exception occurred. The not-found case
                // logs and returns earlier.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOpenPositions:UpdateProductForOpenOrder", sbLog.ToString());
            }
            catch (Exception excGeneral)
            {
                // On failure, the partial trace is logged to the service log as critical. The
                // exception is not rethrown, so the caller sees a normal return.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "clsOpenPositions", "UpdateProductForOpenOrder",
                                excGeneral, sbLog.ToString(), clsConstantsEnums.EnumCriticality.Critical,
                                clsConstantsEnums.EnumRespOutputColor.Red,
                                string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        #endregion     " Methods & Functions "
    }
}
