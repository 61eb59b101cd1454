/*
 * Applies exchange confirmation and cancel responses to a local SQLite store through
 * clsBALCommon.gobjSqlLiteDB. It writes to the equity, derivative and CMD order tables and their
 * pending-order tables. Most helpers share one pattern: they run an UPDATE built by the order
 * object, and when it affects zero rows they run the matching INSERT, so a response for an order
 * not yet stored still leaves a row. MktOrdConfResp starts from a raw received buffer, while the
 * two cancel handlers start from an already converted TCP_ORDER. The cancel handlers also read
 * back stored rows to work out quantities and serial numbers before writing. Exceptions are never
 * handled here; every failure propagates to the caller.
 */
#region

using System;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using FarPoint.Win.Spread;
using static RaldeVia.MiraVex.clsConstantsEnums;


#endregion

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate               
    {
        /// <summary>
        /// Update normal order on Market Order confirmation
        /// </summary>
        private void MktOrdConfResp(dbEntry dbDataReceived)
        {
            ORDER ordResp = new ORDER();

            // The raw bytes are decoded into an ORDER, and Twiddle runs on it before
            // ConvertTcpDataToOrder reads any field, so that call must stay ahead of the
            // conversion.
            ordResp = StructureFactory<ORDER>.GetStructure(dbDataReceived.pbyteReceived);
            ordResp.Twiddle();

            string sqlPendOrderQry = "";

            object[] objParams;

            // The converted order's SEGMENT picks the tables below. Any value other than "E" or
            // "D" skips both table updates but still reaches the order-instruction step.
            TCP_ORDER tcpOrd = ConvertTcpDataToOrder(ordResp);
            try
            {
                if (tcpOrd.SEGMENT == "E")
                {
                    EQ_ORDERS eqOrdDtls = tcpOrd.GetEqOrdDtl();
                    // The market flag is cleared before either query is built, so the
                    // pending-table and main-table statements both carry 0. Here the pending table
                    // is written first, then the main table, and a zero row count is ignored, with
                    // no insert fallback.
                    eqOrdDtls.ORD_MKT_FLG = 0;
                    sqlPendOrderQry = eqOrdDtls.UpdPendOrdMktOrdConf();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlPendOrderQry);

                    sqlPendOrderQry = eqOrdDtls.UpdOrdMktOrdConf();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlPendOrderQry);

                }
                else if (tcpOrd.SEGMENT == "D")
                {
                    // Derivative counterpart of the equity branch, with the same flag clearing and
                    // the same pending-then-main order.
                    DRV_ORDERS drvOrd = tcpOrd.GetDrvOrdDtl();
                    drvOrd.ORD_MKT_FLG = 0;
                    sqlPendOrderQry = drvOrd.UpdDrvPendOrdMktOrdConf();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlPendOrderQry);

                    sqlPendOrderQry = drvOrd.UpdDrvOrdMktOrdConf();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlPendOrderQry);
                }

                // A zero internal reference means no order-instruction row is linked, so that
                // update is skipped.
                if (tcpOrd.ORD_INTERNALREFID != 0)
                {
                    // The array holds the status text, the price and the reference id, in the
                    // order the parameter names first occur in the statement below.
                    objParams = new object[] { "Dealing", tcpOrd.ORD_ORDER_PRICE, tcpOrd.ORD_INTERNALREFID };
                    // The subquery limits the update to the highest OIB_SL_NO row for this
                    // instruction whose OIB_TRANSCODE is -1010 or -1009. For example, with rows 1,
                    // 2 and 3 where only row 3 has -1009, only row 3 changes. If no row qualifies,
                    // MAX yields NULL and nothing is updated.
                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("mstrUpdOIOnMktOrdConf", "Update ORDER_INSTRUCTION set OIB_STATUS = @OIB_STATUS , OIB_PRICE = @OIB_PRICE  where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID  and OIB_SL_NO = (SELECT MAX(OIB_SL_NO) FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID AND OIB_TRANSCODE in (-1010, -1009))", ref objParams);
                }

            }
            catch
            {
                // A bare throw rethrows with the original stack trace; nothing is logged or rolled
                // back, so any statement already run stays applied.
                throw;
            }
        }
        /// <summary>
        /// IOC variant of the equity main-table update. It uses UpdExchOrdConfForIOC, and when no
        /// row matches it inserts the order from the same EQ_ORDERS values.
        /// </summary>
        private void UpdateExchOrdRespForIOC(EQ_ORDERS eqOrd, EnumInternalTranscode transcode, string ordStatus, EnumInternalTranscode chkTranscode)
        {
            string sqlUpdOrderQry = "";

            try
            {
                sqlUpdOrderQry = eqOrd.UpdExchOrdConfForIOC();
                // Zero rows affected means no stored row matched, so the insert creates it. The
                // ExecuteNonQuery result is not checked.
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlUpdOrderQry) == 0)
                {
                    sqlUpdOrderQry = eqOrd.OrderInsert();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlUpdOrderQry);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Freeze variant of the same update-or-insert step on the equity main table, driven by
        /// UpdExchOrdConfForFreeze.
        /// </summary>
        private void UpdateExchOrdRespForFreeze(EQ_ORDERS eqOrd, EnumInternalTranscode transcode, string ordStatus, EnumInternalTranscode chkTranscode)
        {
            string sqlUpdOrderQry = "";

            try
            {
                sqlUpdOrderQry = eqOrd.UpdExchOrdConfForFreeze();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlUpdOrderQry) == 0)
                {
                    sqlUpdOrderQry = eqOrd.OrderInsert();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlUpdOrderQry);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Plain equity confirmation: UpdExchOrdConf, falling back to OrderInsert when nothing
        /// matched.
        /// </summary>
        private void UpdateExchOrdResp(EQ_ORDERS eqOrd, EnumInternalTranscode transcode, string ordStatus, EnumInternalTranscode chkTranscode)
        {
            string sqlUpdOrderQry = "";

            try
            {
                sqlUpdOrderQry = eqOrd.UpdExchOrdConf();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlUpdOrderQry) == 0)
                {
                    sqlUpdOrderQry = eqOrd.OrderInsert();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlUpdOrderQry);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Pending-table counterpart for equity: it updates through UpdPendOrdExchOrdConf and
        /// inserts with InsertPendOrder when no pending row matched.
        /// </summary>
        private void UpdatePendOrdExchResp(EQ_ORDERS eqOrdDtls, EnumInternalTranscode transcode, string ordStatus)
        {
            string sqlPendOrderQry = "";
            try
            {
                sqlPendOrderQry = eqOrdDtls.UpdPendOrdExchOrdConf();

                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlPendOrderQry) == 0)
                {
                    sqlPendOrderQry = eqOrdDtls.InsertPendOrder();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlPendOrderQry);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Updates derivatives order in the DRV_ORDERS table.
        /// </summary>
        private void UpdDrvExchOrdResp(DRV_ORDERS drvExchOrdResp, EnumInternalTranscode transcode, string ordStatus, EnumInternalTranscode chkTranscode)
        {
            try
            {

                // Update-or-insert on the derivative main table; InsertDrvOrd runs only when the
                // update touched no row.
                string sqlUpdOrderQry = drvExchOrdResp.UpdDrvExchOrdResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlUpdOrderQry) == 0)
                {
                    sqlUpdOrderQry = drvExchOrdResp.InsertDrvOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlUpdOrderQry);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Pending derivative table: UpdDrvPendExchOrdResp, then InsertDrvPendOrd if nothing
        /// matched.
        /// </summary>
        private void UpdDrvPendOrdExchResp(DRV_ORDERS drvExchOrdResp, EnumInternalTranscode transcode, string ordStatus)
        {
            try
            {

                string sqlUpdOrderQry = drvExchOrdResp.UpdDrvPendExchOrdResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlUpdOrderQry) == 0)
                {
                    sqlUpdOrderQry = drvExchOrdResp.InsertDrvPendOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlUpdOrderQry);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Pending CMD table: UpdCmdPendExchOrdResp, falling back to InsertCmdPendOrd.
        /// </summary>
        private void UpdCmdPendOrdExchResp(CMD_ORDERS cmdExchOrdResp, EnumInternalTranscode transcode, string ordStatus)
        {
            try
            {

                string sqlUpdOrderQry = cmdExchOrdResp.UpdCmdPendExchOrdResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlUpdOrderQry) == 0)
                {
                    sqlUpdOrderQry = cmdExchOrdResp.InsertCmdPendOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlUpdOrderQry);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Market-order form for the CMD main table. The fallback inserts into the main table with
        /// InsertCmdOrd.
        /// </summary>
        private void UpdCmdMktExchOrdResp(CMD_ORDERS cmdExchOrdResp)
        {
            try
            {

                string sqlUpdOrderQry = cmdExchOrdResp.UpdCmdExchMktOrdResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlUpdOrderQry) == 0)
                {
                    sqlUpdOrderQry = cmdExchOrdResp.InsertCmdOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlUpdOrderQry);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Market-order form for the pending CMD table. Unlike the main-table version above, its
        /// fallback uses InsertCmdPendOrd.
        /// </summary>
        private void UpdCmdPendMktOrdExchResp(CMD_ORDERS cmdExchOrdResp)
        {
            try
            {

                string sqlUpdOrderQry = cmdExchOrdResp.UpdCmdPendExchMktOrdResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlUpdOrderQry) == 0)
                {
                    sqlUpdOrderQry = cmdExchOrdResp.InsertCmdPendOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlUpdOrderQry);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// General CMD main-table confirmation: UpdCmdExchOrdResp, then InsertCmdOrd when no row
        /// matched.
        /// </summary>
        private void UpdCmdExchOrdResp(CMD_ORDERS cmdExchOrdResp, EnumInternalTranscode transcode, string ordStatus, EnumInternalTranscode chkTranscode)
        {
            try
            {

                string sqlUpdOrderQry = cmdExchOrdResp.UpdCmdExchOrdResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlUpdOrderQry) == 0)
                {
                    sqlUpdOrderQry = cmdExchOrdResp.InsertCmdOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlUpdOrderQry);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Freeze response on the derivative main table, with the insert fallback through
        /// InsertDrvOrd.
        /// </summary>
        private void UpdDrvExchOrdFreezeResp(DRV_ORDERS drvExchOrdResp, EnumInternalTranscode transcode, string ordStatus)
        {
            try
            {

                string sqlUpdOrderQry = drvExchOrdResp.UpdDrvExchOrdFreezeResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlUpdOrderQry) == 0)
                {
                    sqlUpdOrderQry = drvExchOrdResp.InsertDrvOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlUpdOrderQry);
                }

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Freeze response on the pending derivative table, with the insert fallback through
        /// InsertDrvPendOrd.
        /// </summary>
        private void UpdDrvExchPendOrdFreezeResp(DRV_ORDERS drvExchOrdResp, EnumInternalTranscode transcode, string ordStatus)
        {
            try
            {

                string sqlUpdOrderQry = drvExchOrdResp.UpdDrvPendExchOrdFreezeResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlUpdOrderQry) == 0)
                {
                    sqlUpdOrderQry = drvExchOrdResp.InsertDrvPendOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlUpdOrderQry);
                }

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Updates pending derivatives order cancel confirmation in PENDING_DRV_ORDERS
        /// </summary>
        private void DrvExchOrdCancResp(TCP_ORDER tcpOrd)
        {
            // All three quantities are doubles. The first is the quantity the exchange reports as
            // cancelled, the second is the stored remaining quantity minus that amount, and the
            // third is the remaining quantity on the row returned by GetDrvMaxSLOrdDtl.
            double lngAlreadyCanceledQty = 0, intActualCanceledQty = 0, intMaxSeqQty;
            int transcode;
            string ordStatus;
            string sqlQry = "";
            DataTable drvMaxSL = new DataTable();

            DRV_ORDERS drvOrderResp = tcpOrd.GetDrvOrdDtl();
            DataTable dtOrdConfirmed = new DataTable();
            // Only "BSE" has a case. For any other exchange both quantities stay 0, so control
            // always reaches the else branch further down.
            switch (drvOrderResp.ORD_EXCH_ID)
            {
                case "BSE":
                    // For a stop-loss order the whole original quantity counts as cancelled.
                    // Otherwise the cancelled quantity is parsed from the exchange reply text,
                    // the text before its first space.
                    if (drvOrderResp.ORD_STOP_LOSS_FLG == 1)
                        lngAlreadyCanceledQty = tcpOrd.ORD_QTY_ORIGINAL;
                    else
                        lngAlreadyCanceledQty = clsBALCommon.gobjclsFunction.ConvertToInt(drvOrderResp.replyText.Split(' ')[0]);

                    // chkTranscode is set before the lookup query is built from the object, so the
                    // query reflects mintExcgCancConf.
                    drvOrderResp.chkTranscode = (int)EnumInternalTranscode.mintExcgCancConf;
                    sqlQry = drvOrderResp.GetDrvOrdDtlByTcodeNStatus();
                    dtOrdConfirmed = clsBALCommon.gobjSqlLiteDB.ExecuteReader("GetDrvOrdDtlByTCodeNStatus", sqlQry);
                    // Worked example: a stored remaining of 100 and a reply starting "40 " give 40
                    // cancelled and 60 actual, so the BSE branch runs. Equal values, or no stored
                    // row, leave this at 0 or below and send control to the else branch.
                    if (dtOrdConfirmed.Rows.Count != 0)
                        intActualCanceledQty = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrdConfirmed.Rows[0]["ORD_QTY_REMAINING"].ToString()) - lngAlreadyCanceledQty;


                    break;
            }
            sqlQry = drvOrderResp.GetDrvMaxSLOrdDtl();
            drvMaxSL = clsBALCommon.gobjSqlLiteDB.ExecuteReader("GetDrvMaxSLOrdDtl", sqlQry);
            // Rows[0] is read without a count check, so at least one row is expected. With none,
            // indexing throws before any write happens.
            intMaxSeqQty = clsBALCommon.gobjclsFunction.ConvertToInt(drvMaxSL.Rows[0]["ORD_QTY_REMAINING"].ToString());

            // The remaining quantity is set to the cancelled amount for every exchange. The else
            // branches overwrite it from tcpOrd only when one of their IOC tests matches.
            drvOrderResp.ORD_QTY_REMAINING = lngAlreadyCanceledQty;

            // The non-short-circuit & evaluates both operands, which has no side effects here.
            if (drvOrderResp.ORD_EXCH_ID == "BSE" & intActualCanceledQty > 0)
            {
                drvOrderResp.ORD_QTY_REMAINING = lngAlreadyCanceledQty;
                drvOrderResp.ORD_TRANS_CODE = (int)EnumInternalTranscode.mintExchDelConf;
                drvOrderResp.ORD_STATUS = "D";
                drvOrderResp.chkTranscode = (int)EnumInternalTranscode.mintExcgCancConf;

                // First write: the main-table row is marked "D" with mintExchDelConf, matched on
                // mintExcgCancConf, and inserted if no row matched.
                sqlQry = drvOrderResp.UpdDrvExchOrdCancConf();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(drvOrderResp.InsertDrvOrd());

                // Full versus partial cancel. For example, if the highest-serial row has 100
                // remaining, cancelling 100 gives "D" with mintExchDelConf, while cancelling 40
                // gives "C" with mintExchPartDelConf.
                if (lngAlreadyCanceledQty - intMaxSeqQty == 0)
                {
                    ordStatus = "D";
                    transcode = (int)EnumInternalTranscode.mintExchDelConf;
                }
                else
                {
                    ordStatus = "C";
                    transcode = (int)EnumInternalTranscode.mintExchPartDelConf;
                }
                drvOrderResp.ORD_STATUS = ordStatus;
                drvOrderResp.ORD_TRANS_CODE = transcode;
                drvOrderResp.ORD_QTY_REMAINING = lngAlreadyCanceledQty;
                // The next serial is one above the highest stored one, so 7 becomes 8. The column
                // value must be boxed as int for this unboxing cast to succeed.
                drvOrderResp.ORD_SERIAL_NO = (int)drvMaxSL.Rows[0]["ORD_SERIAL_NO"] + 1;

                sqlQry = drvOrderResp.UpdDrvPendOrdCancConf();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(drvOrderResp.InsertDrvPendOrd());

                // After the pending write, a main-table row with the new serial and status is
                // inserted unconditionally, alongside the row updated earlier.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(drvOrderResp.InsertDrvOrd());
            }
            else
            {
                // The first test reads the incoming tcpOrd's IOC flag, and the second reads the
                // converted order's flag. Serial and remaining quantity are taken from tcpOrd in
                // both.
                if (tcpOrd.ORD_IOC_FLG == 0)
                {
                    drvOrderResp.ORD_TRANS_CODE = (int)EnumInternalTranscode.mintExchDelConf;
                    drvOrderResp.ORD_STATUS = "D";
                    drvOrderResp.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                    drvOrderResp.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;

                    sqlQry = drvOrderResp.UpdDrvPendOrdCancConf();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(drvOrderResp.InsertDrvPendOrd());

                    // With ReasonCode 9999 the main-table update matches on mintOrdInserted
                    // instead of mintExcgCancConf.
                    if (tcpOrd.ReasonCode == 9999)
                    {
                        drvOrderResp.chkTranscode = (int)EnumInternalTranscode.mintOrdInserted;
                    }
                    else
                    {
                        drvOrderResp.chkTranscode = (int)EnumInternalTranscode.mintExcgCancConf;

                    }
                    sqlQry = drvOrderResp.UpdDrvExchOrdCancConf();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(drvOrderResp.InsertDrvOrd());

                }
                else if (drvOrderResp.ORD_IOC_FLG == 1)
                {
                    drvOrderResp.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                    drvOrderResp.ORD_TRANS_CODE = (int)EnumInternalTranscode.mintExchDelConf;
                    drvOrderResp.ORD_STATUS = "D";
                    drvOrderResp.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;

                    sqlQry = drvOrderResp.UpdDrvPendOrdCancConf();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(drvOrderResp.InsertDrvPendOrd());

                    // The IOC path does not set chkTranscode, so the query uses whatever value the
                    // object carries, which is mintExcgCancConf if the BSE case ran.
                    sqlQry = drvOrderResp.UpdDrvExchOrdCancConfForIOC();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(drvOrderResp.InsertDrvOrd());
                }

                // When the stored highest-serial row is "C", it is also closed as "D" through
                // UpdDrvOrdByMaxSLNo. This uses the values set by whichever branch above ran.
                if (drvMaxSL.Rows[0]["ORD_STATUS"].ToString() == "C")
                {
                    drvOrderResp.ORD_TRANS_CODE = (int)EnumInternalTranscode.mintExchDelConf;
                    drvOrderResp.ORD_STATUS = "D";

                    sqlQry = drvOrderResp.UpdDrvOrdByMaxSLNo();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(drvOrderResp.InsertDrvOrd());
                }
            }

            // Both history tables are refreshed with the order time whichever branch ran. This is
            // skipped only if an earlier step threw.
            clsBALCommon.gobjclsFunction.UpdateHistoryTable("DRV_ORDERS", true, 0, tcpOrd.ORD_ORDER_TIME);
            clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, tcpOrd.ORD_ORDER_TIME);

        }

        /// <summary>
        /// Same flow as the derivative cancel handler, applied to the CMD main and pending tables
        /// through the CMD_ORDERS query builders. drvMaxSL here holds the row from
        /// GetCmdMaxSLOrdDtl.
        /// </summary>
        private void CmdExchOrdCancResp(TCP_ORDER tcpOrd)
        {
            double lngAlreadyCanceledQty = 0, intActualCanceledQty = 0, intMaxSeqQty;
            int transcode;
            string ordStatus;
            string sqlQry = "";
            DataTable drvMaxSL = new DataTable();

            CMD_ORDERS cmdOrderResp = tcpOrd.GetCmdOrdDtl();
            DataTable dtOrdConfirmed = new DataTable();
            // As before, only "BSE" computes quantities. A stop-loss order counts its full
            // original quantity, and any other order takes the number before the first space of
            // replyText.
            switch (cmdOrderResp.ORD_EXCH_ID)
            {
                case "BSE":
                    if (cmdOrderResp.ORD_STOP_LOSS_FLG == 1)
                        lngAlreadyCanceledQty = tcpOrd.ORD_QTY_ORIGINAL;
                    else
                        lngAlreadyCanceledQty = clsBALCommon.gobjclsFunction.ConvertToInt(cmdOrderResp.replyText.Split(' ')[0]);

                    cmdOrderResp.chkTranscode = (int)EnumInternalTranscode.mintExcgCancConf;
                    sqlQry = cmdOrderResp.GetCmdOrdDtlByTcodeNStatus();
                    dtOrdConfirmed = clsBALCommon.gobjSqlLiteDB.ExecuteReader("GetCmdOrdDtlByTcodeNStatus", sqlQry);
                    // Example: 50 stored remaining minus 50 cancelled gives 0, which sends control
                    // to the else branch rather than the split-row path.
                    if (dtOrdConfirmed.Rows.Count != 0)
                        intActualCanceledQty = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrdConfirmed.Rows[0]["ORD_QTY_REMAINING"].ToString()) - lngAlreadyCanceledQty;


                    break;
            }
            sqlQry = cmdOrderResp.GetCmdMaxSLOrdDtl();
            drvMaxSL = clsBALCommon.gobjSqlLiteDB.ExecuteReader("GetCmdMaxSLOrdDtl", sqlQry);
            // Rows[0] is read unchecked, so at least one row must exist for this order.
            intMaxSeqQty = clsBALCommon.gobjclsFunction.ConvertToInt(drvMaxSL.Rows[0]["ORD_QTY_REMAINING"].ToString());

            cmdOrderResp.ORD_QTY_REMAINING = lngAlreadyCanceledQty;

            // BSE split path: mark the main row deleted, write the pending row with a full or
            // partial status, then insert a new main row.
            if (cmdOrderResp.ORD_EXCH_ID == "BSE" & intActualCanceledQty > 0)
            {
                cmdOrderResp.ORD_QTY_REMAINING = lngAlreadyCanceledQty;
                cmdOrderResp.ORD_TRANS_CODE = (int)EnumInternalTranscode.mintExchDelConf;
                cmdOrderResp.ORD_STATUS = "D";
                cmdOrderResp.chkTranscode = (int)EnumInternalTranscode.mintExcgCancConf;

                sqlQry = cmdOrderResp.UpdCmdExchOrdCancConf();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cmdOrderResp.InsertCmdOrd());

                // Equal quantities mean the highest-serial row is fully cancelled ("D"); otherwise
                // it is partial ("C").
                if (lngAlreadyCanceledQty - intMaxSeqQty == 0)
                {
                    ordStatus = "D";
                    transcode = (int)EnumInternalTranscode.mintExchDelConf;
                }
                else
                {
                    ordStatus = "C";
                    transcode = (int)EnumInternalTranscode.mintExchPartDelConf;
                }
                cmdOrderResp.ORD_STATUS = ordStatus;
                cmdOrderResp.ORD_TRANS_CODE = transcode;
                cmdOrderResp.ORD_QTY_REMAINING = lngAlreadyCanceledQty;
                // The new serial is the stored maximum plus one, read through an int unboxing
                // cast.
                cmdOrderResp.ORD_SERIAL_NO = (int)drvMaxSL.Rows[0]["ORD_SERIAL_NO"] + 1;

                sqlQry = cmdOrderResp.UpdCmdPendOrdCancConf();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cmdOrderResp.InsertCmdPendOrd());

                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cmdOrderResp.InsertCmdOrd());
            }
            else
            {
                // The non-IOC path writes the pending row first, then the main row with a match
                // code chosen by ReasonCode.
                if (tcpOrd.ORD_IOC_FLG == 0)
                {
                    cmdOrderResp.ORD_TRANS_CODE = (int)EnumInternalTranscode.mintExchDelConf;
                    cmdOrderResp.ORD_STATUS = "D";
                    cmdOrderResp.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                    cmdOrderResp.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;

                    sqlQry = cmdOrderResp.UpdCmdPendOrdCancConf();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cmdOrderResp.InsertCmdPendOrd());

                    if (tcpOrd.ReasonCode == 9999)
                    {
                        cmdOrderResp.chkTranscode = (int)EnumInternalTranscode.mintOrdInserted;
                    }
                    else
                    {
                        cmdOrderResp.chkTranscode = (int)EnumInternalTranscode.mintExcgCancConf;

                    }
                    sqlQry = cmdOrderResp.UpdCmdExchOrdCancConf();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cmdOrderResp.InsertCmdOrd());

                }
                else if (cmdOrderResp.ORD_IOC_FLG == 1)
                {
                    cmdOrderResp.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                    cmdOrderResp.ORD_TRANS_CODE = (int)EnumInternalTranscode.mintExchDelConf;
                    cmdOrderResp.ORD_STATUS = "D";
                    cmdOrderResp.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;

                    sqlQry = cmdOrderResp.UpdCmdPendOrdCancConf();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cmdOrderResp.InsertCmdPendOrd());

                    // The IOC main-table update uses its own builder and keeps the chkTranscode
                    // already on the object.
                    sqlQry = cmdOrderResp.UpdCmdExchOrdCancConfForIOC();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cmdOrderResp.InsertCmdOrd());
                }

                // A stored "C" on the highest-serial row is closed as "D" via UpdCmdOrdByMaxSLNo,
                // with an insert fallback.
                if (drvMaxSL.Rows[0]["ORD_STATUS"].ToString() == "C")
                {
                    cmdOrderResp.ORD_TRANS_CODE = (int)EnumInternalTranscode.mintExchDelConf;
                    cmdOrderResp.ORD_STATUS = "D";
                    sqlQry = cmdOrderResp.UpdCmdOrdByMaxSLNo();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlQry) == 0)
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(cmdOrderResp.InsertCmdOrd());
                }
            }

            // The CMD and system-message history tables are refreshed with the order time on every
            // path that completes.
            clsBALCommon.gobjclsFunction.UpdateHistoryTable("CMD_ORDERS", true, 0, tcpOrd.ORD_ORDER_TIME);
            clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, tcpOrd.ORD_ORDER_TIME);

        }
    }
}
