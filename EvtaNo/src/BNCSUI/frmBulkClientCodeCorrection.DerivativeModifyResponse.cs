/*
 * Applies the result of an internal trade-modification response on the bulk client-code correction
 * form, and fills or arranges the form's exchange list, security list and order grid. The response
 * handler first moves itself onto the UI thread. It then converts the received bytes into an
 * INT_ERRORRESPONCESEND structure and sets the shared response flag when the sequence numbers
 * match. Unless the error id is -28, it resolves the new client's account code and settler and
 * writes order or status rows through clsBALCommon.gobjclsTrdModify, choosing the Drv, Cmd or
 * plain order methods by the header's Segment letter. It reads form state set elsewhere
 * (txtNewClientid, txtNewSettler, TradeQty, BuySell) and sets static completion flags on
 * clsVariables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win.Spread.Model;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkClientCodeCorrection : Form
    {
        /// <summary>
        /// Receives the raw response bytes from the socket. Callers on any thread are routed to the
        /// UI thread before the bytes are read or any control is touched.
        /// </summary>
        private void mobjSocket_TC_INT_DRV_TRADE_MODIFY_RSP_Recieved(byte[] pbyteReceived)
        {
            // Invoke runs this same method synchronously on the UI thread with the same bytes, so
            // the else body only ever runs on the UI thread and never runs twice for one call.
            if (this.InvokeRequired)
            {
                Invoke(new ORSResp(mobjSocket_TC_INT_DRV_TRADE_MODIFY_RSP_Recieved), new object[] { pbyteReceived });
            }
            else
            {
                try
                {
                    
                    INT_ERRORRESPONCESEND lobjINT_ERRORRESPONCESEND = new INT_ERRORRESPONCESEND();
                    // The byte array is mapped onto the structure by its runtime type. The empty
                    // instance built on the line above only supplies that type and is then
                    // replaced.
                    lobjINT_ERRORRESPONCESEND = (INT_ERRORRESPONCESEND)clsBALCommon.ConvertByteTOStructure(pbyteReceived, lobjINT_ERRORRESPONCESEND.GetType());
                    // Twiddle is called on the converted structure before any header field is
                    // read, and every later comparison uses the structure as it is after this
                    // call.
                    lobjINT_ERRORRESPONCESEND.Twiddle();
                    // The shared flag is set only for the response whose SeqNo equals the stored
                    // BulkClientCodeRespSeqNo. A response with any other sequence number still
                    // goes through all the processing below.
                    if (clsVariables.BulkClientCodeRespSeqNo == lobjINT_ERRORRESPONCESEND.IntRespHeader.SeqNo)
                    {
                        clsVariables.BulkClientCodeResp = true;
                    }
                    // Called before the -28 check and before every early return below, so it runs
                    // for each response that converts without an exception.
                    ResetButtons();
                    
                    // For error id -28 the handler only sets the label text and returns. No rows
                    // are written, no completion flag is set, and the block that re-enables
                    // controls at the end is skipped.
                    if (lobjINT_ERRORRESPONCESEND.IntRespHeader.ErrorId == -28)
                    {
                        lblErrorMsg.Text = "Trade Modification sent to exchange";
                        return;
                    }

                    double SlotQty = 0;
                    // The numeric value is taken from the ErrorMessage text. SlotQty is then
                    // passed as the quantity key to the first lookup in each segment branch and to
                    // the status lookup in the D and G branches.
                    SlotQty = (clsBALCommon.gobjclsFunction.ConvertToDouble(lobjINT_ERRORRESPONCESEND.ErrorMessage));
                  

                 
                    string strNewClientCode = string.Empty;
                    string strNewSettler = string.Empty;
                    string strTradeQty = string.Empty;
                    string strSenderType = string.Empty;
                    string strSourceFlg = string.Empty;
                    string strOrdGiveUpFlg = string.Empty;
                    string strOrdProductID = string.Empty;
                    string strOrdOrigin = string.Empty;
                    string strNewAccCode = string.Empty;
                    string strcheckclientid = string.Empty;


                    // The trimmed text box value is the client code that every insert below
                    // writes. Its account code is looked up once here and again in the D and G
                    // partial branches.
                    strNewClientCode = txtNewClientid.Text.Trim();
                    strNewAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strNewClientCode);
                    // Settler resolution runs only when the new client code passes
                    // Client_Validation. Otherwise strNewSettler keeps its empty initial value.
                    if (clsBALCommon.gobjclsValidation.Client_Validation(txtNewClientid.Text.Trim(), string.Empty, ref strcheckclientid))
                    {
                        DataTable dtPRORDBATCHDetails = null;
                        string strProRdBatchSettler = string.Empty;
                        dtPRORDBATCHDetails = clsBALCommon.gobjclsorderBlotter.GetCustList(txtNewClientid.Text.Trim());
                        // A missing or empty client master result shows a message and returns, so
                        // nothing is written for this response.
                        if (dtPRORDBATCHDetails == null || dtPRORDBATCHDetails.Rows.Count == 0)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("There is data problem in client master", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            dtPRORDBATCHDetails = null;
                            return;
                        }
                        // The settler is taken from the client master only when the settler box is
                        // empty. When the box has text, strProRdBatchSettler stays empty and
                        // strNewSettler is set to that empty string below.
                        if (txtNewSettler.Text == "")
                        {
                            // An empty custodian id means a fallback is needed. Clients of type
                            // "FI" abort with a message, and every other type uses the Settlor of
                            // ExchUserDetail[1].
                            if (dtPRORDBATCHDetails.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty)
                            {
                                if (dtPRORDBATCHDetails.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("NSE DRV custodian not found for client ID " + txtNewClientid.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    return;
                                }
                                else
                                {
                                    strProRdBatchSettler = clsVariables.ExchUserDetail[1].Settlor.ToString();
                                }
                            }
                            else
                                strProRdBatchSettler = dtPRORDBATCHDetails.Rows[0]["NSE_Drv_Custodian_Id"].ToString();
                        }
                        strNewSettler = strProRdBatchSettler;
                    }
                    // TradeQty is converted to text once and passed unchanged to every insert
                    // call.
                    strTradeQty = TradeQty.ToString();
                    // The codes "PRO" and "OWN" bypass validation. Any other code must pass
                    // Client_Validation, or the method returns before any database write.
                    if (strNewClientCode != "PRO"
                       && strNewClientCode != "OWN"
                       && !clsBALCommon.gobjclsValidation.Client_Validation(strNewClientCode, string.Empty, ref strcheckclientid))
                    {
                        return;
                    }
                    // For the OPERATOR_SPEEDEX_USER user type every segment branch is skipped and
                    // control goes straight to the re-enable block.
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        // strExchange is the exchange id as converted by getString. The D and G
                        // lookups use it, while parts of the E branch pass ExcgId.ToString()
                        // instead.
                        string strExchange = clsBALCommon.gobjclsFunction.getString(lobjINT_ERRORRESPONCESEND.IntRespHeader.ExcgId);
                        // The Segment letter selects the D, G or E path. Any other letter writes
                        // nothing and still reaches the re-enable block.
                        if (lobjINT_ERRORRESPONCESEND.IntRespHeader.Segment.ToString() == "D")
                        {
                            // Looks up the order by SlotQty, BuySell and exchange. With no rows
                            // nothing is written and gbDRVModDone is not set.
                            DataTable dtOrderData = clsBALCommon.gobjclsTrdModify.getDrvOrdAfterIntModResp(SlotQty, BuySell, strExchange);
                            if (dtOrderData.Rows.Count > 0)
                            {
                                // The remaining quantity is compared as text with "0", so a value
                                // formatted any other way, such as "0.00", takes the else path.
                                if (dtOrderData.Rows[0]["ORD_QTY_REMAINING"].ToString() == "0")
                                {
                                    int trdserialno = 0, ordserialno = 0, internalcode = 0;

                                    // The serial numbers from this first lookup act only as keys
                                    // for the status query. They are then replaced by that query's
                                    // first-row values.
                                    trdserialno = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrderData.Rows[0][colTrdORD_TRD_SERIAL_NO].ToString());
                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrderData.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    DataTable dts = clsBALCommon.gobjclsTrdModify.GetDrvOrdAfterIntModRespStatus(SlotQty, strExchange, BuySell, ordserialno, trdserialno);
                                    trdserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dts.Rows[0][colTrdORD_TRD_SERIAL_NO].ToString());
                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dts.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    internalcode =Convert.ToInt32( EnumInternalTranscode.TRADE_MODIFICATION_COMPLETED_DUE_TO_INTERNAL_CODING);
                                    // Both serial numbers are advanced by one before the insert.
                                    // For example, a trade serial of 5 and an order serial of 12
                                    // are inserted as 6 and 13.
                                    trdserialno = trdserialno + 1;
                                    ordserialno = ordserialno + 1;
                                    // An empty counter broker code gives the sender type "CB".
                                    // Otherwise the code itself is used as the sender type.
                                    if (dts.Rows[0][colTrdORD_ORD_COUNTER_BROKER_CODE].ToString() == string.Empty)
                                    {
                                        strSenderType = "CB";
                                    }
                                    else
                                    {
                                        strSenderType = dts.Rows[0][colTrdORD_ORD_COUNTER_BROKER_CODE].ToString();
                                    }
                                    strSourceFlg = dts.Rows[0]["ORD_SOURCE_FLG"].ToString();
                                    strOrdGiveUpFlg = dts.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                                    strOrdProductID = dts.Rows[0]["Ord_ProductID"].ToString();
                                    strOrdOrigin = dts.Rows[0]["Ord_Origin"].ToString();
                                    // Writes the new order row from the status row in dts, with
                                    // the new client, account and settler values and the advanced
                                    // serial numbers.
                                    clsBALCommon.gobjclsTrdModify.InsertIntoDrvOrders(dts, strNewClientCode, strNewAccCode, strSenderType, strNewSettler, strSourceFlg, strOrdGiveUpFlg, strOrdProductID, strOrdOrigin, ordserialno, trdserialno, internalcode, strTradeQty);
                                }
                                else
                                {
                                    // This path handles an order whose remaining quantity is not
                                    // "0". Here the order's status rows are written instead of a
                                    // new order row.
                                    int ordserialno = 0, trdserialno = 0, internalCode = 0;

                                    // After these three reads, ordserialno holds the
                                    // colTrdORD_TRD_SERIAL_NO value because the third read
                                    // replaces the first, and trdserialno holds the
                                    // colTrdORD_ORD_NO value.
                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrderData.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    trdserialno = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrderData.Rows[0][colTrdORD_ORD_NO].ToString());
                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dtOrderData.Rows[0][colTrdORD_TRD_SERIAL_NO].ToString());
                                    internalCode = Convert.ToInt32( EnumInternalTranscode.TRADE_MODIFICATION_COMPLETED_DUE_TO_INTERNAL_CODING);
                                    if (dtOrderData.Rows[0][colTrdORD_ORD_COUNTER_BROKER_CODE].ToString() == string.Empty)
                                    {
                                        strSenderType = "CB";
                                    }
                                    else
                                    {
                                        strSenderType = dtOrderData.Rows[0][colTrdORD_ORD_COUNTER_BROKER_CODE].ToString();
                                    }
                                    strSourceFlg = dtOrderData.Rows[0]["ORD_SOURCE_FLG"].ToString();
                                    strOrdGiveUpFlg = dtOrderData.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                                    strOrdProductID=dtOrderData.Rows[0]["Ord_ProductID"].ToString();
                                    strOrdOrigin=dtOrderData.Rows[0]["Ord_Origin"].ToString();
                                    ordserialno = ordserialno + 1;
                                    trdserialno = trdserialno + 1;

                                    // The quantity lookup is keyed by the order number plus one.
                                    // For example, an order number of 4000 is looked up as 4001.
                                    DataTable dts = clsBALCommon.gobjclsTrdModify.GetAfterIntModRespDrvOrdQty(trdserialno, strExchange,BuySell);

                                    // The status and both numbers are now taken from dts's first
                                    // row, replacing the values advanced above.
                                    string strOrderStatus = dts.Rows[0]["ORD_STATUS"].ToString();
                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dts.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    trdserialno =clsBALCommon.gobjclsFunction.ConvertToInt(dts.Rows[0][colTrdORD_ORD_NO].ToString());
                                    // For status "C", dts is replaced by the status lookup keyed
                                    // by order number, exchange, side and order serial. Otherwise
                                    // dts keeps the quantity result, and the row-count check below
                                    // tests that table instead.
                                    if (strOrderStatus == "C")
                                    {
                                        dts = null;
                                        dts = clsBALCommon.gobjclsTrdModify.GetAfterIntModRespDrvOrdStat(trdserialno, lobjINT_ERRORRESPONCESEND.IntRespHeader.ExcgId.ToString(),BuySell, ordserialno);
                                    }
                                    // The order number is advanced once more before the inserts.
                                    // For example, 4001 from dts becomes 4002.
                                    trdserialno = trdserialno + 1;
                                    strNewAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strNewClientCode);

                                    // The first status row is always written with the order serial
                                    // from dts. A second row, and the pending-serial update,
                                    // follow only when dts has rows.
                                    clsBALCommon.gobjclsTrdModify.InsertIntiDrvOrdStatus(dtOrderData,ordserialno , strNewClientCode, strNewAccCode, strNewSettler, strSourceFlg, strOrdGiveUpFlg, strOrdProductID, strOrdOrigin,trdserialno, strSenderType, internalCode, strTradeQty);
                                    if (dts.Rows.Count > 0)
                                    {
                                        // For example, an order serial of 7 gives a first insert
                                        // with 7, then a second insert and a pending-serial update
                                        // with 8, keyed by dts's order number and security id.
                                        ordserialno = ordserialno + 1;
                                        clsBALCommon.gobjclsTrdModify.InsertIntiDrvOrdStatus(dtOrderData,ordserialno , strNewClientCode, strNewAccCode, strNewSettler, strSourceFlg, strOrdGiveUpFlg, strOrdProductID, strOrdOrigin,trdserialno, strSenderType, internalCode, strTradeQty);
                                        clsBALCommon.gobjclsTrdModify.GetUpdatePendingDrvOrdSerialNo(ordserialno, clsBALCommon.gobjclsFunction.ConvertToDouble( dts.Rows[0][colTrdORD_ORD_NO].ToString()), dts.Rows[0][colTrdORD_SECURITY_ID].ToString());
                                    }
                                }
                                // Set whenever the first lookup returned rows and no exception was
                                // thrown, on either the full or the partial path.
                                clsVariables.gbDRVModDone = true;
                            }
                        }
                        else if (lobjINT_ERRORRESPONCESEND.IntRespHeader.Segment.ToString() == "G")
                        {

                            // The G branch follows the same steps as the D branch but calls the
                            // Cmd variants of each lookup and insert.
                            DataTable dtOrderData = clsBALCommon.gobjclsTrdModify.getCmdOrdAfterIntModResp(SlotQty, BuySell, strExchange);

                            if (dtOrderData.Rows.Count > 0)
                            {
                                // As in the D branch, only the exact text "0" selects the
                                // full-quantity path.
                                if (dtOrderData.Rows[0]["ORD_QTY_REMAINING"].ToString() == "0")
                                {
                                    int ordserialno = 0, trdserialno = 0, internalCode = 0;

                                    trdserialno =clsBALCommon.gobjclsFunction.ConvertToInt( dtOrderData.Rows[0][colTrdORD_TRD_SERIAL_NO].ToString());
                                    ordserialno =clsBALCommon.gobjclsFunction.ConvertToInt( dtOrderData.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    DataTable dts = clsBALCommon.gobjclsTrdModify.GetCmdOrdAfterIntModRespStatus(SlotQty, strExchange, BuySell, ordserialno, trdserialno);
                                    trdserialno =clsBALCommon.gobjclsFunction.ConvertToInt( dts.Rows[0][colTrdORD_TRD_SERIAL_NO].ToString());
                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dts.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    internalCode = Convert.ToInt32( EnumInternalTranscode.TRADE_MODIFICATION_COMPLETED_DUE_TO_INTERNAL_CODING);
                                    trdserialno = trdserialno + 1;
                                    ordserialno = ordserialno + 1;
                                    if (dts.Rows[0][colTrdORD_ORD_COUNTER_BROKER_CODE].ToString() == string.Empty)
                                    {
                                        strSenderType = "CB";
                                    }
                                    else
                                    {
                                        strSenderType = dts.Rows[0][colTrdORD_ORD_COUNTER_BROKER_CODE].ToString();
                                    }
                                    strSourceFlg = dts.Rows[0]["ORD_SOURCE_FLG"].ToString();
                                    strOrdGiveUpFlg = dts.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                                    strOrdProductID = dts.Rows[0]["Ord_ProductID"].ToString();
                                    strOrdOrigin = dts.Rows[0]["Ord_Origin"].ToString();
                                    // Unlike the D branch, the order serial is not passed here.
                                    // Convert.ToInt32(SlotQty) is passed in its place, and it
                                    // rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
                                    clsBALCommon.gobjclsTrdModify.InsertIntoCmdOrders(dts,strNewClientCode,strNewAccCode, strSenderType, strNewSettler, strSourceFlg,strOrdGiveUpFlg ,strOrdProductID ,strOrdOrigin,Convert.ToInt32( SlotQty), trdserialno, internalCode, strTradeQty);

                                }
                                else
                                {
                                    int ordserialno = 0, trdserialno = 0, internalCode = 0;

                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrderData.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    // As in the D branch, the third read replaces the first, so
                                    // ordserialno ends up with the colTrdORD_TRD_SERIAL_NO value.
                                    trdserialno = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrderData.Rows[0][colTrdORD_ORD_NO].ToString());
                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dtOrderData.Rows[0][colTrdORD_TRD_SERIAL_NO].ToString());
                                    internalCode = Convert.ToInt32( EnumInternalTranscode.TRADE_MODIFICATION_COMPLETED_DUE_TO_INTERNAL_CODING);
                                    if (dtOrderData.Rows[0][colTrdORD_ORD_COUNTER_BROKER_CODE].ToString() == string.Empty)
                                    {
                                        strSenderType = "CB";
                                    }
                                    else
                                    {
                                        strSenderType = dtOrderData.Rows[0][colTrdORD_ORD_COUNTER_BROKER_CODE].ToString();
                                    }
                                    strSourceFlg = dtOrderData.Rows[0]["ORD_SOURCE_FLG"].ToString();
                                    strOrdGiveUpFlg = dtOrderData.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                                    strOrdProductID = dtOrderData.Rows[0]["Ord_ProductID"].ToString();
                                    strOrdOrigin = dtOrderData.Rows[0]["Ord_Origin"].ToString();
                                    ordserialno = ordserialno + 1;
                                    trdserialno = trdserialno + 1;

                                    // Keyed by the order number plus one, exactly as in the D
                                    // branch.
                                    DataTable dts = clsBALCommon.gobjclsTrdModify.GetAfterIntModRespCmdOrdQty(trdserialno, strExchange, BuySell);


                                    string strOrderStatus = dts.Rows[0]["ORD_STATUS"].ToString();
                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dts.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    trdserialno = clsBALCommon.gobjclsFunction.ConvertToInt(dts.Rows[0][colTrdORD_ORD_NO].ToString());
                                    // For status "C" the result is replaced by the Cmd status
                                    // lookup. Otherwise the quantity result decides whether the
                                    // second insert and the update below run.
                                    if (strOrderStatus == "C")
                                    {
                                        dts = null;
                                        dts = clsBALCommon.gobjclsTrdModify.GetAfterIntModRespCmdOrdStat(trdserialno, lobjINT_ERRORRESPONCESEND.IntRespHeader.ExcgId.ToString(), BuySell, ordserialno);
                                    }
                                    trdserialno = trdserialno + 1;
                                    strNewAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strNewClientCode);

                                    // Always writes one status row. The second row and
                                    // GetUpdatePendingCmdOrdSerialNo use the order serial plus
                                    // one, and run only when dts has rows.
                                    clsBALCommon.gobjclsTrdModify.InsertIntiCmdOrdStatus(dtOrderData,ordserialno, strNewClientCode,strNewAccCode, strNewSettler, strSourceFlg,strOrdGiveUpFlg, strOrdProductID, strOrdOrigin,trdserialno, strSenderType, internalCode, strTradeQty);
                                    if (dts.Rows.Count > 0)
                                    {
                                        ordserialno = ordserialno + 1;
                                        clsBALCommon.gobjclsTrdModify.InsertIntiCmdOrdStatus(dtOrderData,ordserialno, strNewClientCode, strNewAccCode, strNewSettler, strSourceFlg,strOrdGiveUpFlg, strOrdProductID, strOrdOrigin,trdserialno, strSenderType, internalCode, strTradeQty);
                                        clsBALCommon.gobjclsTrdModify.GetUpdatePendingCmdOrdSerialNo(ordserialno, clsBALCommon.gobjclsFunction.ConvertToDouble( dts.Rows[0][colTrdORD_ORD_NO].ToString()), dts.Rows[0][colTrdORD_SECURITY_ID].ToString());
                                    }
                                }
                                // Set whenever the first Cmd lookup returned rows and the steps
                                // above finished without an exception.
                                clsVariables.gbCMDModDone = true;
                            }
                        }
                        else if (lobjINT_ERRORRESPONCESEND.IntRespHeader.Segment.ToString() == "E")
                        {
                            // The E branch passes ExcgId.ToString() to its first lookup rather
                            // than strExchange.
                            DataTable dtOrderData = clsBALCommon.gobjclsTrdModify.getOrdersDetails(SlotQty, BuySell, lobjINT_ERRORRESPONCESEND.IntRespHeader.ExcgId.ToString());
                            if (dtOrderData.Rows.Count > 0)
                            {
                                // This branch compares the remaining quantity with "0.00", not
                                // "0", so a plain "0" takes the else path here.
                                if (dtOrderData.Rows[0]["ORD_QTY_REMAINING"].ToString() == "0.00")
                                {
                                    int ordserialno = 0, trdserialno = 0, internalCode = 0;

                                    trdserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dtOrderData.Rows[0][colTrdORD_TRD_SERIAL_NO].ToString());
                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dtOrderData.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    // dtOrderData is replaced by the quantity lookup, which is
                                    // keyed by the serial numbers just read from it. All later
                                    // reads and the insert use the new table.
                                    dtOrderData = null;
                                    dtOrderData = clsBALCommon.gobjclsTrdModify.GetmstrOrdersQty(SlotQty, lobjINT_ERRORRESPONCESEND.IntRespHeader.ExcgId.ToString(), BuySell, ordserialno, trdserialno);
                                    trdserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dtOrderData.Rows[0][colTrdORD_TRD_SERIAL_NO].ToString());
                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dtOrderData.Rows[0]["ORD_SERIAL_NO"].ToString());

                                    // The internal code comes from the EQ_ member of the enum,
                                    // converted through its string form with ConvertToInt, whereas
                                    // the D and G branches use Convert.ToInt32.
                                    internalCode = clsBALCommon.gobjclsFunction.ConvertToInt(EnumInternalTranscode.EQ_TRADE_MODIFICATION_COMPLETED_DUE_TO_INTERNAL_CODING.ToString());
                                    trdserialno = trdserialno + 1;
                                    ordserialno = ordserialno + 1;
                                    if (dtOrderData.Rows[0][colTrdORD_ORD_COUNTER_BROKER_CODE].ToString() == string.Empty)
                                    {
                                        strSenderType = "CB";
                                    }
                                    else
                                    {
                                        strSenderType = dtOrderData.Rows[0][colTrdORD_ORD_COUNTER_BROKER_CODE].ToString();
                                    }
                                    strSourceFlg = dtOrderData.Rows[0]["ORD_SOURCE_FLG"].ToString();
                                    strOrdGiveUpFlg = dtOrderData.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                                    strOrdProductID = dtOrderData.Rows[0]["Ord_ProductID"].ToString();
                                    strOrdOrigin = dtOrderData.Rows[0]["Ord_Origin"].ToString();
                                    // The insert receives the advanced trade serial together with
                                    // the client, account, settler, quantity and internal code.
                                    // The order serial is not passed.
                                    clsBALCommon.gobjclsTrdModify.InsertIntoOrdersQty(dtOrderData, trdserialno, strNewClientCode, strNewAccCode, strNewSettler, strTradeQty, internalCode);

                                }
                                else
                                {
                                    // Unlike the D and G partial paths, both serial numbers here
                                    // are read from their own columns, with no overwrite.
                                    int trdserialno = 0, ordserialno = 0, internalCode = 0;

                                    trdserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dtOrderData.Rows[0][colTrdORD_TRD_SERIAL_NO].ToString());
                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrderData.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    internalCode =clsBALCommon.gobjclsFunction.ConvertToInt(EnumInternalTranscode.EQ_TRADE_MODIFICATION_COMPLETED_DUE_TO_INTERNAL_CODING.ToString());
                                    if (dtOrderData.Rows[0][colTrdORD_ORD_COUNTER_BROKER_CODE].ToString() == string.Empty)
                                    {
                                        strSenderType = "CB";
                                    }
                                    else
                                    {
                                        strSenderType = dtOrderData.Rows[0][colTrdORD_ORD_COUNTER_BROKER_CODE].ToString();
                                    }
                                    strSourceFlg = dtOrderData.Rows[0]["ORD_SOURCE_FLG"].ToString();
                                    strOrdProductID = dtOrderData.Rows[0]["Ord_ProductID"].ToString();
                                    strOrdOrigin = dtOrderData.Rows[0]["Ord_Origin"].ToString();
                                    ordserialno = ordserialno + 1;
                                    trdserialno = trdserialno + 1;

                                    // The lookup is keyed by the advanced order serial, not by the
                                    // order number as in the D and G branches, and it uses
                                    // strExchange.
                                    DataTable dts = clsBALCommon.gobjclsTrdModify.GetEqOrdersQty(ordserialno, strExchange, BuySell);

                                    string strOrderStatus = dts.Rows[0]["ORD_STATUS"].ToString();
                                    ordserialno = clsBALCommon.gobjclsFunction.ConvertToInt( dts.Rows[0]["ORD_SERIAL_NO"].ToString());
                                    trdserialno =clsBALCommon.gobjclsFunction.ConvertToInt( dts.Rows[0][colTrdORD_ORD_NO].ToString());
                                    // dts is cleared and then reassigned by one of the two status
                                    // lookups below, since the conditions cover both outcomes of
                                    // the status test.
                                    dts = null;

                                    // For status "C" the lookup also takes the order serial.
                                    // Otherwise it is keyed only by order number and exchange.
                                    if (strOrderStatus == "C")
                                    {
                                        dts = clsBALCommon.gobjclsTrdModify.GetOrderStatusC(trdserialno, lobjINT_ERRORRESPONCESEND.IntRespHeader.ExcgId.ToString(), ordserialno);
                                    }
                                    else if (strOrderStatus != "C")
                                    {

                                        dts = clsBALCommon.gobjclsTrdModify.GetOrderStatusNotC(trdserialno, lobjINT_ERRORRESPONCESEND.IntRespHeader.ExcgId.ToString());

                                    }
                                    // Unlike the D and G branches, the order serial is advanced
                                    // before the first insert. For example, 20 from dts gives
                                    // inserts with 21 and 22 and an update with 22.
                                    ordserialno = ordserialno + 1;
                                    clsBALCommon.gobjclsTrdModify.InsertIntoOrdersStatus(dts, ordserialno, strNewClientCode, strNewAccCode, strNewSettler, strTradeQty, internalCode);
                                    // An empty status result returns right after the first insert,
                                    // so gbEQModDone is not set and the re-enable block is
                                    // skipped.
                                    if (dts.Rows.Count == 0)
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        ordserialno = ordserialno + 1;
                                        clsBALCommon.gobjclsTrdModify.InsertIntoOrdersStatus(dts, ordserialno, strNewClientCode, strNewAccCode, strNewSettler, strTradeQty, internalCode);
                                        // The serial update is keyed by dts's order number, read
                                        // as a double, and its security id, and it takes the
                                        // serial used in the second insert.
                                        clsBALCommon.gobjclsTrdModify.GetUpdateSerialNo(ordserialno, clsBALCommon.gobjclsFunction.ConvertToDouble( dts.Rows[0][colTrdORD_ORD_NO].ToString()), dts.Rows[0][colTrdORD_SECURITY_ID].ToString());

                                    }
                                }
                                // Set only when this path did not return early at the empty status
                                // check above.
                                clsVariables.gbEQModDone = true;
                            }
                        }

                    }
                    // The re-enable block is reached after normal completion, including the
                    // skipped user type and unmatched segment cases. It is not reached after any
                    // early return or an exception.
                    btnRefresh.Enabled = true;
                    btnRectify.Enabled = true;
                    btnClose.Enabled = true;
                    btnShow.Enabled = true;
                    grpOrderDetails.Enabled = true;
                    grpClientRectification.Enabled = true;
                    grpFrame.Enabled = true;
                    grpOMSId.Enabled = true;
                    grpSecCli.Enabled = true;
                    grpOMS.Enabled = true;
                   

                }
                catch (Exception e)
                {
                    // Any exception is logged with LOW criticality and not rethrown. Whatever was
                    // written before it stays written, and the re-enable block is skipped.
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.TRACING, "BulkCCC", "BulkCCC_mobjSocket_TC_INT_DRV_TRADE_MODIFY_RSP_Recieved", e, string.Empty, EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, EnumRequestType.HANDLED_EXCEPTION);
                }

            }
            
        }
    
        /// <summary>
        /// Hands placement of the form to SettingsManager, passing 0 as the second argument.
        /// </summary>
        private void SetPositionForForm()
        {
            SettingsManager.SetFormPosition(this, 0);
        }
        /// <summary>
        /// Fills the exchange combo box from EXCH_MASTER. The "ALL" row is skipped, and when
        /// neither gblnBSEDrv nor gblnNSEDrv is set, only "BSE" is added.
        /// </summary>
        private void populateExchange()
        {
            try
            {
                // The list is cleared first, so calling this again does not duplicate entries.
                cboExch.Items.Clear();
                string lstrexchDetatils = "select EXM_EXCH_ID from EXCH_MASTER ";
                DataTable dtExchDetatils = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(lstrexchDetatils);
                if (dtExchDetatils != null && dtExchDetatils.Rows.Count > 0)
                {
                    for (int i = 0; i < dtExchDetatils.Rows.Count; i++)
                    {
                        // The query selects EXM_EXCH_ID, but the code reads "exm_exch_id". DataRow
                        // lookup by column name falls back to a case-insensitive match, so the
                        // column is still found.
                        if (dtExchDetatils.Rows[i]["exm_exch_id"].ToString() != "ALL")
                        {
                            if (clsVariables.gblnBSEDrv ||clsVariables.gblnNSEDrv)
                            {
                                cboExch.Items.Add(dtExchDetatils.Rows[i]["exm_exch_id"].ToString());
                            }
                            else if (dtExchDetatils.Rows[i]["exm_exch_id"].ToString() == "BSE")
                            {
                                cboExch.Items.Add(dtExchDetatils.Rows[i]["exm_exch_id"].ToString());
                            }
                        }
                    }
                    // If the loop added nothing, for example with both flags off and no BSE row,
                    // setting index 0 on an empty list throws. That exception is caught and logged
                    // below.
                    cboExch.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.TRACING, "frmBulkClientCodeCorrection", "BulkCCC_populateExchange", ex, string.Empty, EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, EnumRequestType.HANDLED_EXCEPTION);
            }
        }
        
        /// <summary>
        /// Clears the text of every grid cell and switches the visible columns by exchange.
        /// </summary>
        private void SecurityContractDisplay()
        {
            try
            {
                // The range spans from the first cell to the last row and column, so all cell text
                // is reset before the columns are switched.
                fpBuySellOrdDetails_Sheet1.Cells[0, 0, fpBuySellOrdDetails_Sheet1.Rows.Count - 1, fpBuySellOrdDetails_Sheet1.Columns.Count - 1].ResetText();

                // "NSE" shows only the security id column. Any other exchange text shows the
                // instrument, symbol, expiry, strike and option type columns and hides the
                // security id column.
                if (cboExch.Text == "NSE")
                {
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_INSTR].Visible = false;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SYMBOL].Visible = false;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = false;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_STRIKEPRICE].Visible = false;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_OPTTYPE].Visible = false;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SECURITY_ID].Visible = true;
                }
                else
                {
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_INSTR].Visible = true;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SYMBOL].Visible = true;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = true;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_STRIKEPRICE].Visible = true;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_OPTTYPE].Visible = true;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SECURITY_ID].Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.TRACING, "frmBulkClientCodeCorrection", "BulkCCC_SecurityContractDisplay", ex, string.Empty, EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, EnumRequestType.HANDLED_EXCEPTION);
            }
        }
        /// <summary>
        /// Fills the security combo box from ResOMSId using the "SEC" selector and the current
        /// exchange, OMS-id radio state, OMS id and instrument.
        /// </summary>
        private void PopulateSecurity()
        {
            try
            {
                DataTable dtSecurityId = null;
                dtSecurityId = clsBALCommon.gobjclsBulkClientCodeCorr.ResOMSId("SEC", cboExch.Text, rdoOMSId.Checked, cboInstOmsId.Text, cboInstrument.Text);
                // The list is cleared before the null check. When the lookup returns no rows, the
                // list is left empty and no "ALL" entry is added.
                cboSecurityId.Items.Clear();
                if (dtSecurityId != null && dtSecurityId.Rows.Count > 0)
                {
                    // "ALL" is always the first entry and is selected by default. Each security id
                    // from the result then follows in row order.
                    cboSecurityId.Items.Add("ALL");
                    cboSecurityId.Text = "ALL";
                    for (int i = 0; i < dtSecurityId.Rows.Count; i++)
                    {
                        cboSecurityId.Items.Add(dtSecurityId.Rows[i][colTrdORD_SECURITY_ID].ToString());
                        if (cboSecurityId.Text == string.Empty)
                        {
                            cboSecurityId.Text = dtSecurityId.Rows[i][colTrdORD_SECURITY_ID].ToString();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.TRACING, "frmBulkClientCodeCorrection", "BulkCCC_PopulateSecurity", ex, string.Empty, EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, EnumRequestType.HANDLED_EXCEPTION);
            }
        }
    }
}
