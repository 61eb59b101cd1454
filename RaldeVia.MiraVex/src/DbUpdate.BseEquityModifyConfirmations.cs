/*
 * Applies exchange modification confirmations and stop-loss trigger messages to the order history
 * table ORDERS, the pending-order collection and the ORDER_INSTRUCTION out quantities. Each order
 * has several ORDERS rows with rising serial numbers; the handlers read the highest-serial row,
 * pick a path from its status and insert new rows after it. BseEqExchOrdModConf sends status C to
 * BseEqUpdExchOrdModConf_LastStatusConf, which falls back to BseEqUpdExchOrdConf_DLModify when no
 * market-alert row exists, and sends E or T to BseEqUpdExchOrdModConf_LastStatusEnT. Orders with a
 * nonzero internal reference id then get their out quantity moved by a signed delta.
 * StopLossTrigResp decodes its raw message itself.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System;
using System.Data;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.BcastLib;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {

        /// <summary>
        /// Adjusts the ORDER_INSTRUCTION out quantities for an order that carries an internal
        /// reference id, through UpdEqOINseBseQtyByRefID; nseOutQty is passed as 0 on every path.
        /// dtMaxSLOrdDtls must hold the order's highest-serial row, because its serial number picks
        /// the earlier row used for the delta.
        /// </summary>
        private void BseEqUpdateOIExchOrdModConf(EQ_ORDERS eqTcpOrdDtls, DataTable dtMaxSLOrdDtls)
        {
            string strSql;
            double nseOutQty = 0;
            double bseOutQty = 0;

            try
            {

                //if from NOOIPosition update originating quantity wise else no need to update
                if (eqTcpOrdDtls.ORD_INTERNALREFID != 0)
                {
                    // ORD_Reserved "7" ends the method before any update, so that case gets no
                    // out-quantity change here.
                    if (eqTcpOrdDtls.ORD_Reserved == "7")
                    {
                        return;
                    }
                    // For ReasonCode -265 the full remaining quantity of the incoming message is
                    // passed as the BSE value, with no history lookup.
                    if (eqTcpOrdDtls.ReasonCode == -265)
                    {
                        nseOutQty = 0;
                        bseOutQty = eqTcpOrdDtls.ORD_QTY_REMAINING;
                        UpdEqOINseBseQtyByRefID(nseOutQty, bseOutQty, eqTcpOrdDtls.ORD_INTERNALREFID);
                    }
                    else
                    {
                        DataTable dtOrdDetails = new DataTable();
                        // Reads the row one serial below the latest stored one, the state before
                        // this modification; the serial column is unboxed as short here.
                        object[] objparams = { eqTcpOrdDtls.ORD_ORDER_NO, ((short)dtMaxSLOrdDtls.Rows[0]["ORD_SERIAL_NO"]) - 1 };
                        dtOrdDetails = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetOrdDtlsBySLNo", "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ", ref objparams);
                        // If that earlier row is missing, no out quantity is changed.
                        if (dtOrdDetails.Rows.Count != 0)
                        {
                            nseOutQty = 0;
                            // The value passed is new original minus old remaining: old remaining
                            // 100 and new original 60 give -40, new original 130 gives +30.
                            bseOutQty = (-((short)dtOrdDetails.Rows[0]["ORD_QTY_REMAINING"])) + eqTcpOrdDtls.ORD_QTY_ORIGINAL;
                            UpdEqOINseBseQtyByRefID(nseOutQty, bseOutQty, eqTcpOrdDtls.ORD_INTERNALREFID);
                        }

                    }
                }
            }
            catch
            {
                // Exceptions reach the caller unchanged.
                throw;
            }
        }
        #region equity
         /// <summary>
         /// Entry point for a modification confirmation: loads the order's highest-serial row and
         /// routes on its ORD_STATUS.
         /// </summary>
         private void BseEqExchOrdModConf(TCP_ORDER tcpOrd)
        {
            DataTable dtMaxSLOrdDtls = new DataTable();
            object[] objparams = { tcpOrd.ORD_ORDER_NO};
            // Selects the row with the highest serial number for this order, which is its latest
            // stored state.
            dtMaxSLOrdDtls = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetMaxSLOrdDtls", "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO AND ORD_SERIAL_NO = (SELECT MAX(ORD_SERIAL_NO) FROM ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO )", ref  objparams);
            // An order with no rows in ORDERS is ignored without any update.
            if (dtMaxSLOrdDtls.Rows.Count == 0)
            {
                //No corresponding entry was found in the database for the order number.So returning
                return;
            }
            else
            {
                // Only the statuses C, E and T lead to an update; any other latest status leaves
                // the order as it is.
                EQ_ORDERS EqTcpDtls = new EQ_ORDERS();
                // The incoming message becomes the EQ_ORDERS object that the called handlers then
                // change field by field for their inserts and updates.
                EqTcpDtls = tcpOrd.GetEqOrdDtl();
                //if last stored order status is C
                if (dtMaxSLOrdDtls.Rows[0]["ORD_STATUS"].ToString() == "C")
                {

                    // Latest status C means the order was already confirmed, so the change is
                    // reconciled against any market alert stored for it.
                    BseEqUpdExchOrdModConf_LastStatusConf(EqTcpDtls, dtMaxSLOrdDtls);
                }
                //if last stored order status is exch conf or exch trigger
                else if ((dtMaxSLOrdDtls.Rows[0]["ORD_STATUS"].ToString() == "E") | (dtMaxSLOrdDtls.Rows[0]["ORD_STATUS"].ToString() == "T"))
                {
                    //update exch and mkt alert for this order
                    BseEqUpdExchOrdModConf_LastStatusEnT(EqTcpDtls, dtMaxSLOrdDtls);
                }
            }
        }
        /// <summary>
        /// Handles a modification confirmation when the order's latest stored row is confirmed. It
        /// looks for the newest E row with trans code 2040; without one the change is handed to
        /// BseEqUpdExchOrdConf_DLModify, otherwise the quantity still left after that alert decides
        /// between recording a cancellation and recording a confirmation with reduced quantity.
        /// </summary>
        private void BseEqUpdExchOrdModConf_LastStatusConf(EQ_ORDERS EqTcpOrdDtls, DataTable dtMaxSLOrdDtls)
        {
            int prevremQty = 0;
            Int16 dbSLNo = 1;
            Int16 startSLNo = 1;
            int optQty_disc = 0;
            int optRemQty_disc = 0;
            double optPrice = 0;
            int optQty = 0;
            int markQty = 0;
            int orrmQty = 0;
            int recQty = 0;
            int markSlNo = 0;
            DataTable dtMarketSlConf = new DataTable();
            DataTable dtOrderDtls = new DataTable();
            double stmaxslremqty = 0;
            string sqlStr = "";

            EQ_ORDERS eqOrdDtls = new EQ_ORDERS();
            eqOrdDtls = EqTcpOrdDtls;
            //get last 2040-E corresponding to this order

            dbSLNo = Convert.ToInt16(dtMaxSLOrdDtls.Rows[0]["ORD_SERIAL_NO"].ToString());
            // prevremQty, recQty and stmaxslremqty all start from the latest stored row; recQty is
            // replaced below by the alert's original quantity when an alert row is found.
            prevremQty = clsBALCommon.gobjclsFunction.ConvertToInt(dtMaxSLOrdDtls.Rows[0]["ORD_QTY_REMAINING"].ToString());
            recQty = clsBALCommon.gobjclsFunction.ConvertToInt(dtMaxSLOrdDtls.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
            // The same remaining quantity as prevremQty, kept as a double for
            // BseEqUpdExchOrdConf_DLModify.
            stmaxslremqty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtMaxSLOrdDtls.Rows[0]["ORD_QTY_REMAINING"].ToString());

            // The subquery finds the highest serial among rows with status E and trans code 2040
            // for this order; the outer query reads that row in full.
            string strSql = "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORDER_NO AND ORD_SERIAL_NO = (SELECT MAX(ORD_SERIAL_NO) FROM ORDERS WHERE ORD_STATUS = 'E' AND ORD_ORDER_NO = @ORDER_NO AND ORD_TRANS_CODE = 2040" + ")";
            object[] objparams = { EqTcpOrdDtls.ORD_ORDER_NO };
            dtMarketSlConf = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetLastMktAlertOrdDtls", strSql, ref objparams);

            if (dtMarketSlConf.Rows.Count == 0)
            {
                // The latest serial and remaining quantity are passed on so the fallback can
                // number its inserts and compute its delta.
                BseEqUpdExchOrdConf_DLModify(eqOrdDtls, dbSLNo, stmaxslremqty);
                //No record of last (mkt alert (E)) found for the order.
                //This means change received in order is spontaneous (not due to a mkt alert)
            }
            else
            {
                // startSLNo is the serial of the alert row; the modify confirmation below is
                // reported at that serial.
                startSLNo = Convert.ToInt16(dtMarketSlConf.Rows[0]["ORD_SERIAL_NO"].ToString());
                recQty = clsBALCommon.gobjclsFunction.ConvertToInt(dtMarketSlConf.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
                optPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtMarketSlConf.Rows[0]["ORD_ORDER_PRICE"].ToString());
                optQty = clsBALCommon.gobjclsFunction.ConvertToInt(dtMarketSlConf.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
                // optQty_disc holds the ORD_QTY_DISC_REMAINING column and optRemQty_disc the
                // ORD_QTY_DISC column; the later assignments cross them back, so each field
                // receives its own column's value.
                optQty_disc = clsBALCommon.gobjclsFunction.ConvertToInt(dtMarketSlConf.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString());
                optRemQty_disc = clsBALCommon.gobjclsFunction.ConvertToInt(dtMarketSlConf.Rows[0]["ORD_QTY_DISC"].ToString());

                //find remaining quantity by subtracting qty_original from qyt_remaing of latest market order
                object[] objparams1 = { EqTcpOrdDtls.ORD_ORDER_NO, (startSLNo - 1) };
                // Reads the row just before the alert; its remaining quantity markQty is the
                // amount that was open when the alert arrived.
                dtOrderDtls = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetOrdDtlsBySLNo", "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ", ref  objparams1);
                // If that row is absent, markQty and orrmQty stay 0, so markSlNo below equals
                // prevremQty.
                if (dtOrderDtls.Rows.Count != 0)
                {
                    markQty = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrderDtls.Rows[0]["ORD_QTY_REMAINING"].ToString());
                    orrmQty = Math.Abs(recQty - markQty);
                }

                //if market qty is greater than qty changed then remaining quantity will be difference
                if (recQty < markQty)
                {
                    markSlNo = prevremQty - orrmQty;
                }
                else
                {
                    markSlNo = prevremQty + orrmQty;
                }

                //Check for last 2040 confirmation
                //If order qty changed was greater than number of mkt qty received to the client then on the final quantity we need to show the previous record changes
                //If the modified order quantity is less than or equal to the quantity of last market alert then we have only one (latest 2040-c) confirmation with modified order quantity to show
                if (markSlNo < 0 || EqTcpOrdDtls.ReasonCode == -265)
                {
                    //Market order is received i.e 2040-C after that
                    eqOrdDtls.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                    // A negative markSlNo, or ReasonCode -265, is handled as a cancellation: first
                    // the modification is confirmed with the incoming quantities and prices at the
                    // alert's serial, then a D row closes the order.
                    eqOrdDtls.ORD_STATUS = "C";
                    eqOrdDtls.ORD_QTY_ORIGINAL = EqTcpOrdDtls.ORD_QTY_ORIGINAL;
                    eqOrdDtls.ORD_QTY_REMAINING = EqTcpOrdDtls.ORD_QTY_REMAINING;
                    eqOrdDtls.ORD_QTY_DISC = EqTcpOrdDtls.ORD_QTY_DISC;
                    eqOrdDtls.ORD_QTY_DISC_REMAINING = EqTcpOrdDtls.ORD_QTY_DISC_REMAINING;
                    eqOrdDtls.ORD_ORDER_PRICE = EqTcpOrdDtls.ORD_ORDER_PRICE;
                    eqOrdDtls.ORD_TRIGGER_PRICE = EqTcpOrdDtls.ORD_TRIGGER_PRICE;
                    eqOrdDtls.ORD_SERIAL_NO = startSLNo;
                    eqOrdDtls.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                    // UpdateExchOrdResp receives the object with chkTranscode set to
                    // CONST_ORDER_MODIFY_INTERNAL and serial startSLNo.
                    UpdateExchOrdResp(eqOrdDtls, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP,
                                      "C", clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_MODIFY_REQ);

                    // markSlNo is reset to the quantity open before this message, which is the
                    // amount later taken off the out quantity.
                    markSlNo = prevremQty;
                    eqOrdDtls.ORD_QTY_ORIGINAL = prevremQty;
                    eqOrdDtls.ORD_QTY_REMAINING = prevremQty;
                    eqOrdDtls.ORD_QTY_DISC = optRemQty_disc;
                    eqOrdDtls.ORD_QTY_DISC_REMAINING = optQty_disc;
                    // The D row is a copy of the latest stored row with only status, trans code,
                    // quantities and serial replaced, so columns such as price keep their stored
                    // values.
                    DataRow dr = dtMaxSLOrdDtls.NewRow();
                    dr.ItemArray = dtMaxSLOrdDtls.Rows[0].ItemArray;
                    dr["ORD_STATUS"] = "D";
                    dr["ORD_TRANS_CODE"] = clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP;
                    dr["ORD_QTY_ORIGINAL"] = eqOrdDtls.ORD_QTY_ORIGINAL;
                    dr["ORD_QTY_REMAINING"] = eqOrdDtls.ORD_QTY_REMAINING;
                    dr["ORD_QTY_DISC"] = eqOrdDtls.ORD_QTY_DISC;
                    dr["ORD_QTY_DISC_REMAINING"] = eqOrdDtls.ORD_QTY_DISC_REMAINING;
                    dr["ORD_SERIAL_NO"] = (dbSLNo + 1);//After execution of entire order,insert order cancelled record for order number
                    // InsertOrdDataRow only builds the SQL text from the row; the insert happens
                    // on the next line.
                    sqlStr = eqOrdDtls.InsertOrdDataRow(dr);
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlStr);

                    //Update Pending order collection
                    eqOrdDtls.ORD_SERIAL_NO = dbSLNo + 1;
                    // The pending collection gets the same serial, status D and trans code 2075 as
                    // the inserted row.
                    eqOrdDtls.ORD_TRANS_CODE = 2075;
                    eqOrdDtls.ORD_STATUS = "D";
                    eqOrdDtls.ORD_SERIAL_NO = (dbSLNo + 1);
                    UpdatePendOrdExchResp(eqOrdDtls, clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP, "D");
                    // The out quantity falls by the whole prevremQty: with prevremQty 30 the delta
                    // is -30.
                    if (eqOrdDtls.ORD_INTERNALREFID != 0)
                    {
                        //update OI out quanity
                        if (eqOrdDtls.ORD_Reserved == "7")
                        {
                            // ORD_Reserved "7" updates through both the algo update and the algo
                            // OI update keyed by ORD_BOB_BASKET_ORD_NO; any other value uses only
                            // UpdBseOutQty. The same split recurs in every out-quantity update
                            // below.
                            sqlStr = eqOrdDtls.UpdBseOutQtyWithAlgo(-(markSlNo));
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                            sqlStr = "";
                            sqlStr = eqOrdDtls.UpdBseOutQtyAlgoOI(-(markSlNo), eqOrdDtls.ORD_BOB_BASKET_ORD_NO);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                        }
                        else
                        {
                            sqlStr = eqOrdDtls.UpdBseOutQty(-(markSlNo));
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                        }
                    }
                }
                //else if market order qty is less than or equal to the qty changed then we have only one (latest 2040 -C) confirmation to show
                else
                {
                    // Otherwise the modification is confirmed the same way, then a C row restores
                    // the alert's price and original quantity with markSlNo as the remaining
                    // quantity.
                    eqOrdDtls.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                    eqOrdDtls.ORD_STATUS = "C";
                    eqOrdDtls.ORD_QTY_ORIGINAL = EqTcpOrdDtls.ORD_QTY_ORIGINAL;
                    eqOrdDtls.ORD_QTY_REMAINING = EqTcpOrdDtls.ORD_QTY_REMAINING;
                    eqOrdDtls.ORD_QTY_DISC = EqTcpOrdDtls.ORD_QTY_DISC;
                    eqOrdDtls.ORD_QTY_DISC_REMAINING = EqTcpOrdDtls.ORD_QTY_DISC_REMAINING;
                    eqOrdDtls.ORD_ORDER_PRICE = EqTcpOrdDtls.ORD_ORDER_PRICE;
                    eqOrdDtls.ORD_TRIGGER_PRICE = EqTcpOrdDtls.ORD_TRIGGER_PRICE;
                    eqOrdDtls.ORD_SERIAL_NO = startSLNo;
                    eqOrdDtls.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                    UpdateExchOrdResp(eqOrdDtls, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP,
                                      "C", clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_MODIFY_REQ);


                    // From here eqOrdDtls carries the alert's price and original quantity: with
                    // optQty 120 and markSlNo 70 the new row shows 70 of 120 open.
                    eqOrdDtls.ORD_ORDER_PRICE = optPrice;
                    eqOrdDtls.ORD_QTY_ORIGINAL = optQty;
                    eqOrdDtls.ORD_QTY_REMAINING = markSlNo;
                    DataRow dr = dtMaxSLOrdDtls.NewRow();
                    dr.ItemArray = dtMaxSLOrdDtls.Rows[0].ItemArray;
                    dr["ORD_ORDER_PRICE"] = eqOrdDtls.ORD_ORDER_PRICE;
                    dr["ORD_QTY_ORIGINAL"] = eqOrdDtls.ORD_QTY_ORIGINAL;
                    dr["ORD_QTY_REMAINING"] = eqOrdDtls.ORD_QTY_REMAINING;
                    // The disclosed columns of this row still hold the incoming message's values
                    // set above, because the alert's disclosed values are only copied into
                    // eqOrdDtls after the insert.
                    dr["ORD_QTY_DISC"] = eqOrdDtls.ORD_QTY_DISC;
                    dr["ORD_QTY_DISC_REMAINING"] = eqOrdDtls.ORD_QTY_DISC_REMAINING;
                    dr["ORD_SERIAL_NO"] = (dbSLNo + 1);
                    dr["ORD_TRANS_CODE"] = clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP;
                    dr["ORD_STATUS"] = "C";
                    sqlStr = eqOrdDtls.InsertOrdDataRow(dr);
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlStr);

                    // Alert values, including the disclosed quantities, are set before the pending
                    // collection update.
                    eqOrdDtls.ORD_QTY_ORIGINAL = optQty;
                    eqOrdDtls.ORD_QTY_REMAINING = markSlNo;
                    eqOrdDtls.ORD_QTY_DISC = optRemQty_disc;
                    eqOrdDtls.ORD_QTY_DISC_REMAINING = optQty_disc;

                    //insert order 2073-C
                    eqOrdDtls.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                    eqOrdDtls.ORD_STATUS = "C";
                    // The pending entry gets serial dbSLNo + 1, matching the inserted row.
                    eqOrdDtls.ORD_SERIAL_NO = dbSLNo + 1;
                    UpdatePendOrdExchResp(eqOrdDtls, clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP, "C");
                    if (eqOrdDtls.ORD_INTERNALREFID != 0)
                    {
                        //update OI out quanity
                        if (eqOrdDtls.ORD_Reserved == "7")
                        {
                            // The delta is the alert's original minus the quantity open before it:
                            // optQty 120 and markQty 100 give +20, optQty 60 and markQty 100 give
                            // -40.
                            sqlStr = eqOrdDtls.UpdBseOutQtyWithAlgo((optQty - markQty));
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                            sqlStr = "";
                            sqlStr = eqOrdDtls.UpdBseOutQtyAlgoOI((optQty - markQty), eqOrdDtls.ORD_BOB_BASKET_ORD_NO);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                        }
                        else
                        {
                            sqlStr = eqOrdDtls.UpdBseOutQty((optQty - markQty));
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fallback when no market-alert row exists. STMaxSerialNo and remqty are the latest stored
        /// serial and remaining quantity. When STMaxSerialNo + 1 is above the serial in the
        /// message, rows were stored after the one the exchange modified, and the method rebuilds
        /// the quantity left after both changes before choosing between a cancellation and a
        /// confirmation. Nothing is done when the order has no internal reference id and
        /// clsVariables.gstrAFI is true.
        /// </summary>
        private void BseEqUpdExchOrdConf_DLModify(EQ_ORDERS eqTcpDtls, Int16 STMaxSerialNo, double remqty)
        {
            //This function checks for a race condition when converting the order to 2073 (which happens only with Market Order)
            //Example: A MKT order with Qty 50 is done. The order remains in Disclosed.
            //Between this, the remaining 50 qty goes to Exch Pending and a 2074 is sent for modification of qty from 50 to 25
            //While modifying to 25, the order is converted to 2073 of 50 quantity which means the order remains 25 from 50 with entry in Disclosed. However, we don't get the 2073. 
            object[] objparams;
            string sqlStr = "";
            double LastQty = 0;
            Int16 NextSerialNo = 1;
            double TotChangedQty = 0;
            double ocQty;
            double tempocqty = 0;

            DataTable dtLastOCOrdDtlsnseBSE = new DataTable();
            EQ_ORDERS eqTcpDtlsnseBSE = new EQ_ORDERS();
            eqTcpDtlsnseBSE = eqTcpDtls;

            // LastQty starts at remqty and is only recomputed on the race path.
            LastQty = remqty;

            if (eqTcpDtls.ORD_INTERNALREFID != 0 || !clsVariables.gstrAFI)
            {
                NextSerialNo = Convert.ToInt16(STMaxSerialNo + 1); //Check for if next serial no is only updated because of OC/Race conditions.
                // With a latest stored serial of 5 and a message serial of 4, NextSerialNo is 6
                // and the race path runs; a message serial of 6 or more takes the plain modify
                // path.
                if (NextSerialNo > eqTcpDtls.ORD_SERIAL_NO) //This case only comes when race condition arises
                {
                    eqTcpDtlsnseBSE.ORD_SERIAL_NO = NextSerialNo;
                    eqTcpDtlsnseBSE.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                    eqTcpDtlsnseBSE.ORD_STATUS = "C";

                    // The modification itself is recorded first at NextSerialNo, with the
                    // message's quantities.
                    sqlStr = eqTcpDtlsnseBSE.OrderInsert();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlStr);

                    //Now we will get the proper remaining  Qty of the order
                    objparams = new object[] { eqTcpDtls.ORD_ORDER_NO, (eqTcpDtls.ORD_SERIAL_NO - 1) };
                    // Reads the row just before the serial the exchange modified; its remaining
                    // quantity is what the modification was applied to.
                    dtLastOCOrdDtlsnseBSE = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetOrdDtlsBySLNo", "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ", ref objparams);
                    ocQty = eqTcpDtls.ORD_QTY_ORIGINAL;//orig qty of 2073

                    // If that row is absent, tempocqty and TotChangedQty stay 0 and LastQty equals
                    // remqty.
                    if (dtLastOCOrdDtlsnseBSE.Rows.Count != 0)
                    {
                        tempocqty = clsBALCommon.gobjclsFunction.ConvertToInt(dtLastOCOrdDtlsnseBSE.Rows[0]["ORD_QTY_REMAINING"].ToString());
                        TotChangedQty = Math.Abs(ocQty - tempocqty);
                    }
                    // Both branches give LastQty = remqty + ocQty - tempocqty: remqty 50, ocQty 25
                    // and tempocqty 50 leave 25; remqty 20 with the same values gives -5.
                    if (ocQty < tempocqty)
                        LastQty = remqty - TotChangedQty;
                    else
                        LastQty = remqty + TotChangedQty;

                    // The text records order number, serial, requested quantity, prior quantity
                    // and the derived LastQty.
                    string strLog = "ST Race Condition: " + "Order No. : " + eqTcpDtls.ORD_ORDER_NO.ToString() + " After inserting 2074-C"
                        + ", Serial No. is :  " + NextSerialNo.ToString() + " Qty send for modification is : " + ocQty.ToString() + " Qty before modification is: " + tempocqty.ToString() + " Race Qty is :  " + LastQty.ToString();

                    eqTcpDtlsnseBSE.ORD_QTY_REMAINING = LastQty;
                    // The follow-up rows go one serial after the modification row.
                    eqTcpDtlsnseBSE.ORD_SERIAL_NO = NextSerialNo + 1;

                    // A negative LastQty, or ReasonCode -265, leads to closing the order;
                    // otherwise a confirmation with LastQty remaining is stored.
                    if (LastQty < 0 || eqTcpDtls.ReasonCode == -265)
                    {
                        //For later error handling do the below on cancellation                   
                        //First insert 2074-C
                        eqTcpDtlsnseBSE.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                        eqTcpDtlsnseBSE.ORD_STATUS = "C";

                        // This modification row is stored at NextSerialNo + 1 with LastQty as
                        // remaining quantity.
                        sqlStr = eqTcpDtlsnseBSE.OrderInsert();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlStr);

                        //inserting 2075
                        LastQty = remqty;

                        // The 2075 row reports remqty, the quantity open before the message, as
                        // both original and remaining.
                        eqTcpDtlsnseBSE.ORD_QTY_ORIGINAL = remqty;
                        eqTcpDtlsnseBSE.ORD_QTY_REMAINING = remqty;
                        eqTcpDtlsnseBSE.ORD_SERIAL_NO = NextSerialNo + 1;
                        eqTcpDtlsnseBSE.ORD_TRANS_CODE = 2075;
                        eqTcpDtlsnseBSE.ORD_STATUS = "D";

                        //update pending order to cancelled
                        sqlStr = eqTcpDtlsnseBSE.OrderInsert();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlStr);

                        eqTcpDtlsnseBSE.ORD_SERIAL_NO = eqTcpDtls.ORD_SERIAL_NO;
                        eqTcpDtlsnseBSE.ORD_TRANS_CODE = 2075;
                        eqTcpDtlsnseBSE.ORD_STATUS = "D";
                        // The pending collection gets status D with the OC confirmation code.
                        UpdatePendOrdExchResp(eqTcpDtlsnseBSE, clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP, "D");
                        if (eqTcpDtlsnseBSE.ORD_INTERNALREFID != 0)
                        {
                            //update OI out quanity
                            if (eqTcpDtlsnseBSE.ORD_Reserved == "7")
                            {
                                // LastQty was reset to remqty, so the whole previously open
                                // quantity is removed: remqty 20 gives -20.
                                sqlStr = eqTcpDtlsnseBSE.UpdBseOutQtyWithAlgo(-(LastQty));
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                                sqlStr = "";
                                sqlStr = eqTcpDtlsnseBSE.UpdBseOutQtyAlgoOI(-(LastQty), eqTcpDtlsnseBSE.ORD_BOB_BASKET_ORD_NO);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                            }
                            else
                            {
                                sqlStr = eqTcpDtlsnseBSE.UpdBseOutQty(-(LastQty));
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                            }
                        }
                    }
                    else
                    {
                        //first insert 2073 - C
                        eqTcpDtlsnseBSE.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                        eqTcpDtlsnseBSE.ORD_STATUS = "C";

                        // The confirmation row carries LastQty as remaining quantity and the
                        // message's original quantity, at NextSerialNo + 1.
                        sqlStr = eqTcpDtlsnseBSE.OrderInsert();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlStr);

                        //insert 2073
                        eqTcpDtlsnseBSE.ORD_QTY_ORIGINAL = eqTcpDtls.ORD_QTY_ORIGINAL;
                        eqTcpDtlsnseBSE.ORD_QTY_REMAINING = LastQty;
                        eqTcpDtlsnseBSE.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                        eqTcpDtlsnseBSE.ORD_STATUS = "C";

                        UpdatePendOrdExchResp(eqTcpDtlsnseBSE, clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP, "C");
                        if (eqTcpDtlsnseBSE.ORD_INTERNALREFID != 0)
                        {
                            //update OI out quanity
                            if (eqTcpDtlsnseBSE.ORD_Reserved == "7")
                            {
                                // The delta is requested quantity minus prior remaining: ocQty 25
                                // and tempocqty 50 give -25.
                                sqlStr = eqTcpDtlsnseBSE.UpdBseOutQtyWithAlgo((ocQty - tempocqty));
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                                sqlStr = "";
                                sqlStr = eqTcpDtlsnseBSE.UpdBseOutQtyAlgoOI((ocQty - tempocqty), eqTcpDtlsnseBSE.ORD_BOB_BASKET_ORD_NO);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                            }
                            else
                            {
                                sqlStr = eqTcpDtlsnseBSE.UpdBseOutQty((ocQty - tempocqty));
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                            }
                        }
                    }
                }
                else
                {
                    // No race condition. Just modify the qty remaining
                    eqTcpDtlsnseBSE.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                    // Without a race the message's values are stored as a modification row at the
                    // message's own serial and then passed to the pending collection.
                    eqTcpDtlsnseBSE.ORD_STATUS = "C";

                    sqlStr = eqTcpDtlsnseBSE.OrderInsert();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sqlStr);

                    UpdatePendOrdExchResp(eqTcpDtlsnseBSE, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, "C");
                    // The delta is new original minus stored remaining: original 80 and remqty 50
                    // give +30, original 30 gives -20.
                    TotChangedQty = eqTcpDtls.ORD_QTY_ORIGINAL - LastQty;
                    if (eqTcpDtlsnseBSE.ORD_INTERNALREFID != 0)
                    {
                        //update OI out quanity
                        if (eqTcpDtlsnseBSE.ORD_Reserved == "7")
                        {
                            sqlStr = eqTcpDtlsnseBSE.UpdBseOutQtyWithAlgo(TotChangedQty);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                            sqlStr = "";
                            sqlStr = eqTcpDtlsnseBSE.UpdBseOutQtyAlgoOI(TotChangedQty, eqTcpDtlsnseBSE.ORD_BOB_BASKET_ORD_NO);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                        }
                        else
                        {
                            sqlStr = eqTcpDtlsnseBSE.UpdBseOutQty(TotChangedQty);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(sqlStr);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Handles a modification confirmation when the latest stored row is E or T. It confirms
        /// the modification to both the pending collection and the exchange response path; for
        /// ReasonCode -265 it also records a confirmation row built from the stored row at the
        /// message's serial, and finally adjusts the out quantity.
        /// </summary>
        private void BseEqUpdExchOrdModConf_LastStatusEnT(EQ_ORDERS eqTcpDtls, DataTable dtMaxSLOrdDtls)
        {
            //last status is exch conf or exch trigger
            //update exch and mkt alert for this order
            object[] objparams;
            string strSql = "";
            EQ_ORDERS eqTcpDtlsnseBSE = new EQ_ORDERS();
            eqTcpDtlsnseBSE = eqTcpDtls;

            eqTcpDtlsnseBSE.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
            eqTcpDtlsnseBSE.ORD_STATUS = "C";
            eqTcpDtlsnseBSE.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
            // The pending update runs before the exchange response, with the same object and
            // codes.
            UpdatePendOrdExchResp(eqTcpDtlsnseBSE, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, "C");
            UpdateExchOrdResp(eqTcpDtlsnseBSE, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP,
                "C", clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_MODIFY_REQ);

            if (eqTcpDtlsnseBSE.ReasonCode == -265)
            {
                DataTable dtLastSLOrdDtlsnseBSE = new DataTable();
                //get ord details of last 1 and inssert a new row for 2074-E
                objparams = new object[] { eqTcpDtlsnseBSE.ORD_ORDER_NO, eqTcpDtlsnseBSE.ORD_SERIAL_NO };
                // Reads the stored row at the serial carried by the message.
                dtLastSLOrdDtlsnseBSE = clsBALCommon.gobjSqlLiteDB.ExecuteReader("", "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ", ref objparams);
                if (dtLastSLOrdDtlsnseBSE.Rows.Count != 0)
                {
                    eqTcpDtlsnseBSE.ORD_QTY_ORIGINAL = clsBALCommon.gobjclsFunction.ConvertToInt(dtLastSLOrdDtlsnseBSE.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
                    // The remaining quantity is taken from replyText: the text from its last space
                    // onward, including that space, goes to ConvertToDouble. A replyText with no
                    // space makes LastIndexOf return -1, and Substring then throws.
                    eqTcpDtlsnseBSE.ORD_QTY_REMAINING = clsBALCommon.gobjclsFunction.ConvertToDouble(eqTcpDtlsnseBSE.replyText.Substring(eqTcpDtlsnseBSE.replyText.LastIndexOf(" ")));
                    eqTcpDtlsnseBSE.ORD_ORDER_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(dtLastSLOrdDtlsnseBSE.Rows[0]["ORD_ORDER_PRICE"].ToString());
                    // The new row goes one serial after the stored row and takes its original
                    // quantity, price and disclosed quantities.
                    eqTcpDtlsnseBSE.ORD_SERIAL_NO = Convert.ToInt16(clsBALCommon.gobjclsFunction.ConvertToShort(dtLastSLOrdDtlsnseBSE.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1);
                    eqTcpDtlsnseBSE.ORD_QTY_DISC = clsBALCommon.gobjclsFunction.ConvertToInt(dtLastSLOrdDtlsnseBSE.Rows[0]["ORD_QTY_DISC"].ToString());
                    eqTcpDtlsnseBSE.ORD_QTY_DISC_REMAINING = clsBALCommon.gobjclsFunction.ConvertToInt(dtLastSLOrdDtlsnseBSE.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString());

                    //update 2073
                    eqTcpDtlsnseBSE.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                    eqTcpDtlsnseBSE.ORD_STATUS = "C";
                    // The row is inserted first, then the pending collection gets the same state
                    // with the OE confirmation code.
                    strSql = eqTcpDtlsnseBSE.OrderInsert();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSql);
                    UpdatePendOrdExchResp(eqTcpDtlsnseBSE, clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP, "C");
                }
            }
            // ORD_QTY_REMAINING here is the message's value, or the parsed reply value when the
            // -265 block found its row.
            if (eqTcpDtlsnseBSE.ORD_INTERNALREFID != 0)
            {
                //update OI out quanity
                if (eqTcpDtlsnseBSE.ReasonCode == -256)
                {
                    //update in order to cancel false ocs
                    if (eqTcpDtlsnseBSE.ORD_Reserved == "7")
                    {
                        // For ReasonCode -256 the whole remaining quantity is taken off the out
                        // quantity: remaining 40 gives -40.
                        strSql = eqTcpDtlsnseBSE.UpdBseOutQtyWithAlgo(-(eqTcpDtlsnseBSE.ORD_QTY_REMAINING));
                        clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
                        strSql = "";
                        strSql = eqTcpDtlsnseBSE.UpdBseOutQtyAlgoOI(-(eqTcpDtlsnseBSE.ORD_QTY_REMAINING), eqTcpDtlsnseBSE.ORD_BOB_BASKET_ORD_NO);
                        clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
                    }
                    else
                    {
                        strSql = eqTcpDtlsnseBSE.UpdBseOutQty(-(eqTcpDtlsnseBSE.ORD_QTY_REMAINING));
                        clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
                    }
                }
                else
                {
                    //This was due to conversion from 2073 to 2074. Result set will have OC with lower qty than new qty created
                    strSql = eqTcpDtlsnseBSE.GetEqPrevOrdQty();
                    // The SQL from GetEqPrevOrdQty is run, and the first column of its first row
                    // is read as the earlier quantity.
                    DataTable dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSql);
                    //update OI out quanity
                    if (eqTcpDtlsnseBSE.ORD_Reserved == "7")
                    {
                        if (dt.Rows.Count != 0)
                        {
                            double placeqty;
                            // The delta is original minus the earlier quantity: earlier 100 and
                            // original 60 give -40. With no rows returned, no update is made.
                            placeqty = -clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0][0].ToString()) + eqTcpDtlsnseBSE.ORD_QTY_ORIGINAL;
                            //update OI out quanity
                            strSql = eqTcpDtlsnseBSE.UpdBseOutQtyWithAlgo(placeqty);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);

                            strSql = "";
                            strSql = eqTcpDtlsnseBSE.UpdBseOutQtyAlgoOI(placeqty, eqTcpDtlsnseBSE.ORD_BOB_BASKET_ORD_NO);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
                        }
                    }
                    else
                    {
                        if (dt.Rows.Count != 0)
                        {
                            double OutQty;
                            // Same delta as the algo branch, applied through UpdBseOutQty only.
                            OutQty = -clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0][0].ToString()) + eqTcpDtlsnseBSE.ORD_QTY_ORIGINAL;
                            strSql = eqTcpDtlsnseBSE.UpdBseOutQty(OutQty);
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
                        }
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Runs one batch on ORDER_INSTRUCTION for the given internal reference id: an update of
        /// both out quantities, then a select of that instruction among the listed statuses, newest
        /// OIB_SL_NO first.
        /// </summary>
        private void UpdEqOINseBseQtyByRefID(double nseOutQty, double bseOutQty, double intRefID)
        {
            int tableCount = 0;
            //exetuce order instruction
            object[] objparams = new object[] { nseOutQty, bseOutQty, intRefID };
            // Each out quantity becomes the passed value minus its current value: a stored BSE
            // value of 30 with bseOutQty 0 becomes -30, and with bseOutQty 50 becomes 20.
            DataSet dsOI = new DataSet();
            //update order instruction bse and nse values to negative of executed values
            //and select oi order to see if order is present and if inthat case update oi order
            dsOI = clsBALCommon.gobjSqlLiteDB.ExecuteQueries("mstrUpdateOIByRefID",
              "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = @OIB_NSE_OUT_QTY - OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = @OIB_BSE_OUT_QTY - OIB_BSE_OUT_QTY "
                +" where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;"
                +"select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from "+
                "ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' "
                +"or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit') order by OIB_SL_NO desc", ref objparams);
            // Only the number of result tables is taken from the batch; the selected row's values
            // are not read in this method.
            tableCount = dsOI.Tables.Count;
        }
        #endregion Equity
        
        #region StopLossTriggersAndRelease
        /// <summary>
        /// Handles a stop-loss trigger message straight from its bytes. For equity it appends a
        /// confirmed RL row after the latest stored row and updates or inserts the pending entry;
        /// for derivatives it only updates the pending entry and the order row to book type RL.
        /// Other segments change nothing.
        /// </summary>
        private void StopLossTrigResp(dbEntry dbDataReceived)
        {
            ORDER tcpOrd = new ORDER();
            // The byte buffer is mapped onto ORDER, Twiddle is applied, and the result is
            // converted; these steps run before the try, so their exceptions also go straight to
            // the caller.
            tcpOrd = StructureFactory<ORDER>.GetStructure(dbDataReceived.pbyteReceived);
            tcpOrd.Twiddle();
            string strSql = "";
            TCP_ORDER tempTcpOP = new TCP_ORDER();
            tempTcpOP = ConvertTcpDataToOrder(tcpOrd);
            try
            {
                if (tempTcpOP.SEGMENT == "E")
                {
                    EQ_ORDERS EqTcpDtls = new EQ_ORDERS();
                    EqTcpDtls = tempTcpOP.GetEqOrdDtl();
                    //Get Last Stored Order Details
                    DataTable dtMaxSLOrdDtls = new DataTable();
                    object[] objparams;
                    int dbSLNo = 0;
                    objparams = new object[] { EqTcpDtls.ORD_ORDER_NO };
                    // Reads the latest stored row for the order; with none, the trigger is
                    // ignored.
                    dtMaxSLOrdDtls = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetMaxSLOrdDtls",
                        "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO AND ORD_SERIAL_NO = "+
                        "(SELECT MAX(ORD_SERIAL_NO) FROM ORDERS WHERE ORD_ORDER_NO = @ORD_ODRER_NO )", ref objparams);
                    if (dtMaxSLOrdDtls.Rows.Count != 0)
                        dbSLNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtMaxSLOrdDtls.Rows[0]["ORD_SERIAL_NO"].ToString());
                    else
                        return;
                    // The new row goes directly after the latest stored one: latest serial 4 gives
                    // 5.
                    dbSLNo = dbSLNo + 1;

                    // The new row copies every column of the latest row and replaces serial,
                    // exchange order number, book type, status and trans code.
                    DataRow dr = dtMaxSLOrdDtls.NewRow();
                    dr.ItemArray = dtMaxSLOrdDtls.Rows[0].ItemArray;
                    dr["ORD_SERIAL_NO"] = dbSLNo;
                    dr["ORD_EXCH_ORDER_NO"] = EqTcpDtls.ORD_EXCH_ORDER_NO;
                    dr["ORD_BTM_BOOK_TYPE"] = "RL";
                    dr["ORD_STATUS"] = "C";
                    dr["ORD_TRANS_CODE"] = 2073;
                    //insert order with 
                    strSql = EqTcpDtls.InsertOrdDataRow(dr);

                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSql);

                    // The message object gets the same values so the pending update targets serial
                    // dbSLNo.
                    EqTcpDtls.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                    EqTcpDtls.ORD_STATUS = "C";
                    EqTcpDtls.ORD_BTM_BOOK_TYPE = "RL";
                    EqTcpDtls.ORD_SERIAL_NO = dbSLNo;
                    strSql = EqTcpDtls.UpdPendOrdSLConf();
                    // Zero affected rows means no pending entry matched, so one is inserted from
                    // the new row instead.
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql) == 0)
                    {
                        //This 2073 confirmation was from Trigger message.
                        //check for updation if not present then insert
                        strSql = EqTcpDtls.InsertPendOrder(dr);
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSql);
                    }

                }
                else if (tempTcpOP.SEGMENT == "D")
                {
                    DRV_ORDERS DrvTcpDtls = new DRV_ORDERS();
                    DrvTcpDtls = tempTcpOP.GetDrvOrdDtl();
                    // Derivative orders get no new history row; both updates run whatever number
                    // of rows they affect.
                    DrvTcpDtls.ORD_BTM_BOOK_TYPE = "RL";
                    strSql = DrvTcpDtls.UpdDrvPendOrdSLConf();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
                    strSql = DrvTcpDtls.UpdDrvOrdSLConf();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSql);
                }
            }
            catch
            {
                throw;
            }
        }
        
        #endregion StopLossTriggersAndRelease
    }
}
