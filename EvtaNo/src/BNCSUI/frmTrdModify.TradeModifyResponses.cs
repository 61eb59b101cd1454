/*
 * Processes the two socket replies to a trade-modify request on this form, and runs the client
 * picker that fills in a new client code. Either socket handler may be called off the UI thread,
 * so each re-invokes itself through Invoke and does its work only on the UI thread. There it
 * decodes the bytes into a structure with clsBALCommon.ConvertByteTOStructure and calls Twiddle
 * before reading any field. The TRD_MOD_RESP handler checks ErrorId and, on zero, either forwards
 * the reply to the MDI form or validates the settlor and calls SendRemoteTradeModifyReq. The
 * TRADE_MODIFY_RSP handler resolves the client and settlor, writes new order and status rows for
 * segment D, G or E, closes the form and refreshes the previous- and pending-trades forms. State
 * is shared through clsVariables flags, the tradeModifyResp field, the tmr_ReqClientCode timer and
 * the form references held by clsMain.gobjFrmMdi.
 */
using System;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Data;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    public partial class frmTrdModify : Form
    {
   #region - Clearing and Trading System - Modify confirmation event
     /// <summary>
     /// Handles the modify confirmation. Its work, in order, is: decode the reply, stop the
     /// client-code timer, pick controls by ErrorId, resolve the client and settlor, validate the
     /// client, and write the segment's order and status rows. It then closes this form and
     /// refreshes the trade list forms. An early return at any of these checks leaves the form
     /// open.
     /// </summary>
     private void mobjSocket_TC_INT_TRADE_MODIFY_RSP_Recieved(byte[] pbyteReceived)
   {
   try
   {
       // The socket can raise this event on a worker thread, and the controls may only be touched
       // on the thread that created them.
       if (this.InvokeRequired)
       {
           // Invoke runs this same method again on the UI thread with the same byte array and
           // blocks until it finishes. The nested call then takes the else branch, so the work is
           // never done twice.
           this.Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_TRADE_MODIFY_RSP_Recieved), new object[] { pbyteReceived });
       }
       else
       {
           // This instance only supplies the runtime type for the conversion; the next line
           // replaces it with the decoded result.
           INT_ERRORRESPONCESEND target = new INT_ERRORRESPONCESEND();
           target = (INT_ERRORRESPONCESEND)(clsBALCommon.ConvertByteTOStructure(pbyteReceived, target.GetType()));
           // Every field read below happens after this call, so any new field access has to stay
           // after it.
           target.Twiddle();
           
           // The trade number arrives as text in the ErrorMessage field. It keys every order
           // lookup below, and the E branch later overwrites it with an order number.
           double lTradeNo = clsBALCommon.gobjclsFunction.ConvertToDouble(target.ErrorMessage);
           clsBALCommon.gobjclsSystemMessages.SendSystemMessage("TRADE MODIFICATION SENT TO EXCHANGE   TRADE NO: " + lTradeNo);
           // These three steps run before the ErrorId check, so the flag is raised and the timer
           // is halted even when the method returns early at -28.
           clsVariables.ClientCodeResp = true;
            tmr_ReqClientCode.Enabled = false;
           tmr_ReqClientCode.Stop();
           // For ErrorId -28 only Close and the new client and settlor boxes are re-enabled, and
           // the method returns. Nothing is written and the form stays open. Every other ErrorId
           // falls through to the database work below.
           if (target.IntRespHeader.ErrorId == -28)
           {
               btnClose.Enabled = true;
               txtNewClientId.Enabled = true;
               txtNewSettler.Enabled = true;
               return;
           }
           else
           {
               // For any other ErrorId every input used below is re-enabled first. A later early
               // return, such as a failed client check, therefore leaves an editable form.
               txtClientId.Enabled = true;
               txtNewClientId.Enabled = true;
               txtNewSettler.Enabled = true;
               txtTrdQty.Enabled = true;
               btnClose.Enabled = true;
           }
           
           {
               // These values are filled from the text boxes and the looked-up order rows, then
               // passed to whichever segment's insert calls run.
               string strClientCode =  string.Empty;
               string strSettor =  string.Empty;
               string strIntDRVGivUpBroker =  string.Empty;
               string strQty = string.Empty;
               string strClientType = string.Empty;
               string cOrderSource = string.Empty;
               string cOrderGUP = string.Empty;
               string cProd = string.Empty;
               string cOrderOrigin = string.Empty;
               string cAccCode = string.Empty;
               
               // lSerialNo is set only in the E branch. lTrdNo and lTrdSerial carry the serial
               // numbers that are read, incremented and passed to the inserts.
               int lSerialNo = 0;
               int lTrdNo;
               int lTrdSerial = 0;
               
               // Without client-code correction, the original client and settlor boxes are used,
               // both trimmed. With correction, the new client box is used and the settlor is
               // chosen from the client type.
               if (!clsVariables.ClientCodeCorrection)
               {
                   strClientCode = txtClientId.Text.Trim();
                   strSettor = txtsettler.Text.Trim();
               }
               else
               {
                   strClientCode = txtNewClientId.Text;
                   // The client type returned here selects the settlor rule in the chain below.
                   strClientType  = clsBALCommon.gobjclsValidation.GetClientType(strClientCode);
                   // Worked cases: FI with settlor text "S1" gives "S1". FI with a blank box gives
                   // "INST". NC with a blank box gives the Settlor of the first ExchUserDetail
                   // entry. Any other type gives the trimmed box text, which can be empty.
                   if (strClientType == "FI" && txtNewSettler.Text != string.Empty)
                   {
                       strSettor = txtNewSettler.Text.Trim();
                   }
                   else if (strClientType == "FI" && txtNewSettler.Text == string.Empty)
                   {
                       // A fixed settlor value used only for FI clients whose new settlor box is
                       // empty.
                       strSettor = "INST";
                   }             
                   else if (strClientType == "NC" && txtNewSettler.Text == string.Empty)
                   {
                       // Reads element 0 of ExchUserDetail, so that collection needs at least one
                       // entry whenever an NC client is saved with a blank settlor.
                       strSettor = clsVariables.ExchUserDetail[0].Settlor.ToString();
                   }
                   else if (strClientType == "NC" && txtNewSettler.Text != string.Empty)
                   {
                       strSettor = txtNewSettler.Text.Trim();
                   }
                   else
                   {
                       strSettor = txtNewSettler.Text.Trim();
                   }
               }

               // The quantity stays text and is passed unchanged as a string to every insert call
               // below.
               strQty = txtTrdQty.Text.Trim();

               // The client codes PRO and OWN skip ValidateClient; every other code must pass it.
               if (strClientCode != "PRO" && strClientCode != "OWN")
               {
                // A failed check returns before any database write and before the form closes, so
                // the user can still correct the client.
                if (!clsBALCommon.gobjclsValidation.ValidateClient(strClientCode))
                {
                    return;
                }
               }

               // Users of type OPERATOR_SPEEDEX_USER skip all database work but still reach the
               // close-and-refresh step at the end.
               if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
               {
                   // The D and G lookups, and GetEqOrdersQty in E, are keyed by this text. The
                   // other E lookups and the "C" status lookups pass ExcgId.ToString() instead.
                   string strExchange = clsBALCommon.gobjclsFunction.getString(target.IntRespHeader.ExcgId);
                   // Segment selects the method family: D uses the Drv methods, G the Cmd methods
                   // and E the Orders/Eq methods. Any other segment writes nothing and goes
                   // straight to closing the form.
                   if (target.IntRespHeader.Segment.ToString() == "D")
                   {
                       // Fetches the order row for this trade number and buy/sell side. Only row 0
                       // of each table below is read.
                       DataTable ltabTradeModData = clsBALCommon.gobjclsTrdModify.getDrvOrdAfterIntModResp(lTradeNo, txtBuySell.Text, strExchange);
                       // When no row is found, nothing is written and gbDRVModDone stays unset.
                       // Otherwise ORD_QTY_REMAINING is compared as text with exactly "0" to
                       // choose the fully traded path; a value such as "0.00" takes the other
                       // path.
                       if (ltabTradeModData.Rows.Count > 0)
                       {
                           //// IF FULLY TRADED ~~START
                           if (ltabTradeModData.Rows[0]["ORD_QTY_REMAINING"].ToString() == "0")
                           {
                               // The first row's trade serial and serial number key a second
                               // lookup, whose row 0 then supplies the values actually used.
                               lTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                               lTrdSerial = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_SERIAL_NO"].ToString());
                               DataTable ltabTrdSrlData = clsBALCommon.gobjclsTrdModify.GetDrvOrdAfterIntModRespStatus(lTradeNo, strExchange, txtBuySell.Text, lTrdSerial, lTrdNo);
                               // Both numbers are replaced by the second lookup's values before
                               // being incremented.
                               lTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTrdSrlData.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                               lTrdSerial = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTrdSrlData.Rows[0]["ORD_SERIAL_NO"].ToString());
                               // The confirmation transcode's numeric value becomes the status
                               // stored on the new rows.
                               int iStatus = Convert.ToInt32((int)(clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_MODIFY_CONFIRMATION));

                               // Each new row takes the next serial. For example,
                               // ORD_TRD_SERIAL_NO 7 and ORD_SERIAL_NO 3 are inserted as 8 and 4.
                               lTrdNo = lTrdNo + 1;
                               lTrdSerial = lTrdSerial + 1;

                               // An empty counter broker code is stored as "CB". Any other value
                               // is copied as it is.
                               if (ltabTrdSrlData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                                    {
                                        strIntDRVGivUpBroker = "CB";
                                    }
                                    else
                                    {
                                        strIntDRVGivUpBroker = ltabTrdSrlData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                                    }
                               cOrderSource = ltabTrdSrlData.Rows[0]["ORD_SOURCE_FLG"].ToString();
                               cOrderGUP = ltabTrdSrlData.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                               cProd = ltabTrdSrlData.Rows[0]["Ord_ProductID"].ToString();
                               cOrderOrigin = ltabTrdSrlData.Rows[0]["Ord_Origin"].ToString();
                               // The account code comes from the client code resolved above, so a
                               // corrected client also gets its own account code.
                               cAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strClientCode);
                               // Writes the new derivative order row from the second lookup's
                               // data, with the resolved client, settlor, broker code, flags,
                               // quantity and incremented serials.
                               clsBALCommon.gobjclsTrdModify.InsertIntoDrvOrders(ltabTrdSrlData, strClientCode, cAccCode, strIntDRVGivUpBroker, strSettor, cOrderSource, cOrderGUP, 
                                    cProd,  cOrderOrigin, lTrdSerial, lTrdNo, iStatus, strQty);
                               ////FULLY TRADED ~~END.
                           }
                           else
                           {
                               // Partly traded path: serial number, order number and trade serial
                               // are read from the first lookup's row.
                               lTrdSerial = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_SERIAL_NO"].ToString());
                               int iTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_ORDER_NO"].ToString());
                               lTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                               
                               int iStatus = Convert.ToInt32((int)(clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_MODIFY_CONFIRMATION));

                               if (ltabTradeModData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                               {
                                   strIntDRVGivUpBroker = "CB";
                               }
                               else
                               {
                                   strIntDRVGivUpBroker = ltabTradeModData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                               }
                               cOrderSource = ltabTradeModData.Rows[0]["ORD_SOURCE_FLG"].ToString();
                               cOrderGUP = ltabTradeModData.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                               cProd = ltabTradeModData.Rows[0]["Ord_ProductID"].ToString();
                               cOrderOrigin = ltabTradeModData.Rows[0]["Ord_Origin"].ToString();
                               // lTrdNo is incremented here but replaced a few lines down by the
                               // serial read from the quantity lookup, which is the value every
                               // later call receives.
                               lTrdNo = lTrdNo + 1;
                               lTrdSerial = lTrdSerial + 1;
                               {
                                   // Looks up the order by order number and side. Its row 0
                                   // supplies the status, the serial number passed on as lTrdNo
                                   // and the order number passed on as iTrdNo.
                                   DataTable ltabChkUpDRVQty = clsBALCommon.gobjclsTrdModify.GetAfterIntModRespDrvOrdQty(iTrdNo, strExchange, txtBuySell.Text);
                                   string strChkStatus = ltabChkUpDRVQty.Rows[0]["ORD_STATUS"].ToString();
                                   lTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabChkUpDRVQty.Rows[0]["ORD_SERIAL_NO"].ToString());
                                   iTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabChkUpDRVQty.Rows[0]["ORD_ORDER_NO"].ToString());
                                   // When the status is "C", the table is replaced by a status
                                   // lookup keyed also by the serial. Otherwise the quantity table
                                   // itself is kept for the row check and serial update below.
                                   if (strChkStatus == "C")
                                   {
                                       ltabChkUpDRVQty = null;
                                       ltabChkUpDRVQty = clsBALCommon.gobjclsTrdModify.GetAfterIntModRespDrvOrdStat(iTrdNo, target.IntRespHeader.ExcgId.ToString(), txtBuySell.Text, lTrdNo);
                                   }
                                   lTrdSerial = lTrdSerial + 1;
                                   cAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strClientCode);

                                   // The first status row is built from the original order data,
                                   // ltabTradeModData, and not from the lookup table.
                                   clsBALCommon.gobjclsTrdModify.InsertIntiDrvOrdStatus(ltabTradeModData, lTrdNo, strClientCode, cAccCode, strSettor, cOrderSource, cOrderGUP, 
                                    cProd, cOrderOrigin, iTrdNo, strIntDRVGivUpBroker, iStatus, strQty);
                                   // A second status row and the serial update run only when the
                                   // status lookup above returned rows.
                                   if (ltabChkUpDRVQty.Rows.Count > 0)
                                   {
                                       lTrdSerial = lTrdSerial + 1;
                                       clsBALCommon.gobjclsTrdModify.InsertIntiDrvOrdStatus(ltabTradeModData, lTrdNo, strClientCode, cAccCode, strSettor, 
                                       cOrderSource, cOrderGUP, cProd, cOrderOrigin, iTrdNo, strIntDRVGivUpBroker, iStatus, strQty);
                                       // Updates the pending serial using lTrdNo, the lookup row's
                                       // order number parsed as a double, and its security id.
                                       clsBALCommon.gobjclsTrdModify.GetUpdatePendingDrvOrdSerialNo(lTrdNo, clsBALCommon.gobjclsFunction.ConvertToDouble(ltabChkUpDRVQty.Rows[0]["ORD_ORDER_NO"].ToString()), ltabChkUpDRVQty.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString());
                                   }
                               }
                           }
                           // The done flag is set whenever the first lookup found a row, whichever
                           // path ran.
                           clsVariables.gbDRVModDone = true;
                       }
                   }
                   else if (target.IntRespHeader.Segment.ToString() == "G")
                   {
                       // Mirrors the D branch with the Cmd lookup and insert methods, and sets
                       // gbCMDModDone at the end.
                       DataTable ltabTradeModData = clsBALCommon.gobjclsTrdModify.getCmdOrdAfterIntModResp(lTradeNo, txtBuySell.Text, strExchange);
                       // An empty result writes nothing and leaves gbCMDModDone unset. The fully
                       // traded test again compares ORD_QTY_REMAINING with exactly "0".
                       if (ltabTradeModData.Rows.Count > 0)
                       {
                           //// IF FULLY TRADED ~~START
                           if (ltabTradeModData.Rows[0]["ORD_QTY_REMAINING"].ToString() == "0")
                           {
                               // The first row's serials key the status lookup; its row 0 then
                               // replaces both values before they are incremented.
                               lTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                               lTrdSerial = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_SERIAL_NO"].ToString());
                               DataTable ltabTrdSrlData = clsBALCommon.gobjclsTrdModify.GetCmdOrdAfterIntModRespStatus(lTradeNo, strExchange, txtBuySell.Text, lTrdSerial, lTrdNo);
                               lTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTrdSrlData.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                               lTrdSerial = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTrdSrlData.Rows[0]["ORD_SERIAL_NO"].ToString());
                               int iStatus = Convert.ToInt32((int)(clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_MODIFY_CONFIRMATION));

                               lTrdNo = lTrdNo + 1;
                               lTrdSerial = lTrdSerial + 1;

                               if (ltabTrdSrlData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                               {
                                   strIntDRVGivUpBroker = "CB";
                               }
                               else
                               {
                                   strIntDRVGivUpBroker = ltabTrdSrlData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                               }
                               cOrderSource = ltabTrdSrlData.Rows[0]["ORD_SOURCE_FLG"].ToString();
                               cOrderGUP = ltabTrdSrlData.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                               cProd = ltabTrdSrlData.Rows[0]["Ord_ProductID"].ToString();
                               cOrderOrigin = ltabTrdSrlData.Rows[0]["Ord_Origin"].ToString();
                               cAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strClientCode);
                               // Unlike the D insert, this call receives the trade number as an
                               // int. Convert.ToInt32 rounds a double to the nearest integer and
                               // throws OverflowException outside the int range.
                               clsBALCommon.gobjclsTrdModify.InsertIntoCmdOrders(ltabTrdSrlData, strClientCode, cAccCode, strIntDRVGivUpBroker, strSettor, cOrderSource, cOrderGUP, 
                                    cProd, cOrderOrigin, Convert.ToInt32(lTradeNo), lTrdNo, iStatus, strQty);
                               ////FULLY TRADED ~~END.
                           }
                           else
                           {
                               // Partly traded path: the order number is trimmed before conversion
                               // here, unlike in the D branch.
                               lTrdSerial = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_SERIAL_NO"].ToString());
                               int iTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_ORDER_NO"].ToString().Trim());
                               lTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                               int iStatus = Convert.ToInt32((int)(clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_MODIFY_CONFIRMATION));
                               if (ltabTradeModData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                               {
                                   strIntDRVGivUpBroker = "CB";
                               }
                               else
                               {
                                   strIntDRVGivUpBroker = ltabTradeModData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                               }
                               cOrderSource = ltabTradeModData.Rows[0]["ORD_SOURCE_FLG"].ToString();
                               cOrderGUP = ltabTradeModData.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                               cProd = ltabTradeModData.Rows[0]["Ord_ProductID"].ToString();
                               cOrderOrigin = ltabTradeModData.Rows[0]["Ord_Origin"].ToString();
                               lTrdNo = lTrdNo + 1;
                               lTrdSerial = lTrdSerial + 1;
                               {
                                   // Quantity lookup by order number and side. Its row 0 replaces
                                   // lTrdNo with the serial number and iTrdNo with the order
                                   // number.
                                   DataTable ltabChkUpCmdQty = clsBALCommon.gobjclsTrdModify.GetAfterIntModRespCmdOrdQty(iTrdNo, strExchange, txtBuySell.Text);
                                   string strChkStatus = ltabChkUpCmdQty.Rows[0]["ORD_STATUS"].ToString();
                                   lTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabChkUpCmdQty.Rows[0]["ORD_SERIAL_NO"].ToString());
                                   iTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabChkUpCmdQty.Rows[0]["ORD_ORDER_NO"].ToString());
                                   // Status "C" swaps in the status lookup keyed by exchange id
                                   // text, side and serial. Any other status keeps the quantity
                                   // table.
                                   if (strChkStatus == "C")
                                   {
                                       ltabChkUpCmdQty = null;
                                       ltabChkUpCmdQty = clsBALCommon.gobjclsTrdModify.GetAfterIntModRespCmdOrdStat(iTrdNo, target.IntRespHeader.ExcgId.ToString(), txtBuySell.Text, lTrdNo);
                                   }
                                   lTrdSerial = lTrdSerial + 1;
                                   cAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strClientCode);

                                   // The first status row is built from ltabTradeModData, like the
                                   // D branch.
                                   clsBALCommon.gobjclsTrdModify.InsertIntiCmdOrdStatus(ltabTradeModData, lTrdNo, strClientCode, cAccCode, strSettor, cOrderSource, cOrderGUP, 
                                    cProd, cOrderOrigin, iTrdNo, strIntDRVGivUpBroker, iStatus, strQty);
                                   // The extra status row and the serial update run only for a
                                   // non-empty status lookup.
                                   if (ltabChkUpCmdQty.Rows.Count > 0)
                                   {
                                       lTrdSerial = lTrdSerial + 1;
                                       clsBALCommon.gobjclsTrdModify.InsertIntiCmdOrdStatus(ltabTradeModData, lTrdNo, strClientCode, cAccCode, strSettor, 
                                       cOrderSource, cOrderGUP, cProd, cOrderOrigin, iTrdNo, strIntDRVGivUpBroker, iStatus, strQty);
                                       // The serial update takes the order number and security id
                                       // from the lookup table's row 0.
                                       clsBALCommon.gobjclsTrdModify.GetUpdatePendingCmdOrdSerialNo(lTrdNo, clsBALCommon.gobjclsFunction.ConvertToDouble(ltabChkUpCmdQty.Rows[0]["ORD_ORDER_NO"].ToString()), ltabChkUpCmdQty.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString());
                                   }
                               }
                           }
                           // Set for any found row, whichever path wrote it.
                           clsVariables.gbCMDModDone = true;
                       }
                   }
                   else if (target.IntRespHeader.Segment.ToString() == "E")
                   {
                       // Equity path: the lookup is keyed by the exchange id's ToString text. Here
                       // the fully traded test compares ORD_QTY_REMAINING with "0.00", not "0".
                       DataTable ltabTradeModData = clsBALCommon.gobjclsTrdModify.getOrdersDetails(lTradeNo, txtBuySell.Text, target.IntRespHeader.ExcgId.ToString());
                       // No row means no write, and gbEQModDone stays unset.
                       if (ltabTradeModData.Rows.Count > 0)
                       {
                           //1ST ~~START
                           if (ltabTradeModData.Rows[0]["ORD_QTY_REMAINING"].ToString() == "0.00")
                           {
                               // The first row's serials key GetmstrOrdersQty, whose result then
                               // replaces the table and supplies the values used.
                               lTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                               lTrdSerial = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_SERIAL_NO"].ToString());
                               // From here on ltabTradeModData holds the quantity lookup's result,
                               // and the insert below reads from that table.
                               ltabTradeModData = null;
                               ltabTradeModData = clsBALCommon.gobjclsTrdModify.GetmstrOrdersQty(lTradeNo, 
                                  target.IntRespHeader.ExcgId.ToString(), txtBuySell.Text, lTrdSerial, lTrdNo);
                               lTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                               lTrdSerial = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_SERIAL_NO"].ToString());
                               // lSerialNo comes from the TC_INT_TRADE_MODIFY_RSP member through
                               // ConvertToInt. It is the last argument of both equity insert
                               // calls.
                               lSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_MODIFY_RSP.ToString());

                               lTrdNo = lTrdNo + 1;
                               lTrdSerial = lTrdSerial + 1;
                               if (ltabTradeModData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                               {
                                   strIntDRVGivUpBroker = "CB";
                               }
                               else
                               {
                                   strIntDRVGivUpBroker = ltabTradeModData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                               }
                               cOrderSource = ltabTradeModData.Rows[0]["ORD_SOURCE_FLG"].ToString();
                               cOrderGUP = ltabTradeModData.Rows[0]["ORD_GIVE_UP_FLG"].ToString();
                               cProd = ltabTradeModData.Rows[0]["Ord_ProductID"].ToString();
                               cOrderOrigin = ltabTradeModData.Rows[0]["Ord_Origin"].ToString();
                               cAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strClientCode);
                               // Writes the equity order row with the incremented trade serial,
                               // resolved client, account code, settlor, quantity and lSerialNo.
                               clsBALCommon.gobjclsTrdModify.InsertIntoOrdersQty(ltabTradeModData, lTrdNo, strClientCode, cAccCode, strSettor, strQty, lSerialNo);
                           }
                           else
                            //1ST ~~END.
                            //2ND~~START
                           {
                               // Partly traded path: here iTrdNo is read from ORD_SERIAL_NO, and
                               // it keys GetEqOrdersQty below.
                               lTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                               // The value read here is passed as the first argument of the
                               // GetEqOrdersQty lookup.
                               int iTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabTradeModData.Rows[0]["ORD_SERIAL_NO"].ToString());
                               lSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_MODIFY_RSP.ToString());
                               if (ltabTradeModData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString() == string.Empty)
                               {
                                   strIntDRVGivUpBroker = "CB";
                               }
                               else
                               {
                                   strIntDRVGivUpBroker = ltabTradeModData.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString();
                               }
                               cOrderSource = ltabTradeModData.Rows[0]["ORD_SOURCE_FLG"].ToString();
                               cProd = ltabTradeModData.Rows[0]["Ord_ProductID"].ToString();
                               cOrderOrigin = ltabTradeModData.Rows[0]["Ord_Origin"].ToString();
                               lTrdNo = lTrdNo + 1;
                               lTrdSerial = lTrdSerial + 1;
                               {
                                   // Its row 0 supplies the status, a new lTrdNo and a new
                                   // lTradeNo.
                                   DataTable ltabChkUpQty = clsBALCommon.gobjclsTrdModify.GetEqOrdersQty(iTrdNo, strExchange, txtBuySell.Text);
                                   string strChkStatus = ltabChkUpQty.Rows[0]["ORD_STATUS"].ToString();
                                   lTrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabChkUpQty.Rows[0]["ORD_SERIAL_NO"].ToString());
                                   // After this line lTradeNo holds the order number, not the
                                   // trade number parsed from the reply.
                                   lTradeNo = clsBALCommon.gobjclsFunction.ConvertToInt(ltabChkUpQty.Rows[0]["ORD_ORDER_NO"].ToString());
                                   // The table is cleared before one of the two status lookups
                                   // refills it.
                                   ltabChkUpQty = null;
                                   if (strChkStatus == "C")
                                   {
                                       // Status "C" uses the lookup keyed by order number,
                                       // exchange id text and serial.
                                       ltabChkUpQty = clsBALCommon.gobjclsTrdModify.GetOrderStatusC(lTradeNo, target.IntRespHeader.ExcgId.ToString(), lTrdNo);
                                   }
                                   else
                                   {
                                       // Any other status uses the lookup keyed only by order
                                       // number and exchange id text.
                                       ltabChkUpQty = clsBALCommon.gobjclsTrdModify.GetOrderStatusNotC(lTradeNo, target.IntRespHeader.ExcgId.ToString());
                                   }
                                   lTrdSerial = lTrdSerial + 1;
                                   cAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strClientCode);
                                   // Unlike D and G, both equity status rows are built from the
                                   // status lookup table, and the first is written before the
                                   // table's row count is checked.
                                   clsBALCommon.gobjclsTrdModify.InsertIntoOrdersStatus(ltabChkUpQty, lTrdNo, strClientCode, cAccCode, strSettor, strQty, lSerialNo);
                                   // An empty status table returns here. That skips gbEQModDone
                                   // and the close-and-refresh step, so the form stays open with
                                   // its inputs enabled.
                                   if (ltabChkUpQty.Rows.Count == 0)
                                   {
                                       return;
                                   }
                                   //3RD~~START
                                   else
                                   {
                                       // A second status row is written from the same table with
                                       // the same lTrdNo.
                                       lTrdSerial = lTrdSerial + 1;
                                       clsBALCommon.gobjclsTrdModify.InsertIntoOrdersStatus(ltabChkUpQty, lTrdNo, strClientCode, cAccCode, strSettor, strQty, lSerialNo);
                                       // The serial update takes the order number and security id
                                       // from the status table's row 0.
                                       clsBALCommon.gobjclsTrdModify.GetUpdateSerialNo(lTrdNo, clsBALCommon.gobjclsFunction.ConvertToDouble(ltabChkUpQty.Rows[0]["ORD_ORDER_NO"].ToString()), ltabChkUpQty.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString());
                                   }
                                   //3RD~~END.
                               }
                           }
                           //2ND~~END
                           clsVariables.gbEQModDone = true;
                       }
                   }
               }
               // Close does not end this method, so the refresh calls below still run after the
               // form is closed.
               this.Close();
               // The previous-trades form, if open, gets its controls enabled, its data reloaded
               // and IncDecHeight(false) applied.
               if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
               {
                   clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
                   clsMain.gobjFrmMdi.gobjfrmPreviousTrades.UpdateForm();
                   clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IncDecHeight(false);
               }
                // The pending-trades form, if open, only has its controls re-enabled.
                if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
               {
                   clsMain.gobjFrmMdi.gobjfrmPendingTrades.EnableControls(true);
               }
           }

       }
   }
   catch (Exception ex)
   {
       // Any exception from decoding, lookups or inserts is logged to file as SERIOUS. Nothing in
       // this method reverses inserts already made before the failure.
       clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_TO_FILE, "TrdModify", "mobjSocket_TC_INT_TRADE_MODIFY_RSP_Recieved", ex,
                                                  string.Empty, clsConstantsEnums.EnumCriticality.SERIOUS,
                                                  clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.SENT_REQUEST);
   }
   }
   #endregion
     #region-Clearing and Trading System- Modify Error Event
   /// <summary>
   /// Handles the reply to the trade-modify request. ErrorId 2 and 5 report a problem and restore
   /// the controls, 0 continues the modify, and any other value only stops the timer.
   /// </summary>
   private void mobjSocket_TC_INT_TRD_MOD_RESP_Received(byte[] pbyteReceived)
   {
       try
       {
           // Same cross-thread pattern as the confirmation handler: the nested Invoke call does
           // the work on the UI thread.
           if (this.InvokeRequired)
           {
               this.Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_TRD_MOD_RESP_Received), new object[] { pbyteReceived });
           }
           else
           {
               string strSegment = string.Empty;
               string strErrorMessage = string.Empty;
               // The segment is read before the reply is decoded. A failed lookup on the
               // instrument text ends in the catch before the timer is stopped.
               strSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInstr.Text];
               // The decoded reply is kept in the form field tradeModifyResp, which is also what
               // gets forwarded to the MDI form below.
               tradeModifyResp = (TRD_MOD_RESP)(clsBALCommon.ConvertByteTOStructure(pbyteReceived, tradeModifyResp.GetType()));
               tradeModifyResp.Twiddle();
               // The timer is halted for every ErrorId, before any branch returns.
               tmr_ReqClientCode.Enabled = false;
                   tmr_ReqClientCode.Stop();
               // ErrorId 2 and 5 take the same steps with different messages. They re-enable OK,
               // raise gbMultipleProdConversionCalled and gbErrorReceived, restore the
               // previous-trades form and return.
               if (tradeModifyResp.IntRespHeader.ErrorId == 2)
               {
                   clsBALCommon.gobjclsFunction.MessageBoxShow("Problem with the database. Contact system administrator.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                   btnOk.Enabled = true;
                   clsVariables.gbMultipleProdConversionCalled = true;
                   clsVariables.gbErrorReceived = true;
                   if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                   {
                       clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
                       clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IncDecHeight(false);
                   }
                   return;
               }
               // Same recovery as ErrorId 2, with the "No records found" message.
               if (tradeModifyResp.IntRespHeader.ErrorId == 5)
               {
                   clsBALCommon.gobjclsFunction.MessageBoxShow("No records found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                   clsVariables.gbMultipleProdConversionCalled = true;
                   clsVariables.gbErrorReceived = true;
                   btnOk.Enabled = true;
                   if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                   {
                       clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
                       clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IncDecHeight(false);
                   }
                   return;
               }
               // Only ErrorId 0 continues the modify. Any other value ends here with the timer
               // already stopped.
               if (tradeModifyResp.IntRespHeader.ErrorId == 0)
               {

                   // In mark-to-delivery mode, the MDI form receives the reply and this form sends
                   // nothing.
                   if (clsVariables.MarktoDelivery == true)
                   {

                       // The reply structure is passed to the MDI form, which routes it to the
                       // previous-trades handling.
                       clsMain.gobjFrmMdi.passTrdModifyRespToPrevTrades(tradeModifyResp);
                   }
                   else
                   {

                       //check whether the settlor being changed is valid or not
                       if (txtsettler.Text.Trim() != clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdSettler))
                       {
                           // This check runs only when the typed settlor differs from TrdSettler
                           // in the reply. An unchanged settlor goes straight to the send.
                           if (!clsBALCommon.gobjclsValidation.ValidateCustID
                            (strSegment, string.Empty, txtsettler.Text.Trim(), txtExch.Text.Trim(), out strErrorMessage))
                           {
                               // On failure the validator's message is shown in the label and OK
                               // is re-enabled, so the user can correct the settlor and retry.
                               lblErrorMsg.Text = strErrorMessage;
                               btnOk.Enabled = true;
                               return;
                           }
                       }
                       //Sending the modify request to the exchange
                       SendRemoteTradeModifyReq(strSegment, clsBALCommon.gobjclsFunction.ConvertToDouble(lQty), txtsettler.Text.Trim(), (HandInst == "0" ? "0" : HandInst));
                   }
               }
           }
       }
       catch (Exception ex)
       {
           // Exceptions from either branch are logged to file as SERIOUS.
           clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_TO_FILE, "TrdModify", "mobjSocket_TC_INT_CDX_TRD_MOD_RESP_Received", ex,
                                                      string.Empty, clsConstantsEnums.EnumCriticality.SERIOUS,
                                                      clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.SENT_REQUEST);
       }
#endregion

   }

        /// <summary>
        /// Opens the shared client list for this form, or reuses the open one. It seeds the list
        /// with the new client box text and subscribes SetClient to be called back when a client is
        /// chosen.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                // The list form is held by the MDI form, so one instance serves every form that
                // opens it. enumForm tells SetClient which form the choice belongs to.
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    // A new list is owned by the MDI form and shown without blocking.
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm =
                        clsConstantsEnums.EnumForms.FRM_CLIENT_LIST_TRD_MODIFY;
                    // Subscribes SetClient to the list's SetClientSent event.
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent +=
                        new frmClientList.SetClient(SetClient);
                    // The list starts from whatever is typed in the new client box.
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = this.txtNewClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    // An already open list is retargeted to this form and seeded again before
                    // being activated.
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = this.txtNewClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm =
                        clsConstantsEnums.EnumForms.FRM_CLIENT_LIST_TRD_MODIFY;
                    // Subscribes SetClient again on the reused list.
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent +=
                        new frmClientList.SetClient(SetClient);
                    // Activate brings the existing list forward instead of creating a second one.
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                // Failures while opening the list are logged to file and the form carries on.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_TO_FILE,
                     "frmTrdModify",
                     "frmTrdModify_ShowClientList", ex, string.Empty, clsConstantsEnums.EnumCriticality.SERIOUS,
                   clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.SENT_REQUEST);
            }
        }

        /// <summary>
        /// Callback from the client list. It acts only when the choice was made for this form,
        /// copies the chosen client id, fills in that client's details, then closes the list and
        /// clears the MDI form's reference to it.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            // Choices tagged for other forms are ignored here.
            if (penumForm == clsConstantsEnums.EnumForms.FRM_CLIENT_LIST_TRD_MODIFY)
            {
                // The null check skips the copy when the list reference has already been cleared.
                if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                {
                    // The chosen id goes into the new client box, which the confirmation handler
                    // reads when client-code correction is on.
                    txtNewClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    // PopulateClientDetails runs after the id is set, so it works with the new
                    // value.
                    PopulateClientDetails();
                    // Clearing the reference after closing lets the next ShowClientList call
                    // create a fresh list instead of reusing a closed one.
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }
        }
        
    }
    
}
