/*
 * Applies an exchange's order-modification confirmation, carried in a TCP_ORDER, to the SQLite
 * order store reached through clsBALCommon.gobjSqlLiteDB. The incoming message is turned into a
 * CMD_ORDERS object whose helper methods build most of the SQL. The code branches on the exchange
 * id and, for "BSE", on the status of the order's highest-serial row. Each handled branch stores
 * the confirmation as a status "C" modify row, trying an update and then an insert, and passes it
 * to UpdCmdPendOrdExchResp. It may then insert a follow-up row or adjust outstanding-quantity
 * tables when the order has an internal reference id. History entries for CMD_ORDERS and
 * SYSTEM_MESGS are refreshed last.
 */
using System;
using System.Data;
using TormeDex;
using RaldeVia.MiraVex;


namespace RaldeVia.MiraVex
{
    /// <summary>
    /// This Management Class is used for handling whole functionality of Database updates
    /// for BRAVEREL Application used internally. 
    /// All the Data is presently in SQLLite.
    /// </summary>
    public partial class DbUpdate
    {
        /// <summary>
        /// Handles one confirmation message. Nothing is caught for good: any database, parsing or
        /// indexing exception reaches the caller. Each branch writes fields on f and then calls a
        /// builder on f, so the order of the assignments sets what each statement contains.
        /// </summary>
        private void CmdExchOrdModConf(TCP_ORDER tcpOrd)
        {
            try
            {
                string strSQL = "";
                CMD_ORDERS f;
                f = new CMD_ORDERS();
                // f starts as the order details decoded from tcpOrd. Its fields are overwritten
                // several times below, so each SQL builder sees only the values assigned just
                // before it is called.
                f = tcpOrd.GetCmdOrdDtl();

                // These quantities are held as doubles despite their prefixes. All start at 0, and
                // that value remains whenever a lookup below returns no row.
                double intOrigQty = 0;
                int intPreSrlNo = 0;
                double intPreQty = 0;
                double intRemain = 0;
                double intPreOrigQty = 0;
                double intQtyDiff = 0;
                double intPrePrc = 0;
                double intDisclQty = 0;
                double intDisclRemainQty = 0;

                // Only an exact "BSE" enters the status-driven path. Any other exchange id,
                // including a different case, goes to the final else branch.
                if (f.ORD_EXCH_ID == "BSE")
                {
                    // Fetches the latest row of this order, the one with the highest serial
                    // number. The order number is concatenated into the text rather than bound as
                    // a parameter.
                    strSQL = "select Ord_trans_code,ord_serial_no,ORD_QTY_ORIGINAL,ORD_QTY_REMAINING,ORD_QTY_DISC,ORD_QTY_DISC_REMAINING,ord_status,Ord_order_price " +
                        " from  cmd_orders where Ord_order_no = " + f.ORD_ORDER_NO.ToString() +
                        " and ord_serial_no = (select max(Ord_serial_no) from cmd_orders where Ord_order_no = " + f.ORD_ORDER_NO.ToString() + ")";
                    DataTable objDataTable = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSQL);
                    // Rows[0] is read without a count check, so if the order has no row the
                    // indexer throws and the method exits before any write. A latest row whose
                    // status is neither "C", "T" nor "E" gets no order write, only the history
                    // refresh at the end.
                    if (objDataTable.Rows[0]["ORD_STATUS"].ToString() == "C")
                    {
                        // The remaining quantity of the latest row is the base for intRemain. The
                        // cancel path also uses it as the quantity of the follow-up row.
                        intOrigQty = clsBALCommon.gobjclsFunction.ConvertToDouble(objDataTable.Rows[0]["ORD_QTY_REMAINING"].ToString());
                        f.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                        // chkTranscode is set to the internal modify code just before this query
                        // is built from f. The first row it returns supplies the earlier modify
                        // request's serial, original quantity, price and disclosed quantities.
                        strSQL = f.GetCmdOrdDtlByTcodeNStatus();

                        DataTable objData = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSQL);
                        // When no modify request is found, intPreSrlNo stays 0, so the next lookup
                        // asks for serial -1, and the earlier-request values stay 0.
                        if (objData.Rows.Count != 0)
                        {
                            intPreSrlNo = clsBALCommon.gobjclsFunction.ConvertToInt(objData.Rows[0]["ORD_SERIAL_NO"].ToString());
                            intPreOrigQty = clsBALCommon.gobjclsFunction.ConvertToInt(objData.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
                            intPrePrc = clsBALCommon.gobjclsFunction.ConvertToDouble(objData.Rows[0]["ORD_ORDER_PRICE"].ToString());
                            intDisclQty = clsBALCommon.gobjclsFunction.ConvertToInt(objData.Rows[0]["ORD_QTY_DISC"].ToString());
                            intDisclRemainQty = clsBALCommon.gobjclsFunction.ConvertToInt(objData.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString());
                        }
                        // Reads the row just before the modify request (serial minus one) to learn
                        // how much was remaining before the modification.
                        strSQL = f.GetCmdOrdDtlsBySLNo(intPreSrlNo - 1);
                        DataTable objData10 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSQL);
                        if (objData10.Rows.Count != 0)
                        {
                            intPreQty = clsBALCommon.gobjclsFunction.ConvertToDouble(objData10.Rows[0]["ORD_QTY_REMAINING"].ToString());
                            // Example: a request with original quantity 100 after a prior
                            // remaining of 60 gives intQtyDiff = 40. With no prior row the
                            // difference stays 0.
                            intQtyDiff = intPreOrigQty - intPreQty;
                        }
                        // subtraction performed
                        if (intPreOrigQty < intPreQty)
                        {
                            // Worked example: original 50 and remaining 80 give a difference of
                            // -30, so a base of 20 becomes 20 + (-30) = -10.
                            intRemain = intOrigQty + intQtyDiff;
                        }
                        // addition happens
                        else
                        {
                            // Example: a latest remaining quantity of 20 with intQtyDiff 40 gives
                            // intRemain = 60, which leads to the non-cancel branch below.
                            intRemain = intOrigQty + intQtyDiff;
                        }
                        // no remaining quantity.Hence cancelled.
                        if (intRemain < 0 || tcpOrd.ReasonCode == clsConstantsEnums.EnumErrorCode.TC_NSE_MBPK_PARTIALFILLNQTYMOD_FAIL)
                        {
                            // Taken when intRemain is negative or the message's reason code is the
                            // partial-fill quantity-modify failure code. The confirmation fields
                            // are first copied from tcpOrd.
                            f.ORD_STATUS = "C";
                            f.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
                            f.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                            f.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                            f.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
                            f.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
                            f.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
                            f.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                            // The pending-order handling receives f with the confirmation values
                            // and status "C" before the order row itself is written.
                            UpdCmdPendOrdExchResp(f, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, f.ORD_STATUS);
                            f.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;

                            strSQL = f.UpdCmdExchOrdResp();
                            // An update that touches zero rows falls back to an insert, so the
                            // confirmation is stored whether or not a matching row already exists.
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                            {
                                strSQL = f.InsertCmdOrd();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                            }
                            f.ORD_STATUS = "D";
                            f.ORD_QTY_REMAINING = intOrigQty;
                            f.ORD_QTY_ORIGINAL = intOrigQty;
                            f.ORD_QTY_DISC = intDisclQty;
                            f.ORD_QTY_DISC_REMAINING = intDisclRemainQty;
                            // The follow-up row uses status "D" and takes the next serial after
                            // the latest row. Example: latest serial 4 gives 5. It carries
                            // intOrigQty as both original and remaining quantity, with the
                            // disclosed values from the earlier modify request.
                            f.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(objDataTable.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;

                            strSQL = f.InsertCmdOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                            // Outstanding quantity is adjusted only when the order has a nonzero
                            // internal reference id. The adjustment is -intOrigQty. Reserved value
                            // "7" updates two tables, the second keyed by the basket order number;
                            // any other value updates one.
                            if (f.ORD_INTERNALREFID != 0)
                            {
                                if (tcpOrd.ORD_Reserved == "7")
                                {
                                    strSQL = f.UpdMCXOutQtyWithAlgo(-intOrigQty);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                    strSQL = "";
                                    strSQL = f.UpdMCXOutQtyAlgoOI(-intOrigQty, tcpOrd.ORD_BOB_BASKET_ORD_NO);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                }
                                else
                                {
                                    strSQL = f.UpdMCXOutQty(-intOrigQty);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                }
                            }
                        }
                        else
                        {
                            // Reached when intRemain is zero or positive and the reason code is
                            // not the failure code. It stores the same "C" confirmation as the
                            // branch above.
                            f.ORD_STATUS = "C";
                            f.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
                            f.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                            f.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                            f.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
                            f.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
                            f.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
                            f.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                            UpdCmdPendOrdExchResp(f, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, f.ORD_STATUS);

                            f.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                            strSQL = f.UpdCmdExchOrdResp();
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                            {
                                strSQL = f.InsertCmdOrd();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                            }

                            f.ORD_STATUS = "D";
                            // The "D" row takes intRemain together with the original quantity and
                            // price of the earlier modify request. ORD_QTY_DISC_REMAINING is not
                            // reassigned, so it keeps the value copied from tcpOrd.
                            f.ORD_QTY_REMAINING = intRemain;
                            f.ORD_QTY_ORIGINAL = intPreOrigQty;
                            f.ORD_ORDER_PRICE = intPrePrc;
                            f.ORD_QTY_DISC = intDisclQty;
                            f.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToInt(objDataTable.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;

                            strSQL = f.InsertCmdOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                            if (f.ORD_INTERNALREFID != 0)
                            {
                                if (tcpOrd.ORD_Reserved == "7")
                                {
                                    // The adjustment is the request's original quantity minus the
                                    // prior remaining. Example: 100 - 60 passes +40. When the
                                    // prior-row lookup is empty, this is the full request
                                    // quantity.
                                    strSQL = f.UpdMCXOutQtyWithAlgo(intPreOrigQty - intPreQty);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                    strSQL = "";
                                    strSQL = f.UpdMCXOutQtyAlgoOI(intPreOrigQty - intPreQty, tcpOrd.ORD_BOB_BASKET_ORD_NO);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                }
                                else
                                {
                                    strSQL = f.UpdMCXOutQty(intPreOrigQty - intPreQty);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                }
                            }
                        }

                    }
                    else if (objDataTable.Rows[0]["ORD_STATUS"].ToString() == "T" || objDataTable.Rows[0]["ORD_STATUS"].ToString() == "E")
                    {
                        // For a latest status of "T" or "E", the confirmation is stored directly
                        // from tcpOrd without the remaining-quantity calculation.
                        f.ORD_STATUS = "C";
                        f.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
                        f.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                        f.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                        f.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
                        f.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
                        f.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
                        f.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                        UpdCmdPendOrdExchResp(f, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, f.ORD_STATUS);
                        f.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                        strSQL = f.UpdCmdExchOrdResp();
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                        {
                            strSQL = f.InsertCmdOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                        }

                        // On the partial-fill failure code, a confirm row is added at the next
                        // serial. It uses the original quantity, price and disclosed values of the
                        // latest row.
                        if (tcpOrd.ReasonCode == clsConstantsEnums.EnumErrorCode.TC_NSE_MBPK_PARTIALFILLNQTYMOD_FAIL)
                        {
                            // add / insert row in order details
                            strSQL = f.GetCmdOrdDtlsBySLNo(Convert.ToInt16(objDataTable.Rows[0]["ORD_SERIAL_NO"]));
                            DataTable objDataTable1 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSQL);

                            if (objDataTable1.Rows.Count != 0)
                            {
                                f.ORD_QTY_ORIGINAL = clsBALCommon.gobjclsFunction.ConvertToDouble(objDataTable1.Rows[0]["ORD_QTY_ORIGINAL"].ToString());
                                // The remaining quantity is parsed from f.replyText, taking
                                // everything from its first space onward. If there is no space,
                                // IndexOf gives -1 and Substring throws. If the rest is not an
                                // integer, Convert.ToInt32 throws.
                                intOrigQty = Convert.ToInt32(f.replyText.Substring(f.replyText.IndexOf(" ")));
                                f.ORD_QTY_REMAINING = intOrigQty;
                                f.ORD_ORDER_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(objDataTable1.Rows[0]["ORD_ORDER_PRICE"].ToString());
                                f.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(objDataTable.Rows[0]["ORD_SERIAL_NO"].ToString()) + 1;
                                f.ORD_QTY_DISC = clsBALCommon.gobjclsFunction.ConvertToDouble(objDataTable1.Rows[0]["ORD_QTY_DISC"].ToString());
                                f.ORD_QTY_DISC_REMAINING = clsBALCommon.gobjclsFunction.ConvertToDouble(objDataTable1.Rows[0]["ORD_QTY_DISC_REMAINING"].ToString());
                                f.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_CONFIRM;
                                f.ORD_STATUS = "C";
                                strSQL = f.InsertCmdOrd();
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                                // This call uses the order-entry confirmation code, unlike the
                                // modify code used earlier, and comes after the insert.
                                UpdCmdPendOrdExchResp(f, clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP, f.ORD_STATUS);

                            }
                        }

                        if (f.ORD_INTERNALREFID != 0)
                        {
                            // When f's reason code is the failure code, the subtraction uses
                            // f.ORD_QTY_REMAINING. That is the reply-text quantity when a row was
                            // found above, and otherwise the value copied from tcpOrd.
                            if (f.ReasonCode == clsConstantsEnums.EnumErrorCode.TC_NSE_MBPK_PARTIALFILLNQTYMOD_FAIL)
                            {
                                if (tcpOrd.ORD_Reserved == "7")
                                {
                                    strSQL = f.UpdMCXOutQtyWithAlgo(-f.ORD_QTY_REMAINING);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                    strSQL = "";
                                    strSQL = f.UpdMCXOutQtyAlgoOI(-f.ORD_QTY_REMAINING, tcpOrd.ORD_BOB_BASKET_ORD_NO);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                }
                                else
                                {
                                    strSQL = f.UpdMCXOutQty(-f.ORD_QTY_REMAINING);
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                }
                            }
                            else
                            {
                                // Otherwise the change is the new original quantity minus the
                                // first column of the previous-quantity query. Example: previous
                                // 50 and new 80 passes +30. No update runs when the query returns
                                // no row.
                                strSQL = f.GetCmdPrevOrdQty();
                                DataTable objDataTable2 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSQL);
                                if (tcpOrd.ORD_Reserved == "7")
                                {
                                    if (objDataTable2.Rows.Count != 0)
                                    {
                                        double intQty = (-(clsBALCommon.gobjclsFunction.ConvertToDouble(objDataTable2.Rows[0][0].ToString()))) + tcpOrd.ORD_QTY_ORIGINAL;
                                        strSQL = f.UpdMCXOutQtyWithAlgo(intQty);
                                        clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                        strSQL = "";
                                        strSQL = f.UpdMCXOutQtyAlgoOI(intQty, tcpOrd.ORD_BOB_BASKET_ORD_NO);
                                        clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                    }
                                }
                                else
                                {
                                    if (objDataTable2.Rows.Count != 0)
                                    {
                                        double intQty = ((-(clsBALCommon.gobjclsFunction.ConvertToDouble(objDataTable2.Rows[0][0].ToString()))) + tcpOrd.ORD_QTY_ORIGINAL);
                                        strSQL = f.UpdMCXOutQty(intQty);
                                        clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // For a non-"BSE" exchange, the confirmation comes straight from tcpOrd, with
                    // the order type forced to "1L" before the pending-order call and the store.
                    f.ORD_STATUS = "C";
                    f.ORD_ORDER_PRICE = tcpOrd.ORD_ORDER_PRICE;
                    f.ORD_TRANS_CODE = clsConstantsEnums.CONST_ORDER_MODIFY;
                    f.ORD_QTY_REMAINING = tcpOrd.ORD_QTY_REMAINING;
                    f.ORD_QTY_ORIGINAL = tcpOrd.ORD_QTY_ORIGINAL;
                    f.ORD_QTY_DISC = tcpOrd.ORD_QTY_DISC;
                    f.ORD_QTY_DISC_REMAINING = tcpOrd.ORD_QTY_DISC_REMAINING;
                    f.ORD_SERIAL_NO = tcpOrd.ORD_SERIAL_NO;
                    f.chkTranscode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                    f.ORD_ORDER_TYPE = "1L";
                    UpdCmdPendOrdExchResp(f, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, f.ORD_STATUS);
                    strSQL = f.UpdCmdExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL) == 0)
                    {
                        strSQL = f.InsertCmdOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQL);
                    }

                    if (f.ORD_INTERNALREFID != 0)
                    {

                        // A row with the internal modify-request code still in state "Transit" is
                        // moved to "Dealing". This happens only when such a row exists and its
                        // first column is not null. That value is converted with Convert.ToInt16.
                        strSQL = f.GetOIByTcodeNStatus(clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_MOD_REQ, "Transit");
                        DataTable objDataTable3 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSQL);
                        if (objDataTable3 != null && objDataTable3.Rows.Count != 0)
                        {
                            if (objDataTable3.Rows[0][0] != DBNull.Value)
                            {
                                strSQL = f.UpdOI(Convert.ToInt16(objDataTable3.Rows[0][0]), "Dealing");
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                            }
                        }

                        strSQL = f.GetCmdPrevOrdQty();
                        DataTable objDataTable4 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSQL);
                        // Unlike the "BSE" path, this path also checks for a null table and a null
                        // value before reading the previous quantity.
                        if (objDataTable4 != null && objDataTable4.Rows.Count != 0 && objDataTable4.Rows[0][0] != DBNull.Value)
                        {
                            // Example: a previous quantity of 50 and a new original of 80 gives
                            // intQty = 30. Reserved value "7" updates two tables, the second keyed
                            // by the basket order number; any other value updates one.
                            double intQty = -Convert.ToInt32(objDataTable4.Rows[0][0]) + tcpOrd.ORD_QTY_ORIGINAL;
                            if (tcpOrd.ORD_Reserved == "7")
                            {
                                strSQL = f.UpdNCDexOutQtyWithAlgo(intQty);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                                strSQL = "";
                                strSQL = f.UpdNCDEXOutQtyAlgoOI(intQty, tcpOrd.ORD_BOB_BASKET_ORD_NO);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                            }
                            else
                            {
                                strSQL = f.UpdNCDEXOutQty(intQty);
                                clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strSQL);
                            }
                        }
                    }
                }


                // Every path that does not throw reaches these calls, including a "BSE" order
                // whose latest status matched no branch. Both use the same order time.
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("CMD_ORDERS", true, 0, f.ORD_ORDER_TIME);
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, f.ORD_ORDER_TIME);
            }
            catch
            {
                // The bare throw rethrows the original exception with its stack trace unchanged.
                throw;
            }



        }
    }
   

}
