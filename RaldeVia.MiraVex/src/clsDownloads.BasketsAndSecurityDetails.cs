/*
 * Copies downloaded basket, system-message and security data into the local SQLite store, and
 * rebuilds the per-exchange pending-order tables from the order tables. The three basket methods
 * turn each response record into a value array and insert it on its own, so one failed insert is
 * logged and the loop moves on; system messages go one at a time to the system-message store
 * through a single reused ShowMessages object. The Upd…PendOrd methods replace one exchange's
 * pending rows with the newest serial of every order whose status is not 'T'. The …SecDtls methods
 * copy symbol, instrument, expiry, strike and option type from SECURITY_EXCH_MAP onto matching
 * order rows. Because UpdCmdPendOrd and UpdDrvPendOrd copy those same columns, the matching
 * SecDtls call must run first for pending rows to carry fresh values.
 */
using System;
using System.Data;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace RaldeVia.MiraVex
{
    public partial class clsDownloads
    {
        /// <summary>
        /// Sends each downloaded system message to the system-message store in list order, filling
        /// exchange, client, security, custodian, transcode, text and segment from the record's
        /// header and body.
        /// </summary>
        public void TcpUpdateSysMsgMasterDK(ref System.Collections.Generic.List<INT_SYS_MSG_UPD_RESP> lstSysMsgUpd)
        {
            try
            {
                // A single instance serves the whole loop, and every field is reassigned on each
                // pass before the insert call.
                clsSystemMessages.ShowMessages objsys = new clsSystemMessages.ShowMessages();

                // An empty list inserts nothing; a null list fails at Count and reaches the outer
                // catch.
                for (Int32 i = 0; i <= lstSysMsgUpd.Count - 1; i++)
                {
                    // Each text field goes through getString and then Trim, so leading and
                    // trailing padding is removed before storage.
                    objsys.exch = clsBALCommon.gobjclsFunction.getString(lstSysMsgUpd[i].IntRespHeader.ExcgId).Trim();
                    objsys.client = clsBALCommon.gobjclsFunction.getString(lstSysMsgUpd[i].SubSystemMsg.Client_Id).Trim();
                    objsys.symbol = clsBALCommon.gobjclsFunction.getString(lstSysMsgUpd[i].SubSystemMsg.Security_Id).Trim();
                    objsys.custId = clsBALCommon.gobjclsFunction.getString(lstSysMsgUpd[i].SubSystemMsg.Custodian_Id).Trim();
                    // Transcode is stored as it arrives, without string conversion or trimming.
                    objsys.transcode = lstSysMsgUpd[i].SubSystemMsg.Transcode;
                    objsys.SystemMessage = clsBALCommon.gobjclsFunction.getString(lstSysMsgUpd[i].SubSystemMsg.GeneralMsg).Trim();
                    // Convert.ToString turns the header segment value into text for the instrument
                    // field.
                    objsys.instrument= Convert.ToString(lstSysMsgUpd[i].IntRespHeader.Segment);
                    clsBALCommon.gobjclsSystemMessages.InsertIntoSystemMessages(objsys, true);
                }
            }
            catch (Exception ex)
            {
                // There is no per-message catch here, so one failing message stops the rest of the
                // list and the exception goes to the caller.
                throw ex;
            }
        }
        /// <summary>
        /// Inserts each downloaded basket-order record as a new BASKET_ORDERS row; existing rows
        /// are not removed first, so loading the same list twice adds the rows again unless a table
        /// constraint rejects them.
        /// </summary>
        public void TcpUpdateBasketOrders(ref System.Collections.Generic.List<INT_BOB_DOWNLOAD_RESP> lstBskOrds)
        {


            // Rebuilt as a fresh array for every record, so values from one record never carry
            // into the next.
            object[] objDATA = null;

            try
            {
                for (Int32 i = 0; i <= lstBskOrds.Count - 1; i++)
                {
                    // Values follow the order of the parameter names in the insert: order number,
                    // basket id, side, client id, transcode, status. Side and status are stored as
                    // ToString text, and only the client id is trimmed.
                    objDATA = new object[] {
            lstBskOrds[i].BasketOrderNo,
            lstBskOrds[i].BasketId,
            lstBskOrds[i].Side.ToString(),
            clsBALCommon.gobjclsFunction.getString(lstBskOrds[i].clientid).Trim(),
            lstBskOrds[i].Transcode,
            lstBskOrds[i].status.ToString()};

                    // The inner try limits a failed insert to its own record: the failure is
                    // logged and the loop goes on to the next record.
                    try
                    {
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnBsktOrders", "insert into BASKET_ORDERS ( BO_ORDER_NO , BO_BASKET_ID , BO_SIDE , BO_CLIENT_ID , BO_TCODE , BO_STATUS ) values (  @BO_ORDER_NO ,  @BO_BASKET_ID ,  @BO_SIDE ,  @BO_CLIENT_ID ,  @BO_TCODE ,  @BO_STATUS )", ref objDATA);
                    }
                    catch (Exception exSQL)
                    {
                        // The log entry holds the whole record through StructureToString plus the
                        // database error message, so the rejected row can be rebuilt from the log.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpDnBsktOrders", "TcpDnBsktOrders Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstBskOrds[i]) + Environment.NewLine + "Error:" + exSQL.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                // Only reached by failures outside the insert, such as a null list or an error
                // while building the value array.
                throw ex;
            }
        }
        /// <summary>
        /// Inserts each downloaded basket header as a new BASKET_MASTER row. It uses the same
        /// per-record insert, log and continue pattern as the basket-order download.
        /// </summary>
        public void TcpUpdateBasketMaster(ref System.Collections.Generic.List<INT_BASK_MASTER_DOWNLOAD_RESP> lstBskMaster)
        {


            // Replaced by a new fifteen-value array on every pass.
            object[] objDATA = null;

            try
            {
                for (Int32 i = 0; i <= lstBskMaster.Count - 1; i++)
                {
                    // Values line up one for one with the fifteen named parameters. CreatedBy and
                    // UpdatedBy pass through unchanged, and the created and updated dates are
                    // stored as trimmed text, not parsed.
                    objDATA = new object[] {
            lstBskMaster[i].BasketId,
            clsBALCommon.gobjclsFunction.getString(lstBskMaster[i].BasketName).Trim(),
            clsBALCommon.gobjclsFunction.getString(lstBskMaster[i].BasketDesc).Trim(),
            clsBALCommon.gobjclsFunction.getString(lstBskMaster[i].BasketType).Trim(),
            clsBALCommon.gobjclsFunction.getString(lstBskMaster[i].Multileg).Trim(),
            clsBALCommon.gobjclsFunction.getString(lstBskMaster[i].Foruser).Trim(),
            clsBALCommon.gobjclsFunction.getString(lstBskMaster[i].ClientSpec).Trim(),
            clsBALCommon.gobjclsFunction.getString(lstBskMaster[i].ClientId).Trim(),
            clsBALCommon.gobjclsFunction.getString(lstBskMaster[i].PriceType).Trim(),
            lstBskMaster[i].CreatedBy,
            clsBALCommon.gobjclsFunction.getString(lstBskMaster[i].CreatedDate).Trim(),
            lstBskMaster[i].UpdatedBy,
            clsBALCommon.gobjclsFunction.getString(lstBskMaster[i].UpdateedDate).Trim(),
            clsBALCommon.gobjclsFunction.getString(lstBskMaster[i].status).Trim(),
            clsBALCommon.gobjclsFunction.getString(lstBskMaster[i].Origin).Trim()};

                    // A rejected header is logged and skipped, so basket details inserted later
                    // may name a basket id with no header row.
                    try
                    {
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnBsktMaster", "insert into BASKET_MASTER ( BM_BASKET_ID , BM_BASKET_NAME , BM_BASKET_DESC , BM_BASKET_TYPE , BM_MULTILEG , BM_FORUSER , BM_CLIENT_SPEC , BM_CLIENT_ID , BM_PRICE_TYPE , BM_CREATED_BY , BM_CREATED_DATE , BM_UPDATED_BY , BM_UPDATED_DATE , BM_STATUS , BM_ORIGIN ) values (  @BM_BASKET_ID ,  @BM_BASKET_NAME ,  @BM_BASKET_DESC ,  @BM_BASKET_TYPE ,  @BM_MULTILEG ,  @BM_FORUSER ,  @BM_CLIENT_SPEC ,  @BM_CLIENT_ID ,  @BM_PRICE_TYPE ,  @BM_CREATED_BY ,  @BM_CREATED_DATE ,  @BM_UPDATED_BY ,  @BM_UPDATED_DATE ,  @BM_STATUS ,  @BM_ORIGIN ) ", ref objDATA);
                    }
                    catch (Exception exSQL)
                    {
                        // Logs the failing header in full with the error text under the
                        // basket-master tag.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpDnBsktMaster", "TcpDnBsktMaster Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstBskMaster[i]) + Environment.NewLine + "Error:" + exSQL.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                // Reached only when the failure happens outside the per-record insert.
                throw ex;
            }
        }
        /// <summary>
        /// Inserts each downloaded basket leg as a new BASKET_DETAILS row keyed by basket id and
        /// serial number, one insert per record, logging any failure and carrying on.
        /// </summary>
        public void TcpUpdateBasketDetails(ref System.Collections.Generic.List<INT_BASK_DETAILS_DOWNLOAD_RESP> lstBskDtls)
        {


            // Thirteen values per record, rebuilt on every pass.
            object[] objDATA = null;

            try
            {
                for (Int32 i = 0; i <= lstBskDtls.Count - 1; i++)
                {
                    // Basket id, serial number, strike price, quantity percent and price keep
                    // their original types. Buy/sell becomes ToString text, and every text field
                    // is trimmed; the order matches the parameter list in the insert.
                    objDATA = new object[] {
            lstBskDtls[i].BasketId,
            lstBskDtls[i].SerialNo,
            clsBALCommon.gobjclsFunction.getString(lstBskDtls[i].SecurityId).Trim(),
            clsBALCommon.gobjclsFunction.getString(lstBskDtls[i].Instrument).Trim(),
            clsBALCommon.gobjclsFunction.getString(lstBskDtls[i].Symbol).Trim(),
            clsBALCommon.gobjclsFunction.getString(lstBskDtls[i].ExpiryDate).Trim(),
            lstBskDtls[i].strikeprice,
            clsBALCommon.gobjclsFunction.getString(lstBskDtls[i].OptionType).Trim(),
            lstBskDtls[i].buysell.ToString(),
            clsBALCommon.gobjclsFunction.getString(lstBskDtls[i].BookType).Trim(),
            lstBskDtls[i].QtyPct,
            lstBskDtls[i].Price,
            clsBALCommon.gobjclsFunction.getString(lstBskDtls[i].exchid).Trim()};

                    // The failure of one leg leaves the other legs of the same basket inserted, so
                    // a basket can end up partly stored.
                    try
                    {
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnBsktDetails", "insert into BASKET_DETAILS ( BD_BASKET_ID , BD_SERIAL_NO , BD_security_id , BD_instrument , BD_symbol , BD_expiry_date , BD_strike_price , BD_option_type , BD_BUY_SELL , BD_BOOK_TYPE , BD_qty_pct , BD_price , BD_EXCH_ID ) values (  @BD_BASKET_ID ,  @BD_SERIAL_NO ,  @BD_security_id ,  @BD_instrument ,  @BD_symbol ,  @BD_expiry_date ,  @BD_strike_price ,  @BD_option_type ,  @BD_BUY_SELL ,  @BD_BOOK_TYPE ,  @BD_qty_pct ,  @BD_price ,  @BD_EXCH_ID ) ", ref objDATA);
                    }
                    catch (Exception exSQL)
                    {
                        // The logged record lets a maintainer see which leg of which basket was
                        // rejected.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpDnBsktDetails", "TcpDnBsktDetails Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstBskDtls[i]) + Environment.NewLine + "Error:" + exSQL.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                // Only failures outside the inner insert reach this point and go to the caller.
                throw ex;
            }
        }
        /// <summary>
        /// Rebuilds PENDING_ORDERS for one exchange from ORDERS. Rows of other exchanges in
        /// PENDING_ORDERS are left untouched.
        /// </summary>
        public void UpdPendOrd(string exch)
        {
            try
            {
                // One value feeds every @ORD_EXCH_ID reference in both the delete and the insert.
                object[] obj = { exch };

                // The delete runs first, so calling this again gives the same result rather than
                // duplicates. Subquery b finds each order's highest serial for the exchange, and
                // the join keeps only that row, dropping it when its status is 'T'. Example: order
                // 101 with serials 1, 2, 3 where serial 3 is 'T' yields no row, even if serials 1
                // and 2 are not 'T'; order 102 with serials 1, 2 where 2 is 'O' yields serial 2.
                // SELECT a.* needs PENDING_ORDERS to have the same column order as ORDERS.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdPendOrdExchWise", "Delete from PENDING_ORDERS where ORD_EXCH_ID = @ORD_EXCH_ID ; " +
                    " INSERT INTO PENDING_ORDERS " +
                    " SELECT  a.* FROM ORDERS  AS a, " +
                    " ( select max(c.ord_serial_no) as srl, " +
                    " c.ORD_ORDER_NO as ORD_ORDER_NO, c.ORD_EXCH_ID as ORD_EXCH_ID from ORDERS c " +
                    " where c.ORD_EXCH_ID = @ORD_EXCH_ID group by c.ORD_ORDER_NO) as b " +
                    " where a.ord_status <> 'T' and a.ORD_EXCH_ID = @ORD_EXCH_ID and a.ORD_SERIAL_NO=b.srl " +
                    " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ORD_EXCH_ID = b.ORD_EXCH_ID", ref obj);

            }
            catch
            {
                // A bare throw passes the database error to the caller with its stack trace
                // intact.
                throw;
            }
        }

        /// <summary>
        /// Same per-exchange rebuild as UpdPendOrd, but from CMD_ORDERS into PENDING_CMD_ORDERS.
        /// </summary>
        public void UpdCmdPendOrd(string exch)
        {
            try
            {
                // The exchange id is the only parameter and is used four times in the statement.
                object[] obj = { exch };

                // An explicit column list is used here, so the two tables only need to share these
                // column names, not their full layout. The unqualified INSTRUMENT to
                // ORD_TRL_AT_MKT_FLAG columns resolve to a, because subquery b exposes only srl,
                // ORD_ORDER_NO and ORD_EXCH_ID. The symbol and expiry columns copied here are the
                // ones UpdCmdSecDtls fills.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdDrvPendOrdExchWise", "Delete from PENDING_CMD_ORDERS where ORD_EXCH_ID = @ORD_EXCH_ID ; " +
                    " INSERT INTO PENDING_CMD_ORDERS " +
                    " ( ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS, ORD_ERROR_CODE, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG, ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID, ORD_PRODUCTID, ORD_ORIGIN, ORD_TRD_EXCH_TRADE_NO, ORD_TRD_SERIAL_NO, ORD_TRD_TRANS_CODE, ORD_TRD_STATUS, ORD_TRD_TRADE_QTY, ORD_TRD_TRADE_PRICE, ORD_TRD_TRADE_TIME, ORD_TRD_LAST_MODIFY_TIME, ORD_TRD_MODIFYING_CLIENT_ID, ORD_TRD_SEQ_NO, ORD_BOB_BASKET_ORD_NO, ORD_BOB_BASKET_TYPE, ORD_CLIENT_SETTLEMENT_TYPE, ORD_Reserved , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) " +
                    " SELECT a.ORD_ORDER_NO, a.ORD_SERIAL_NO, a.ORD_ORDER_TYPE, a.ORD_OPEN_CLOSE, a.ORD_COVER_UNCOVER, a.ORD_LEG_NO, a.ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, a.ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE, a.ORD_EXCH_ID, a.ORD_EPM_EM_ENTITY_ID, a.ORD_EXCH_ORDER_NO, a.ORD_CLIENT_ID, a.ORD_BUY_SELL_IND, a.ORD_TRANS_CODE, a.ORD_STATUS, a.ORD_ENTRY_DATE, a.ORD_ORDER_TIME, a.ORD_QTY_ORIGINAL, a.ORD_QTY_REMAINING, a.ORD_QTY_DISC, a.ORD_QTY_DISC_REMAINING, a.ORD_QTY_FILLED_TODAY, a.ORD_ORDER_PRICE, a.ORD_TRIGGER_PRICE, a.ORD_SPREAD_PRICE_DIFF, a.ORD_DISC_QTY_FLG, a.ORD_GTC_FLG, a.ORD_DAY_FLG, a.ORD_IOC_FLG, a.ORD_MIN_FILL_FLG, a.ORD_MKT_FLG, a.ORD_STOP_LOSS_FLG, a.ORD_MIT_FLG, a.ORD_AON_FLG, a.ORD_GOOD_TILL_DAYS, a.ORD_GOOD_TILL_DATE, a.ORD_ACC_CODE, a.ORD_UM_USER_ID, a.ORD_MIN_FILL_QTY, a.ORD_SETTLEMENT_DAYS, a.ORD_COMPETITOR_PERIOD, a.ORD_SOLICITOR_PERIOD, a.ORD_PRO_CLIENT, a.ORD_PARTICIPANT_TYPE, a.ORD_PARTICIPANT_CODE, a.ORD_COUNTER_BROKER_CODE, a.ORD_CUSTODIAN_CODE, a.ORD_SETTLER, a.ORD_REMARKS, a.ORD_ERROR_CODE, a.ORD_SOURCE_FLG, a.ORD_GIVE_UP_FLG, a.ORD_D2C1FLAG, a.ORD_RETAILFIFLAG, a.ORD_INTERNALREFID, a.ORD_PRODUCTID, a.ORD_ORIGIN, a.ORD_TRD_EXCH_TRADE_NO, a.ORD_TRD_SERIAL_NO, a.ORD_TRD_TRANS_CODE, a.ORD_TRD_STATUS, a.ORD_TRD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME, a.ORD_TRD_LAST_MODIFY_TIME, a.ORD_TRD_MODIFYING_CLIENT_ID, a.ORD_TRD_SEQ_NO, a.ORD_BOB_BASKET_ORD_NO, a.ORD_BOB_BASKET_TYPE, a.ORD_CLIENT_SETTLEMENT_TYPE, a.ORD_Reserved , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG " +
                    " FROM CMD_ORDERS  AS a, " +
                    " ( select max(c.ord_serial_no) as srl, " +
                    " c.ORD_ORDER_NO as ORD_ORDER_NO, c.ORD_EXCH_ID as ORD_EXCH_ID from CMD_ORDERS c " +
                    " where c.ORD_EXCH_ID = @ORD_EXCH_ID group by c.ORD_ORDER_NO) as b " +
                    " where a.ord_status <> 'T' and a.ORD_EXCH_ID = @ORD_EXCH_ID and a.ORD_SERIAL_NO=b.srl " +
                    " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ORD_EXCH_ID = b.ORD_EXCH_ID", ref obj);

            }
            catch
            {
                // Rethrows unchanged, so the caller sees whether the delete or the insert failed.
                throw;
            }
        }

        /// <summary>
        /// Same per-exchange rebuild again, from DRV_ORDERS into PENDING_DRV_ORDERS: the latest
        /// serial of each order, skipped when its status is 'T'.
        /// </summary>
        public void UpdDrvPendOrd(string exch)
        {
            try
            {
                // The single exchange value binds to @ORD_EXCH_ID throughout.
                object[] obj = { exch };

                // Any column added to DRV_ORDERS must be added to both lists below to reach
                // PENDING_DRV_ORDERS; the two lists must keep the same order and count.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdDrvPendOrdExchWise", "Delete from PENDING_DRV_ORDERS where ORD_EXCH_ID = @ORD_EXCH_ID ; " +
                    " INSERT INTO PENDING_DRV_ORDERS " +
                    " ( ORD_ORDER_NO, ORD_SERIAL_NO, ORD_ORDER_TYPE, ORD_OPEN_CLOSE, ORD_COVER_UNCOVER, ORD_LEG_NO, ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, ORD_BTM_EMM_MKT_TYPE, ORD_BTM_BOOK_TYPE, ORD_EXCH_ID, ORD_EPM_EM_ENTITY_ID, ORD_EXCH_ORDER_NO, ORD_CLIENT_ID, ORD_BUY_SELL_IND, ORD_TRANS_CODE, ORD_STATUS, ORD_ENTRY_DATE, ORD_ORDER_TIME, ORD_QTY_ORIGINAL, ORD_QTY_REMAINING, ORD_QTY_DISC, ORD_QTY_DISC_REMAINING, ORD_QTY_FILLED_TODAY, ORD_ORDER_PRICE, ORD_TRIGGER_PRICE, ORD_SPREAD_PRICE_DIFF, ORD_DISC_QTY_FLG, ORD_GTC_FLG, ORD_DAY_FLG, ORD_IOC_FLG, ORD_MIN_FILL_FLG, ORD_MKT_FLG, ORD_STOP_LOSS_FLG, ORD_MIT_FLG, ORD_AON_FLG, ORD_GOOD_TILL_DAYS, ORD_GOOD_TILL_DATE, ORD_ACC_CODE, ORD_UM_USER_ID, ORD_MIN_FILL_QTY, ORD_SETTLEMENT_DAYS, ORD_COMPETITOR_PERIOD, ORD_SOLICITOR_PERIOD, ORD_PRO_CLIENT, ORD_PARTICIPANT_TYPE, ORD_PARTICIPANT_CODE, ORD_COUNTER_BROKER_CODE, ORD_CUSTODIAN_CODE, ORD_SETTLER, ORD_REMARKS, ORD_ERROR_CODE, ORD_SOURCE_FLG, ORD_GIVE_UP_FLG, ORD_D2C1FLAG, ORD_RETAILFIFLAG, ORD_INTERNALREFID, ORD_PRODUCTID, ORD_ORIGIN, ORD_TRD_EXCH_TRADE_NO, ORD_TRD_SERIAL_NO, ORD_TRD_TRANS_CODE, ORD_TRD_STATUS, ORD_TRD_TRADE_QTY, ORD_TRD_TRADE_PRICE, ORD_TRD_TRADE_TIME, ORD_TRD_LAST_MODIFY_TIME, ORD_TRD_MODIFYING_CLIENT_ID, ORD_TRD_SEQ_NO, ORD_BOB_BASKET_ORD_NO, ORD_BOB_BASKET_TYPE, ORD_CLIENT_SETTLEMENT_TYPE, ORD_Reserved , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) " +
                    " SELECT a.ORD_ORDER_NO, a.ORD_SERIAL_NO, a.ORD_ORDER_TYPE, a.ORD_OPEN_CLOSE, a.ORD_COVER_UNCOVER, a.ORD_LEG_NO, a.ORD_SEM_SMST_SECURITY_ID, INSTRUMENT, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, a.ORD_BTM_EMM_MKT_TYPE, a.ORD_BTM_BOOK_TYPE, a.ORD_EXCH_ID, a.ORD_EPM_EM_ENTITY_ID, a.ORD_EXCH_ORDER_NO, a.ORD_CLIENT_ID, a.ORD_BUY_SELL_IND, a.ORD_TRANS_CODE, a.ORD_STATUS, a.ORD_ENTRY_DATE, a.ORD_ORDER_TIME, a.ORD_QTY_ORIGINAL, a.ORD_QTY_REMAINING, a.ORD_QTY_DISC, a.ORD_QTY_DISC_REMAINING, a.ORD_QTY_FILLED_TODAY, a.ORD_ORDER_PRICE, a.ORD_TRIGGER_PRICE, a.ORD_SPREAD_PRICE_DIFF, a.ORD_DISC_QTY_FLG, a.ORD_GTC_FLG, a.ORD_DAY_FLG, a.ORD_IOC_FLG, a.ORD_MIN_FILL_FLG, a.ORD_MKT_FLG, a.ORD_STOP_LOSS_FLG, a.ORD_MIT_FLG, a.ORD_AON_FLG, a.ORD_GOOD_TILL_DAYS, a.ORD_GOOD_TILL_DATE, a.ORD_ACC_CODE, a.ORD_UM_USER_ID, a.ORD_MIN_FILL_QTY, a.ORD_SETTLEMENT_DAYS, a.ORD_COMPETITOR_PERIOD, a.ORD_SOLICITOR_PERIOD, a.ORD_PRO_CLIENT, a.ORD_PARTICIPANT_TYPE, a.ORD_PARTICIPANT_CODE, a.ORD_COUNTER_BROKER_CODE, a.ORD_CUSTODIAN_CODE, a.ORD_SETTLER, a.ORD_REMARKS, a.ORD_ERROR_CODE, a.ORD_SOURCE_FLG, a.ORD_GIVE_UP_FLG, a.ORD_D2C1FLAG, a.ORD_RETAILFIFLAG, a.ORD_INTERNALREFID, a.ORD_PRODUCTID, a.ORD_ORIGIN, a.ORD_TRD_EXCH_TRADE_NO, a.ORD_TRD_SERIAL_NO, a.ORD_TRD_TRANS_CODE, a.ORD_TRD_STATUS, a.ORD_TRD_TRADE_QTY, a.ORD_TRD_TRADE_PRICE, a.ORD_TRD_TRADE_TIME, a.ORD_TRD_LAST_MODIFY_TIME, a.ORD_TRD_MODIFYING_CLIENT_ID, a.ORD_TRD_SEQ_NO, a.ORD_BOB_BASKET_ORD_NO, a.ORD_BOB_BASKET_TYPE, a.ORD_CLIENT_SETTLEMENT_TYPE, a.ORD_Reserved , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG " +
                    " FROM DRV_ORDERS  AS a, " +
                    " ( select max(c.ord_serial_no) as srl, " +
                    " c.ORD_ORDER_NO as ORD_ORDER_NO, c.ORD_EXCH_ID as ORD_EXCH_ID from DRV_ORDERS c " +
                    " where c.ORD_EXCH_ID = @ORD_EXCH_ID group by c.ORD_ORDER_NO) as b " +
                    " where a.ord_status <> 'T' and a.ORD_EXCH_ID = @ORD_EXCH_ID and a.ORD_SERIAL_NO=b.srl " +
                    " and a.ORD_ORDER_NO=b.ORD_ORDER_NO and a.ORD_EXCH_ID = b.ORD_EXCH_ID", ref obj);

            }
            catch
            {
                // Errors go back to the caller unchanged.
                throw;
            }
        }

        
        /// <summary>
        /// Copies descriptive security fields from SECURITY_EXCH_MAP onto CMD_ORDERS. It reads only
        /// the securities that CMD_ORDERS refers to, then runs one UPDATE per security.
        /// </summary>
        public void UpdCmdSecDtls()
        {
            try
            {
                DataTable dtcmdSec = new DataTable();

                // Columns are aliased to sem_ names, and those names are what the row lookups
                // below use.
                dtcmdSec = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("cmdSec", " SELECT sem_smst_security_id as sem_smst_security_id ,   symbol as sem_symbol,    instrument_name,   expiry_date as sem_expiry_date,     strike_price as sem_strike_price,     option_type as sem_option_type  FROM SECURITY_EXCH_MAP where sem_smst_security_id in (select distinct ord_sem_smst_security_id from cmd_orders)");

                // With no matching securities the method does nothing; the loop alone would also
                // run zero times.
                if(dtcmdSec.Rows.Count!=0)
                {
                    for (Int32 i = 0; i <= dtcmdSec.Rows.Count - 1; i++)
                    {
                        // Values follow the order of the parameters in the UPDATE, with the
                        // security id last for the where clause. Strike price keeps its cell
                        // value, while the others use ToString, so a DBNull text cell becomes an
                        // empty string. The key "SEM_SMST_SECURITY_ID" still finds the lower-case
                        // alias because DataRow name lookup falls back to a case-insensitive
                        // match.
                        object[] objDATA = {
                        dtcmdSec.Rows[i]["sem_symbol"].ToString(),
                        dtcmdSec.Rows[i]["instrument_name"].ToString(),
                        dtcmdSec.Rows[i]["sem_expiry_date"].ToString(),
                        dtcmdSec.Rows[i]["sem_strike_price"],
                        dtcmdSec.Rows[i]["sem_option_type"].ToString(),
                        dtcmdSec.Rows[i]["SEM_SMST_SECURITY_ID"].ToString() };

                        // Updates every order row with that security id, across all serials and
                        // exchanges. If the map holds two rows for one id, the later row's values
                        // are the ones that remain.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdCmdSecDtls", "UPDATE CMD_ORDERS SET " +
                        " symbol = @symbol, " +
                        " instrument = @instrument, " +
                        " expiry_date = @expiry_date, " +
                        " strike_price = @strike_price,  " +
                        " option_type = @option_type" +
                        " where ORD_SEM_SMST_SECURITY_ID = @ORD_SEM_SMST_SECURITY_ID", ref objDATA);
                    }
                }
               
            }
            catch
            {
                // The first failing UPDATE stops the loop, and securities already processed stay
                // updated.
                throw;
            }
        }

        /// <summary>
        /// Same refresh as UpdCmdSecDtls, reading the securities referenced by DRV_ORDERS and
        /// writing to DRV_ORDERS.
        /// </summary>
        public void UpdDrvSecDtls()
        {
            try
            {
                DataTable dtdrvSec = new DataTable();

                // Restricted by the subquery to securities that appear in DRV_ORDERS, so map rows
                // with no orders are never read.
                dtdrvSec = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("drvSec", " SELECT sem_smst_security_id as sem_smst_security_id ,   symbol as sem_symbol,    instrument_name,   expiry_date as sem_expiry_date,     strike_price as sem_strike_price,     option_type as sem_option_type  FROM SECURITY_EXCH_MAP where sem_smst_security_id in (select distinct ord_sem_smst_security_id from drv_orders)");

                // Nothing is updated when no DRV_ORDERS security is found in the map.
                if (dtdrvSec.Rows.Count != 0)
                {
                    for (Int32 i = 0; i <= dtdrvSec.Rows.Count - 1; i++)
                    {
                        // Six values in parameter order, with the security id last; strike price
                        // keeps its cell type.
                        object[] objDATA = {
                        dtdrvSec.Rows[i]["sem_symbol"].ToString(),
                        dtdrvSec.Rows[i]["instrument_name"].ToString(),
                        dtdrvSec.Rows[i]["sem_expiry_date"].ToString(),
                        dtdrvSec.Rows[i]["sem_strike_price"],
                        dtdrvSec.Rows[i]["sem_option_type"].ToString(),
                        dtdrvSec.Rows[i]["SEM_SMST_SECURITY_ID"].ToString() };

                        // One UPDATE per security, which rewrites all DRV_ORDERS rows holding that
                        // id.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdDrvSecDtls", "UPDATE DRV_ORDERS SET " +
                        " symbol = @symbol, " +
                        " instrument = @instrument, " +
                        " expiry_date = @expiry_date, " +
                        " strike_price = @strike_price,  " +
                        " option_type = @option_type" +
                        " where ORD_SEM_SMST_SECURITY_ID = @ORD_SEM_SMST_SECURITY_ID", ref objDATA);
                    }
                }

            }
            catch
            {
                // A failure partway through leaves earlier securities updated and later ones
                // untouched.
                throw;
            }
        }

        /// <summary>
        /// Same refresh for CDX_ORDERS, reading the securities that CDX_ORDERS refers to.
        /// </summary>
        public void UpdCDXSecDtls()
        {
            try
            {
                DataTable dtCDXSec = new DataTable();

                // Only map rows for securities present in CDX_ORDERS are loaded.
                dtCDXSec = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("CDXSec", " SELECT sem_smst_security_id as sem_smst_security_id ,   symbol as sem_symbol,    instrument_name,   expiry_date as sem_expiry_date,     strike_price as sem_strike_price,     option_type as sem_option_type  FROM SECURITY_EXCH_MAP where sem_smst_security_id in (select distinct ord_sem_smst_security_id from CDX_orders)");

                // Skips the update loop when the query returns no rows.
                if (dtCDXSec.Rows.Count != 0)
                {
                    for (Int32 i = 0; i <= dtCDXSec.Rows.Count - 1; i++)
                    {
                        // Built the same way as in the other two refresh methods, with the
                        // security id last for the where clause.
                        object[] objDATA = {
                        dtCDXSec.Rows[i]["sem_symbol"].ToString(),
                        dtCDXSec.Rows[i]["instrument_name"].ToString(),
                        dtCDXSec.Rows[i]["sem_expiry_date"].ToString(),
                        dtCDXSec.Rows[i]["sem_strike_price"],
                        dtCDXSec.Rows[i]["sem_option_type"].ToString(),
                        dtCDXSec.Rows[i]["SEM_SMST_SECURITY_ID"].ToString() };

                        // Overwrites the five descriptive columns on every CDX_ORDERS row with
                        // this security id.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdCDXSecDtls", "UPDATE CDX_ORDERS SET " +
                        " symbol = @symbol, " +
                        " instrument = @instrument, " +
                        " expiry_date = @expiry_date, " +
                        " strike_price = @strike_price,  " +
                        " option_type = @option_type" +
                        " where ORD_SEM_SMST_SECURITY_ID = @ORD_SEM_SMST_SECURITY_ID", ref objDATA);
                    }
                }

            }
            catch
            {
                // Errors go back to the caller, and updates already made stay in place.
                throw;
            }
        }
    }
}
