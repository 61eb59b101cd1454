/*
 * Handles an exchange error reply to an order cancellation by rewriting the local order history
 * tables. The received bytes become an ORDER structure; when its D2C1Flag is Y, only an
 * auto-refresh runs. Otherwise the order's SEGMENT picks one table: drv_orders for D, orders for
 * E, cdx_orders for F, cmd_orders for G. That table's latest row for the order number decides the
 * work. The matching error row is updated, or a rejected row is inserted, and if the latest row
 * was an internal cancel, the row before it is copied forward as a confirmed row with a
 * pending-record update. Refresh calls finish the run, and exceptions are logged, not rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using RaldeVia.MiraVex;
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Called with the raw reply in dbDataReceived.pbyteReceived. The transcode is cast to int
        /// for the rejection update in the D, F and G segments, while the E segment passes 2072
        /// there instead. Nothing is returned; failures surface only through the log.
        /// </summary>
        private void ExchangeOrdCanError(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode)
        {
            // temp holds each int.TryParse result in turn; a failed parse leaves it at 0, which
            // every segment block treats as a reason to stop.
            int temp; int rowAffected;
            string strQuery = "";
            DataTable drvOrders = new DataTable();
            DataTable eqOrders = new DataTable();
            DataTable cmdOrders = new DataTable();
            DataRow dr;
            DataRow drv = null, eq = null, cmd = null;
            // The pending strings start empty, so any of them a branch leaves unset is passed to
            // the pending update as an empty string, not null.
            string ord_status, pendOrdStatus = string.Empty, pendOrdAmdInd = string.Empty, pendOrdSelOwnInd = string.Empty, pendOrdCustodianCode = string.Empty, pendOrdCpCode = string.Empty, pendOrdCounterBrokerCode = string.Empty, pendOrdSettlementCode = string.Empty;
            int trans_code, prevSerialNo, ord_serial_no;
            // BlnResult stays false unless a row copy is attempted and succeeds, so a false value
            // after the copy step triggers the fallback insert.
            bool BlnResult = false;
            object ret;
            DataTable orders = new DataTable();
            DataRow ordersRow = null;
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER objOrdStructure = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER();
            // The structure is built from the received bytes, replacing the object created on the
            // line above, and Twiddle is applied before any field is read.
            objOrdStructure = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER>.GetStructure(dbDataReceived.pbyteReceived);
            objOrdStructure.Twiddle();
            try
            {
                // A D2C1Flag of Y skips every table update: only the refresh parameters are filled
                // from the structure and the keyed refresh is run, then the method returns.
                if (objOrdStructure.D2C1Flag == CommonStructure.charY)
                {
                    clsConstantsEnums.AutoRefreshParameters objParameter;
                    objParameter.Client = clsBALCommon.gobjclsFunction.getString(objOrdStructure.ClientId);
                    objParameter.Exch = clsBALCommon.gobjclsFunction.getString(objOrdStructure.IntRespHeader.ExcgId);
                    objParameter.isTradesOrConfimation = false;
                    objParameter.ProductType = Convert.ToString(objOrdStructure.ProductID);
                    objParameter.SecurityId = clsBALCommon.gobjclsFunction.getString(objOrdStructure.SecurityId);
                    objParameter.Segment = Convert.ToString(objOrdStructure.IntRespHeader.Segment);
                    UpdateOrsers(objParameter);
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failure while building or sending that refresh is logged as critical and not
                // rethrown, so control carries on into the second try block.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate", "DbUpdate_ExchangeOrdCanError: Auto Refresh", ex, clsBALCommon.gobjclsFunction.StructureToString(objOrdStructure), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            try
            {
                // Checked again because the block above may have thrown before its return; without
                // this, a Y reply whose refresh failed would go on to change the order tables.
                if (objOrdStructure.D2C1Flag == CommonStructure.charY)
                    return;
                // The converted TCP_ORDER carries its own ORD_D2C1FLAG as a string, which is
                // tested against strY and also ends processing when it matches.
                TCP_ORDER order = ConvertTcpDataToOrder(objOrdStructure);
                if (order.ORD_D2C1FLAG == CommonStructure.strY)
                    return;
                // Only one segment block can match a given SEGMENT value: D and E are chained with
                // else, and F and G are separate if statements tested after them. An unmatched
                // segment changes no table but still reaches the refresh calls at the end.
                if (order.SEGMENT == CommonStructure.strD)
                {
                    DRV_ORDERS drvOrder = order.GetDrvOrdDtl();
                    // Reads the latest history row for the order: the inner select finds the
                    // highest ord_serial_no for ORD_ORDER_NO, and the outer one returns that row's
                    // serial, transaction code and status.
                    strQuery = "select ord_serial_no,ord_trans_code,ORD_STATUS from drv_orders where ord_serial_no = (select max(ord_serial_no) from drv_orders where ord_order_no = " + drvOrder.ORD_ORDER_NO + ") and ord_order_no = " + drvOrder.ORD_ORDER_NO + "";
                    drvOrders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
                    // An order number with no history rows makes Rows[0] throw; the outer catch
                    // then logs it, and no table or refresh work is done.
                    drv = drvOrders.Rows[0];
                    ord_status = drv[CommonStructure.strORD_STATUS].ToString();
                    // A missing or non-numeric transaction code or serial number ends the method
                    // here, before any update and before the refresh calls at the end.
                    int.TryParse(drv[CommonStructure.strORD_TRANS_CODE].ToString(), out temp);
                    if (temp != 0)
                        trans_code = temp;
                    else
                        return;
                    int.TryParse(drv[CommonStructure.strORD_SERIAL_NO].ToString(), out temp);
                    if (temp != 0)
                        prevSerialNo = temp;
                    else
                        return;

                    // Picks the row that receives the rejection. When the latest row is not in
                    // status E, the highest serial with status 'E' is looked up; when it is, its
                    // own serial is used. For example, serials 1 to 5 with row 3 in status E and
                    // row 5 in another status give ord_serial_no 3.
                    if (ord_status != CommonConstants.statusE)
                    {
                        strQuery = "select ord_serial_no from drv_Orders where ord_serial_no = (select max(ord_serial_no) from drv_Orders where ord_order_no = " + drvOrder.ORD_ORDER_NO + " and ord_status = 'E') and ord_order_no = " + drvOrder.ORD_ORDER_NO + "";
                        ret = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("select", strQuery);
                        // When no E row exists, the scalar is null, and serial 0 is passed to the
                        // update below.
                        ord_serial_no = clsBALCommon.gobjclsFunction.ConvertToInt(ret == null ? "0" : ret.ToString());
                    }
                    else
                        ord_serial_no = prevSerialNo;

                    // The rejection update is built by the order object from the chosen serial and
                    // the incoming transcode. If it touches no row (serial 0 included), a row with
                    // transaction code 2072 and status R is inserted from the incoming order
                    // details instead.
                    strQuery = drvOrder.UpdDrvExchRejResp(ord_serial_no, (int)transcode);
                    rowAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
                    if (rowAffected == 0)
                    {
                        drvOrder.ORD_TRANS_CODE = 2072;
                        drvOrder.ORD_STATUS = CommonConstants.statusR;
                        strQuery = drvOrder.InsertDrvOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                    }
                    // When the latest row was an internal cancel request, the row before that
                    // request is reread and its values are written back as a confirmed state with
                    // status C under the next serial. With latest serial 5, row 4 is read and the
                    // new rows use serial 6.
                    if (trans_code == clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL)
                    {
                        ord_status = CommonConstants.statusC;
                        pendOrdStatus = CommonConstants.statusP;
                        trans_code = clsConstantsEnums.CONST_ORDER_CONFIRM;
                        ord_serial_no = prevSerialNo + 1;
                        // Rows[0] needs a row with serial prevSerialNo - 1 for this order; without
                        // one, the exception goes to the outer catch and the later steps and
                        // refresh are skipped.
                        strQuery = " select * from drv_orders where ord_order_no = " + drvOrder.ORD_ORDER_NO + " and ord_serial_no = " + (prevSerialNo - 1) + "";
                        drvOrders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
                        drv = drvOrders.Rows[0];
                        // An empty counter broker code in the earlier row sets
                        // pendOrdCounterBrokerCode to "CB"; a DBNull column also counts as empty,
                        // because its ToString gives an empty string.
                        if (drv[CommonStructure.strORD_COUNTER_BROKER_CODE].ToString() != null)
                        {
                            if (drv[CommonStructure.strORD_COUNTER_BROKER_CODE].ToString() == "")
                                pendOrdCounterBrokerCode = "CB";
                            else
                                pendOrdCpCode = drv[CommonStructure.strORD_CUSTODIAN_CODE].ToString();
                        }
                        // A blank custodian code is replaced by the statusC constant; otherwise
                        // the earlier row's value is kept.
                        if (drv[CommonStructure.strORD_CUSTODIAN_CODE].ToString() == null || drv[CommonStructure.strORD_CUSTODIAN_CODE].ToString() == "")
                            pendOrdCustodianCode = CommonConstants.statusC;
                        else
                            pendOrdCustodianCode = drv[CommonStructure.strORD_CUSTODIAN_CODE].ToString();
                        // The amendment indicator is fixed to strT, the settlement code comes from
                        // the incoming order's ORD_D2C1FLAG, and the self-own value from the
                        // earlier row's ORD_RETAILFIFLAG column.
                        pendOrdAmdInd = CommonStructure.strT;
                        pendOrdSettlementCode = drvOrder.ORD_D2C1FLAG;
                        pendOrdSelOwnInd = drv["ORD_RETAILFIFLAG"].ToString();
                        // The pending update gets the earlier row, the confirm code, serial
                        // prevSerialNo + 1, pending status P and the derived codes. If it matches
                        // no row, the order details are inserted as a pending row with status C,
                        // that code and that serial.
                        strQuery = drvOrder.UpdatePendingDrvOrdersForRej(drv, trans_code, ord_serial_no, pendOrdAmdInd, pendOrdStatus, pendOrdSettlementCode, pendOrdSelOwnInd, pendOrdCustodianCode, pendOrdCpCode, pendOrdCounterBrokerCode, ord_status);
                        rowAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
                        if (rowAffected == 0)
                        {
                            drvOrder.ORD_STATUS = ord_status;
                            drvOrder.ORD_TRANS_CODE = trans_code;
                            drvOrder.ORD_SERIAL_NO = ord_serial_no;
                            strQuery = drvOrder.InsertDrvPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                        }


                        // The earlier row is cloned through ItemArray with only its serial raised
                        // to prevSerialNo + 1, then written by this class's InsertDrvOrd, which
                        // takes the DataRow and reports success as a bool.
                        if (drvOrders != null && drvOrders.Rows.Count > 0)
                        {
                            dr = drvOrders.NewRow();
                            dr.ItemArray = drvOrders.Rows[0].ItemArray;
                            dr[CommonStructure.strORD_SERIAL_NO] = (prevSerialNo + 1);
                            BlnResult = InsertDrvOrd(dr);
                        }
                        // If the clone was not inserted, a confirmed status C row is built from
                        // the incoming order details; its serial is prevSerialNo + 1 only if the
                        // pending insert above set it.
                        if (!BlnResult)
                        {
                            drvOrder.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                            drvOrder.ORD_STATUS = CommonConstants.statusC;
                            strQuery = drvOrder.InsertDrvOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                        }
                    }

                }
                else if (order.SEGMENT == CommonStructure.strE)
                {
                    // The equity segment runs the same lookup and rejection steps against the
                    // orders table, adding quantity, auction and buyback values to the pending
                    // record.
                    EQ_ORDERS eqOrder = order.GetEqOrdDtl();
                    strQuery = "select ord_serial_no,ord_trans_code,ORD_STATUS from orders where ord_serial_no = (select max(ord_serial_no) from orders where ord_order_no = " + eqOrder.ORD_ORDER_NO + ") and ord_order_no = " + eqOrder.ORD_ORDER_NO + "";
                    eqOrders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
                    eq = eqOrders.Rows[0];
                    ord_status = eq[CommonStructure.strORD_STATUS].ToString();
                    int.TryParse(eq[CommonStructure.strORD_TRANS_CODE].ToString(), out temp);
                    if (temp != 0)
                        trans_code = temp;
                    else
                        return;
                    int.TryParse(eq[CommonStructure.strORD_SERIAL_NO].ToString(), out temp);
                    if (temp != 0)
                        prevSerialNo = temp;
                    else
                        return;

                    if (ord_status != CommonConstants.statusE)
                    {
                        strQuery = "select ord_serial_no from Orders where ord_serial_no = (select max(ord_serial_no) from Orders where ord_order_no = " + eqOrder.ORD_ORDER_NO + " and ord_status = 'E') and ord_order_no = " + eqOrder.ORD_ORDER_NO + "";
                        ret = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("select", strQuery);
                        ord_serial_no = clsBALCommon.gobjclsFunction.ConvertToInt(ret == null ? "0" : ret.ToString());
                    }
                    else
                        ord_serial_no = prevSerialNo;
                    // Unlike the other segments, the rejection update here is given the literal
                    // 2072 rather than the incoming transcode.
                    strQuery = eqOrder.UpdEqExchRejResp(ord_serial_no, 2072);
                    rowAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
                    if (rowAffected == 0)
                    {
                        eqOrder.ORD_TRANS_CODE = 2072;
                        eqOrder.ORD_STATUS = CommonConstants.statusR;
                        strQuery = eqOrder.OrderInsert();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                    }

                    // pendOrdStatus is not set in this branch; the equity pending update takes
                    // AuctionNo in that argument position instead.
                    if (trans_code == clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL)
                    {
                        ord_status = CommonConstants.statusC;
                        trans_code = clsConstantsEnums.CONST_ORDER_CONFIRM;
                        double qtyRemain, discRemain, discQty;
                        long AuctionNo;
                        string Carry_forward;
                        string pendOrdExtraFlag;
                        string buybackorderFlag;
                        ord_serial_no = prevSerialNo + 1;
                        strQuery = " select * from orders where ord_order_no = " + eqOrder.ORD_ORDER_NO + " and ord_serial_no = " + (prevSerialNo - 1) + "";
                        eqOrders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
                        eq = eqOrders.Rows[0];
                        // Remaining quantity, remaining disclosed quantity and disclosed quantity
                        // come from the earlier row; all three go to the pending update, and both
                        // remaining values are written onto the cloned row.
                        qtyRemain = clsBALCommon.gobjclsFunction.ConvertToDouble(eq["ORD_QTY_REMAINING"].ToString());
                        discRemain = clsBALCommon.gobjclsFunction.ConvertToDouble(eq["ORD_QTY_DISC_REMAINING"].ToString());
                        discQty = clsBALCommon.gobjclsFunction.ConvertToDouble(eq["ORD_QTY_DISC"].ToString());
                        if (eq[CommonStructure.strORD_COUNTER_BROKER_CODE].ToString() != null)
                        {
                            if (eq[CommonStructure.strORD_COUNTER_BROKER_CODE].ToString() == "")
                                pendOrdCounterBrokerCode = "CB";
                            else
                                pendOrdCpCode = eq[CommonStructure.strORD_CUSTODIAN_CODE].ToString();
                        }
                        if (eq[CommonStructure.strORD_CUSTODIAN_CODE].ToString() == null || eq[CommonStructure.strORD_CUSTODIAN_CODE].ToString() == "")
                            pendOrdCustodianCode = CommonConstants.statusC;
                        else
                            pendOrdCustodianCode = eq[CommonStructure.strORD_CUSTODIAN_CODE].ToString();
                        pendOrdAmdInd = CommonStructure.strT;
                        pendOrdSettlementCode = eqOrder.ORD_D2C1FLAG;
                        pendOrdSelOwnInd = eq["ORD_RETAILFIFLAG"].ToString();

                        pendOrdExtraFlag = "";

                        // An ORD_ACC_CODE equal to "BUYBACKORD" gives the pending record buyback
                        // flag Y; any other value, empty included, gives N.
                        if (eq["ORD_ACC_CODE"].ToString() == "BUYBACKORD")
                        {
                            buybackorderFlag = "Y";
                        }

                        else
                        {
                            buybackorderFlag = "N";
                        }

                        if (eq["ORD_CARRY_FORWARD_FLAG"] != null)
                        {
                            Carry_forward = eq["ORD_CARRY_FORWARD_FLAG"].ToString();
                        }

                        // The earlier row's ORD_AUCTION_NO is converted through the shared long
                        // helper before it is passed to the pending update.
                        AuctionNo = clsBALCommon.gobjclsFunction.ConvertToLong(eq["ORD_AUCTION_NO"].ToString());
                        strQuery = eqOrder.UpdatePendingEqOrdersForRej(eq, trans_code, ord_serial_no, pendOrdAmdInd, AuctionNo, pendOrdSettlementCode, pendOrdSelOwnInd, pendOrdCustodianCode, pendOrdCpCode, pendOrdCounterBrokerCode, ord_status,
                                                                       discQty, discRemain, qtyRemain, pendOrdExtraFlag, buybackorderFlag);

                        rowAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
                        if (rowAffected == 0)
                        {
                            // If the pending update matched nothing, a pending row is inserted
                            // from the order details with serial prevSerialNo + 1, the confirm
                            // code and status C.
                            eqOrder.ORD_SERIAL_NO = prevSerialNo + 1;
                            eqOrder.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                            eqOrder.ORD_STATUS = CommonConstants.statusC;
                            strQuery = eqOrder.InsertPendOrder();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                        }

                        // The clone keeps every column of the earlier row except the new serial
                        // and the two remaining quantities; its insert count replaces rowAffected
                        // for the test below.
                        if (eqOrders != null && eqOrders.Rows.Count > 0)
                        {
                            dr = eqOrders.NewRow();
                            dr.ItemArray = eqOrders.Rows[0].ItemArray;
                            dr[CommonStructure.strORD_SERIAL_NO] = (prevSerialNo + 1);
                            dr[CommonStructure.strORD_QTY_DISC_REMAINING] = discRemain;
                            dr[CommonStructure.strORD_QTY_REMAINING] = qtyRemain;
                            strQuery = eqOrder.InsertOrdDataRow(dr);
                            rowAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);

                        }
                        // Zero rows from the clone insert leads to inserting a confirmed status C
                        // row built from the incoming order details.
                        if (rowAffected == 0)
                        {
                            eqOrder.ORD_STATUS = CommonConstants.statusC;
                            eqOrder.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                            strQuery = eqOrder.OrderInsert();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                        }
                    }
                }
                // The F segment repeats the derivatives steps against cdx_orders, using the CDX
                // order methods to build each update and insert.
                if (order.SEGMENT == CommonStructure.strF)
                {
                    CDX_ORDERS cdxOrder = order.GetCDXOrdDtl();
                    strQuery = "select ord_serial_no,ord_trans_code,ORD_STATUS from cdx_orders where ord_serial_no = (select max(ord_serial_no) from cdx_orders where ord_order_no = " + cdxOrder.ORD_ORDER_NO + ") and ord_order_no = " + cdxOrder.ORD_ORDER_NO + "";
                    orders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
                    ordersRow = orders.Rows[0];
                    ord_status = ordersRow[CommonStructure.strORD_STATUS].ToString();
                    int.TryParse(ordersRow[CommonStructure.strORD_TRANS_CODE].ToString(), out temp);
                    if (temp != 0)
                        trans_code = temp;
                    else
                        return;
                    int.TryParse(ordersRow[CommonStructure.strORD_SERIAL_NO].ToString(), out temp);
                    if (temp != 0)
                        prevSerialNo = temp;
                    else
                        return;

                    if (ord_status != CommonConstants.statusE)
                    {
                        //Previous Record is not the error Record
                        strQuery = "select ord_serial_no from cdx_Orders where ord_serial_no = (select max(ord_serial_no) from cdx_Orders where ord_order_no = " + cdxOrder.ORD_ORDER_NO + " and ord_status = 'E') and ord_order_no = " + cdxOrder.ORD_ORDER_NO + "";
                        ret = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("select", strQuery);
                        ord_serial_no = clsBALCommon.gobjclsFunction.ConvertToInt(ret == null ? "0" : ret.ToString());
                    }
                    else
                        ord_serial_no = prevSerialNo;

                    // As in the other segments, the chosen error row gets the incoming transcode,
                    // and a 2072 status R row is inserted if nothing matched.
                    strQuery = cdxOrder.UpdCDXExchRejResp(ord_serial_no, (int)transcode);
                    rowAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
                    if (rowAffected == 0)
                    {
                        cdxOrder.ORD_TRANS_CODE = 2072;
                        cdxOrder.ORD_STATUS = CommonConstants.statusR;
                        strQuery = cdxOrder.InsertCDXOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                    }
                    // Internal cancel handling mirrors the D segment: row prevSerialNo - 1 is
                    // reread, the pending update or insert uses serial prevSerialNo + 1, and that
                    // row is cloned forward.
                    if (trans_code == clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL)
                    {
                        ord_status = CommonConstants.statusC;
                        pendOrdStatus = CommonConstants.statusP;
                        trans_code = clsConstantsEnums.CONST_ORDER_CONFIRM;
                        ord_serial_no = prevSerialNo + 1;
                        strQuery = " select * from cdx_orders where ord_order_no = " + cdxOrder.ORD_ORDER_NO + " and ord_serial_no = " + (prevSerialNo - 1) + "";
                        orders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
                        ordersRow = orders.Rows[0];
                        if (ordersRow[CommonStructure.strORD_COUNTER_BROKER_CODE].ToString() != null)
                        {
                            if (ordersRow[CommonStructure.strORD_COUNTER_BROKER_CODE].ToString() == "")
                                pendOrdCounterBrokerCode = "CB";
                            else
                                pendOrdCpCode = ordersRow[CommonStructure.strORD_CUSTODIAN_CODE].ToString();
                        }
                        if (ordersRow[CommonStructure.strORD_CUSTODIAN_CODE].ToString() == null || ordersRow[CommonStructure.strORD_CUSTODIAN_CODE].ToString() == "")
                            pendOrdCustodianCode = CommonConstants.statusC;
                        else
                            pendOrdCustodianCode = ordersRow[CommonStructure.strORD_CUSTODIAN_CODE].ToString();
                        pendOrdAmdInd = CommonStructure.strT;
                        pendOrdSettlementCode = cdxOrder.ORD_D2C1FLAG;
                        pendOrdSelOwnInd = ordersRow["ORD_RETAILFIFLAG"].ToString();

                        strQuery = cdxOrder.UpdatePendingCDXOrdersForRej(ordersRow, trans_code, ord_serial_no, pendOrdAmdInd, pendOrdStatus, pendOrdSettlementCode, pendOrdSelOwnInd, pendOrdCustodianCode, pendOrdCpCode, pendOrdCounterBrokerCode, ord_status);
                        rowAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
                        if (rowAffected == 0)
                        {
                            cdxOrder.ORD_STATUS = ord_status;
                            cdxOrder.ORD_TRANS_CODE = trans_code;
                            cdxOrder.ORD_SERIAL_NO = ord_serial_no;
                            strQuery = cdxOrder.InsertCDXPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                        }


                        if (orders != null && orders.Rows.Count > 0)
                        {
                            dr = orders.NewRow();
                            dr.ItemArray = orders.Rows[0].ItemArray;
                            dr[CommonStructure.strORD_SERIAL_NO] = (prevSerialNo + 1);
                            // This InsertCDXOrd is the class method taking a DataRow and returning
                            // a bool, not the parameterless query builder on cdxOrder used in the
                            // fallback below.
                            BlnResult = InsertCDXOrd(dr);
                        }
                        if (!BlnResult)
                        {
                            cdxOrder.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                            cdxOrder.ORD_STATUS = CommonConstants.statusC;
                            strQuery = cdxOrder.InsertCDXOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                        }
                    }

                }
                // The G segment repeats the same sequence against cmd_orders, through the command
                // order methods.
                if (order.SEGMENT == CommonStructure.strG)
                {
                    CMD_ORDERS cmdOrder = order.GetCmdOrdDtl();
                    strQuery = "select ord_serial_no,ord_trans_code,ORD_STATUS from cmd_orders where ord_serial_no = (select max(ord_serial_no) from cmd_orders where ord_order_no = " + cmdOrder.ORD_ORDER_NO + ") and ord_order_no = " + cmdOrder.ORD_ORDER_NO + "";
                    cmdOrders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
                    cmd = cmdOrders.Rows[0];
                    ord_status = cmd[CommonStructure.strORD_STATUS].ToString();
                    int.TryParse(cmd[CommonStructure.strORD_TRANS_CODE].ToString(), out temp);
                    if (temp != 0)
                        trans_code = temp;
                    else
                        return;
                    int.TryParse(cmd[CommonStructure.strORD_SERIAL_NO].ToString(), out temp);
                    if (temp != 0)
                        prevSerialNo = temp;
                    else
                        return;

                    if (ord_status != CommonConstants.statusE)
                    {
                        strQuery = "select ord_serial_no from cmd_orders where ord_serial_no = (select max(ord_serial_no) from cmd_orders where ord_order_no = " + cmdOrder.ORD_ORDER_NO + " and ord_status = 'E') and ord_order_no = " + cmdOrder.ORD_ORDER_NO + "";
                        ret = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("select", strQuery);
                        ord_serial_no = clsBALCommon.gobjclsFunction.ConvertToInt(ret == null ? "0" : ret.ToString());
                    }
                    else
                        ord_serial_no = prevSerialNo;

                    // The rejection update again uses the incoming transcode, with the same 2072
                    // status R insert when it matches no row.
                    strQuery = cmdOrder.UpdCmdExchRejResp(ord_serial_no, (int)transcode);
                    rowAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
                    if (rowAffected == 0)
                    {
                        cmdOrder.ORD_TRANS_CODE = 2072;
                        cmdOrder.ORD_STATUS = CommonConstants.statusR;
                        strQuery = cmdOrder.InsertCmdOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                    }
                    // Internal cancel handling is the same undo as in the other segments, with the
                    // clone written by InsertCmdOrd(dr) and a confirmed fallback insert when that
                    // returns false.
                    if (trans_code == clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL)
                    {
                        ord_status = CommonConstants.statusC;
                        pendOrdStatus = CommonConstants.statusP;
                        trans_code = clsConstantsEnums.CONST_ORDER_CONFIRM;
                        ord_serial_no = prevSerialNo + 1;
                        strQuery = " select * from cmd_orders where ord_order_no = " + cmdOrder.ORD_ORDER_NO + " and ord_serial_no = " + (prevSerialNo - 1) + "";
                        cmdOrders = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
                        cmd = cmdOrders.Rows[0];
                        if (cmd[CommonStructure.strORD_COUNTER_BROKER_CODE].ToString() != null)
                        {
                            if (cmd[CommonStructure.strORD_COUNTER_BROKER_CODE].ToString() == "")
                                pendOrdCounterBrokerCode = "CB";
                            else
                                pendOrdCpCode = cmd[CommonStructure.strORD_CUSTODIAN_CODE].ToString();
                        }
                        if (cmd[CommonStructure.strORD_CUSTODIAN_CODE].ToString() == null || cmd[CommonStructure.strORD_CUSTODIAN_CODE].ToString() == "")
                            pendOrdCustodianCode = CommonConstants.statusC;
                        else
                            pendOrdCustodianCode = cmd[CommonStructure.strORD_CUSTODIAN_CODE].ToString();
                        pendOrdAmdInd = CommonStructure.strT;
                        pendOrdSettlementCode = cmdOrder.ORD_D2C1FLAG;
                        pendOrdSelOwnInd = cmd["ORD_RETAILFIFLAG"].ToString();

                        strQuery = cmdOrder.UpdatePendingCmdOrdersForRej(cmd, trans_code, ord_serial_no, pendOrdAmdInd, pendOrdStatus, pendOrdSettlementCode, pendOrdSelOwnInd, pendOrdCustodianCode, pendOrdCpCode, pendOrdCounterBrokerCode, ord_status);
                        rowAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery);
                        if (rowAffected == 0)
                        {
                            cmdOrder.ORD_STATUS = ord_status;
                            cmdOrder.ORD_TRANS_CODE = trans_code;
                            cmdOrder.ORD_SERIAL_NO = ord_serial_no;
                            strQuery = cmdOrder.InsertCmdPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                        }


                        if (cmdOrders != null && cmdOrders.Rows.Count > 0)
                        {
                            dr = cmdOrders.NewRow();
                            dr.ItemArray = cmdOrders.Rows[0].ItemArray;
                            dr[CommonStructure.strORD_SERIAL_NO] = (prevSerialNo + 1);
                            BlnResult = InsertCmdOrd(dr);
                        }
                        if (!BlnResult)
                        {
                            cmdOrder.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                            cmdOrder.ORD_STATUS = CommonConstants.statusC;
                            strQuery = cmdOrder.InsertCmdOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                        }
                    }

                }
                // Both refresh calls run only when processing gets here without an early return or
                // exception: first the parameterless UpdateOrsers, then the keyed one built from
                // the same structure fields as the Y path.
                UpdateOrsers();
                clsConstantsEnums.AutoRefreshParameters objParameter2;
                objParameter2.Client = clsBALCommon.gobjclsFunction.getString(objOrdStructure.ClientId);
                objParameter2.Exch = clsBALCommon.gobjclsFunction.getString(objOrdStructure.IntRespHeader.ExcgId);
                objParameter2.isTradesOrConfimation = false;
                objParameter2.ProductType = Convert.ToString(objOrdStructure.ProductID);
                objParameter2.SecurityId = clsBALCommon.gobjclsFunction.getString(objOrdStructure.SecurityId);
                objParameter2.Segment = Convert.ToString(objOrdStructure.IntRespHeader.Segment);
                UpdateOrsers(objParameter2);
            }
            catch (Exception ex)
            {
                // Any failure in the table work, including a missing row read through Rows[0], is
                // logged as critical with the structure's text and swallowed, so the caller sees
                // no exception and no refresh happens.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate", "DbUpdate_ExchangeOrdCanError", ex, clsBALCommon.gobjclsFunction.StructureToString(objOrdStructure), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
    }
}
