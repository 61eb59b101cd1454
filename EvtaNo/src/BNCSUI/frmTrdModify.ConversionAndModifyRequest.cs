/*
 * Handles a trade product-conversion round trip for this form. SendTrdModReq fills a fixed-layout
 * request struct from the form's fields, calls Twiddle on it, serializes it and sends it through
 * the MDI form's SendDataToOrs. The conversion response handler turns the reply bytes back into a
 * struct and finds the matching traded order row in the table for the reply's segment. It rewrites
 * that row's product id, refreshes the previous and pending trades forms and closes this form. The
 * flag clsVariables.PreviousTradesRemoteClient is set by the sender and read by the response
 * handler to decide whether the local database update is skipped.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmTrdModify : Form
    {
        /// <summary>
        /// Receives the raw product-conversion response bytes. It may be raised off the UI thread,
        /// so it first re-enters itself on the form's thread before touching any control or shared
        /// form.
        /// </summary>
        private void mobjSocket_TC_INT_PRODUCT_CONVERSION_RESP_Recieved(byte[] pbyteReceived)
        {
            // Created first so that its runtime type can be passed to ConvertByteTOStructure as
            // the target layout of the parse below.
            InteractiveStructure.POSITION_TRANSFER_RESPONSE objData = new InteractiveStructure.POSITION_TRANSFER_RESPONSE();
            try
            {
                // To dela with invoke request of forms from the other threads.
                if (InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run this same method with the same
                    // bytes. The return stops the socket thread from processing the response a
                    // second time.
                    this.Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_PRODUCT_CONVERSION_RESP_Recieved), new object[] { pbyteReceived });
                    return;
                }

                // The bytes are mapped onto the struct and then Twiddle is called, the counterpart
                // of the Twiddle call made before sending in SendTrdModReq, so fields are read
                // only after both steps.
                objData = (InteractiveStructure.POSITION_TRANSFER_RESPONSE)clsBALCommon.ConvertByteTOStructure(pbyteReceived, objData.GetType());
                objData.Twiddle();

                // The client-code request timer is turned off as soon as a response has been
                // parsed, before any branch below can close the form.
                tmr_ReqClientCode.Enabled = false;
                tmr_ReqClientCode.Stop();

                // Buy/sell and exchange id have single quotes doubled because they are
                // concatenated directly into SQL string literals below.
                double execNo = objData.EXCH_TRADE_NO;
                string BuySell = clsBALCommon.gobjclsFunction.getString(objData.BUY_SELL_IND).Replace("'", "''");
                string Exchangeid = clsBALCommon.gobjclsFunction.getString(objData.IntRespHeader.ExcgId).Trim().Replace("'", "''");
                string sel;

                // True when SendTrdModReq sent the request as a remote or operator client. In that
                // case no local order row is updated. The previous trades form is refreshed, the
                // flag is reset for the next request and this form closes.
                if (clsVariables.PreviousTradesRemoteClient)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.UpdateForm();
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IncDecHeight(false);

                    }
                    clsVariables.PreviousTradesRemoteClient = false;
                    this.Close();
                    return;
                }

                // The reply's segment picks the order table: "E" uses orders, "D" uses drv_Orders
                // and "F" uses cdx_Orders. Any other segment skips the update but still refreshes
                // the other forms and closes.
                if (objData.IntRespHeader.Segment.ToString() == "E")
                {
                    // The subquery finds the highest ord_serial_no for this exchange trade number,
                    // side and exchange, and the outer filters repeat the same conditions. For
                    // example, rows with serial 3 and 7 for trade 5001, side 'B' return only 7.
                    sel = " select ord_serial_no from orders where ORD_TRD_EXCH_TRADE_NO =" + execNo.ToString()
                    + " and ord_serial_no = (select max(ord_serial_no) from orders where ORD_TRD_EXCH_TRADE_NO ="
                    + execNo.ToString() + " and ORD_BUY_SELL_IND = '" + BuySell + "' and ORD_EXCH_ID = '" + Exchangeid
                    + "') and ORD_BUY_SELL_IND = '" + BuySell + "' and ORD_EXCH_ID = '" + Exchangeid + "'";

                    DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sel);


                    // With no matching row nothing is updated, and the code falls through to the
                    // form refresh and close.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        int SerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0]["ORD_SERIAL_NO"].ToString());

                        // Each literal's Substring(0, 1) yields its first letter, so the reply's
                        // product id is compared with 'C', 'M', 'I' and 'E'. These letters differ,
                        // so at most one of the independent ifs in this segment builds an UPDATE.
                        if (clsBALCommon.gobjclsFunction.getString(objData.ToProductID).Trim() == "CASH".Substring(0, 1))
                        {
                            // The update is limited to status 'T' and the serial number found
                            // above, so only the single latest traded row for that trade has its
                            // product changed.
                            sel = "UPDATE ORDERS SET ORD_PRODUCTID='C' WHERE ORD_TRD_EXCH_TRADE_NO= " +
                                execNo.ToString() + " and ORD_EXCH_ID = '" + Exchangeid + "' and ORD_BUY_SELL_IND = '" +
                                BuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo.ToString();
                        }
                        if (clsBALCommon.gobjclsFunction.getString(objData.ToProductID).Trim() == "MARGIN".Substring(0, 1))
                        {
                            sel = "UPDATE ORDERS SET ORD_PRODUCTID='M' WHERE ORD_TRD_EXCH_TRADE_NO= " +
                              execNo.ToString() + " and ORD_EXCH_ID = '" + Exchangeid + "' and ORD_BUY_SELL_IND = '" +
                              BuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo.ToString();
                        }
                        if (clsBALCommon.gobjclsFunction.getString(objData.ToProductID).Trim() == "INTRADAY".Substring(0, 1))
                        {
                            sel = "UPDATE ORDERS SET ORD_PRODUCTID='I' WHERE ORD_TRD_EXCH_TRADE_NO= " +
                              execNo.ToString() + " and ORD_EXCH_ID = '" + Exchangeid + "' and ORD_BUY_SELL_IND = '" +
                              BuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo.ToString();
                        }
                        if (clsBALCommon.gobjclsFunction.getString(objData.ToProductID).Trim() == "E-MARGIN".Substring(0, 1))
                        {
                            sel = "UPDATE ORDERS SET ORD_PRODUCTID='E' WHERE ORD_TRD_EXCH_TRADE_NO= " +
                              execNo.ToString() + " and ORD_EXCH_ID = '" + Exchangeid + "' and ORD_BUY_SELL_IND = '" +
                              BuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo.ToString();
                        }

                        // Runs the statement last assigned to sel.
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(sel);
                    }
                }
                else if (objData.IntRespHeader.Segment.ToString() == "D")
                {
                    // Same latest-serial lookup as the equity branch, run against drv_Orders.
                    sel = " select ord_serial_no from drv_Orders where ORD_TRD_EXCH_TRADE_NO =" + execNo.ToString()
                    + " and ord_serial_no = (select max(ord_serial_no) from drv_Orders where ORD_TRD_EXCH_TRADE_NO ="
                    + execNo.ToString()
                     + " and ORD_BUY_SELL_IND = '" + BuySell + "' and ORD_EXCH_ID = '" + Exchangeid + "') "
                    + "and ORD_BUY_SELL_IND = '" + BuySell + "' and ORD_EXCH_ID = '" + Exchangeid + "'";

                    DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sel);


                    if (dt != null && dt.Rows.Count > 0)
                    {
                        int SerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0]["ORD_SERIAL_NO"].ToString());

                        // Only 'I' and 'M' targets are handled for this segment.
                        if (clsBALCommon.gobjclsFunction.getString(objData.ToProductID).Trim() == "INTRADAY".Substring(0, 1))
                        {
                            sel = "UPDATE drv_Orders SET ORD_PRODUCTID='I' WHERE ORD_TRD_EXCH_TRADE_NO= " +
                              execNo.ToString() + " and ORD_EXCH_ID = '" + Exchangeid + "' and ORD_BUY_SELL_IND = '" +
                              BuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo.ToString();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(objData.ToProductID).Trim() == "MARGIN".Substring(0, 1))
                        {
                            sel = "UPDATE drv_Orders SET ORD_PRODUCTID='M' WHERE ORD_TRD_EXCH_TRADE_NO= " +
                            execNo.ToString() + " and ORD_EXCH_ID = '" + Exchangeid + "' and ORD_BUY_SELL_IND = '" +
                            BuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo.ToString();
                        }

                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(sel);
                    }
                }
                else if (objData.IntRespHeader.Segment.ToString() == "F")
                {
                    // Same latest-serial lookup, run against cdx_Orders.
                    sel = " select ord_serial_no from cdx_Orders where ORD_TRD_EXCH_TRADE_NO =" + execNo.ToString()
                   + " and ord_serial_no = (select max(ord_serial_no) from cdx_Orders where ORD_TRD_EXCH_TRADE_NO ="
                   + execNo.ToString()
                    + " and ORD_BUY_SELL_IND = '" + BuySell + "' and ORD_EXCH_ID = '" + Exchangeid + "') "
                   + "and ORD_BUY_SELL_IND = '" + BuySell + "' and ORD_EXCH_ID = '" + Exchangeid + "'";

                    DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sel);


                    if (dt != null && dt.Rows.Count > 0)
                    {
                        int SerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0]["ORD_SERIAL_NO"].ToString());

                        // As in the derivatives branch, only 'I' and 'M' targets are handled here.
                        if (clsBALCommon.gobjclsFunction.getString(objData.ToProductID).Trim() == "INTRADAY".Substring(0, 1))
                        {
                            sel = "UPDATE cdx_Orders SET ORD_PRODUCTID='I' WHERE ORD_TRD_EXCH_TRADE_NO= " +
                              execNo.ToString() + " and ORD_EXCH_ID = '" + Exchangeid + "' and ORD_BUY_SELL_IND = '" +
                              BuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo.ToString();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(objData.ToProductID).Trim() == "MARGIN".Substring(0, 1))
                        {
                            sel = "UPDATE cdx_Orders SET ORD_PRODUCTID='M' WHERE ORD_TRD_EXCH_TRADE_NO= " +
                           execNo.ToString() + " and ORD_EXCH_ID = '" + Exchangeid + "' and ORD_BUY_SELL_IND = '" +
                            BuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo.ToString();
                        }

                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(sel);
                    }
                }

                // After the local update, the previous trades form is re-enabled and refreshed so
                // it shows the new product. The pending trades form only has its controls
                // re-enabled.
                if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.UpdateForm();
                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IncDecHeight(false);
                }
                if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPendingTrades.EnableControls(true);
                }
                // The form closes only on the success path. If an exception is thrown, the catch
                // block logs it and the form stays open.
                this.Close();

            }
            catch (Exception ex)
            {
                // Any failure in parsing, querying or refreshing is logged as critical, and the
                // method returns without rethrowing.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP_LOG,
                          "TrdModify", "mobjSocket_TC_INT_TRD_MOD_RESP_Received",
                          ex, "", clsConstantsEnums.EnumCriticality.CRITICAL,
                          clsConstantsEnums.EnumRespOutputColor.RED,
                          "", clsConstantsEnums.EnumRequestType.OTHER);
            }
        }

        /// <summary>
        /// Builds and sends the conversion request. It first decides whether this client is treated
        /// as remote, because only remote or operator users send to the server here. The response
        /// handler uses the same flag to skip the local table update.
        /// </summary>
        public void SendTrdModReq()
        {
            string ProductId;
            string secId;
            string segment;
            byte[] byteSendData = null;

            try
            {
                InteractiveStructure.INT_TRD_MOD_REQ objTrdModReq = new InteractiveStructure.INT_TRD_MOD_REQ();
                // The exchange id is padded to 6 characters to fill the fixed-width header field.
                objTrdModReq.intReqHeader.ExcgId = txtExch.Text.Trim().PadRight(6).ToCharArray();

                // The header length is the marshalled size of the whole request struct.
                objTrdModReq.intReqHeader.MsgLength = (System.Int16)Marshal.SizeOf(objTrdModReq);
                // This is an initial value for the flag. The client-code check below always
                // assigns it again before it is used.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                         || !clsBALCommon.gobjclsVariable.LocalClientStatus)
                {
                    clsVariables.PreviousTradesRemoteClient = true;
                }
                else
                {
                    clsVariables.PreviousTradesRemoteClient = false;
                }

                // An empty filter returns every client-master row. Only CM_ENTITY_ID is copied
                // into a one-column table used for the lookup below.
                DataRow[] DRClientCodes = clsVariables.gdtClientMaster.Select("");
                DataTable dt = new DataTable();
                dt.Columns.Add("CM_ENTITY_ID");
                if (DRClientCodes.Length > 0)
                {

                    foreach (DataRow _dr in DRClientCodes)
                    {
                        DataRow NewRow = dt.NewRow();
                        NewRow["CM_ENTITY_ID"] = _dr["CM_ENTITY_ID"];
                        dt.Rows.Add(NewRow);
                    }

                }

                // The client counts as known if its id is in the client master or the text equals
                // "PRO" ignoring case (untrimmed). Quotes are doubled for the DataTable filter
                // expression.
                if (dt.Select("CM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'").Length > 0 || txtClientId.Text.ToUpper() == "PRO")
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                        || !clsBALCommon.gobjclsVariable.LocalClientStatus)
                    {
                        clsVariables.PreviousTradesRemoteClient = true;
                    }
                    else
                    {
                        clsVariables.PreviousTradesRemoteClient = false;
                    }
                }
                else
                {
                    // An unknown client id is always treated as remote.
                    clsVariables.PreviousTradesRemoteClient = true;
                }
                // Nothing is sent unless the user is an operator user or the client is remote. For
                // example, a local non-operator user with a known client id leaves the flag false,
                // and the method builds no request.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                    || clsVariables.PreviousTradesRemoteClient)
                {
                    // Equity requests use the symbol text as the security id. Derivatives and
                    // currency requests use the snapshot id or the pending trades form's id,
                    // depending on clsVariables.TRDModifyCalled_PT.
                    if (cboInstr.Text == "EQUITY")
                    {
                        objTrdModReq.intReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_TRD_MOD_REQ_EQUITY;

                        objTrdModReq.intReqHeader.Segment = "E".PadRight(1).ToCharArray();

                        objTrdModReq.intReqHeader.SeqNo = 1010;

                        objTrdModReq.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);

                        objTrdModReq.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                        // The trade serial number is narrowed to a short to fit the request field.
                        objTrdModReq.TrdSerialNo = clsBALCommon.gobjclsFunction.ConvertToShort(lTrdSerialNo.ToString());
                        objTrdModReq.ExchTradeNo = lTrdExchNo;
                        // Convert.ToChar of a string needs exactly one character, and any other
                        // length throws. The catch block logs it and nothing is sent.
                        objTrdModReq.BuySell = Convert.ToChar(txtBuySell.Text);
                        // The product letter is looked up from txtNewClientId's text. If the key
                        // is absent, ProductId is null, Convert.ToChar throws
                        // ArgumentNullException, and the request is logged and not sent.
                        clsConstantsEnums.ProductValues.TryGetValue(txtNewClientId.Text, out ProductId);
                        objTrdModReq.c_ProductId = Convert.ToChar(ProductId);
                        // The security id is padded to 12 characters for the fixed-width field.
                        objTrdModReq.TrdSecurityId = txtSymbol.Text.ToString().PadRight(12).ToCharArray();
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstr.Text.ToUpper()] == "D")
                    {
                        // Chooses where the security id comes from, as described for the equity
                        // branch.
                        if (!clsVariables.TRDModifyCalled_PT)
                            secId = secIdFromSnapshot;
                        else
                            secId = clsMain.gobjFrmMdi.gobjfrmPendingTrades.GetSecurityId();

                        segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstr.Text.ToUpper()];
                        // The derivatives transcode is used, and the segment letter comes from the
                        // GetSegment lookup.
                        objTrdModReq.intReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_TRD_MOD_REQ_DERIVATIVES;

                        objTrdModReq.intReqHeader.Segment = segment.PadRight(1).ToCharArray();

                        objTrdModReq.intReqHeader.SeqNo = 1010;

                        objTrdModReq.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);

                        objTrdModReq.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                        objTrdModReq.TrdSerialNo = clsBALCommon.gobjclsFunction.ConvertToShort(lTrdSerialNo.ToString());
                        objTrdModReq.ExchTradeNo = lTrdExchNo;
                        objTrdModReq.BuySell = Convert.ToChar(txtBuySell.Text);
                        clsConstantsEnums.ProductValues.TryGetValue(txtNewClientId.Text, out ProductId);
                        objTrdModReq.c_ProductId = Convert.ToChar(ProductId);
                        objTrdModReq.TrdSecurityId = secId.ToString().PadRight(12).ToCharArray();
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstr.Text.ToUpper()] == "F")
                    {
                        if (!clsVariables.TRDModifyCalled_PT)
                            secId = secIdFromSnapshot;
                        else
                            secId = clsMain.gobjFrmMdi.gobjfrmPendingTrades.GetSecurityId();

                        segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstr.Text.ToUpper()];
                        // The currency transcode is used with segment "F". The remaining fields
                        // are filled exactly as in the derivatives branch.
                        objTrdModReq.intReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_TRD_MOD_REQ_CURRENCE;

                        objTrdModReq.intReqHeader.Segment = segment.PadRight(1).ToCharArray();

                        objTrdModReq.intReqHeader.SeqNo = 1010;

                        objTrdModReq.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);

                        objTrdModReq.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                        objTrdModReq.TrdSerialNo = clsBALCommon.gobjclsFunction.ConvertToShort(lTrdSerialNo.ToString());
                        objTrdModReq.ExchTradeNo = lTrdExchNo;
                        objTrdModReq.BuySell = Convert.ToChar(txtBuySell.Text);
                        clsConstantsEnums.ProductValues.TryGetValue(txtNewClientId.Text, out ProductId);
                        objTrdModReq.c_ProductId = Convert.ToChar(ProductId);
                        objTrdModReq.TrdSecurityId = secId.ToString().PadRight(12).ToCharArray();
                    }

                    // Twiddle is called before serializing, mirroring the Twiddle call after
                    // parsing in the response handler.
                    objTrdModReq.Twiddle();

                    byteSendData = clsBALCommon.RawSerialize(objTrdModReq);

                    // The reply comes back asynchronously through the product-conversion response
                    // handler or the error response handler.
                    clsMain.gobjFrmMdi.SendDataToOrs(byteSendData);

                    // The previous trades form's controls stay disabled until one of those
                    // response handlers re-enables them.
                    if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(false);

                    if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                    {
                        bool val = clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed;
                    }
                }

            }
            catch (Exception ex)
            {
                // Build or send failures are logged as critical. In that case the previous trades
                // form's controls are never disabled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP_LOG,
                                          "TrdModify", "SendTrdModReq",
                                          ex, "", clsConstantsEnums.EnumCriticality.CRITICAL,
                                          clsConstantsEnums.EnumRespOutputColor.RED,
                                          "", clsConstantsEnums.EnumRequestType.OTHER);
            }
        }

        /// <summary>
        /// On an error reply, two global flags are set for other code to read. The previous trades
        /// form's controls, disabled when the request was sent, are re-enabled, but this form is
        /// not closed.
        /// </summary>
        private void mobjSocketLayer_TC_INT_ERROR_RSP_Received(byte[] data)
        {
            try
            {
                clsVariables.gbMultipleProdConversionCalled = true;
                clsVariables.gbErrorReceived = true;
                if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IncDecHeight(false);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP_LOG,
                         "TrdModify", "mobjSocketLayer_TC_INT_ERROR_RSP_Received",
                         ex, "", clsConstantsEnums.EnumCriticality.CRITICAL,
                         clsConstantsEnums.EnumRespOutputColor.RED,
                         "", clsConstantsEnums.EnumRequestType.OTHER);
            }
        }
    }
}
