/*
 * Applies exchange responses for two-leg spread orders and trade give-up confirmations to the
 * local order tables. Each handler decodes the received byte buffer into a message structure and
 * calls Twiddle on it before reading any field, then picks tables by the segment character in the
 * response header. The spread handlers first check D2C1Flag. When it is 'Y' they only request an
 * order refresh and write nothing. Otherwise each leg goes through an update-then-insert on both
 * the order table and the pending table, and a confirmed spread tied to an order instruction adds
 * its quantity to that instruction's outstanding figures, which are then sent on. Errors are
 * logged as critical and not rethrown.
 */
using System;
using System.Linq;
using System.Data;


using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using TormeDex;
using FarPoint.Win.Spread;


namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Two statements run as one batch. The first adds the given NSE and BSE quantities to the
        /// instruction's outstanding columns. The second reads the instruction's quantity fields
        /// back, but only while its status is one of the five listed. The update applies whatever
        /// the status, so a row in another status is changed yet returns no rows. Ordering by
        /// OIB_SL_NO descending puts the highest serial first when several rows share the id.
        /// </summary>
        private const string UpdateOrderInstructionQuery = "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = OIB_NSE_OUT_QTY + @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY + @OIB_BSE_OUT_QTY where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit') order by OIB_SL_NO desc";

        /// <summary>
        /// Marks both legs of a rejected spread with status R and transaction code 2154. Segment D
        /// writes derivative order rows and F writes CDX order rows; any other segment writes
        /// nothing. The transcode argument is not read.
        /// </summary>
        private void Exch2LSpreadOrderErrorResp(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode)
        {
            ORDER_SPREAD_2L spreadOrder = StructureFactory<ORDER_SPREAD_2L>.GetStructure(dbDataReceived.pbyteReceived);
            spreadOrder.Twiddle();
            string query;
            try
            {
                // For a D2C1 message the method only asks for a refresh of orders matching these
                // fields, then returns before any table is written. Only the first leg's security
                // goes into the filter.
                if (spreadOrder.D2C1Flag == 'Y')
                {
                    clsConstantsEnums.AutoRefreshParameters refreshParameters = new clsConstantsEnums.AutoRefreshParameters();
                    refreshParameters.Client = clsBALCommon.gobjclsFunction.getString(spreadOrder.ClientId);
                    refreshParameters.Exch = clsBALCommon.gobjclsFunction.getString(spreadOrder.IntRespHeader.ExcgId);
                    refreshParameters.isTradesOrConfimation = false;
                    refreshParameters.ProductType = Convert.ToString(spreadOrder.ProductID);
                    refreshParameters.SecurityId = clsBALCommon.gobjclsFunction.getString(spreadOrder.Spread_leg[0].SecurityId);
                    refreshParameters.Segment = Convert.ToString(spreadOrder.IntRespHeader.Segment);
                    UpdateOrsers(refreshParameters);
                    return;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:Exch2LSpreadOrderConfirmation", "", ex, clsBALCommon.gobjclsFunction.StructureToString(spreadOrder), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                // A failure while building or sending the refresh still ends a D2C1 message here,
                // so it never falls through to the table writes below.
                if (spreadOrder.D2C1Flag == 'Y')
                {
                    return;
                }
            }
            query = "";
            try
            {
                if (spreadOrder.IntRespHeader.Segment.ToString() == "D")
                {
                    // The returned array is indexed as two entries, one per leg. Both legs get the
                    // same status, code and flag before any query is built from them.
                    DbUpdate.DRV_ORDERS[] drvOrders = GetSpreadDrvOrd(spreadOrder);
                    drvOrders[0].ORD_STATUS = "R";
                    drvOrders[1].ORD_STATUS = "R";
                    drvOrders[0].ORD_TRANS_CODE = 2154d;
                    drvOrders[1].ORD_TRANS_CODE = 2154d;
                    drvOrders[0].ORD_TRL_AT_MKT_FLAG = 'N';
                    drvOrders[1].ORD_TRL_AT_MKT_FLAG = 'N';
                    for (int leg = 0; leg < 2; leg++)
                    {
                        // Each leg is an upsert: the update runs first and the insert runs only
                        // when the update touched no row. A repeated response therefore overwrites
                        // the existing row instead of adding a duplicate.
                        query = drvOrders[leg].UpdSpreadExchOrdResp();
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(query) == 0)
                        {
                            query = drvOrders[leg].InsertDrvOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(query);
                        }
                        // The pending-order table gets its own update-or-insert, whatever the
                        // outcome for the main order table was.
                        query = drvOrders[leg].UpdSpreadPendExchOrdResp();
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(query) == 0)
                        {
                            query = drvOrders[leg].InsertDrvPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(query);
                        }
                    }
                }
                else if (spreadOrder.IntRespHeader.Segment.ToString() == "F")
                {
                    // CDX legs get the same status and code as derivative legs, but no
                    // trail-at-market flag is set for them.
                    DbUpdate.CDX_ORDERS[] cdxOrders = GetSpreadCdxOrd(spreadOrder);
                    cdxOrders[0].ORD_STATUS = "R";
                    cdxOrders[1].ORD_STATUS = "R";
                    cdxOrders[0].ORD_TRANS_CODE = 2154d;
                    cdxOrders[1].ORD_TRANS_CODE = 2154d;
                    for (int leg = 0; leg < 2; leg++)
                    {
                        query = cdxOrders[leg].UpdCDXSpreadExchOrdResp();
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(query) == 0)
                        {
                            query = cdxOrders[leg].InsertCDXOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(query);
                        }
                        query = cdxOrders[leg].UpdCDXSpreadPendExchOrdResp();
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(query) == 0)
                        {
                            query = cdxOrders[leg].InsertCDXPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(query);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:Exch2LSpreadOrderConfirmation", "", ex, clsBALCommon.gobjclsFunction.StructureToString(spreadOrder), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Records an accepted spread with status C and transaction code 2124 on both legs. For an
        /// instruction-linked spread it then moves the first leg's quantity into the order
        /// instruction's outstanding totals. The receipt is logged to the LOGTWS channel before
        /// anything else. After the table work, a parameterless UpdateOrsers call runs for every
        /// non-D2C1 message.
        /// </summary>
        private void Exch2LSpreadOrderConfirmation(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode)
        {
            ORDER_SPREAD_2L spreadOrder = StructureFactory<ORDER_SPREAD_2L>.GetStructure(dbDataReceived.pbyteReceived);
            spreadOrder.Twiddle();
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "DbUpdate: Exch2LSpreadOrderConfirmation_Pending :" + transcode.ToString(), clsBALCommon.gobjclsFunction.StructureToString(spreadOrder));
            string query;
            double nseOutQty, bseOutQty;
            try
            {
                if (spreadOrder.D2C1Flag == 'Y')
                {
                    clsConstantsEnums.AutoRefreshParameters refreshParameters = new clsConstantsEnums.AutoRefreshParameters();
                    refreshParameters.Client = clsBALCommon.gobjclsFunction.getString(spreadOrder.ClientId);
                    refreshParameters.Exch = clsBALCommon.gobjclsFunction.getString(spreadOrder.IntRespHeader.ExcgId);
                    refreshParameters.isTradesOrConfimation = false;
                    refreshParameters.ProductType = Convert.ToString(spreadOrder.ProductID);
                    refreshParameters.SecurityId = clsBALCommon.gobjclsFunction.getString(spreadOrder.Spread_leg[0].SecurityId);
                    refreshParameters.Segment = Convert.ToString(spreadOrder.IntRespHeader.Segment);
                    UpdateOrsers(refreshParameters);
                    return;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:Exch2LSpreadOrderConfirmation", "", ex, clsBALCommon.gobjclsFunction.StructureToString(spreadOrder), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                if (spreadOrder.D2C1Flag == 'Y')
                {
                    return;
                }
            }
            // Both outstanding quantities start at zero. An exchange other than BSE or NSE
            // therefore leaves the instruction's totals unchanged while its row is still read back
            // and sent.
            query = "";
            nseOutQty = 0d;
            bseOutQty = 0d;
            try
            {
                if (spreadOrder.IntRespHeader.Segment.ToString() == "D")
                {
                    DbUpdate.DRV_ORDERS[] drvOrders = GetSpreadDrvOrd(spreadOrder);
                    drvOrders[0].ORD_STATUS = "C";
                    drvOrders[1].ORD_STATUS = "C";
                    drvOrders[0].ORD_TRANS_CODE = 2124d;
                    drvOrders[1].ORD_TRANS_CODE = 2124d;
                    query = drvOrders[0].UpdSpreadExchOrdResp();
                    int rowsAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(query);
                    // These flags are set after the first leg's order-table update has already
                    // run, so that update uses the value GetSpreadDrvOrd produced. The insert for
                    // leg 0 and every later query for both legs see 'N'.
                    drvOrders[0].ORD_TRL_AT_MKT_FLAG = 'N';
                    drvOrders[1].ORD_TRL_AT_MKT_FLAG = 'N';
                    if (rowsAffected == 0)
                    {
                        query = drvOrders[0].InsertDrvOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(query);
                    }
                    query = drvOrders[0].UpdSpreadPendExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(query) == 0)
                    {
                        query = drvOrders[0].InsertDrvPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(query);
                    }
                    query = drvOrders[1].UpdSpreadExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(query) == 0)
                    {
                        query = drvOrders[1].InsertDrvOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(query);
                    }
                    query = drvOrders[1].UpdSpreadPendExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(query) == 0)
                    {
                        query = drvOrders[1].InsertDrvPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(query);
                    }
                    // Only order types BSP and SSP with a nonzero internal reference id are tied
                    // to an order instruction. Only the first leg's exchange and quantity feed the
                    // instruction, not the second leg's.
                    if ((drvOrders[0].ORD_ORDER_TYPE == "BSP" || drvOrders[0].ORD_ORDER_TYPE == "SSP") && drvOrders[0].ORD_INTERNALREFID != 0d)
                    {
                        // The whole original quantity goes to one exchange column. For example, a
                        // first leg on NSE with ORD_QTY_ORIGINAL 100 adds 100 to OIB_NSE_OUT_QTY
                        // and 0 to OIB_BSE_OUT_QTY.
                        if (drvOrders[0].ORD_EXCH_ID == "BSE")
                        {
                            nseOutQty = 0d;
                            bseOutQty = drvOrders[0].ORD_QTY_ORIGINAL;
                        }
                        else if (drvOrders[0].ORD_EXCH_ID == "NSE")
                        {
                            nseOutQty = drvOrders[0].ORD_QTY_ORIGINAL;
                            bseOutQty = 0d;
                        }
                        // Values are listed in the order their placeholders appear in
                        // UpdateOrderInstructionQuery: NSE quantity, BSE quantity, then
                        // instruction id.
                        object[] parameters = new object[] { nseOutQty, bseOutQty, drvOrders[0].ORD_INTERNALREFID };
                        DataSet instructionData = clsBALCommon.gobjSqlLiteDB.ExecuteQueries("mstrUpdateOI", UpdateOrderInstructionQuery, ref parameters);
                        // The first result table holds the instruction rows read back after the
                        // update. It is forwarded whenever the call returned at least one table,
                        // even if that table has no rows.
                        if (instructionData.Tables.Count != 0)
                        {
                            SendOIUpdates(instructionData.Tables[0]);
                        }
                    }
                }
                else if (spreadOrder.IntRespHeader.Segment.ToString() == "F")
                {
                    DbUpdate.CDX_ORDERS[] cdxOrders = GetSpreadCdxOrd(spreadOrder);
                    cdxOrders[0].ORD_STATUS = "C";
                    cdxOrders[1].ORD_STATUS = "C";
                    cdxOrders[0].ORD_TRANS_CODE = 2124d;
                    cdxOrders[1].ORD_TRANS_CODE = 2124d;
                    for (int leg = 0; leg < 2; leg++)
                    {
                        query = cdxOrders[leg].UpdCDXSpreadExchOrdResp();
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(query) == 0)
                        {
                            query = cdxOrders[leg].InsertCDXOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(query);
                        }
                        query = cdxOrders[leg].UpdCDXSpreadPendExchOrdResp();
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(query) == 0)
                        {
                            query = cdxOrders[leg].InsertCDXPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(query);
                        }
                    }
                    // Same instruction rule as the derivative branch, applied to the CDX first
                    // leg.
                    if ((cdxOrders[0].ORD_ORDER_TYPE == "BSP" || cdxOrders[0].ORD_ORDER_TYPE == "SSP") && cdxOrders[0].ORD_INTERNALREFID != 0d)
                    {
                        if (cdxOrders[0].ORD_EXCH_ID == "BSE")
                        {
                            nseOutQty = 0d;
                            bseOutQty = cdxOrders[0].ORD_QTY_ORIGINAL;
                        }
                        else if (cdxOrders[0].ORD_EXCH_ID == "NSE")
                        {
                            nseOutQty = cdxOrders[0].ORD_QTY_ORIGINAL;
                            bseOutQty = 0d;
                        }
                        object[] parameters = new object[] { nseOutQty, bseOutQty, cdxOrders[0].ORD_INTERNALREFID };
                        DataSet instructionData = clsBALCommon.gobjSqlLiteDB.ExecuteQueries("mstrUpdateOI", UpdateOrderInstructionQuery, ref parameters);
                        if (instructionData.Tables.Count != 0)
                        {
                            SendOIUpdates(instructionData.Tables[0]);
                        }
                    }
                }
                // Runs after either segment branch and also when the segment matched neither. It
                // is skipped if an earlier statement threw.
                UpdateOrsers();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:Exch2LSpreadOrderConfirmation", "", ex, clsBALCommon.gobjclsFunction.StructureToString(spreadOrder), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Sets the give-up flag and last-modify time on one traded row that matches the
        /// confirmation's trade number, side, exchange and security. It then stamps the same time
        /// on that table's History entry. D2C1 messages, segments other than D, G and F, and trades
        /// with no matching row are ignored. The transcode is read only when the message carries no
        /// flag text.
        /// </summary>
        private void TrdGiveupConfirmation(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode)
        {
            int tradeNumber = 0;
            string exchangeId = string.Empty;
            string securityId = string.Empty;
            string modifyTime = string.Empty;
            string buySell = string.Empty;
            string giveUpFlag = string.Empty;
            string query = string.Empty;
            DataTable result;
            int serialNo = 0;
            try
            {
                MS_GIVEUP_CONF_RESP giveUpResp = StructureFactory<MS_GIVEUP_CONF_RESP>.GetStructure(dbDataReceived.pbyteReceived);
                giveUpResp.Twiddle();
                if (giveUpResp.D2C1Flag.ToString() == "Y")
                {
                    return;
                }
                tradeNumber = giveUpResp.TradeNumber;
                exchangeId = clsBALCommon.gobjclsFunction.getString(giveUpResp.IntRespHeader.ExcgId);
                securityId = clsBALCommon.gobjclsFunction.getString(giveUpResp.SecurityId).Trim();
                // The header timestamp is formatted as two-digit day, abbreviated month name,
                // four-digit year and 24-hour time, the same text written to both the order row
                // and History.
                modifyTime = clsBALCommon.gobjclsFunction.Convert_To_Date(giveUpResp.IntRespHeader.TimeStamp).ToString("dd MMM yyyy HH:mm:ss");
                // BuyOrSell 1 means buy; every other value is treated as sell.
                if (giveUpResp.BuyOrSell == 1)
                {
                    buySell = "B";
                }
                else
                {
                    buySell = "S";
                }
                // The message's own flag wins. Only when its text is empty does the transcode
                // choose A for an approval or R for a rejection. Any other transcode leaves the
                // flag empty, and the update still writes that empty value.
                if (giveUpResp.GiveUpFlag.ToString() != string.Empty)
                {
                    giveUpFlag = giveUpResp.GiveUpFlag.ToString();
                }
                else if (transcode == clsConstantsEnums.EnumInternalTranscode.TC_DRV_NSE_GIVEUP_APP_CONFIRM_TM)
                {
                    giveUpFlag = "A";
                }
                else if (transcode == clsConstantsEnums.EnumInternalTranscode.TC_DRV_NSE_GIVEUP_REJ_CONFIRM_TM)
                {
                    giveUpFlag = "R";
                }

                string tableName;
                string segment = giveUpResp.IntRespHeader.Segment.ToString();
                if (segment == "D")
                {
                    tableName = "DRV_ORDERS";
                }
                else if (segment == "G")
                {
                    tableName = "CMD_ORDERS";
                }
                else if (segment == "F")
                {
                    tableName = "CDX_ORDERS";
                }
                else
                {
                    return;
                }

                // Single quotes are doubled because these values are concatenated into SQL string
                // literals. buySell and modifyTime are built from fixed letters and date
                // formatting.
                exchangeId = (exchangeId ?? string.Empty).Replace("'", "''");
                giveUpFlag = (giveUpFlag ?? string.Empty).Replace("'", "''");
                securityId = (securityId ?? string.Empty).Replace("'", "''");

                // Several traded rows can share an exchange trade number. The highest
                // ORD_TRD_SERIAL_NO among matching rows with status T picks the one to update.
                // Table names are lower-cased in the order queries.
                query = "select max(ORD_TRD_SERIAL_NO) from " + tableName.ToLower() + " where ORD_TRD_EXCH_TRADE_NO = " + tradeNumber.ToString();
                query = query + " and ORD_BUY_SELL_IND = '" + buySell + "'";
                query = query + " and ORD_EXCH_ID = '" + exchangeId + "'";
                query += " and ORD_STATUS = 'T' ";
                // securityId is taken from the message, so this filter matches the traded security.
                query = query + " and ORD_SEM_SMST_SECURITY_ID = '" + securityId + "'";
                result = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                // A missing result table or a table with no rows stops processing before any
                // update.
                if (result == null || result.Rows.Count == 0)
                {
                    return;
                }
                // The serial number narrows the update to the row chosen by the select. The other
                // filters repeat the select's filters, but the status T filter is not repeated.
                serialNo = clsBALCommon.gobjclsFunction.ConvertToInt(result.Rows[0][0].ToString());
                query = "update " + tableName.ToLower() + " set ORD_GIVE_UP_FLG='" + giveUpFlag + "',";
                query = query + " ORD_TRD_LAST_MODIFY_TIME = '" + modifyTime + "'";
                // The trade number is passed through ConvertToDouble here, while the select used
                // the integer's text directly.
                query = query + " where ORD_TRD_EXCH_TRADE_NO = " + clsBALCommon.gobjclsFunction.ConvertToDouble(giveUpResp.TradeNumber.ToString()).ToString();
                query = query + " and ORD_TRD_SERIAL_NO = " + serialNo.ToString() + " and ORD_BUY_SELL_IND = '" + buySell + "'";
                query = query + " and ORD_EXCH_ID = '" + exchangeId + "'";
                query = query + " and ORD_SEM_SMST_SECURITY_ID = '" + securityId + "'";
                // ExecuteReader also runs the update statements, and the table it returns is
                // ignored.
                clsBALCommon.gobjclsFunction.ExecuteReader(query);
                // History is keyed by the table name in its upper-case form, unlike the
                // lower-cased names used in the order queries.
                query = "Update History set lasttime = '" + modifyTime + "' where TableName = '" + tableName + "'";
                clsBALCommon.gobjclsFunction.ExecuteReader(query);
            }
            catch (Exception ex)
            {
                // No message text is logged here because the decoded structure is declared inside
                // the try block and is out of scope in the catch.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:TrdGiveupConfirmation", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
    }
}
