/*
 * Processes one received order message by mapping its bytes onto an ORDER structure and logging
 * it; when its D2C1 flag is 'Y', it only triggers an order refresh. Otherwise the message becomes
 * a TCP_ORDER and, by its SEGMENT letter, is written to drv_orders, cmd_orders, orders or
 * cdx_orders. Each segment branch reads the order's latest stored row and records a row with
 * status 'R' and trans code 2042, updating an existing row or inserting one when the update
 * matches nothing. When the latest stored trans code equals CONST_ORDER_MODIFY_INTERNAL, the
 * branch also writes a confirm-status pending row and a copy of an earlier history row under a new
 * serial. The equity branch adds a quantity step for reason code -265 that writes a 'D' row with
 * trans code 2075. A branch that runs to its end is followed by the same refresh call, and
 * exceptions are logged, not rethrown.
 */
using System;
using System.Data;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer;

namespace RaldeVia.MiraVex {
    public partial class DbUpdate {
        /// <summary>
        /// All SQL runs through the shared clsBALCommon objects, and no transaction is opened here,
        /// so each statement takes effect as soon as it runs. The segment branches test SEGMENT
        /// against different letters, so a SEGMENT value matches at most one of them.
        /// </summary>
        private void ExchangeOrdModError(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode) {
            string str = "";
            DataTable orders = new DataTable();
            DataTable drvorders = new DataTable();
            DataTable cmdorders = new DataTable();
            DataRow drEQ;
            DataRow drDrv = null;
            DataRow drCmd = null;
            // Holds ORD_STATUS of the order's latest stored row. It stays empty when the order has
            // no row, which leads the code into the lookup of the newest 'E' row, because an empty
            // status is not "E".
            string status = string.Empty;
            // Used as the TryParse target for both the trans code and the serial number of the
            // latest row; after the second parse it holds the serial.
            int trancode = 0;
            // Stays 0 when the order has no stored row, so the branches that test for
            // CONST_ORDER_MODIFY_INTERNAL are skipped in that case.
            int lastTransCode = 0;
            int origSrlNo;
            // maxOrdSrlno and maxOrdSrlNo differ only in case. maxOrdSrlNo holds the latest stored
            // serial, though the equity branch can advance it. maxOrdSrlno is the serial the next
            // update or insert targets. Swapping one for the other changes which row is written.
            int maxOrdSrlno;
            object obj;
            // Becomes nonzero only in the equity branch, when no 'E' row exists and a new
            // rejection row is appended. It then gates the confirm step inside the non-internal
            // equity path.
            int OldMaxSrlNo = 0;
            int maxOrdSrlNo = 0;
            string custcode = string.Empty;
            string countCode = string.Empty;
            string loci = string.Empty;
            string internalOpenCloseFlag = string.Empty;
            string d2c1flag = string.Empty;
            string retailfiflag = string.Empty;
            string reservedFlag = string.Empty;
            int newTransCode;
            bool InsertOrd = false;
            DataRow dr;
            string DummyAccCode;
            // Quantity read from the equity reply text when the reason code is -265. It stays 0 if
            // no word of the text converts to a nonzero int.
            int replyTextQty = 0;
            string[] sublines;
            // Remaining and disclosed-remaining quantities that the equity path passes to the
            // pending update and writes into the copied history row.
            double remQty1, remDiscQty1;
            string BBFlag = "";
            double minfillQty = 0;
            long auctionNo;

            // The equity branch reads the newest-'E' lookup as a table, not a scalar, so it can
            // tell "no such row" apart from a row and take a different path for each.
            DataTable excodeMaxOrdSrlNo = new DataTable();
            DataTable cdxorders = new DataTable();
            DataRow drCdx = null;
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER objData1;
            objData1 = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER();

            // The received byte buffer is mapped onto the ORDER structure. All message data used
            // below comes from this value, directly or through ConvertTcpDataToOrder.
            objData1 = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER>.GetStructure(dbDataReceived.pbyteReceived);
            // Twiddle runs before the log call and before any field is read, so both the logged
            // text and the checks below see the structure as it is after this call.
            objData1.Twiddle();
            // The whole structure is logged as text before any processing, so a message that later
            // fails still leaves a record of its contents.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "DbUpdate: ExchOrderModifyError ", clsBALCommon.gobjclsFunction.StructureToString(objData1));
            try
            {
                // A 'Y' flag sends the message only to the refresh, and the method returns without
                // touching any order table.
                if (objData1.D2C1Flag =='Y')
                {
                    // para is a struct local that is never constructed with new, so C# lets it be
                    // passed only after every field has been assigned. A field added to the type
                    // must also be assigned here and in the refresh at the end.
                    clsConstantsEnums.AutoRefreshParameters para;
                    para.Client = clsBALCommon.gobjclsFunction.getString(objData1.ClientId);
                    para.Exch = clsBALCommon.gobjclsFunction.getString(objData1.IntRespHeader.ExcgId);
                    para.isTradesOrConfimation = false;
                    para.ProductType = System.Convert.ToString(objData1.ProductID);
                    para.SecurityId = clsBALCommon.gobjclsFunction.getString(objData1.SecurityId);
                    para.Segment = System.Convert.ToString(objData1.IntRespHeader.Segment);
                    // The refresh is given client, exchange, product, security and segment taken
                    // straight from the message. isTradesOrConfimation is false on this path and
                    // at the end of the method.
                    this.UpdateOrsers(para);
                    return;
                }
            }
            catch (Exception exc)
            {
                // A failure of the early refresh is logged as critical under "Auto Refresh", and
                // execution continues into the second try block.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ExchOrdModError", "Auto Refresh", exc, clsBALCommon.gobjclsFunction.StructureToString(objData1), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red  , "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            try
            {
                // The flag is tested again so that a 'Y' message whose refresh threw above still
                // returns here without any table update.
                if(objData1.D2C1Flag =='Y')
                {
                    return;
                }
                TCP_ORDER objTcpOrdinDetail;
                objTcpOrdinDetail = new TCP_ORDER();
                // ConvertTcpDataToOrder gives the TCP_ORDER from which each branch takes its row
                // object through GetDrvOrdDtl, GetCmdOrdDtl, GetEqOrdDtl or GetCDXOrdDtl.
                objTcpOrdinDetail = ConvertTcpDataToOrder(objData1);
                // Declared here but filled only after the segment branches, for the final refresh.
                clsConstantsEnums.AutoRefreshParameters para;

                // Derivatives branch, working on drv_orders. The cmd and cdx branches follow the
                // same steps.
                if (objTcpOrdinDetail.SEGMENT == "D")
                {

                    DRV_ORDERS objNewDrvOrder;

                    objNewDrvOrder = new DRV_ORDERS();
                    objNewDrvOrder = objTcpOrdinDetail.GetDrvOrdDtl();
                    // The subquery finds the highest serial for the order number, and the outer
                    // query returns serial, trans code and status of that row only. The order
                    // number is written into the SQL as plain number text.
                    str = "select ord_serial_no,ord_trans_code,ORD_STATUS from drv_orders where ord_serial_no = (select max(ord_serial_no) from drv_orders where ord_order_no = " + objNewDrvOrder.ORD_ORDER_NO.ToString() + ") and ord_order_no = " + objNewDrvOrder.ORD_ORDER_NO.ToString();
                    drvorders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(str);
                    // With no row, status, lastTransCode and maxOrdSrlNo keep their initial empty
                    // or zero values and processing goes on.
                    if (drvorders != null && drvorders.Rows.Count > 0)
                    {
                        drCmd = drvorders.Rows[0];
                        status = drCmd["ORD_STATUS"].ToString();
                        int.TryParse(drCmd["ORD_TRANS_CODE"].ToString(), out trancode);
                        // TryParse leaves 0 on failure, so a zero or unparsable trans code ends
                        // the method without writing anything and without the final refresh.
                        if (trancode != 0)
                        {
                            lastTransCode = trancode;
                        }
                        else
                        {
                            return;
                        }
                        // The same variable now receives the serial, and a zero or unparsable
                        // serial also ends the method early.
                        int.TryParse(drCmd["ORD_SERIAL_NO"].ToString(), out trancode);
                        if (trancode != 0)
                        {
                            maxOrdSrlNo = trancode;
                        }
                        else
                        {
                            return;
                        }
                    }
                    // When the latest row is not 'E', the target is the newest row with status
                    // 'E'. For example, with row 3 at 'E' and rows 4 and 5 at other statuses,
                    // maxOrdSrlno becomes 3. A null result, meaning no 'E' row, becomes serial 0.
                    if (status != "E")
                    {
                        str = "select ord_serial_no from drv_Orders where ord_serial_no = (select max(ord_serial_no) from drv_Orders where ord_order_no = " + objNewDrvOrder.ORD_ORDER_NO.ToString() + " and ord_status = 'E') and ord_order_no = " + objNewDrvOrder.ORD_ORDER_NO.ToString();
                        obj = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("select", str);
                        maxOrdSrlno = clsBALCommon.gobjclsFunction.ConvertToInt(obj == null ? "0" : obj.ToString());
                            
                    }
                    else  {
                        // When the latest row already has status 'E', that row itself is the
                        // target.
                        maxOrdSrlno = maxOrdSrlNo;
                    }
                    // UpdDrvExchRejResp builds the update for the target serial with trans code
                    // 2042.
                    str = objNewDrvOrder.UpdDrvExchRejResp(maxOrdSrlno, 2042);


                    // If the update matches no row, for example when the target serial is 0
                    // because no 'E' row exists, a new row is inserted from the message with trans
                    // code 2042 and status 'R'.
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                    {
                        
                        objNewDrvOrder.ORD_TRANS_CODE = 2042d;
                        objNewDrvOrder.ORD_STATUS = "R";
                        str = objNewDrvOrder.InsertDrvOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                    }
                    // Only a latest trans code equal to CONST_ORDER_MODIFY_INTERNAL leads on to
                    // the confirm step. Any other code stops after the 'R' row.
                    if (lastTransCode == clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL)
                    {
                        status = "C";
                        newTransCode = clsConstantsEnums.CONST_ORDER_CONFIRM;
                        // Example: with latest serial 5, the confirm rows use serial 6 and the
                        // source row read below is serial 4, one below the latest.
                        maxOrdSrlno = maxOrdSrlNo + 1;
                        // If no row exists at that serial, Rows[0] throws, the outer catch logs
                        // it, and the 'R' write above stays applied.
                        str = " select * from drv_orders where ord_order_no = " + objNewDrvOrder.ORD_ORDER_NO.ToString() + " and ord_serial_no = " + (maxOrdSrlNo - 1).ToString();
                        drvorders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(str);
                        drCmd = drvorders.Rows[0];

                        if (drCmd["ORD_COUNTER_BROKER_CODE"].ToString() == null)
                        {
                            if (drCmd["ORD_COUNTER_BROKER_CODE"].ToString() == "")
                            {
                                countCode = "CB";
                            }
                            else
                            {
                                countCode = drCmd["ORD_CUSTODIAN_CODE"].ToString();
                            }
                        }
                        // custcode is "C" only when the custodian code is empty. Otherwise the
                        // stored code is kept.
                        if (drCmd["ORD_CUSTODIAN_CODE"].ToString() == null || drCmd["ORD_CUSTODIAN_CODE"].ToString() == "")
                        {
                            custcode = "C";
                        }
                        else
                        {
                            custcode = drCmd["ORD_CUSTODIAN_CODE"].ToString();
                        }

                        // The fixed values "T" and "P" are passed to the pending update as they
                        // stand. reservedFlag is still the empty string it was declared with.
                        internalOpenCloseFlag = "T";
                        loci = "P";
                        // d2c1flag comes from the message's row object, while retailfiflag is
                        // copied from the source row.
                        d2c1flag = objNewDrvOrder.ORD_D2C1FLAG;
                        retailfiflag = drCmd["ORD_RETAILFIFLAG"].ToString();

                        // UpdatePendingDrvOrdersForRej builds the pending update from the source
                        // row and the confirm values. If it matches no row, a pending row is
                        // inserted with status 'C', the confirm trans code and the new serial.
                        str = objNewDrvOrder.UpdatePendingDrvOrdersForRej(drCmd, newTransCode, maxOrdSrlno, internalOpenCloseFlag, loci, d2c1flag, retailfiflag, custcode, reservedFlag, countCode, status);
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                        {
                            objNewDrvOrder.ORD_STATUS = status;
                            objNewDrvOrder.ORD_TRANS_CODE = newTransCode;
                            objNewDrvOrder.ORD_SERIAL_NO = maxOrdSrlno;
                            str = objNewDrvOrder.InsertDrvPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        }

                        // The copy takes every column of the source row through ItemArray and
                        // changes only the serial to latest+1, for example 4 copied as 6.
                        // InsertDrvOrd reports through its bool whether the fallback below is
                        // needed.
                        if (drvorders != null && drvorders.Rows.Count > 0)
                        {
                            dr = drvorders.NewRow();
                            dr.ItemArray = drvorders.Rows[0].ItemArray;
                            dr["ORD_SERIAL_NO"] = maxOrdSrlNo + 1;
                            InsertOrd = InsertDrvOrd(dr);
                        }

                        // When InsertDrvOrd returns false, the message object is inserted with
                        // trans code 2073 and status 'C'. Its serial is the new one only if the
                        // pending insert above ran; otherwise it keeps the value it got from the
                        // message.
                        if (!InsertOrd)
                        {
                            objNewDrvOrder.ORD_TRANS_CODE = 2073d;
                            objNewDrvOrder.ORD_STATUS = "C";
                            str = objNewDrvOrder.InsertDrvOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);

                        }
                    }
                }

                // Commodity branch: the derivatives steps on cmd_orders with the Cmd builder
                // methods, and the same serial example holds.
                if (objTcpOrdinDetail.SEGMENT == "G")
                {
                    CMD_ORDERS objNewCmdOrder;

                    objNewCmdOrder = new CMD_ORDERS();
                    objNewCmdOrder = objTcpOrdinDetail.GetCmdOrdDtl();
                    // The latest row for the order number supplies status, trans code and serial.
                    // A zero or unparsable trans code or serial ends the method.
                    str = "select ord_serial_no,ord_trans_code,ORD_STATUS from cmd_orders where ord_serial_no = (select max(ord_serial_no) from cmd_orders where ord_order_no = " + objNewCmdOrder.ORD_ORDER_NO.ToString() + ") and ord_order_no = " + objNewCmdOrder.ORD_ORDER_NO.ToString(); 
                    cmdorders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(str);
                    if (cmdorders != null && cmdorders.Rows.Count > 0)
                    {
                        drCmd = cmdorders.Rows[0];
                        status = drCmd["ORD_STATUS"].ToString();
                        int.TryParse(drCmd["ORD_TRANS_CODE"].ToString(), out trancode);
                        if (trancode != 0)
                        {
                            lastTransCode = trancode;
                        }
                        else
                        {
                            return;
                        }
                        int.TryParse(drCmd["ORD_SERIAL_NO"].ToString(), out trancode);
                        if (trancode != 0)
                        {
                            maxOrdSrlNo = trancode;
                        }
                        else
                        {
                            return;
                        }
                    }
                    // A non-'E' latest row targets the newest 'E' row, and a missing one gives
                    // serial 0. An 'E' latest row targets itself.
                    if (status != "E")
                    {
                        str = "select ord_serial_no from cmd_Orders where ord_serial_no = (select max(ord_serial_no) from cmd_Orders where ord_order_no = " + objNewCmdOrder.ORD_ORDER_NO.ToString() + " and ord_status = 'E') and ord_order_no = " + objNewCmdOrder.ORD_ORDER_NO.ToString();
                        obj = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("select", str);
                        maxOrdSrlno = clsBALCommon.gobjclsFunction.ConvertToInt(obj == null ? "0" : obj.ToString());
                    }
                    else
                    {
                        maxOrdSrlno = maxOrdSrlNo;
                    }
                    // The rejection update uses trans code 2042, and a miss inserts a new 'R' row
                    // from the message.
                    str = objNewCmdOrder.UpdCmdExchRejResp(maxOrdSrlno, 2042);
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                    {
                        objNewCmdOrder.ORD_TRANS_CODE = 2042d;
                        objNewCmdOrder.ORD_STATUS = "R";
                        str = objNewCmdOrder.InsertCmdOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                    }
                    if (lastTransCode == clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL)
                    {
                        status = "C";
                        newTransCode = clsConstantsEnums.CONST_ORDER_CONFIRM;
                        // The confirm serial is latest+1, and the source row is latest-1, read
                        // into drCmd.
                        maxOrdSrlno = maxOrdSrlNo + 1;
                        str = " select * from cmd_orders where ord_order_no = " + objNewCmdOrder.ORD_ORDER_NO.ToString() + " and ord_serial_no = " + (maxOrdSrlNo - 1).ToString();
                        cmdorders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(str);

                        drCmd = cmdorders.Rows[0];

                        // The counter-broker test cannot take its effect, so countCode stays empty.
                        // custcode is "C" only for an empty custodian code, as in the derivatives branch.
                        if (drCmd["ORD_COUNTER_BROKER_CODE"].ToString() == null)
                        {
                            if (drCmd["ORD_COUNTER_BROKER_CODE"].ToString() == "")
                            {
                                countCode = "CB";
                            }
                            else
                            {
                                countCode = drCmd["ORD_CUSTODIAN_CODE"].ToString();
                            }
                        }
                        if (drCmd["ORD_CUSTODIAN_CODE"].ToString() == null || drCmd["ORD_CUSTODIAN_CODE"].ToString() == "")
                        {
                            custcode = "C";
                        }
                        else
                        {
                            custcode = drCmd["ORD_CUSTODIAN_CODE"].ToString();
                        }

                        internalOpenCloseFlag = "T";
                        loci = "P";
                        d2c1flag = objNewCmdOrder.ORD_D2C1FLAG;
                        retailfiflag = drCmd["ORD_RETAILFIFLAG"].ToString();

                        // The pending update falls back to InsertCmdPendOrd with status 'C', the
                        // confirm code and the new serial when it matches no row.
                        str = objNewCmdOrder.UpdatePendingCmdOrdersForRej(drCmd, newTransCode, maxOrdSrlno, internalOpenCloseFlag, loci, d2c1flag, retailfiflag, custcode, reservedFlag, countCode, status);
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                        {
                            objNewCmdOrder.ORD_STATUS = status;
                            objNewCmdOrder.ORD_TRANS_CODE = newTransCode;
                            objNewCmdOrder.ORD_SERIAL_NO = maxOrdSrlno;
                            str = objNewCmdOrder.InsertCmdPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        }

                        // The source row is copied as serial latest+1. A false result from
                        // InsertCmdOrd leads to the 2073/'C' insert of the message object.
                        if (cmdorders != null && cmdorders.Rows.Count > 0)
                        {
                            dr = cmdorders.NewRow();
                            dr.ItemArray = cmdorders.Rows[0].ItemArray;
                            dr["ORD_SERIAL_NO"] = maxOrdSrlNo + 1;
                            InsertOrd = InsertCmdOrd(dr);
                        }

                        if (!InsertOrd)
                        {
                            objNewCmdOrder.ORD_TRANS_CODE = 2073d;
                            objNewCmdOrder.ORD_STATUS = "C";
                            str = objNewCmdOrder.InsertCmdOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        }

                    }
                }
                else if (objTcpOrdinDetail.SEGMENT == "E")
                {
                    EQ_ORDERS objNewEqOrdinDetail;

                    objNewEqOrdinDetail = new EQ_ORDERS();
                    objNewEqOrdinDetail = objTcpOrdinDetail.GetEqOrdDtl();
                    // The serial carried by the message is kept here so it can later be compared
                    // with OldMaxSrlNo.
                    origSrlNo = objNewEqOrdinDetail.ORD_SERIAL_NO;
                    // Same latest-row query as the other branches, here on table orders. It sets
                    // status, lastTransCode and maxOrdSrlNo, with early returns on a zero trans
                    // code or serial.
                    str = "select ord_serial_no,ord_trans_code,ORD_STATUS from orders where ord_serial_no = (select max(ord_serial_no) from orders where ord_order_no = " + objNewEqOrdinDetail.ORD_ORDER_NO.ToString() + ") and ord_order_no = " + objNewEqOrdinDetail.ORD_ORDER_NO.ToString();

                    orders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(str);
                    if (orders != null && orders.Rows.Count > 0)
                    {
                        drEQ = orders.Rows[0];
                        status = drEQ["ORD_STATUS"].ToString();
                        int.TryParse(drEQ["ORD_TRANS_CODE"].ToString(), out trancode);
                        if (trancode != 0)
                        {
                            lastTransCode = trancode;
                        }
                        else
                        {
                            return;
                        }
                        int.TryParse(drEQ["ORD_SERIAL_NO"].ToString(), out trancode);
                        if (trancode != 0)
                        {
                            maxOrdSrlNo = trancode;
                        }
                        else
                        {
                            return;
                        }
                    }
                       
                    if (status != "E")
                    {
                        str = "select ord_serial_no from Orders where ord_serial_no = (select max(ord_serial_no) from Orders where ord_order_no = " + objNewEqOrdinDetail.ORD_ORDER_NO.ToString() + " and ord_status = 'E') and ord_order_no = " + objNewEqOrdinDetail.ORD_ORDER_NO.ToString();
                        excodeMaxOrdSrlNo = clsBALCommon.gobjSqlLiteDB.ExecuteReader(str);

                        if (excodeMaxOrdSrlNo.Rows.Count > 0)
                        {
                            // Found: that 'E' row gets the 2042 update, or an 'R' row is inserted
                            // if the update matches nothing. Then maxOrdSrlno becomes latest+1, so
                            // later reads at maxOrdSrlno-1 land on the latest row. Example: 'E'
                            // row 5, latest 7 → update 5, maxOrdSrlno 8.
                            maxOrdSrlno = clsBALCommon.gobjclsFunction.ConvertToInt(excodeMaxOrdSrlNo.Rows[0]["ORD_SERIAL_NO"].ToString());


                            str = objNewEqOrdinDetail.UpdEqExchRejResp(maxOrdSrlno, 2042);
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                            {
                                objNewEqOrdinDetail.ORD_TRANS_CODE = 2042d;
                                objNewEqOrdinDetail.ORD_STATUS = "R";
                                str = objNewEqOrdinDetail.OrderInsert();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                            }
                            maxOrdSrlno = maxOrdSrlNo + 1;
                        }
                        else
                        {
                            // Not found: a new 'R' row is appended at latest+1, and maxOrdSrlNo
                            // itself is advanced, so later serials count from the appended row.
                            // Example: latest 7 → 'R' row 8, with maxOrdSrlNo, maxOrdSrlno and
                            // OldMaxSrlNo all 8.
                            maxOrdSrlNo = maxOrdSrlNo + 1;
                            objNewEqOrdinDetail.ORD_SERIAL_NO = maxOrdSrlNo;
                            objNewEqOrdinDetail.ORD_TRANS_CODE = 2042d;
                            objNewEqOrdinDetail.ORD_STATUS = "R";
                            str = objNewEqOrdinDetail.OrderInsert();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                            maxOrdSrlno = maxOrdSrlNo;
                            OldMaxSrlNo = maxOrdSrlNo;
                        }
                    }
                    else
                    {
                        // A latest row with status 'E' is updated in place with 2042, and a miss
                        // inserts an 'R' row. maxOrdSrlno stays equal to the latest serial here.
                        maxOrdSrlno = maxOrdSrlNo;
                        str = objNewEqOrdinDetail.UpdEqExchRejResp(maxOrdSrlno, 2042);
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                        {
                            objNewEqOrdinDetail.ORD_TRANS_CODE = 2042d;
                            objNewEqOrdinDetail.ORD_STATUS = "R";
                            str = objNewEqOrdinDetail.OrderInsert();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        }
                    }

                    // On this path only reason code -265 leads to further writes. Other reason
                    // codes stop after the 'R' row.
                    if (lastTransCode != clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL)
                    {
                        if (objNewEqOrdinDetail.ReasonCode == -265)
                        {
                            // The source row is at maxOrdSrlno-1. That is the latest row in both
                            // non-'E' cases (7 in the examples) and the row below the latest when
                            // the latest is 'E'.
                            str = " select * from orders where ord_order_no = " + objNewEqOrdinDetail.ORD_ORDER_NO.ToString() + " and ord_serial_no = " + (maxOrdSrlno - 1).ToString();
                            orders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(str);
                            drEQ = orders.Rows[0];

                            replyTextQty = 0;
                            // The quantity is taken from the reply text as the first
                            // space-separated word that converts to a nonzero int. For example,
                            // "qty 150 invalid" gives 150. If there is no such word, replyTextQty stays
                            // 0.
                            sublines = objNewEqOrdinDetail.replyText.Split(' ');

                            for (int l = 0; l < sublines.Length; l++)
                            {
                                if (l > Int32.MaxValue)
                                {
                                    break;
                                }
                                else
                                {
                                    if (clsBALCommon.gobjclsFunction.ConvertToInt(sublines[l]) != 0)
                                    {
                                        replyTextQty = clsBALCommon.gobjclsFunction.ConvertToInt(sublines[l]);
                                        break;
                                    }
                                }
                            }
                            // Example: stored remaining 500 and reply quantity 150 give remQty1
                            // 350.
                            remQty1 = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_REMAINING"].ToString()) - replyTextQty;
                            remDiscQty1 = remQty1;
                            // remDiscQty1 ends up as the stored ORD_QTY_DISC_REMAINING, the same
                            // value the object receives.
                            remDiscQty1 = objNewEqOrdinDetail.ORD_QTY_DISC_REMAINING = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_DISC_REMAINING"].ToString());
                            // minfillQty keeps the stored ORD_QTY_DISC, while the object's
                            // ORD_QTY_DISC is set again below from ORD_QTY_ORIGINAL.
                            minfillQty = objNewEqOrdinDetail.ORD_QTY_DISC = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_DISC"].ToString());

                            // The 'D' row takes the next serial after maxOrdSrlNo: 8 when an 'E'
                            // row was found with latest 7, and 9 after an appended 'R' row 8.
                            maxOrdSrlNo = maxOrdSrlNo + 1;
                            objNewEqOrdinDetail.ORD_SERIAL_NO = maxOrdSrlNo;
                            // The 'D' row records the reply quantity (150 in the example) as its
                            // remaining quantity, not the reduced remainder.
                            objNewEqOrdinDetail.ORD_QTY_REMAINING = replyTextQty;
                            objNewEqOrdinDetail.ORD_QTY_ORIGINAL = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_ORIGINAL"].ToString());
                            objNewEqOrdinDetail.ORD_QTY_DISC = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_ORIGINAL"].ToString());

                            objNewEqOrdinDetail.ORD_TRANS_CODE = 2075d;
                            objNewEqOrdinDetail.ORD_STATUS = "D";
                            // The 'D' row is written to orders here, and the PENDING_ORDERS row is
                            // updated below.
                            str = objNewEqOrdinDetail.OrderInsert();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                            // Every PENDING_ORDERS row for the order number gets status 'D', trans
                            // code 2075, the reply quantity and the 'D' serial. Single quotes in
                            // the date and time text are doubled so that they stay inside the SQL
                            // literals.
                            str = "Update PENDING_ORDERS set ord_status='D',Ord_Entry_Date = '" + ("" + objNewEqOrdinDetail.ORD_ENTRY_DATE).Replace("'", "''") + "', Ord_Order_time = '" + ("" + objNewEqOrdinDetail.ORD_ORDER_TIME).Replace("'", "''") +
                                 "',Ord_trans_code= 2075,ORD_QTY_REMAINING= " + replyTextQty.ToString() + ", ORD_SERIAL_NO = " + maxOrdSrlNo.ToString() + " Where Ord_Order_no =" + objNewEqOrdinDetail.ORD_ORDER_NO.ToString();

                            // When no pending row exists, one is inserted from the object with
                            // 2075 and 'D'.
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                            {
                                objNewEqOrdinDetail.ORD_TRANS_CODE = 2075d;
                                objNewEqOrdinDetail.ORD_STATUS = "D";
                                str = objNewEqOrdinDetail.InsertPendOrder();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                            }

                            // This confirm step runs only after a new 'R' row was appended
                            // (OldMaxSrlNo nonzero) and only when that appended serial equals the
                            // serial carried by the message.
                            if (OldMaxSrlNo != 0)
                            {
                                if (OldMaxSrlNo == origSrlNo)
                                {
                                    status = "C";
                                    newTransCode = clsConstantsEnums.CONST_ORDER_CONFIRM;
                                    if (objNewEqOrdinDetail.ReasonCode == -265)
                                    {
                                        // The source row is read again at maxOrdSrlno-1, and its
                                        // remaining, disclosed-remaining and disclosed quantities
                                        // are taken as stored, without subtracting the reply
                                        // quantity.
                                        str = " select * from orders where ord_order_no = " + objNewEqOrdinDetail.ORD_ORDER_NO.ToString() + " and ord_serial_no = " + (maxOrdSrlno - 1).ToString();
                                        orders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(str);
                                        drEQ = orders.Rows[0];
                                        remQty1 = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_REMAINING"].ToString());

                                        remDiscQty1 = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_DISC_REMAINING"].ToString());

                                        objNewEqOrdinDetail.ORD_QTY_DISC = minfillQty = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_DISC"].ToString());

                                    }
                                    // Example: latest 7 with no 'E' row → 'R' row 8, 'D' row 9,
                                    // confirm serial 10, and source row 7.
                                    maxOrdSrlno = maxOrdSrlNo + 1;

                                    if (drEQ["ORD_COUNTER_BROKER_CODE"].ToString() == null)
                                    {
                                        if (drEQ["ORD_COUNTER_BROKER_CODE"].ToString() == "")
                                        {
                                            countCode = "CB";

                                        }
                                        else
                                        {
                                            countCode = drCmd["ORD_CUSTODIAN_CODE"].ToString();
                                        }
                                    }
                                    // custcode becomes "C" only when drEQ's custodian code is
                                    // empty. Otherwise that code is kept.
                                    if (drEQ["ORD_CUSTODIAN_CODE"].ToString() == null || drEQ["ORD_CUSTODIAN_CODE"].ToString() == "")
                                    {
                                        custcode = "C";

                                    }
                                    else
                                    {
                                        custcode = drEQ["ORD_CUSTODIAN_CODE"].ToString();

                                    }

                                    // "T" is passed as the internal open/close value, d2c1flag
                                    // comes from the object, and retailfiflag comes from the
                                    // source row.
                                    internalOpenCloseFlag = "T";
                                    d2c1flag = objNewEqOrdinDetail.ORD_D2C1FLAG;
                                    retailfiflag = drEQ["ORD_RETAILFIFLAG"].ToString();
                                    // DummyAccCode is passed empty. BBFlag is "Y" only for an
                                    // account code exactly equal to "BUYBACKORD", and "N" for
                                    // every other value.
                                    DummyAccCode = string.Empty;
                                    if (drEQ["ORD_ACC_CODE"].ToString() == "BUYBACKORD")
                                    {
                                        BBFlag = "Y";
                                    }
                                    else
                                    {
                                        BBFlag = "N";
                                    }

                                    if (drEQ["ORD_CARRY_FORWARD_FLAG"] != null)
                                    {
                                        drEQ["ORD_CARRY_FORWARD_FLAG"].ToString();

                                    }
                                    // The auction number is parsed from the stored row as a long
                                    // and passed to the pending update.
                                    auctionNo = clsBALCommon.gobjclsFunction.ConvertToLong(drEQ["ORD_AUCTION_NO"].ToString());

                                    // The pending update carries the confirm trans code, the new
                                    // serial and the quantities gathered above. If it matches no
                                    // row, a pending row with 2073, 'C' and the new serial is
                                    // inserted.
                                    str = objNewEqOrdinDetail.UpdatePendingEqOrdersForRej(drEQ, newTransCode, maxOrdSrlno, internalOpenCloseFlag, auctionNo, d2c1flag, retailfiflag, custcode, reservedFlag, countCode, status, minfillQty, remDiscQty1, remQty1, DummyAccCode, BBFlag);
                                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                                    {
                                        objNewEqOrdinDetail.ORD_SERIAL_NO = maxOrdSrlno;
                                        objNewEqOrdinDetail.ORD_TRANS_CODE = 2073d;
                                        objNewEqOrdinDetail.ORD_STATUS = "C";
                                        str = objNewEqOrdinDetail.InsertPendOrder();
                                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                                    }

                                    // The source row is copied under the confirm serial with the
                                    // remaining quantities set from remQty1 and remDiscQty1. This
                                    // statement runs through gobjclsFunction.ExecuteNonQuery,
                                    // unlike the gobjSqlLiteDB calls used elsewhere.
                                    if (orders != null && orders.Rows.Count > 0)
                                    {
                                        dr = orders.NewRow();
                                        dr.ItemArray = orders.Rows[0].ItemArray;
                                        dr["ORD_SERIAL_NO"] = maxOrdSrlno;
                                        dr["ORD_QTY_DISC_REMAINING"] = remDiscQty1;
                                        dr["ORD_QTY_REMAINING"] = remQty1;
                                        str = objNewEqOrdinDetail.InsertOrdDataRow(dr);
                                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(str);
                                    }
                                }
                            }
                        }
                    }
                    else if (lastTransCode == clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL)
                    {
                        status = "C";
                        newTransCode = clsConstantsEnums.CONST_ORDER_CONFIRM;
                        // maxOrdSrlNo may already have been advanced by an appended 'R' row, so
                        // the confirm serial counts from that row.
                        maxOrdSrlno = maxOrdSrlNo + 1;

                        if (objNewEqOrdinDetail.ReasonCode == -265)
                        {
                            // For -265, the source row is at maxOrdSrlNo-1, and the reply quantity
                            // is parsed the same way as above.
                            str = " select * from orders where ord_order_no = " + objNewEqOrdinDetail.ORD_ORDER_NO.ToString() + " and ord_serial_no = " + (maxOrdSrlNo - 1).ToString();
                            orders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(str);
                            drEQ = orders.Rows[0];
                            replyTextQty = 0;
                            sublines = objNewEqOrdinDetail.replyText.Split(' ');
                            for (int t = 0; t < sublines.Length; t++)
                            {
                                if (t > Int32.MaxValue)
                                {
                                    break;
                                }
                                else
                                {
                                    if (clsBALCommon.gobjclsFunction.ConvertToInt(sublines[t]) != 0)
                                    {
                                        replyTextQty = clsBALCommon.gobjclsFunction.ConvertToInt(sublines[t]);
                                        break;
                                    }
                                }
                            }
                            // The remainder after the reply quantity, for example 500 - 150 = 350,
                            // is used for the confirm values.
                            remQty1 = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_REMAINING"].ToString()) - replyTextQty;
                            remDiscQty1 = remQty1;

                            // The 'D' row is written at maxOrdSrlNo+1, the same serial as
                            // maxOrdSrlno, with the reply quantity as both remaining and disclosed
                            // remaining.
                            objNewEqOrdinDetail.ORD_SERIAL_NO = maxOrdSrlNo + 1;
                            objNewEqOrdinDetail.ORD_QTY_REMAINING = replyTextQty;
                            objNewEqOrdinDetail.ORD_QTY_DISC_REMAINING = replyTextQty;
                            objNewEqOrdinDetail.ORD_QTY_ORIGINAL = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_ORIGINAL"].ToString());
                            objNewEqOrdinDetail.ORD_QTY_DISC = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_ORIGINAL"].ToString());

                            objNewEqOrdinDetail.ORD_TRANS_CODE = 2075d;
                            objNewEqOrdinDetail.ORD_STATUS = "D";
                            // The 'D' row is written to orders by this call.
                            str = objNewEqOrdinDetail.OrderInsert();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);

                            // After the 'D' insert, the object is reused for the confirm rows:
                            // remaining becomes the remainder, while disclosed and
                            // disclosed-remaining quantities come from the message's DiscQty and
                            // DiscQtyRemaining.
                            objNewEqOrdinDetail.ORD_QTY_REMAINING = remQty1;
                            minfillQty = objNewEqOrdinDetail.ORD_QTY_DISC = objData1.DiscQty;
                            remDiscQty1 = objNewEqOrdinDetail.ORD_QTY_DISC_REMAINING = objData1.DiscQtyRemaining;

                            // The increment puts the confirm rows one serial after the 'D' row.
                            // Example: latest 7 with status 'E' → source 6, 'D' row 8, confirm 9.
                            maxOrdSrlno++;
                        }
                        else
                        {
                            // Without -265 no 'D' row is written. The source row at maxOrdSrlNo-1
                            // gives its quantities unchanged, and the confirm serial stays
                            // latest+1.
                            str = " select * from orders where ord_order_no = " + objNewEqOrdinDetail.ORD_ORDER_NO.ToString() + " and ord_serial_no = " + (maxOrdSrlNo - 1).ToString();
                            orders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(str);
                            drEQ = orders.Rows[0];
                            remQty1 = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_REMAINING"].ToString());

                            objNewEqOrdinDetail.ORD_QTY_REMAINING = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_REMAINING"].ToString());
                            remDiscQty1 = objNewEqOrdinDetail.ORD_QTY_DISC_REMAINING = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_DISC_REMAINING"].ToString());

                            objNewEqOrdinDetail.ORD_QTY_DISC = minfillQty = clsBALCommon.gobjclsFunction.ConvertToDouble(drEQ["ORD_QTY_DISC"].ToString());
                        }

                        if (drEQ["ORD_COUNTER_BROKER_CODE"].ToString() == null)
                        {
                            if (drEQ["ORD_COUNTER_BROKER_CODE"].ToString() == "")
                            {
                                countCode = "CB";
                            }
                            else
                            {
                                countCode = drCmd["ORD_CUSTODIAN_CODE"].ToString();
                            }
                        }

                        // custcode is "C" only when drEQ's custodian code is empty. Otherwise that
                        // code is kept.
                        if (drEQ["ORD_CUSTODIAN_CODE"].ToString() == null || drEQ["ORD_CUSTODIAN_CODE"].ToString() == "")
                        {
                            custcode = "C";
                        }
                        else
                        {
                            custcode = drEQ["ORD_CUSTODIAN_CODE"].ToString();
                        }

                        // The same flag, account-code, buy-back and auction values are gathered as
                        // in the non-internal confirm step.
                        internalOpenCloseFlag = "T";
                        d2c1flag = objNewEqOrdinDetail.ORD_D2C1FLAG;
                        retailfiflag = drEQ["ORD_RETAILFIFLAG"].ToString();
                        DummyAccCode = string.Empty;
                        if (drEQ["ORD_ACC_CODE"].ToString() == "BUYBACKORD")
                        {
                            BBFlag = "Y";
                        }
                        else
                        {
                            BBFlag = "N";
                        }

                        if (drEQ["ORD_CARRY_FORWARD_FLAG"] != null)
                        {
                            drEQ["ORD_CARRY_FORWARD_FLAG"].ToString();

                        }

                        auctionNo = clsBALCommon.gobjclsFunction.ConvertToLong(drEQ["ORD_AUCTION_NO"].ToString());
                        // The pending update falls back to a pending insert with 2073, 'C' and
                        // maxOrdSrlno when it matches no row.
                        str = objNewEqOrdinDetail.UpdatePendingEqOrdersForRej(drEQ, newTransCode, maxOrdSrlno, internalOpenCloseFlag, auctionNo, d2c1flag, retailfiflag, custcode, reservedFlag, countCode, status, minfillQty, remDiscQty1, remQty1, DummyAccCode, BBFlag);
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                        {
                            objNewEqOrdinDetail.ORD_SERIAL_NO = maxOrdSrlno;
                            objNewEqOrdinDetail.ORD_TRANS_CODE = 2073d;
                            objNewEqOrdinDetail.ORD_STATUS = "C";
                            str = objNewEqOrdinDetail.InsertPendOrder();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        }

                        // The copied history row gets the confirm serial and the remaining
                        // quantities decided above.
                        if (orders != null && orders.Rows.Count > 0)
                        {
                            dr = orders.NewRow();
                            dr.ItemArray = orders.Rows[0].ItemArray;
                            dr["ORD_SERIAL_NO"] = maxOrdSrlno;
                            dr["ORD_QTY_DISC_REMAINING"] = remDiscQty1;
                            dr["ORD_QTY_REMAINING"] = remQty1;
                            str = objNewEqOrdinDetail.InsertOrdDataRow(dr);
                            clsBALCommon.gobjclsFunction.ExecuteNonQuery(str);
                        }
                    }
                }

                // The cdx branch follows the derivatives steps on cdx_orders, with the source row
                // held in drCdx.
                if (objTcpOrdinDetail.SEGMENT == "F")
                {
                    CDX_ORDERS objNewCdxOrder;

                    objNewCdxOrder = new CDX_ORDERS();
                    objNewCdxOrder = objTcpOrdinDetail.GetCDXOrdDtl();
                    // The latest row for the order number supplies status, trans code and serial,
                    // with the same early returns on zero values.
                    str = "select ord_serial_no,ord_trans_code,ORD_STATUS from cdx_orders where ord_serial_no = (select max(ord_serial_no) from cdx_orders where ord_order_no = " + objNewCdxOrder.ORD_ORDER_NO.ToString() + ") and ord_order_no = " + objNewCdxOrder.ORD_ORDER_NO.ToString();
                    cdxorders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(str);
                    if (cdxorders != null && cdxorders.Rows.Count > 0)
                    {
                        drCdx = cdxorders.Rows[0];
                        status = drCdx["ORD_STATUS"].ToString();
                        int.TryParse(drCdx["ORD_TRANS_CODE"].ToString(), out trancode);
                        if (trancode != 0)
                        {
                            lastTransCode = trancode;
                        }
                        else
                        {
                            return;
                        }
                        int.TryParse(drCdx["ORD_SERIAL_NO"].ToString(), out trancode);
                        if (trancode != 0)
                        {
                            maxOrdSrlNo = trancode;
                        }
                        else
                        {
                            return;
                        }
                    }
                    // The rejection target is the newest 'E' row, or the latest row when that row
                    // is 'E'. A missing 'E' row gives serial 0 and leads to an insert.
                    if (status != "E")
                    {
                        str = "select ord_serial_no from cdx_Orders where ord_serial_no = (select max(ord_serial_no) from cdx_Orders where ord_order_no = " + objNewCdxOrder.ORD_ORDER_NO.ToString() + " and ord_status = 'E') and ord_order_no = " + objNewCdxOrder.ORD_ORDER_NO.ToString();
                        obj = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("select", str);
                        maxOrdSrlno = clsBALCommon.gobjclsFunction.ConvertToInt(obj == null ? "0" : obj.ToString());
                    }
                    else
                    {
                        maxOrdSrlno = maxOrdSrlNo;
                    }
                    // The 2042 update falls back to inserting the message as an 'R' row.
                    str = objNewCdxOrder.UpdCDXExchRejResp(maxOrdSrlno, 2042);
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                    {
                        objNewCdxOrder.ORD_TRANS_CODE = 2042d;
                        objNewCdxOrder.ORD_STATUS = "R";
                        str = objNewCdxOrder.InsertCDXOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                    }
                    if (lastTransCode == clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL)
                    {
                        status = "C";
                        newTransCode = clsConstantsEnums.CONST_ORDER_CONFIRM;
                        // The confirm serial is latest+1, and the source row is latest-1.
                        maxOrdSrlno = maxOrdSrlNo + 1;
                        str = " select * from cdx_orders where ord_order_no = " + objNewCdxOrder.ORD_ORDER_NO.ToString() + " and ord_serial_no = " + (maxOrdSrlNo - 1).ToString();
                        cdxorders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(str);

                        drCdx = cdxorders.Rows[0];

                        if (drCdx["ORD_COUNTER_BROKER_CODE"].ToString() == null)
                        {
                            if (drCdx["ORD_COUNTER_BROKER_CODE"].ToString() == "")
                            {
                                countCode = "CB";
                            }
                            else
                            {
                                countCode = drCdx["ORD_CUSTODIAN_CODE"].ToString();
                            }
                        }
                        // custcode is "C" only when the custodian code is empty. Otherwise the
                        // stored code from drCdx is kept.
                        if (drCdx["ORD_CUSTODIAN_CODE"].ToString() == null || drCdx["ORD_CUSTODIAN_CODE"].ToString() == "")
                        {
                            custcode = "C";
                        }
                        else
                        {
                            custcode = drCdx["ORD_CUSTODIAN_CODE"].ToString();
                        }

                        internalOpenCloseFlag = "T";
                        loci = "P";
                        d2c1flag = objNewCdxOrder.ORD_D2C1FLAG;
                        retailfiflag = drCdx["ORD_RETAILFIFLAG"].ToString();

                        // The pending update falls back to InsertCDXPendOrd with 'C', the confirm
                        // code and the new serial.
                        str = objNewCdxOrder.UpdatePendingCDXOrdersForRej(drCdx, newTransCode, maxOrdSrlno, internalOpenCloseFlag, loci, d2c1flag, retailfiflag, custcode, reservedFlag, countCode, status);
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(str) == 0)
                        {
                            objNewCdxOrder.ORD_STATUS = status;
                            objNewCdxOrder.ORD_TRANS_CODE = newTransCode;
                            objNewCdxOrder.ORD_SERIAL_NO = maxOrdSrlno;
                            str = objNewCdxOrder.InsertCDXPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        }

                        // The source row is copied as latest+1, and a false result from
                        // InsertCDXOrd leads to the 2073/'C' insert.
                        if (cdxorders != null && cdxorders.Rows.Count > 0)
                        {
                            dr = cdxorders.NewRow();
                            dr.ItemArray = cdxorders.Rows[0].ItemArray;
                            dr["ORD_SERIAL_NO"] = maxOrdSrlNo + 1;
                            InsertOrd = InsertCDXOrd(dr);
                        }

                        if (!InsertOrd)
                        {
                            objNewCdxOrder.ORD_TRANS_CODE = 2073d;
                            objNewCdxOrder.ORD_STATUS = "C";
                            str = objNewCdxOrder.InsertCDXOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(str);
                        }
                    }
                }

                //Auto Refresh
                UpdateOrsers();
                // The refresh parameters are built from the message the same way as on the D2C1
                // path. The early returns above on a zero trans code or serial skip this refresh.
                para.Client = clsBALCommon.gobjclsFunction.getString(objData1.ClientId);
                para.Exch = clsBALCommon.gobjclsFunction.getString(objData1.IntRespHeader.ExcgId);
                para.isTradesOrConfimation = false;
                para.ProductType = System.Convert.ToString(objData1.ProductID);
                para.SecurityId = clsBALCommon.gobjclsFunction.getString(objData1.SecurityId);
                para.Segment = System.Convert.ToString(objData1.IntRespHeader.Segment);
                this.UpdateOrsers(para);
            }
          catch (Exception exc)
            {
                // Any exception from the segment work is logged as critical and not rethrown,
                // including a Rows[0] access on an empty result. Statements already executed stay
                // in the database.
                clsBALCommon.gobjclsFunction.LogInformation( clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ExchOrdModError", "", exc, clsBALCommon.gobjclsFunction.StructureToString(objData1), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red  , "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            } 
        }
    }
}
