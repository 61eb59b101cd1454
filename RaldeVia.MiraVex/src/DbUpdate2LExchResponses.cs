/*
 * Processes two kinds of exchange responses for two-leg spread orders: an error response to a
 * modify or cancel, and a cancel confirmation. Each handler builds an ORDER_SPREAD_2L structure
 * from the received bytes and calls Twiddle on it before any field is read. It then branches on
 * the response segment: "D" works on the drv order tables through DRV_ORDERS, and "F" works on the
 * cdx tables through CDX_ORDERS. Both legs are written to the local SQLite store, and most writes
 * first try an update and insert a row only when the update touched zero rows. A successful pass
 * ends with UpdateOrsers, while exceptions are logged with a dump of the structure and are not
 * rethrown. SqlLiteral quotes the text values that are pasted into the hand-built SQL.
 */
using System;
using System.Linq;
using System.Text;
using RaldeVia.BRAVERELComponentLayer;
using constantsAndEnums = RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using System.Data;
using RaldeVia.DrataVex.BcastLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Handles an exchange error for a modify or cancel of a two-leg spread. When D2C1Flag is
        /// 'Y', it only sends an auto-refresh and returns without touching the database. Otherwise,
        /// for SSP or BSP order types, each leg is marked rejected ("R" with the incoming
        /// transcode) on its latest 'E' row. When that leg's latest stored trans code is 2118 or
        /// 2106, a follow-up row with status "C" and trans code 2124 is also written one serial
        /// after the latest row.
        /// </summary>
        private void ExchModCanError2LSpreadOrder(dbEntry dbDataReceived, constantsAndEnums.EnumInternalTranscode transcode)
        {
            InteractiveStructure.ORDER_SPREAD_2L ortReqStr = new InteractiveStructure.ORDER_SPREAD_2L();
            ortReqStr = StructureFactory<InteractiveStructure.ORDER_SPREAD_2L>.GetStructure(dbDataReceived.pbyteReceived);
            // Twiddle has to run before any field is read, because the D2C1Flag test that follows
            // depends on it.
            ortReqStr.Twiddle();


            // This first try block covers only the auto-refresh path. Its catch returns for
            // flagged messages as well, so only messages whose D2C1Flag is not 'Y' ever reach the
            // database code below.
            try
            {
                if (ortReqStr.D2C1Flag == 'Y')
                {
                    //Send Auto refresh
                    constantsAndEnums.AutoRefreshParameters autoRefreshStruct;
                    autoRefreshStruct.Client = clsBALCommon.gobjclsFunction.getString(ortReqStr.ClientId);
                    autoRefreshStruct.Exch = clsBALCommon.gobjclsFunction.getString(ortReqStr.IntRespHeader.ExcgId);
                    autoRefreshStruct.isTradesOrConfimation = false;
                    autoRefreshStruct.ProductType = Convert.ToString(ortReqStr.ProductID);
                    // Only the first leg's security id goes into the refresh parameters. The
                    // second leg's id is not passed.
                    autoRefreshStruct.SecurityId = clsBALCommon.gobjclsFunction.getString(ortReqStr.Spread_leg[0].SecurityId);
                    autoRefreshStruct.Segment = Convert.ToString(ortReqStr.IntRespHeader.Segment);
                    this.UpdateOrsers(autoRefreshStruct);
                    return;
                }
            }
            catch (Exception exp)
            {


                clsBALCommon.gobjclsFunction.LogInformation(  //Write in LogFile
                     constantsAndEnums.EnumLogFOR.LOGSERVICE,
                     "DbUpdate:ExchModCanError2LSpreadOrder",
                     "",
                     exp,
                     clsBALCommon.gobjclsFunction.StructureToString(ortReqStr),
                     constantsAndEnums.EnumCriticality.Critical,
                     constantsAndEnums.EnumRespOutputColor.Red,
                      "",
                     constantsAndEnums.EnumRequestType.EXCEPTION
                     );
                // Checks the flag again so that a flagged message whose refresh threw still stops
                // here and does not fall through into the reject writes.
                if (ortReqStr.D2C1Flag == 'Y') return;
            }
            string sql = "";
            StringBuilder bldData = new StringBuilder();
            DataTable dtbl = new DataTable(), dtbl2 = new DataTable();
            DataRow dr = null, dr2 = null;
            int lastTransCode, maxSerial_No, tranCode;

            // These strings feed UpdatePending…ForRej. They are declared once and shared by both
            // legs of whichever segment runs. trade_status stays empty in every call shown.
            string pending_status = string.Empty;
            string tran_charges = string.Empty;
            string deliv_flag = string.Empty;
            string excess_flag = string.Empty;
            string serv_tax = string.Empty;
            string trade_status = string.Empty;
            string custodian = string.Empty;
            string brokercode = string.Empty;

            // Holds the result of the last InsertDrvOrd or InsertCDXOrd call. When it is false,
            // the code falls back to the ord-based insert for the follow-up row.
            bool bisInserted = false;


            try
            {
                // The segment is compared as a string. Any segment other than "D" or "F" writes
                // nothing and goes straight to UpdateOrsers.
                if (ortReqStr.IntRespHeader.Segment.ToString() == "D")
                {
                    // Index 0 is taken as the first leg and index 1 as the second, so this code
                    // needs GetSpreadDrvOrd to return at least two elements.
                    DRV_ORDERS[] ord = this.GetSpreadDrvOrd(ortReqStr);

                    // These in-memory fields are set before the SQL builders below read them. The
                    // rows they produce carry status "R" and the numeric value of the incoming
                    // transcode.
                    ord[0].ORD_STATUS = "R";
                    ord[1].ORD_STATUS = "R";
                    ord[0].ORD_TRANS_CODE = ((int)transcode);
                    ord[1].ORD_TRANS_CODE = ((int)transcode);
                    ord[0].ORD_TRL_AT_MKT_FLAG = 'N';
                    ord[1].ORD_TRL_AT_MKT_FLAG = 'N';

                    // Only leg 0's order type is checked, and both legs are processed under this
                    // test. For other types nothing is written, but UpdateOrsers still runs.
                    if (ord[0].ORD_ORDER_TYPE == "SSP" || ord[0].ORD_ORDER_TYPE == "BSP")
                    {

                        // The inner query finds the highest serial for this order and leg. The
                        // outer filter repeats order and leg, so a matching serial on another
                        // order is not picked up. Rows[0] throws when nothing matches, and the
                        // catch at the end handles that.
                        sql = "select ord_serial_no,ord_trans_code,ORD_STATUS from drv_orders where ord_serial_no = (select max(ord_serial_no) from drv_orders where ord_order_no = " + ord[0].ORD_ORDER_NO.ToString() + " and ORD_LEG_NO='" + SqlLiteral(ord[0].ORD_LEG_NO) + "') and ord_order_no = " + ord[0].ORD_ORDER_NO.ToString() + " and ORD_LEG_NO='" + SqlLiteral(ord[0].ORD_LEG_NO) + "'";
                        dtbl = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);
                        dr = dtbl.Rows[0];
                        string status = dr["ORD_STATUS"].ToString();
                        int transcd;
                        // TryParse yields 0 when the text is empty or not numeric. A zero code
                        // counts as missing, and the method returns with nothing written for this
                        // leg or the next, and without calling UpdateOrsers.
                        int.TryParse(dr["ORD_TRANS_CODE"].ToString(), out transcd);
                        if (transcd != 0)
                        {
                            lastTransCode = transcd;
                        }
                        else
                        {
                            return;
                        }
                        int serial_num;
                        // transcd is reused here as the scratch value for the serial number.
                        // Again, zero ends the method.
                        int.TryParse(dr["ORD_SERIAL_NO"].ToString(), out transcd);
                        if (transcd != 0)
                        {
                            serial_num = transcd;
                        }
                        else
                        {
                            return;
                        }

                        // When the latest row is not 'E', the target is the highest-serial row
                        // with status 'E'. For example, latest serial 7 with status 'C' and the
                        // last 'E' at serial 5 gives maxSerial_No = 5. If serial 7 itself is 'E',
                        // then maxSerial_No = 7.
                        if (status != "E")
                        {
                            //Modify - fetching record with maximum ord_ord_status = 'E'
                            sql = "select ord_serial_no from drv_Orders where ord_serial_no = (select max(ord_serial_no) from drv_Orders where ord_order_no = " + ord[0].ORD_ORDER_NO.ToString() + " and ord_status = 'E'  and ORD_LEG_NO='" + SqlLiteral(ord[0].ORD_LEG_NO) + "') and ord_order_no = " + ord[0].ORD_ORDER_NO.ToString() + " and ORD_LEG_NO='" + SqlLiteral(ord[0].ORD_LEG_NO) + "'";
                            // The unboxing cast needs ExecuteScalar to return a boxed int. Any
                            // other result throws and lands in the outer catch.
                            maxSerial_No = (int)clsBALCommon.gobjSqlLiteDB.ExecuteScalar("select", sql);
                        }
                        else
                        {
                            maxSerial_No = serial_num;
                        }

                        // Marks the chosen row as rejected. If no row was updated, a new reject
                        // row is inserted with the incoming transcode and status "R".
                        sql = ord[0].UpdSpreadExchRejResp(maxSerial_No);
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                        {
                            sql = ord[0].InsertDrvOrdForRej(((int)transcode), "R");
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                        }

                        // The follow-up row is written only when the latest stored trans code is
                        // 2118 or 2106. Example: serial_num 7 uses the row at serial 6 as a
                        // template and produces a row at serial 8, with status "C" and trans code
                        // 2124.
                        if (lastTransCode == 2118 || lastTransCode == 2106)
                        {
                            status = "C";
                            tranCode = 2124;
                            maxSerial_No = serial_num + 1;
                            // Reads the row one serial below the latest, matched on order number
                            // and security id. Rows[0] throws if that row does not exist.
                            sql = " select * from drv_orders where ord_order_no = " + ord[0].ORD_ORDER_NO.ToString() + " and ord_serial_no = " + (serial_num - 1).ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + SqlLiteral(ord[0].ORD_SEM_SMST_SECURITY_ID) + "'";
                            dtbl = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);
                            dr = dtbl.Rows[0];

                            if (dr["ORD_COUNTER_BROKER_CODE"].ToString() == null)
                            {
                                if (dr["ORD_COUNTER_BROKER_CODE"].ToString() == "")
                                {
                                    brokercode = "CB";
                                }
                                else
                                {
                                    custodian = dr["ORD_CUSTODIAN_CODE"].ToString();
                                }

                            }

                            // An empty custodian code is replaced by "C". Otherwise the stored
                            // code is passed through unchanged.
                            if (dr["ORD_CUSTODIAN_CODE"].ToString() == null || dr["ORD_CUSTODIAN_CODE"].ToString() == "")
                            {
                                custodian = "C";
                            }
                            else
                            {
                                custodian = dr["ORD_CUSTODIAN_CODE"].ToString();
                            }


                            // These fixed values go into the pending-order update for the
                            // follow-up row.
                            pending_status = "T";
                            tran_charges = "P";
                            deliv_flag = "N";
                            excess_flag = "  ";
                            // The pending record is updated to the follow-up serial and status. If
                            // no pending row matched, one is inserted from ord[0].
                            sql = ord[0].UpdatePendingDrvOrdersForRej(dr, tranCode, maxSerial_No, pending_status, tran_charges, deliv_flag, excess_flag, custodian, trade_status, brokercode, status);
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                            {
                                sql = ord[0].InsertPendingOrdForRej(status, tranCode);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                            }
                            // dtbl still holds the template row read above, and Rows[0] was
                            // already read, so when execution reaches here the row count is at
                            // least one.
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                // NewRow creates a detached row with the same columns. ItemArray
                                // copies every template value into it before the serial and trade
                                // number are changed.
                                dr = dtbl.NewRow();
                                dr.ItemArray = dtbl.Rows[0].ItemArray;
                                dr["ORD_SERIAL_NO"] = serial_num + 1;
                                // The trade number becomes the negative of the new serial, for
                                // example serial 8 gives ORD_TRD_EXCH_TRADE_NO -8. The guard skips
                                // this only when the new serial is zero, which happens when
                                // serial_num is -1.
                                int.TryParse(dr["ORD_SERIAL_NO"].ToString(), out transcd);
                                if (transcd != 0)
                                {
                                    dr["ORD_TRD_EXCH_TRADE_NO"] = transcd * -1;
                                }
                                // InsertDrvOrd reports whether the copied row was stored. When it
                                // reports false, the row is built from ord[0] instead.
                                bisInserted = InsertDrvOrd(dr);
                            }

                            if (!bisInserted)
                            {
                                sql = ord[0].InsertDrvOrdForRej(tranCode, status);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                            }

                        }



                        // The second leg repeats the same steps with ord[1]. By now leg 1's writes
                        // are done, so an early return or exception from this point leaves leg 1
                        // updated and leg 2 unchanged.
                        sql = "select ord_serial_no,ord_trans_code,ORD_STATUS from drv_orders where ord_serial_no = (select max(ord_serial_no) from drv_orders where ord_order_no = " + ord[1].ORD_ORDER_NO.ToString() + " and ORD_LEG_NO='" + SqlLiteral(ord[1].ORD_LEG_NO) + "') and ord_order_no = " + ord[1].ORD_ORDER_NO.ToString() + " and ORD_LEG_NO='" + SqlLiteral(ord[1].ORD_LEG_NO) + "'";
                        dtbl = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);
                        dr = dtbl.Rows[0];
                        status = dr["ORD_STATUS"].ToString();
                        int.TryParse(dr["ORD_TRANS_CODE"].ToString(), out transcd);
                        if (transcd != 0)
                        {
                            lastTransCode = transcd;
                        }
                        else
                        {
                            // Returns after leg 1 has already been written, and UpdateOrsers is
                            // skipped.
                            return;
                        }
                        int.TryParse(dr["ORD_SERIAL_NO"].ToString(), out transcd);
                        if (transcd != 0)
                        {
                            serial_num = transcd;
                        }
                        else
                        {
                            return;
                        }
                        if (status != "E")
                        {
                            //Modify - fetching record with maximum ord_ord_status = 'E'
                            sql = "select ord_serial_no from drv_Orders where ord_serial_no = (select max(ord_serial_no) from drv_Orders where ord_order_no = " + ord[1].ORD_ORDER_NO.ToString() + " and ord_status = 'E'  and ORD_LEG_NO='" + SqlLiteral(ord[1].ORD_LEG_NO) + "') and ord_order_no = " + ord[1].ORD_ORDER_NO.ToString() + " and ORD_LEG_NO='" + SqlLiteral(ord[1].ORD_LEG_NO) + "'";
                            // Same unboxing rule as for the first leg: a non-int scalar throws
                            // into the catch.
                            maxSerial_No = (int)clsBALCommon.gobjSqlLiteDB.ExecuteScalar("select", sql);
                        }
                        else
                        {
                            maxSerial_No = serial_num;
                        }

                        // Rejects leg 2 at its chosen serial, with the same insert fallback as leg
                        // 1.
                        sql = ord[1].UpdSpreadExchRejResp(maxSerial_No);
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                        {
                            sql = ord[1].InsertDrvOrdForRej(((int)transcode), "R");
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                        }

                        // Leg 2 gets its own follow-up row based on its own latest trans code.
                        // This is independent of whether leg 1 got one.
                        if (lastTransCode == 2118 || lastTransCode == 2106)
                        {
                            status = "C";
                            tranCode = 2124;
                            maxSerial_No = serial_num + 1;
                            // The template for leg 2 is its own row at serial_num - 1, found by
                            // ord[1]'s order number and security id.
                            sql = " select * from drv_orders where ord_order_no = " + ord[1].ORD_ORDER_NO.ToString() + " and ord_serial_no = " + (serial_num - 1).ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + SqlLiteral(ord[1].ORD_SEM_SMST_SECURITY_ID) + "'";
                            dtbl = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);
                            dr = dtbl.Rows[0];

                            if (dr["ORD_COUNTER_BROKER_CODE"].ToString() == null)
                            {
                                if (dr["ORD_COUNTER_BROKER_CODE"].ToString() == "")
                                {
                                    brokercode = "CB";
                                }
                                else
                                {
                                    custodian = dr["ORD_CUSTODIAN_CODE"].ToString();
                                }

                            }

                            if (dr["ORD_CUSTODIAN_CODE"].ToString() == null || dr["ORD_CUSTODIAN_CODE"].ToString() == "")
                            {
                                custodian = "C";
                            }
                            else
                            {
                                custodian = dr["ORD_CUSTODIAN_CODE"].ToString();
                            }

                            pending_status = "T";
                            tran_charges = "P";
                            deliv_flag = "N";
                            excess_flag = "  ";
                            // Leg 2's pending record gets the same fixed flags. custodian is
                            // recomputed just above, so leg 1's value does not carry over.
                            sql = ord[1].UpdatePendingDrvOrdersForRej(dr, tranCode, maxSerial_No, pending_status, tran_charges, deliv_flag, excess_flag, custodian, trade_status, brokercode, status);
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                            {
                                sql = ord[1].InsertPendingOrdForRej(status, tranCode);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                            }
                            // Same copy-and-renumber step as leg 1, using leg 2's template and
                            // serial.
                            if (dtbl != null && dtbl.Rows.Count > 0)
                            {
                                dr = dtbl.NewRow();
                                dr.ItemArray = dtbl.Rows[0].ItemArray;
                                dr["ORD_SERIAL_NO"] = serial_num + 1;
                                int.TryParse(dr["ORD_SERIAL_NO"].ToString(), out transcd);
                                if (transcd != 0)
                                {
                                    dr["ORD_TRD_EXCH_TRADE_NO"] = transcd * -1;
                                }
                                // bisInserted is overwritten here, so only leg 2's own insert
                                // result decides its fallback below.
                                bisInserted = InsertDrvOrd(dr);
                            }

                            if (!bisInserted)
                            {
                                sql = ord[1].InsertDrvOrdForRej(tranCode, status);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                            }

                        }
                    }
                }
                else if (ortReqStr.IntRespHeader.Segment.ToString() == "F")
                {
                    // The "F" path mirrors the "D" path against the cdx tables, using dtbl2 and
                    // dr2. It does not set ORD_TRL_AT_MKT_FLAG.
                    CDX_ORDERS[] ord = this.GetSpreadCdxOrd(ortReqStr);

                    ord[0].ORD_STATUS = "R";
                    ord[1].ORD_STATUS = "R";
                    ord[0].ORD_TRANS_CODE = ((int)transcode);
                    ord[1].ORD_TRANS_CODE = ((int)transcode);

                    // As in the "D" path, only leg 0's order type decides whether either leg is
                    // processed.
                    if (ord[0].ORD_ORDER_TYPE == "SSP" || ord[0].ORD_ORDER_TYPE == "BSP")
                    {

                        // Latest row for leg 1 in cdx_orders. Rows[0] throws when the order or leg
                        // is missing.
                        sql = "select ord_serial_no,ord_trans_code,ORD_STATUS from cdx_orders where ord_serial_no = (select max(ord_serial_no) from cdx_orders where ord_order_no = " + ord[0].ORD_ORDER_NO.ToString() + " and ORD_LEG_NO='" + SqlLiteral(ord[0].ORD_LEG_NO) + "') and ord_order_no = " + ord[0].ORD_ORDER_NO.ToString() + " and ORD_LEG_NO='" + SqlLiteral(ord[0].ORD_LEG_NO) + "'";
                        dtbl2 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);
                        dr2 = dtbl2.Rows[0];
                        string status = dr2["ORD_STATUS"].ToString();
                        int transcd;
                        // A zero or unparsable trans code ends the method with nothing written and
                        // no UpdateOrsers call.
                        int.TryParse(dr2["ORD_TRANS_CODE"].ToString(), out transcd);
                        if (transcd != 0)
                        {
                            lastTransCode = transcd;
                        }
                        else
                        {
                            return;
                        }
                        int serial_num;
                        int.TryParse(dr2["ORD_SERIAL_NO"].ToString(), out transcd);
                        if (transcd != 0)
                        {
                            serial_num = transcd;
                        }
                        else
                        {
                            return;
                        }
                        // Same choice as the "D" path: use the latest serial when its status is
                        // 'E', otherwise the highest serial with status 'E'.
                        if (status != "E")
                        {
                            //Modify - fetching record with maximum ord_ord_status = 'E'
                            sql = "select ord_serial_no from cdx_Orders where ord_serial_no = (select max(ord_serial_no) from cdx_Orders where ord_order_no = " + ord[0].ORD_ORDER_NO.ToString() + " and ord_status = 'E'  and ORD_LEG_NO='" + SqlLiteral(ord[0].ORD_LEG_NO) + "') and ord_order_no = " + ord[0].ORD_ORDER_NO.ToString() + " and ORD_LEG_NO='" + SqlLiteral(ord[0].ORD_LEG_NO) + "'";
                            maxSerial_No = (int)clsBALCommon.gobjSqlLiteDB.ExecuteScalar("select", sql);

                        }
                        else
                        {
                            maxSerial_No = serial_num;
                        }

                        // UpdCDXSpreadExchRejResp and InsertCDXOrdForRej are the cdx counterparts
                        // of the drv reject update and its insert fallback.
                        sql = ord[0].UpdCDXSpreadExchRejResp(maxSerial_No);
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                        {
                            sql = ord[0].InsertCDXOrdForRej((int)transcode, "R");
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                        }

                        // Follow-up row for leg 1 under the same trans code test: status "C", code
                        // 2124, at serial_num + 1.
                        if (lastTransCode == 2118 || lastTransCode == 2106)
                        {
                            status = "C";
                            tranCode = 2124;
                            maxSerial_No = serial_num + 1;
                            // Template row at serial_num - 1 for leg 1, read into dtbl2.
                            sql = " select * from cdx_orders where ord_order_no = " + ord[0].ORD_ORDER_NO.ToString() + " and ord_serial_no = " + (serial_num - 1).ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + SqlLiteral(ord[0].ORD_SEM_SMST_SECURITY_ID) + "'";
                            dtbl2 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);
                            dr2 = dtbl2.Rows[0];

                            if (dr2["ORD_COUNTER_BROKER_CODE"].ToString() == null)
                            {
                                if (dr2["ORD_COUNTER_BROKER_CODE"].ToString() == "")
                                {
                                    brokercode = "CB";
                                }
                                else
                                {
                                    // This line reads from dr, the row variable of the
                                    // derivative path, which is never assigned in this branch.
                                    custodian = dr["ORD_CUSTODIAN_CODE"].ToString();
                                }

                            }

                            // An empty custodian becomes "C". Otherwise the template row's code is
                            // used.
                            if (dr2["ORD_CUSTODIAN_CODE"].ToString() == null || dr2["ORD_CUSTODIAN_CODE"].ToString() == "")
                            {
                                custodian = "C";
                            }
                            else
                            {
                                custodian = dr2["ORD_CUSTODIAN_CODE"].ToString();
                            }

                            pending_status = "T";
                            tran_charges = "P";
                            deliv_flag = "N";
                            excess_flag = "  ";
                            // Pending cdx update for the follow-up row. If it matched nothing, a
                            // pending row is inserted from ord[0].
                            sql = ord[0].UpdatePendingCDXOrdersForRej(dr2, tranCode, maxSerial_No, pending_status, tran_charges, deliv_flag, excess_flag, custodian, trade_status, brokercode, status);
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                            {
                                sql = ord[0].InsertCDXPendingOrdForRej(status, tranCode);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                            }
                            // Copies the template into a detached row, sets serial serial_num + 1
                            // and trade number -(serial_num + 1), then tries InsertCDXOrd.
                            if (dtbl2 != null && dtbl2.Rows.Count > 0)
                            {
                                dr2 = dtbl2.NewRow();
                                dr2.ItemArray = dtbl2.Rows[0].ItemArray;
                                dr2["ORD_SERIAL_NO"] = serial_num + 1;
                                int.TryParse(dr2["ORD_SERIAL_NO"].ToString(), out transcd);
                                if (transcd != 0)
                                {
                                    dr2["ORD_TRD_EXCH_TRADE_NO"] = transcd * -1;
                                }
                                bisInserted = InsertCDXOrd(dr2);
                            }


                            // Falls back to the ord-based insert when the copied row was not
                            // stored.
                            if (!bisInserted)
                            {
                                sql = ord[0].InsertCDXOrdForRej(tranCode, status);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                            }

                        }



                        // Leg 2 on the cdx tables. Leg 1's writes are already done when this query
                        // runs.
                        sql = "select ord_serial_no,ord_trans_code,ORD_STATUS from cdx_orders where ord_serial_no = (select max(ord_serial_no) from cdx_orders where ord_order_no = " + ord[1].ORD_ORDER_NO.ToString() + " and ORD_LEG_NO='" + SqlLiteral(ord[1].ORD_LEG_NO) + "') and ord_order_no = " + ord[1].ORD_ORDER_NO.ToString() + " and ORD_LEG_NO='" + SqlLiteral(ord[1].ORD_LEG_NO) + "'";
                        dtbl2 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);
                        dr2 = dtbl2.Rows[0];
                        status = dr2["ORD_STATUS"].ToString();

                        int.TryParse(dr2["ORD_TRANS_CODE"].ToString(), out transcd);
                        if (transcd != 0)
                        {
                            lastTransCode = transcd;
                        }
                        else
                        {
                            return;
                        }
                        int.TryParse(dr2["ORD_SERIAL_NO"].ToString(), out transcd);
                        if (transcd != 0)
                        {
                            serial_num = transcd;
                        }
                        else
                        {
                            return;
                        }
                        // Chooses leg 2's target serial with the same 'E' rule.
                        if (status != "E")
                        {
                            //Modify - fetching record with maximum ord_ord_status = 'E'
                            sql = "select ord_serial_no from cdx_Orders where ord_serial_no = (select max(ord_serial_no) from cdx_Orders where ord_order_no = " + ord[1].ORD_ORDER_NO.ToString() + " and ord_status = 'E'  and ORD_LEG_NO='" + SqlLiteral(ord[1].ORD_LEG_NO) + "') and ord_order_no = " + ord[1].ORD_ORDER_NO.ToString() + " and ORD_LEG_NO='" + SqlLiteral(ord[1].ORD_LEG_NO) + "'";
                            maxSerial_No = (int)clsBALCommon.gobjSqlLiteDB.ExecuteScalar("select", sql);
                        }
                        else
                        {
                            maxSerial_No = serial_num;
                        }

                        // Rejects leg 2 at the chosen serial, inserting a reject row if the update
                        // touched nothing.
                        sql = ord[1].UpdCDXSpreadExchRejResp(maxSerial_No);
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                        {
                            sql = ord[1].InsertCDXOrdForRej(((int)transcode), "R");
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                        }

                        // Leg 2's follow-up row, decided by its own latest trans code.
                        if (lastTransCode == 2118 || lastTransCode == 2106)
                        {
                            status = "C";
                            tranCode = 2124;
                            maxSerial_No = serial_num + 1;
                            sql = " select * from cdx_orders where ord_order_no = " + ord[1].ORD_ORDER_NO.ToString() + " and ord_serial_no = " + (serial_num - 1).ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + SqlLiteral(ord[1].ORD_SEM_SMST_SECURITY_ID) + "'";
                            dtbl2 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);
                            dr2 = dtbl2.Rows[0];

                            if (dr2["ORD_COUNTER_BROKER_CODE"].ToString() == null)
                            {
                                if (dr2["ORD_COUNTER_BROKER_CODE"].ToString() == "")
                                {
                                    brokercode = "CB";
                                }
                                else
                                {
                                    custodian = dr2["ORD_CUSTODIAN_CODE"].ToString();
                                }

                            }

                            if (dr2["ORD_CUSTODIAN_CODE"].ToString() == null || dr2["ORD_CUSTODIAN_CODE"].ToString() == "")
                            {
                                custodian = "C";
                            }
                            else
                            {
                                custodian = dr2["ORD_CUSTODIAN_CODE"].ToString();
                            }

                            pending_status = "T";
                            tran_charges = "P";
                            deliv_flag = "N";
                            excess_flag = "  ";
                            // Pending cdx update for leg 2's follow-up row, with insert fallback.
                            sql = ord[1].UpdatePendingCDXOrdersForRej(dr2, tranCode, maxSerial_No, pending_status, tran_charges, deliv_flag, excess_flag, custodian, trade_status, brokercode, status);
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                            {
                                sql = ord[1].InsertCDXPendingOrdForRej(status, tranCode);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                            }

                            // Same copy-and-renumber step for leg 2. bisInserted is overwritten,
                            // so only this insert's result decides the fallback.
                            if (dtbl2 != null && dtbl2.Rows.Count > 0)
                            {
                                dr2 = dtbl2.NewRow();
                                dr2.ItemArray = dtbl2.Rows[0].ItemArray;
                                dr2["ORD_SERIAL_NO"] = serial_num + 1;
                                int.TryParse(dr2["ORD_SERIAL_NO"].ToString(), out transcd);
                                if (transcd != 0)
                                {
                                    dr2["ORD_TRD_EXCH_TRADE_NO"] = transcd * -1;
                                }
                                bisInserted = InsertCDXOrd(dr2);
                            }

                            if (!bisInserted)
                            {
                                sql = ord[1].InsertCDXOrdForRej(tranCode, status);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                            }

                        }
                    }
                }
                // Refreshes order data once, after both legs are handled. It is skipped by every
                // early return and by any exception.
                this.UpdateOrsers();
            }
            catch (Exception exp)
            {


                // The exception is logged with the structure dump and not rethrown. Any rows
                // written before the failure stay in the database.
                clsBALCommon.gobjclsFunction.LogInformation(  //Write in LogFile
                     constantsAndEnums.EnumLogFOR.LOGSERVICE,
                     "DbUpdate:ExchModError2LSpreadOrder",
                     "",
                     exp,
                     clsBALCommon.gobjclsFunction.StructureToString(ortReqStr),
                     constantsAndEnums.EnumCriticality.Critical,
                     constantsAndEnums.EnumRespOutputColor.Red,
                      "",
                     constantsAndEnums.EnumRequestType.EXCEPTION
                     );


            }
        }

        /// <summary>
        /// Handles a cancel confirmation for a two-leg spread. Flagged (D2C1Flag 'Y') messages are
        /// ignored. Otherwise both legs are set to status "D" and trans code 2130, and each leg's
        /// order row and pending row are updated, or inserted when no row matched. For SSP or BSP
        /// orders with a nonzero internal reference id and ReasonCode other than 9999, leg 0's
        /// remaining quantity is subtracted from the outstanding quantity of the matching order
        /// instruction, and the refreshed instruction rows are sent on.
        /// </summary>
        private void Exch2LSpreadOrderCanConfirmation(dbEntry dbDataReceived, constantsAndEnums.EnumInternalTranscode transcode)
        {
            InteractiveStructure.ORDER_SPREAD_2L ortReqStr = new InteractiveStructure.ORDER_SPREAD_2L();
            ortReqStr = StructureFactory<InteractiveStructure.ORDER_SPREAD_2L>.GetStructure(dbDataReceived.pbyteReceived);
            ortReqStr.Twiddle();

            // Unlike the error handler, a flagged message gets no auto-refresh here. It simply
            // returns.
            if (ortReqStr.D2C1Flag == 'Y') return;
            string sql = "";
            StringBuilder bldData = new StringBuilder();
            // Both quantities stay 0 when the exchange id is neither BSE nor NSE, so the
            // instruction update then adds zero to each outstanding column.
            double qty_executedNSE = 0, qty_executedBSE = 0;


            try
            {
                if (ortReqStr.IntRespHeader.Segment.ToString() == "D")
                {
                    DRV_ORDERS[] ord = this.GetSpreadDrvOrd(ortReqStr);
                    ord[0].ORD_STATUS = "D";
                    ord[1].ORD_STATUS = "D";
                    ord[0].ORD_TRANS_CODE = 2130;
                    ord[1].ORD_TRANS_CODE = 2130;
                    ord[0].ORD_TRL_AT_MKT_FLAG = 'N';
                    ord[1].ORD_TRL_AT_MKT_FLAG = 'N';
                    // Each leg writes its order row first and then its pending row. Each write
                    // inserts only when its update changed no rows.
                    sql = ord[0].UpdSpreadExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                    {
                        sql = ord[0].InsertDrvOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                    }
                    sql = ord[0].UpdSpreadPendExchCancelResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                    {
                        sql = ord[0].InsertDrvPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                    }
                    sql = ord[1].UpdSpreadExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                    {
                        sql = ord[1].InsertDrvOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                    }
                    sql = ord[1].UpdSpreadPendExchCancelResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                    {
                        sql = ord[1].InsertDrvPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                    }
                    // Only leg 0's reference id, exchange and remaining quantity are used. Leg 1
                    // does not adjust the instruction.
                    if ((ord[0].ORD_ORDER_TYPE == "BSP" || ord[0].ORD_ORDER_TYPE == "SSP") && (ord[0].ORD_INTERNALREFID != 0 && ord[0].ReasonCode != 9999))
                    {
                        if (ord[0].ORD_EXCH_ID == "BSE")
                        {
                            qty_executedNSE = 0;
                            qty_executedBSE = ord[0].ORD_QTY_REMAINING;
                        }
                        else if (ord[0].ORD_EXCH_ID == "NSE")
                        {
                            qty_executedNSE = ord[0].ORD_QTY_REMAINING;
                            qty_executedBSE = 0;
                        }
                        // The values are negated so that the "+" in the update subtracts them.
                        // Example: 50 remaining on NSE gives {-50, 0, id}, and OIB_NSE_OUT_QTY
                        // goes from 120 to 70. The order matches the parameter order in the SQL
                        // text.
                        object[] objarr = { -qty_executedNSE, -qty_executedBSE, ord[0].ORD_INTERNALREFID };

                        sql = this.selectOI(ord[0].ORD_INTERNALREFID);
                        clsBALCommon.gobjclsFunction.ExecuteReader(sql);

                        DataSet dsData = new DataSet();
                        // Runs as one batch. First it applies the update, then it selects that
                        // instruction's rows with status Dealing, Reported, Cancelled, DoneForDay
                        // or Transit, newest OIB_SL_NO first.
                        dsData = clsBALCommon.gobjSqlLiteDB.ExecuteQueries("mstrUpdateSpreadOIByRefID", "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = OIB_NSE_OUT_QTY + @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY + @OIB_BSE_OUT_QTY where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit') order by OIB_SL_NO desc", ref objarr);

                        // Only the first table of the result is passed to SendOIUpdates, and only
                        // when the batch returned at least one table.
                        if (dsData.Tables.Count != 0)
                        {
                            SendOIUpdates(dsData.Tables[0]);
                        }
                    }

                }
                else if (ortReqStr.IntRespHeader.Segment.ToString() == "F")
                {
                    // The cdx counterpart of the "D" branch. It does not set ORD_TRL_AT_MKT_FLAG.
                    CDX_ORDERS[] ord = this.GetSpreadCdxOrd(ortReqStr);
                    ord[0].ORD_STATUS = "D";
                    ord[1].ORD_STATUS = "D";
                    ord[0].ORD_TRANS_CODE = 2130;
                    ord[1].ORD_TRANS_CODE = 2130;

                    // Leg 1's cdx order row and then its pending row, each with an insert
                    // fallback.
                    sql = ord[0].UpdCDXSpreadExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                    {
                        sql = ord[0].InsertCDXOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                    }
                    sql = ord[0].UpdCDXSpreadPendExchCancelResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                    {
                        sql = ord[0].InsertCDXPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                    }
                    // Leg 2 gets the same two writes through the cdx builders.
                    sql = ord[1].UpdCDXSpreadExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                    {
                        sql = ord[1].InsertCDXOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                    }
                    sql = ord[1].UpdCDXSpreadPendExchCancelResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sql) == 0)
                    {
                        sql = ord[1].InsertCDXPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sql);
                    }
                    // The same test as the "D" branch, written as nested ifs: spread type first,
                    // then a nonzero reference id and ReasonCode not 9999.
                    if (ord[0].ORD_ORDER_TYPE == "BSP" || ord[0].ORD_ORDER_TYPE == "SSP")
                    {
                        if (ord[0].ORD_INTERNALREFID != 0 && ord[0].ReasonCode != 9999)
                        {
                            if (ord[0].ORD_EXCH_ID == "BSE")
                            {
                                qty_executedNSE = 0;
                                qty_executedBSE = ord[0].ORD_QTY_REMAINING;
                            }
                            else if (ord[0].ORD_EXCH_ID == "NSE")
                            {
                                qty_executedNSE = ord[0].ORD_QTY_REMAINING;
                                qty_executedBSE = 0;
                            }
                            // Negated quantities again, in the parameter order of the update text.
                            object[] objarr = { -qty_executedNSE, -qty_executedBSE, ord[0].ORD_INTERNALREFID };

                            sql = this.selectOI(ord[0].ORD_INTERNALREFID);
                            clsBALCommon.gobjclsFunction.ExecuteReader(sql);

                            DataSet dsData = new DataSet();
                            // The same update-then-select batch as the "D" branch, giving back leg
                            // 0's remaining quantity on its exchange.
                            dsData = clsBALCommon.gobjSqlLiteDB.ExecuteQueries("mstrUpdateSpreadOIByRefID", "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = OIB_NSE_OUT_QTY + @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY + @OIB_BSE_OUT_QTY where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit') order by OIB_SL_NO desc", ref objarr);

                            if (dsData.Tables.Count != 0)
                            {
                                SendOIUpdates(dsData.Tables[0]);
                            }
                        }
                    }

                }
                // Refreshes order data after either segment's writes, or with no writes at all
                // when the segment is neither "D" nor "F".
                this.UpdateOrsers();
            }
            catch (Exception exp)
            {


                // Logs the exception with the structure dump. Writes made before the failure are
                // not undone.
                clsBALCommon.gobjclsFunction.LogInformation(  //Write in LogFile
                     constantsAndEnums.EnumLogFOR.LOGSERVICE,
                     "DbUpdate:Exch2LSpreadOrderCanConfirmation",
                     "",
                     exp,
                     clsBALCommon.gobjclsFunction.StructureToString(ortReqStr),
                     constantsAndEnums.EnumCriticality.Critical,
                     constantsAndEnums.EnumRespOutputColor.Red,
                      "",
                     constantsAndEnums.EnumRequestType.EXCEPTION
                     );


            }
        }

        /// <summary>
        /// Turns a value into text for use inside a single-quoted SQL string. Null gives "", and
        /// each single quote is doubled, so O'NE becomes O''NE. Callers add the surrounding quotes
        /// themselves. Order numbers are concatenated without going through this helper.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

    }
}
