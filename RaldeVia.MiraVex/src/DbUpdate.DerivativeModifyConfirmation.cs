using RaldeVia.MiraVex;

using System;
using System.Data;
using System.Security.Cryptography;
using System.Linq;
using RaldeVia.DrataVex.BcastLib;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Xml.Serialization;
using TormeDex;
namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Handles a modification confirmation for one derivative order. Non-BSE orders take a
        /// single path. BSE orders branch on ORD_STATUS of the latest stored row: "C" recomputes
        /// the remaining quantity from earlier rows, and "T" or "E" stores the confirmation and may
        /// rebuild a confirm row from the reply text. Any other status writes nothing but the
        /// history entries at the end. Every exception reaches the caller unchanged through the
        /// rethrowing catch.
        /// </summary>
        private void DrvExchOrdModConf(TCP_ORDER tcpOrd)
        {
            try
            {
                string Select_Query = "";

                DRV_ORDERS drvOrdDtl;

                drvOrdDtl = new DRV_ORDERS();

                drvOrdDtl = tcpOrd.GetDrvOrdDtl();

                // These start at zero, so when a lookup below returns no row the arithmetic
                // carries on with zeros instead of failing.
                double MaxOrderSlNo = 0;
                int MaxSlNoOfOrderAccepted = 0;
                double MaxQtyDisclosed = 0;
                double OldQty = 0;
                double newQty = 0;
                double ResReqQty = 0;
                double OldQtyDisc = 0;
                double newQtyRemain = 0;
                double OldQtyDiscRemain = 0;

                if (drvOrdDtl.ORD_EXCH_ID == "BSE")
                {
                    // The single parameter fills both @ORD_ORDER_NO placeholders, so the inner
                    // max(Ord_serial_no) and the outer match use the same order number and return
                    // the latest row.
                    Select_Query = "select Ord_trans_code,ord_serial_no,ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_QTY_DISC,ORD_QTY_DISC_REMAINING,ord_status,Ord_order_price  from  drv_orders where Ord_order_no = @ORD_ORDER_NO and ord_serial_no = (select max(Ord_serial_no) from drv_orders where Ord_order_no = @ORD_ORDER_NO)";
                    object[] ordNoParams = new object[] { drvOrdDtl.ORD_ORDER_NO };
                    DataTable dtOrdDtl = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetDrvOrdByMaxSLNo", Select_Query, ref ordNoParams);
                    // Row 0 is read without a row count check, so an order number with no stored
                    // rows throws here, and the exception goes to the caller.
                    if (dtOrdDtl.Rows[0]["ORD_STATUS"].ToString() == "C")
                    {
                        // The remaining quantity on the latest row is the base from which the new
                        // remaining quantity is built.
                        newQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrdDtl.Rows[0]["ORD_QTY_REMAINING"].ToString());

                        drvOrdDtl.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;

                        Select_Query = drvOrdDtl.GetDrvOrdDtlByTcodeNStatus();

                        // The query text built from the order object is run without parameters;
                        // only its first row is read, and a missing row leaves the five values
                        // below at zero.
                        DataTable dtMaxOrderAccep = clsBALCommon.gobjSqlLiteDB.ExecuteReader(Select_Query);
                        if (dtMaxOrderAccep.Rows.Count != 0)
                        {
                            // From the found row come its serial, original quantity and price,
                            // plus the disclosed and disclosed-remaining quantities. The price
                            // goes into OldQtyDisc, and the "C" fallback branch writes it back as
                            // ORD_ORDER_PRICE.
                            MaxSlNoOfOrderAccepted = clsBALCommon.gobjclsFunction.ConvertToInt(dtMaxOrderAccep.Rows[0]["ORD_SERIAL_NO"].ToString());
                            OldQty = clsBALCommon.gobjclsFunction.ConvertToInt(dtMaxOrderAccep.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
                            OldQtyDisc = clsBALCommon.gobjclsFunction.ConvertToDouble(dtMaxOrderAccep.Rows[0]["ORD_ORDER_PRICE"].ToString());
                            MaxQtyDisclosed = clsBALCommon.gobjclsFunction.ConvertToInt(dtMaxOrderAccep.Rows[0]["ORD_QTY_DISC"].ToString());
                            OldQtyDiscRemain = clsBALCommon.gobjclsFunction.ConvertToInt(dtMaxOrderAccep.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString());
                        }

                        // Looks up the row one serial below MaxSlNoOfOrderAccepted. When the
                        // previous query found nothing, that value is still 0 and the lookup asks
                        // for serial -1.
                        Select_Query = drvOrdDtl.GetDrvOrdDtlsBySLNo(MaxSlNoOfOrderAccepted - 1);
                        DataTable dtMaxSLNo = clsBALCommon.gobjSqlLiteDB.ExecuteReader(Select_Query);
                        if (dtMaxSLNo.Rows.Count != 0)
                        {
                            // The remaining quantity on that earlier row becomes ResReqQty, the
                            // quantity that was still open before the modification.
                            ResReqQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtMaxSLNo.Rows[0]["ORD_QTY_REMAINING"].ToString());
                            // MaxOrderSlNo here holds a quantity, the original minus that earlier
                            // remaining quantity. For example, OldQty 50 and ResReqQty 30 give 20.
                            // With no earlier row it stays 0.
                            MaxOrderSlNo = OldQty - ResReqQty;
                        }

                        // Example: original 100 and remaining before 60 make OldQty not less than
                        // ResReqQty, so the sum is taken; with newQty 20 that gives 60. If the
                        // original were 50 and remaining 60, the difference -10 is added: 20
                        // + (-10) = 10. Both paths give newQty plus the signed difference.
                        if (OldQty < ResReqQty)
                        {
                            newQtyRemain = newQty + MaxOrderSlNo;
                        }
                        else
                        {
                            newQtyRemain = newQty + MaxOrderSlNo;
                        }

                        // A negative result or reason code -256 takes the first branch, whose
                        // follow-up row is built from newQty alone. Otherwise the follow-up row
                        // uses newQtyRemain together with the old quantity and price.
                        if (newQtyRemain < 0 || tcpOrd.ReasonCode == -256)
                        {
                            // The confirmation row takes status "C", the modify transcode, and
                            // price, quantities and serial from tcpOrd. The pending-order and
                            // exchange-order writes below both read these fields.
                            drvOrdDtl.ORD_STATUS = "C";
                            drvOrdDtl.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
                            drvOrdDtl.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                            drvOrdDtl.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                            drvOrdDtl.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
                            drvOrdDtl.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
                            drvOrdDtl.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
                            drvOrdDtl.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;

                            // The pending-order record is updated first with the
                            // modify-confirmation transcode and the status just set. The exchange
                            // order row follows.
                            UpdDrvPendOrdExchResp(drvOrdDtl, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, drvOrdDtl.ORD_STATUS);

                            drvOrdDtl.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;



                            // UpdDrvExchOrdResp runs first. Only when it affects no rows is the
                            // same object inserted, so a confirmation for an order with no stored
                            // row still creates one.
                            Select_Query = drvOrdDtl.UpdDrvExchOrdResp();
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                            {
                                Select_Query = drvOrdDtl.InsertDrvOrd();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);
                            }

                            // A second row with status "D" is added at the latest serial plus one;
                            // a latest serial of 4 gives 5. newQtyRemain is reset to newQty first,
                            // so both its remaining and original quantities equal newQty.
                            drvOrdDtl.ORD_STATUS = "D";
                            newQtyRemain = newQty;
                            drvOrdDtl.ORD_QTY_REMAINING = newQtyRemain;
                            drvOrdDtl.ORD_QTY_ORIGINAL = newQty;
                            drvOrdDtl.ORD_QTY_DISC = MaxQtyDisclosed;
                            drvOrdDtl.ORD_QTY_DISC_REMAINING = OldQtyDiscRemain;
                            drvOrdDtl.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrdDtl.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;

                            Select_Query = drvOrdDtl.InsertDrvOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);

                            // Outstanding quantities are adjusted only when the order is linked to
                            // an order instruction through a nonzero ORD_INTERNALREFID.
                            if (drvOrdDtl.ORD_INTERNALREFID != 0)
                            {
                                // ORD_Reserved "7" selects the builders that change both the
                                // outstanding quantity and the algo instruction keyed by
                                // ORD_BOB_BASKET_ORD_NO. Any other value changes only the BSE
                                // outstanding quantity.
                                if (tcpOrd.ORD_Reserved == "7")
                                {
                                    // The remaining quantity is passed negated, so with newQty 20
                                    // the outstanding quantity is moved by -20.
                                    Select_Query = drvOrdDtl.UpdBseOutQtyWithAlgo(-newQtyRemain);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);

                                    Select_Query = "";
                                    Select_Query = drvOrdDtl.UpdBseOutQtyAlgoOI(-newQtyRemain, tcpOrd.ORD_BOB_BASKET_ORD_NO);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);

                                }
                                else
                                {
                                    Select_Query = drvOrdDtl.UpdBseOutQty(-newQtyRemain);
                                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                                    {

                                    }
                                }
                            }
                        }
                        else
                        {
                            // The confirmation row is written exactly as in the branch above; only
                            // the follow-up row and the outstanding change differ.
                            drvOrdDtl.ORD_STATUS = "C";
                            drvOrdDtl.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
                            drvOrdDtl.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                            drvOrdDtl.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                            drvOrdDtl.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
                            drvOrdDtl.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
                            drvOrdDtl.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
                            drvOrdDtl.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;

                            UpdDrvPendOrdExchResp(drvOrdDtl, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, drvOrdDtl.ORD_STATUS);

                            drvOrdDtl.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;



                            Select_Query = drvOrdDtl.UpdDrvExchOrdResp();
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                            {
                                Select_Query = drvOrdDtl.InsertDrvOrd();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);
                            }


                            // This "D" row keeps newQtyRemain as remaining, OldQty as original,
                            // the price held in OldQtyDisc, and the disclosed quantity. Its serial
                            // is the latest plus one, converted with ConvertToInt instead of
                            // ConvertToDouble.
                            drvOrdDtl.ORD_STATUS = "D";
                            drvOrdDtl.ORD_QTY_REMAINING = newQtyRemain;
                            drvOrdDtl.ORD_QTY_ORIGINAL = OldQty;
                            drvOrdDtl.ORD_ORDER_PRICE = OldQtyDisc;
                            drvOrdDtl.ORD_QTY_DISC = MaxQtyDisclosed;
                            drvOrdDtl.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrdDtl.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;

                            Select_Query = drvOrdDtl.InsertDrvOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);

                            if (drvOrdDtl.ORD_INTERNALREFID != 0)
                            {
                                if (tcpOrd.ORD_Reserved == "7")
                                {
                                    // Here the change is OldQty minus ResReqQty, positive when the
                                    // earlier row had less open than the original. For example, 50
                                    // - 30 gives +20. It is passed as is, not negated.
                                    Select_Query = drvOrdDtl.UpdBseOutQtyWithAlgo((OldQty - ResReqQty));
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);
                                    Select_Query = "";
                                    Select_Query = drvOrdDtl.UpdBseOutQtyAlgoOI((OldQty - ResReqQty), tcpOrd.ORD_BOB_BASKET_ORD_NO);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);

                                }
                                else
                                {
                                    Select_Query = drvOrdDtl.UpdBseOutQty((OldQty - ResReqQty));
                                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                                    {

                                    }
                                }
                            }
                        }

                    }
                    else if (dtOrdDtl.Rows[0]["ORD_STATUS"].ToString() == "T" || dtOrdDtl.Rows[0]["ORD_STATUS"].ToString() == "E")
                    {

                        // Status "T" or "E" on the latest row stores the confirmation the same way
                        // as for "C", but recomputes no quantity from earlier rows.
                        drvOrdDtl.ORD_STATUS = "C";
                        drvOrdDtl.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
                        drvOrdDtl.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                        drvOrdDtl.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                        drvOrdDtl.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
                        drvOrdDtl.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
                        drvOrdDtl.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
                        drvOrdDtl.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;

                        UpdDrvPendOrdExchResp(drvOrdDtl, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, drvOrdDtl.ORD_STATUS);

                        drvOrdDtl.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;

                        Select_Query = drvOrdDtl.UpdDrvExchOrdResp();
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                        {
                            Select_Query = drvOrdDtl.InsertDrvOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);
                        }

                        // Reason code -256 adds a confirm row: quantities and price come from the
                        // row at the latest serial, and the remaining quantity is parsed from
                        // replyText. The row gets status "C", the order-confirm transcode and the
                        // serial plus one.
                        if (tcpOrd.ReasonCode == -256)
                        {
                            // Convert.ToInt16 limits the serial to 32767; a larger stored value
                            // throws OverflowException.
                            Select_Query = drvOrdDtl.GetDrvOrdDtlsBySLNo(Convert.ToInt16(dtOrdDtl.Rows[0]["ORD_SERIAL_NO"]));
                            DataTable dtOrdSLNo = clsBALCommon.gobjSqlLiteDB.ExecuteReader(Select_Query);
                            if (dtOrdSLNo.Rows.Count != 0)
                            {
                                drvOrdDtl.ORD_QTY_ORIGINAL = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrdSLNo.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
                                // Takes replyText from its first space onward. Convert.ToInt32
                                // accepts the leading space, so "X 25" yields 25. Without a space,
                                // IndexOf gives -1 and Substring throws
                                // ArgumentOutOfRangeException; text after the number that is not
                                // whitespace makes the parse throw FormatException.
                                newQty = Convert.ToInt32(drvOrdDtl.replyText.Substring(drvOrdDtl.replyText.IndexOf(" ")));
                                drvOrdDtl.ORD_QTY_REMAINING = newQty;
                                drvOrdDtl.ORD_ORDER_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrdSLNo.Rows[0]["ORD_ORDER_PRICE"].ToString());
                                drvOrdDtl.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrdDtl.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;
                                drvOrdDtl.ORD_QTY_DISC = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrdSLNo.Rows[0]["ORD_QTY_DISC"].ToString());
                                drvOrdDtl.ORD_QTY_DISC_REMAINING = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrdSLNo.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString());
                                drvOrdDtl.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                                drvOrdDtl.ORD_STATUS = "C";

                                Select_Query = drvOrdDtl.InsertDrvOrd();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);

                                // This pending-order update uses the order-entry confirmation
                                // transcode, not the modify one used above.
                                UpdDrvPendOrdExchResp(drvOrdDtl, clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP, drvOrdDtl.ORD_STATUS);


                            }
                        }

                        // With reason code -256 the outstanding quantity falls by
                        // ORD_QTY_REMAINING. That value is the parsed reply quantity when the
                        // rebuild above ran, and the tcpOrd value otherwise.
                        if (drvOrdDtl.ORD_INTERNALREFID != 0)
                        {
                            if (drvOrdDtl.ReasonCode == -256)
                            {
                                if (tcpOrd.ORD_Reserved == "7")
                                {
                                    Select_Query = drvOrdDtl.UpdBseOutQtyWithAlgo(-drvOrdDtl.ORD_QTY_REMAINING);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);

                                    Select_Query = "";
                                    Select_Query = drvOrdDtl.UpdBseOutQtyAlgoOI(-drvOrdDtl.ORD_QTY_REMAINING, tcpOrd.ORD_BOB_BASKET_ORD_NO);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);


                                }
                                else
                                {
                                    Select_Query = drvOrdDtl.UpdBseOutQty(-drvOrdDtl.ORD_QTY_REMAINING);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);
                                }
                            }
                            else
                            {
                                // Otherwise the change is the new original quantity minus the
                                // previous one from GetDrvPrevOrdQty. Previous 100 and new 150
                                // give +50; previous 100 and new 80 give -20. When no row comes
                                // back, nothing is adjusted.
                                Select_Query = drvOrdDtl.GetDrvPrevOrdQty();

                                DataTable dtQty = clsBALCommon.gobjSqlLiteDB.ExecuteReader(Select_Query);


                                if (tcpOrd.ORD_Reserved == "7")
                                {
                                    if (dtQty.Rows.Count != 0)
                                    {

                                        // Only column 0 of the first row is read; it holds the
                                        // previous quantity that the query returns.
                                        double OIQty = -clsBALCommon.gobjclsFunction.ConvertToDouble(dtQty.Rows[0][0].ToString()) + tcpOrd.ORD_QTY_ORIGINAL;
                                        Select_Query = drvOrdDtl.UpdBseOutQtyWithAlgo(OIQty);
                                        clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);
                                        Select_Query = "";
                                        Select_Query = drvOrdDtl.UpdBseOutQtyAlgoOI(OIQty, tcpOrd.ORD_BOB_BASKET_ORD_NO);
                                        clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);


                                    }

                                }
                                else
                                {
                                    if (dtQty.Rows.Count != 0)
                                    {

                                        double OIQty = -clsBALCommon.gobjclsFunction.ConvertToDouble(dtQty.Rows[0][0].ToString()) + tcpOrd.ORD_QTY_ORIGINAL;
                                        Select_Query = drvOrdDtl.UpdBseOutQty(OIQty);
                                        clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {


                    // Non-BSE orders skip the status lookup. The confirmation is written straight
                    // from tcpOrd, with chkTranscode and ORD_ORDER_TYPE "1L" set before the
                    // pending update reads the object.
                    drvOrdDtl.ORD_STATUS = "C";
                    drvOrdDtl.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
                    drvOrdDtl.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                    drvOrdDtl.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                    drvOrdDtl.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
                    drvOrdDtl.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
                    drvOrdDtl.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
                    drvOrdDtl.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                    drvOrdDtl.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;

                    drvOrdDtl.ORD_ORDER_TYPE = "1L";

                    UpdDrvPendOrdExchResp(drvOrdDtl, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, drvOrdDtl.ORD_STATUS);

                    Select_Query = drvOrdDtl.UpdDrvExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                    {
                        Select_Query = drvOrdDtl.InsertDrvOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);
                    }

                    if (drvOrdDtl.ORD_INTERNALREFID != 0)
                    {
                        // An instruction found in state "Transit" for the modify-request transcode
                        // is moved to "Dealing". The null and DBNull checks let a missing row pass
                        // without error.
                        Select_Query = drvOrdDtl.GetOIByTcodeNStatus(clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_MOD_REQ, "Transit");
                        DataTable dbOIStatus = clsBALCommon.gobjSqlLiteDB.ExecuteReader(Select_Query);
                        if (dbOIStatus != null && dbOIStatus.Rows.Count != 0 && dbOIStatus.Rows[0][0] != DBNull.Value)
                        {
                            // Convert.ToInt16 is applied to the returned value, so a value above
                            // 32767 throws OverflowException.
                            Select_Query = drvOrdDtl.UpdOI(Convert.ToInt16(dbOIStatus.Rows[0][0]), "Dealing");
                            clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);
                        }

                        Select_Query = drvOrdDtl.GetDrvPrevOrdQty();
                        DataTable dtQty = clsBALCommon.gobjSqlLiteDB.ExecuteReader(Select_Query);
                        // This path checks for a null table and a DBNull value before converting,
                        // so a missing previous quantity skips the adjustment.
                        if (dtQty != null && dtQty.Rows.Count != 0 && dtQty.Rows[0][0] != DBNull.Value)
                        {
                            // Same difference rule as on BSE, applied through the NSE builders.
                            // Previous 40 and new 60 give +20.
                            double OIQty = -Convert.ToInt32(dtQty.Rows[0][0]) + tcpOrd.ORD_QTY_ORIGINAL;
                            if (tcpOrd.ORD_Reserved == "7")
                            {
                                // ORD_Reserved "7" again adds the algo instruction update keyed by
                                // ORD_BOB_BASKET_ORD_NO next to the NSE outstanding update.
                                Select_Query = drvOrdDtl.UpdNseOutQtyWithAlgo(OIQty);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);
                                Select_Query = "";
                                Select_Query = drvOrdDtl.UpdNseOutQtyAlgoOI(OIQty, tcpOrd.ORD_BOB_BASKET_ORD_NO);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);

                            }
                            else
                            {
                                Select_Query = drvOrdDtl.UpdNseOutQty(OIQty);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query);
                            }
                        }
                    }

                }

                // Both history entries are written after whichever branch ran, stamped with
                // ORD_ORDER_TIME. They are skipped only when an exception leaves the method
                // earlier.
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("DRV_ORDERS", true, 0, drvOrdDtl.ORD_ORDER_TIME);
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, drvOrdDtl.ORD_ORDER_TIME);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Stores an equity market order confirmation. UpdExchMktOrdConf runs first, and
        /// OrderInsert only when it affected no rows. Exceptions propagate unchanged.
        /// </summary>
        private void UpdateExchMktOrdResp(EQ_ORDERS eqOrd)
        {
            string Select_Query = "";
            try
            {
                Select_Query = eqOrd.UpdExchMktOrdConf();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                {
                    Select_Query = eqOrd.OrderInsert();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same update-then-insert for the pending equity order record. A zero row count from
        /// UpdPendMktOrdExchConf leads to InsertPendOrder.
        /// </summary>
        private void UpdatePendMktOrdExchResp(EQ_ORDERS eqOrdDtls)
        {
            string Select_Query = "";
            try
            {
                Select_Query = eqOrdDtls.UpdPendMktOrdExchConf();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                {
                    Select_Query = eqOrdDtls.InsertPendOrder();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// BSE form of UpdateExchMktOrdResp. Only the update statement differs; the insert fallback
        /// is the same OrderInsert.
        /// </summary>
        private void UpdateExchBSEMktOrdResp(EQ_ORDERS eqOrd)
        {
            string Select_Query = "";

            try
            {
                Select_Query = eqOrd.UpdExchBSEMktOrdConf();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                {
                    Select_Query = eqOrd.OrderInsert();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// BSE form of UpdatePendMktOrdExchResp, with UpdPendBSEMktOrdExchConf as the update and
        /// InsertPendOrder as the fallback.
        /// </summary>
        private void UpdatePendBSEMktOrdExchResp(EQ_ORDERS eqOrdDtls)
        {
            string Select_Query = "";

            try
            {
                Select_Query = eqOrdDtls.UpdPendBSEMktOrdExchConf();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                {
                    Select_Query = eqOrdDtls.InsertPendOrder();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Stores a derivative market order response on the exchange order table. InsertDrvOrd runs
        /// only when UpdDrvExchMktOrdResp matched nothing.
        /// </summary>
        private void UpdDrvMktExchOrdResp(DRV_ORDERS drvExchOrdResp)
        {
            try
            {
                string Select_Query = drvExchOrdResp.UpdDrvExchMktOrdResp();

                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                {
                    Select_Query = drvExchOrdResp.InsertDrvOrd();

                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Pending-order counterpart of UpdDrvMktExchOrdResp. The fallback insert is
        /// InsertDrvPendOrd rather than InsertDrvOrd.
        /// </summary>
        private void UpdDrvPendMktOrdExchResp(DRV_ORDERS drvExchOrdResp)
        {
            try
            {
                string Select_Query = drvExchOrdResp.UpdDrvPendExchMktOrdResp();

                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                {
                    Select_Query = drvExchOrdResp.InsertDrvPendOrd();

                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// BSE form of UpdDrvMktExchOrdResp, using UpdDrvExchBSEMktOrdResp before the InsertDrvOrd
        /// fallback.
        /// </summary>
        private void UpdDrvMktExchBSEOrdResp(DRV_ORDERS drvExchOrdResp)
        {
            try
            {
                string Select_Query = drvExchOrdResp.UpdDrvExchBSEMktOrdResp();

                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                {
                    Select_Query = drvExchOrdResp.InsertDrvOrd();

                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// BSE form of UpdDrvPendMktOrdExchResp, using UpdDrvPendBSEExchMktOrdResp before the
        /// InsertDrvPendOrd fallback.
        /// </summary>
        private void UpdDrvPendBSEMktOrdExchResp(DRV_ORDERS drvExchOrdResp)
        {
            try
            {
                string Select_Query = drvExchOrdResp.UpdDrvPendBSEExchMktOrdResp();

                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(Select_Query) == 0)
                {
                    Select_Query = drvExchOrdResp.InsertDrvPendOrd();

                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(Select_Query);
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Any row for the instruction in status Assigned or Dealing makes it return false at once.
        /// Otherwise the earliest row decides: "Rejected" gives true, and other statuses, no rows
        /// or a null table give false. Exceptions are logged as critical and give false, since the
        /// flag becomes true only after the last call that can throw.
        /// </summary>
        public bool CheckforPrevRejection(double internalOINumber, string status)
        {
            bool blnAlreadyRejected = false;

            string mstrSelect = "select count(*) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID= " + internalOINumber + " and ( OIB_STATUS= 'Assigned' or OIB_STATUS = 'Dealing')  ";
            try
            {
                // ExecuteScalar returns the count, and Convert.ToInt32 turns it into an int; any
                // count above zero means an active row exists.
                if (Convert.ToInt32(clsBALCommon.gobjSqlLiteDB.ExecuteScalar("", mstrSelect)) > 0)
                {
                    blnAlreadyRejected = false;
                    return blnAlreadyRejected;
                }
                // Sorted ascending, so Rows[0] is the lowest OIB_SL_NO for the instruction, not
                // the newest.
                mstrSelect = "select OIB_STATUS from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID= " + internalOINumber + "  order by OIB_SL_NO asc ";
                DataTable ds = clsBALCommon.gobjSqlLiteDB.ExecuteReader(mstrSelect);
                if (ds != null)
                {
                    if (ds.Rows.Count > 0)
                    {
                        if (ds.Rows[0]["OIB_STATUS"].ToString() == "Rejected")
                        {
                            // With RejectResponse false, listeners get an AcceptRejectRequest with
                            // isAccepted false and the stored status. With it true, the method
                            // only reports the rejection through its return value.
                            if (!clsBALCommon.gobjclsVariable.RejectResponse)
                            {
                                AcceptRejectRequest objARReq = new AcceptRejectRequest();
                                objARReq.isAccepted = false;
                                objARReq.Status = ds.Rows[0]["OIB_STATUS"].ToString();

                                // The null check lets the method run when no handler is attached
                                // to SendAcceptRejectRequestraised.
                                if (SendAcceptRejectRequestraised != null)
                                {
                                    SendAcceptRejectRequestraised(objARReq);
                                }
                            }
                            blnAlreadyRejected = true;
                        }
                        else
                        {
                            blnAlreadyRejected = false;
                        }
                    }
                    else
                    {
                        blnAlreadyRejected = false;
                    }
                }
                else blnAlreadyRejected = false;
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertNewOI", "CheckforPrevRejection ", exc, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return blnAlreadyRejected;
        }

        /// <summary>
        /// Updates order-instruction state after an order response. With HandlInst "2" it settles
        /// the latest cancel-related instruction row. Unless the reason code is 9999, it then takes
        /// the order's remaining quantity off the outstanding quantity for its exchange and
        /// forwards the refreshed instruction row.
        /// </summary>
        private void ProcessOI(TCP_ORDER tcpOrd, clsConstantsEnums.EnumInternalTranscode transcode, string ordStatus)
        {
            object[] cmdParams;

            string tempOrderStatus = "";
            int transCode;


            double nseOutQty = 0;
            double bseOutQty = 0;
            double allgoOutQty = 0;


            if (tcpOrd.HandlInst == "2")
            {

                DataTable dtMaxSLNo = new DataTable();

                cmdParams = new object[] { tcpOrd.ORD_INTERNALREFID };

                // Picks the highest-serial instruction row whose transcode is -1009, -1010 or
                // -1011. When there is none, the status update is skipped.
                dtMaxSLNo = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetMaxSLNoOIForCanConf", "SELECT OIB_TRANSCODE , OIB_SL_NO FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID  AND OIB_SL_NO = (SELECT max(OIB_SL_NO) FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID  and OIB_TRANSCODE in (-1009 , -1010 , -1011))", ref cmdParams);
                if (dtMaxSLNo.Rows.Count != 0)
                {
                    // -1010 keeps status "Reported" with -1010. Both -1009 and -1011 become
                    // "Cancelled" with -1011.
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(dtMaxSLNo.Rows[0]["OIB_TRANSCODE"].ToString()) == -1010)
                    {
                        tempOrderStatus = "Reported";
                        transCode = -1010;
                    }
                    else
                    {
                        tempOrderStatus = "Cancelled";
                        transCode = -1011;
                    }

                    // Parameters follow the placeholder order: status, transcode, instruction id,
                    // then the serial read as text from the row just found.
                    cmdParams = new object[] { tempOrderStatus, transCode, tcpOrd.ORD_INTERNALREFID, dtMaxSLNo.Rows[0]["OIB_SL_NO"].ToString() };
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdOIBySLNo", "update ORDER_INSTRUCTION SET OIB_STATUS = @OIB_STATUS ,  OIB_TRANSCODE = @UPD_OI_TRANSCODE  WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID AND OIB_SL_NO = @OI_SL_NO ", ref cmdParams);

                }

            }
            // For a BSE order with 30 remaining, bseOutQty is -30 and nseOutQty 0, so
            // OIB_BSE_OUT_QTY falls by 30. An exchange other than BSE or NSE leaves both at zero,
            // and the update adds nothing.
            if (tcpOrd.ReasonCode != 9999)
            {
                if (tcpOrd.ORD_EXCH_ID == "BSE")
                {
                    nseOutQty = 0;
                    bseOutQty = -tcpOrd.ORD_QTY_REMAINING;
                }
                else if (tcpOrd.ORD_EXCH_ID == "NSE")
                {
                    nseOutQty = -tcpOrd.ORD_QTY_REMAINING;
                    bseOutQty = 0;
                }

                DataSet dtOIdtls;
                if (tcpOrd.ORD_Reserved == "7")
                {
                    // The four values match @OIB_NSE_OUT_QTY, @OIB_BSE_OUT_QTY,
                    // @OIB_ALGO_OUT_AT_EXCH and @INT_REF_ID in that order. The algo column always
                    // falls by the full remaining quantity.
                    cmdParams = new object[] { nseOutQty, bseOutQty, -tcpOrd.ORD_QTY_REMAINING, tcpOrd.ORD_INTERNALREFID };
                    dtOIdtls = new DataSet();
                    // ExecuteQueries runs the update and then the select. Tables[0] holds the
                    // instruction's rows in the listed statuses, newest serial first.
                    dtOIdtls = clsBALCommon.gobjSqlLiteDB.ExecuteQueries("mstrUpdateOIWithAlgo", "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY =  OIB_NSE_OUT_QTY + @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY + @OIB_BSE_OUT_QTY , OIB_ALGO_OUT_AT_EXCH = OIB_ALGO_OUT_AT_EXCH + @OIB_ALGO_OUT_AT_EXCH where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit') order by OIB_SL_NO desc", ref cmdParams);
                    if (dtOIdtls.Tables.Count != 0)
                    {
                        SendOIUpdates(dtOIdtls.Tables[0]);
                    }

                    // Both exchanges give the same algo amount, the negated remaining quantity.
                    // Any other exchange leaves it at zero.
                    if (tcpOrd.ORD_EXCH_ID == "BSE")
                    {
                        allgoOutQty = -tcpOrd.ORD_QTY_REMAINING;
                    }
                    else if (tcpOrd.ORD_EXCH_ID == "NSE")
                    {
                        allgoOutQty = -tcpOrd.ORD_QTY_REMAINING;
                    }

                    // The ALGO_OIB row is found by matching AO_CHILD_OIB_NUM with
                    // ORD_BOB_BASKET_ORD_NO from the order.
                    cmdParams = new object[] { allgoOutQty, tcpOrd.ORD_BOB_BASKET_ORD_NO };
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdateAlgoOI", "Update ALGO_OIB set AO_OUT_AT_EXCH = AO_OUT_AT_EXCH + @AO_OUT_AT_EXCH where AO_CHILD_OIB_NUM = @AO_CHILD_OIB_NUM ", ref cmdParams);


                }
                else
                {
                    // Without the "7" marker, only the NSE and BSE outstanding columns change; no
                    // algo column or ALGO_OIB row is touched.
                    cmdParams = new object[] { nseOutQty, bseOutQty, tcpOrd.ORD_INTERNALREFID };
                    dtOIdtls = new DataSet();
                    dtOIdtls = clsBALCommon.gobjSqlLiteDB.ExecuteQueries("mstrUpdateOI", "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = OIB_NSE_OUT_QTY + @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY + @OIB_BSE_OUT_QTY where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit') order by OIB_SL_NO desc", ref cmdParams);
                    if (dtOIdtls.Tables.Count != 0)
                    {
                        SendOIUpdates(dtOIdtls.Tables[0]);
                    }
                }
            }



        }

        /// <summary>
        /// Only the first row is sent. Under the descending sort of the select in ProcessOI, that
        /// is the newest serial. A null or empty table sends nothing.
        /// </summary>
        private void SendOIUpdates(DataTable dtOIDtls)
        {
            bool blnBSEEnabled = false;
            if (dtOIDtls != null)
            {
                if (blnBSEEnabled)
                {
                    if (dtOIDtls.Rows.Count != 0)
                    {
                        BlotterData blotterData = new BlotterData();

                        blotterData.OIB_ID = (double)dtOIDtls.Rows[0]["OIB_INT_ORDINSTRUCT_ID"];
                        blotterData.Quantity = (double)dtOIDtls.Rows[0]["OIB_QUANTITY"];
                        blotterData.PreQuantity = (double)dtOIDtls.Rows[0]["OIB_PREV_EXEC_QTY"];
                        blotterData.NseOutQuantity = (double)dtOIDtls.Rows[0]["OIB_NSE_OUT_QTY"];
                        blotterData.BseOutQuantity = (double)dtOIDtls.Rows[0]["OIB_BSE_OUT_QTY"];
                        blotterData.TotalExecutedQuantiy = (double)dtOIDtls.Rows[0]["OIB_TOT_EXEC_QTY"];
                        blotterData.AveragePrice = (double)dtOIDtls.Rows[0]["OIB_AVG_PRICE"];

                        if (OIUpdatedFromOrders != null)
                        {
                            OIUpdatedFromOrders.BeginInvoke(blotterData, null, null);
                        }
                    }
                }
                else
                {
                    if (dtOIDtls.Rows.Count != 0)
                    {
                        // Each (double) cast unboxes the column value, so a column stored as
                        // another type, or a NULL coming back as DBNull, throws
                        // InvalidCastException.
                        OIHandler.EnqueDBUpdate(new BlotterData_T
                        {
                            OIB_ID = (double)dtOIDtls.Rows[0]["OIB_INT_ORDINSTRUCT_ID"],
                            Quantity = (double)dtOIDtls.Rows[0]["OIB_QUANTITY"],
                            PreQuantity = (double)dtOIDtls.Rows[0]["OIB_PREV_EXEC_QTY"],
                            NseOutQuantity = (double)dtOIDtls.Rows[0]["OIB_NSE_OUT_QTY"],
                            BseOutQuantity = (double)dtOIDtls.Rows[0]["OIB_BSE_OUT_QTY"],
                            TotalExecutedQuantiy = (double)dtOIDtls.Rows[0]["OIB_TOT_EXEC_QTY"],
                            AveragePrice = (double)dtOIDtls.Rows[0]["OIB_AVG_PRICE"]
                        });
                    }


                }

            }
        }




    }













}
