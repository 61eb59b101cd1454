/*
 * Builds a product-conversion request for one trade, sends it, and then applies the reply to the
 * local order tables. The send method fills a POSITION_TRANSFER_REQUEST from one of two sources.
 * For a local client it reads the first matching row of ORDERS, DRV_ORDERS or CDX_ORDERS. When
 * clsVariables.PreviousTradesRemoteClient is set it copies the tradeModifyResp snapshot instead.
 * It then logs the request, serializes it, passes it to SendDataToOrs and disables the Previous
 * Trades controls. SetSerialNo and SetSecId fill the serialNoFromSnapshot and secIdFromSnapshot
 * fields that the order query reads, so they must run before sending. The response handler
 * re-enables those controls, sets ORD_PRODUCTID on the latest order row according to the message
 * code, refreshes the trade forms and closes this form.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Runtime.InteropServices;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmTrdModify : Form
    {
        /// <summary>
        /// Sends one conversion request for the trade shown on the form. prod is the key into
        /// clsConstantsEnums.ProductValues that gives ToProductID, while FromProductID comes from
        /// the order row or the snapshot. The method returns nothing; an exception is logged with
        /// the text gathered so far, and then the method simply returns.
        /// </summary>
        public void Send_DELIVERY_REQ_REMCLI_FOR_NORBENO_MultipleProdConversion(string prod)
        {
            DataTable dttrades = null;
            string strSql = string.Empty;
            string securityId;
            string productid = string.Empty;
            Byte[] buf = null;
            // The one request structure; every field set below ends up in the bytes sent by
            // SendDataToOrs.
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.POSITION_TRANSFER_REQUEST objBcastPosTransferRequest = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.POSITION_TRANSFER_REQUEST();
            // Collects each input value as it is read. The log is written once, just before
            // sending, or is attached to the exception entry if a step fails.
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendLine(string.Format("Time of starting: {0}", (DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"))));
                // Marshal.SizeOf depends only on the structure's layout, so MsgLength can be taken
                // before any field is filled.
                objBcastPosTransferRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objBcastPosTransferRequest);
                // The trade number and serial number are converted to numbers and placed unquoted
                // in the SQL text. Only the string values below pass through EscapeSqlValue.
                double tradeNo = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTradeNo.Text);
                log.AppendLine(string.Format("TradeNo: {0}", (tradeNo)));

                // serialNoFromSnapshot is whatever SetSerialNo last stored, so that setter has to
                // be called on this form first.
                int serialNo = clsBALCommon.gobjclsFunction.ConvertToInt(serialNoFromSnapshot);
                log.AppendLine(string.Format("SerialNo: {0}", (serialNo)));
                string ClientId = txtClientId.Text.Trim();
                log.AppendLine(string.Format("ClientID: {0}", (ClientId)));
                string ExchId = txtExch.Text.Trim();
                log.AppendLine(string.Format("ExchID: {0}", (ExchId)));
                // txtNewClientId is the box that SetNewSettlerForMktToDelivery fills. Its value is
                // only logged here; the target product comes from prod.
                string NewProdID = txtNewClientId.Text.Trim();
                log.AppendLine(string.Format("ProductID: {0}", (NewProdID)));
                string strBuySell = txtBuySell.Text; ;
                log.AppendLine(string.Format("BuySellInd: {0}", (strBuySell)));
                // The combo text is mapped to a one-letter segment, and that letter chooses both
                // the order table and the source of the security id below.
                string strSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInstr.Text];
                log.AppendLine(string.Format("Segment: {0}", (strSegment)));
                // Segment E takes the security id from txtSymbol and queries ORDERS. D and F use
                // secIdFromSnapshot, with DRV_ORDERS and CDX_ORDERS. Any other letter leaves
                // strSql empty.
                if (strSegment == "E")
                {
                    securityId = txtSymbol.Text.Trim();
                    objBcastPosTransferRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.InternalClientCodeModTransferAndOrderConversionReq);

                    // The filter names trade serial, exchange, side, exchange trade number,
                    // security and client, which is meant to single out the traded order row.
                    strSql = "select * FROM ORDERS where ORD_TRD_SERIAL_NO=" + serialNo + " and ORD_EXCH_ID = '" + EscapeSqlValue(ExchId) + "' " +
                        " and ORD_BUY_SELL_IND = '" + EscapeSqlValue(strBuySell) + "' and ORD_TRD_EXCH_TRADE_NO = " + tradeNo + " and ORD_SEM_SMST_SECURITY_ID='" + EscapeSqlValue(securityId) + "' and ORD_CLIENT_ID='" + EscapeSqlValue(ClientId) + "' ";

                }
                else if (strSegment == "D")
                {
                    // secIdFromSnapshot is set through SetSecId.
                    securityId = secIdFromSnapshot;
                    strSql = "select * FROM DRV_ORDERS where ORD_TRD_SERIAL_NO=" + serialNo + " and ORD_EXCH_ID = '" + EscapeSqlValue(ExchId) + "' " +
                        " and ORD_BUY_SELL_IND = '" + EscapeSqlValue(strBuySell) + "' and ORD_TRD_EXCH_TRADE_NO = " + tradeNo + " and ORD_SEM_SMST_SECURITY_ID='" + EscapeSqlValue(securityId) + "' and ORD_CLIENT_ID='" + EscapeSqlValue(ClientId) + "' ";
                }
                else if (strSegment == "F")
                {
                    securityId = secIdFromSnapshot;
                    strSql = "select * FROM CDX_ORDERS where ORD_TRD_SERIAL_NO=" + serialNo + " and ORD_EXCH_ID = '" + EscapeSqlValue(ExchId) + "' " +
                        " and ORD_BUY_SELL_IND = '" + EscapeSqlValue(strBuySell) + "' and ORD_TRD_EXCH_TRADE_NO = " + tradeNo + " and ORD_SEM_SMST_SECURITY_ID='" + EscapeSqlValue(securityId) + "' and ORD_CLIENT_ID='" + EscapeSqlValue(ClientId) + "' ";
                }

                // The transaction code and the rest of the header are set for every segment, after
                // the segment branch.
                objBcastPosTransferRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.InternalClientCodeModTransferAndOrderConversionReq);
                objBcastPosTransferRequest.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(SeqTrade.ToString());
                objBcastPosTransferRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                // PadRight(n) pads but never shortens: "X".PadRight(1) gives one char, while a
                // three-char value keeps all three chars. The char arrays therefore have at least
                // n elements.
                objBcastPosTransferRequest.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                objBcastPosTransferRequest.IntReqHeader.Segment = strSegment.PadRight(1).ToCharArray();

                // Local clients read the order row from the database. Remote clients have no such
                // row here, so the fields come from the tradeModifyResp snapshot.
                if (!clsVariables.PreviousTradesRemoteClient)
                {
                    // Only Rows[0] is used, even if the filter matches more than one row.
                    dttrades = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSql);
                    if ((dttrades != null) && (dttrades.Rows.Count > 0))
                    {
                        objBcastPosTransferRequest.IntReqHeader.ExcgId = dttrades.Rows[0]["ORD_EXCH_ID"].ToString().Trim().PadRight(6).ToCharArray();
                        objBcastPosTransferRequest.BOOK_TYPE = dttrades.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString().Trim().PadRight(2).ToCharArray();
                        objBcastPosTransferRequest.BUY_SELL_IND = dttrades.Rows[0]["ord_buy_sell_ind"].ToString().Trim().PadRight(1).ToCharArray();
                        // An empty client id is sent as "0" padded to 12, that is "0" followed by
                        // eleven spaces.
                        if (dttrades.Rows[0]["ord_client_id"].ToString() != string.Empty)
                        {
                            objBcastPosTransferRequest.Client_Id = dttrades.Rows[0]["ord_client_id"].ToString().Trim().PadRight(12).ToCharArray();

                        }
                        else
                        {
                            objBcastPosTransferRequest.Client_Id = "0".PadRight(12).ToCharArray();
                        }
                        objBcastPosTransferRequest.Entity_Id = dttrades.Rows[0]["ord_epm_em_entity_id"].ToString().Trim().PadRight(12).ToCharArray();
                        objBcastPosTransferRequest.EXCH_ORDER_NO = (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(dttrades.Rows[0]["ORD_EXCH_ORDER_NO"].ToString().Trim()));
                        objBcastPosTransferRequest.EXCH_TRADE_NO = (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(dttrades.Rows[0]["ORD_TRD_EXCH_TRADE_NO"].ToString().Trim()));
                        objBcastPosTransferRequest.MKT_TYPE = dttrades.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString().Trim().PadRight(5).ToCharArray();
                        objBcastPosTransferRequest.ORD_ORDER_NO = (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(dttrades.Rows[0]["ORD_ORDER_NO"].ToString().Trim()));
                        // Serial_No takes ORD_SERIAL_NO and ORD_SERIAL_NO takes ORD_TRD_SERIAL_NO.
                        // The remote branch pairs its snapshot fields the same crossed way.
                        objBcastPosTransferRequest.Serial_No = clsBALCommon.gobjclsFunction.ConvertToShort(dttrades.Rows[0]["ORD_SERIAL_NO"].ToString().Trim());
                        objBcastPosTransferRequest.Security_Id = dttrades.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString().Trim().PadRight(12).ToCharArray();
                        objBcastPosTransferRequest.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToShort(dttrades.Rows[0]["ORD_TRD_SERIAL_NO"].ToString().Trim());
                        // ORDERS stores price and quantity as ORD_TRADE_PRICE and ORD_TRADE_QTY.
                        // The other two tables use the ORD_TRD_ prefix for them.
                        if (strSegment == "E")
                        {
                            objBcastPosTransferRequest.TRADE_PRICE = (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(dttrades.Rows[0]["ORD_TRADE_PRICE"].ToString().Trim()));
                            objBcastPosTransferRequest.TRADE_QTY = (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(dttrades.Rows[0]["ORD_TRADE_QTY"].ToString().Trim()));
                        }
                        else
                        {
                            objBcastPosTransferRequest.TRADE_PRICE = (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(dttrades.Rows[0]["ORD_TRD_TRADE_PRICE"].ToString().Trim()));
                            objBcastPosTransferRequest.TRADE_QTY = (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(dttrades.Rows[0]["ORD_TRD_TRADE_QTY"].ToString().Trim()));
                        }
                        objBcastPosTransferRequest.TRADE_QTY_REMAINING = clsBALCommon.gobjclsFunction.ConvertToInt(dttrades.Rows[0]["ORD_QTY_REMAINING"].ToString().Trim());
                        objBcastPosTransferRequest.SourceFlag = clsVariables.gstrUserType.ToString().Trim().PadRight(1).ToCharArray();
                        // Only ORDERS supplies a series. For D and F string.Empty.PadRight(1)
                        // sends a single space.
                        if (strSegment == "E")
                        {
                            objBcastPosTransferRequest.SecSeriesInd = dttrades.Rows[0]["ord_series"].ToString().Trim().PadRight(1).ToCharArray();
                        }
                        else if (strSegment == "D")
                        {
                            objBcastPosTransferRequest.SecSeriesInd = string.Empty.PadRight(1).ToCharArray();
                        }
                        else if (strSegment == "F")
                        {
                            objBcastPosTransferRequest.SecSeriesInd = string.Empty.PadRight(1).ToCharArray();
                        }

                        // Both flags are looked up by the client id typed in txtClientId, not by
                        // the id read from the row.
                        objBcastPosTransferRequest.RetailFIFlag = clsBALCommon.gobjclsFunction.GetRetailFIFlg(txtClientId.Text.Trim()).Trim().PadRight(1).ToCharArray();

                        objBcastPosTransferRequest.D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(txtClientId.Text.Trim()).Trim().PadRight(1).ToCharArray();
                        objBcastPosTransferRequest.InternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dttrades.Rows[0]["ORD_INTERNALREFID"].ToString().Trim());
                        objBcastPosTransferRequest.FromProductID = dttrades.Rows[0]["Ord_ProductID"].ToString().Trim().PadRight(1).ToCharArray();
                        productid = string.Empty;
                        // ToProductID is looked up from prod. FromProductID on the line above is
                        // the row's current product.
                        clsConstantsEnums.ProductValues.TryGetValue(prod, out productid);
                        objBcastPosTransferRequest.ToProductID = productid.PadRight(1).ToCharArray();
                        objBcastPosTransferRequest.OrderSessionType = dttrades.Rows[0]["Ord_Origin"].ToString().Trim().PadRight(1).ToCharArray();

                        // HandleInst is always "0" in both branches.
                        objBcastPosTransferRequest.HandleInst = "0".PadRight(1).ToCharArray();
                        objBcastPosTransferRequest.SettleMent_Type = clsBALCommon.gobjclsFunction.ConvertToShort(dttrades.Rows[0]["ORD_CLIENT_SETTLEMENT_TYPE"].ToString().Trim());
                    }
                    else
                    {
                        // When no order row matches, the Previous Trades controls are re-enabled
                        // and nothing is logged or sent.
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
                        return;
                    }
                }
                else
                {
                    // In the remote branch most char-array fields are assigned directly from the
                    // snapshot. Only the text fields passed through getString are re-padded.
                    objBcastPosTransferRequest.IntReqHeader.ExcgId = tradeModifyResp.IntRespHeader.ExcgId;
                    objBcastPosTransferRequest.BOOK_TYPE = tradeModifyResp.TrdBookType;
                    objBcastPosTransferRequest.BUY_SELL_IND = tradeModifyResp.TrdBuySellInd;
                    // getString turns the client id array into text. A null or empty result is
                    // sent as "0" padded to 12, as in the local branch.
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdClientId) == null || RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdClientId) == string.Empty)
                    {
                        objBcastPosTransferRequest.Client_Id = "0".PadRight(12).ToCharArray();
                    }
                    else
                    {
                        objBcastPosTransferRequest.Client_Id = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdClientId).PadRight(12).ToCharArray();

                    }
                    // OPERATOR_SPEEDEX_USER logins send the global clsVariables.gstrEntityID.
                    // Every other user type sends the entity id from the snapshot.
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        objBcastPosTransferRequest.Entity_Id = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                    }
                    else
                    {
                        objBcastPosTransferRequest.Entity_Id = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.EntityId).PadRight(12).ToCharArray();
                    }
                    objBcastPosTransferRequest.EXCH_ORDER_NO = tradeModifyResp.ExchOrdNo;
                    objBcastPosTransferRequest.EXCH_TRADE_NO = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(tradeModifyResp.ExchTradeNo.ToString());
                    objBcastPosTransferRequest.MKT_TYPE = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.MktType).PadRight(5).ToCharArray();
                    objBcastPosTransferRequest.ORD_ORDER_NO = tradeModifyResp.TrdOrdOrderNo;
                    objBcastPosTransferRequest.ORD_SERIAL_NO = tradeModifyResp.TrdSerialNo;
                    objBcastPosTransferRequest.Security_Id = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdSecurityId).PadRight(12).ToCharArray();
                    objBcastPosTransferRequest.Serial_No = tradeModifyResp.TrdOrdSerialNo;
                    objBcastPosTransferRequest.TRADE_PRICE = tradeModifyResp.TrdPrice;
                    objBcastPosTransferRequest.TRADE_QTY = clsBALCommon.gobjclsFunction.ConvertToInt(tradeModifyResp.TrdQty.ToString());
                    objBcastPosTransferRequest.TRADE_QTY_REMAINING = tradeModifyResp.TrdQtyRem;
                    // SourceFlag comes from the login's UserType here, while the local branch uses
                    // clsVariables.gstrUserType.
                    objBcastPosTransferRequest.SourceFlag = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                    objBcastPosTransferRequest.SecSeriesInd = tradeModifyResp.SecSeriesInd;
                    // Both flags are looked up from the Client_Id assigned a few lines above, so
                    // these two lines must stay after that assignment.
                    objBcastPosTransferRequest.D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(objBcastPosTransferRequest.Client_Id)).PadRight(1).ToCharArray();
                    objBcastPosTransferRequest.RetailFIFlag = clsBALCommon.gobjclsFunction.GetRetailFIFlg(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(objBcastPosTransferRequest.Client_Id)).PadRight(1).ToCharArray();
                    // The remote branch has no internal reference, so InternalRefID is 0.
                    objBcastPosTransferRequest.InternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(0.ToString());
                    objBcastPosTransferRequest.HandleInst = "0".PadRight(1).ToCharArray();
                    objBcastPosTransferRequest.FromProductID = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.ProductID).PadRight(1).ToCharArray();
                    productid = string.Empty;
                    clsConstantsEnums.ProductValues.TryGetValue(prod, out productid);
                    objBcastPosTransferRequest.ToProductID = productid.PadRight(1).ToCharArray();
                    objBcastPosTransferRequest.OrderSessionType = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.OrderSessionType).PadRight(1).ToCharArray();
                    objBcastPosTransferRequest.SettleMent_Type = tradeModifyResp.ClientSettlemenType;
                }
                // The request is logged before Twiddle runs, so the log shows the field values as
                // they were filled.
                log.AppendLine(string.Format("The request being sent is: {0}", clsBALCommon.gobjclsFunction.StructureToString(objBcastPosTransferRequest)));
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Production, "frmTrdModify:Send_DELIVERY_REQ_REMCLI_FOR_NORBENO_MultipleProdConversion", log.ToString());


                // Twiddle runs on the structure before RawSerialize turns it into bytes; the
                // response handler calls Twiddle after converting its bytes.
                objBcastPosTransferRequest.Twiddle();
                buf = clsBALCommon.RawSerialize(objBcastPosTransferRequest);
                clsMain.gobjFrmMdi.SendDataToOrs(buf);
                // The Previous Trades controls stay disabled until the conversion response handler
                // re-enables them.
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(false);
            }
            catch (Exception excpt)
            {
                // Any failure before SendDataToOrs means no request goes out. The accumulated log
                // is attached to the critical entry.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Production, "TrdModify", "Send_DELIVERY_REQ_REMCLI_FOR_NORBENO_MultipleProdConversion", excpt, log.ToString(), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.PreviousTrades);
            }
        }

        /// <summary>
        /// Puts the given product id into txtNewClientId, which the send method logs as ProductID.
        /// </summary>
        public void SetNewSettlerForMktToDelivery(string oldProductId)
        {
            txtNewClientId.Text = oldProductId;
        }

        /// <summary>
        /// Stores the trade serial number that the send method uses in its order query.
        /// </summary>
        public void SetSerialNo(string serialNo)
        {
            serialNoFromSnapshot = serialNo;
        }

        /// <summary>
        /// Stores the security id used for segments D and F in the send method's query.
        /// </summary>
        public void SetSecId(string secId)
        {
            secIdFromSnapshot = secId;
        }

        /// <summary>
        /// Handles the conversion response. The ErrorMessage field carries the exchange trade
        /// number, the header carries the exchange, segment and message code, and the message code
        /// decides the product written to the order table.
        /// </summary>
        private void mobjSocket_TC_INT_TRADE_CONVERSION_RESP_Recieved(byte[] pbyteReceived)
        {
            InteractiveStructure.INT_ERRORRESPONCESEND mobjint_ErrorRespSend = new InteractiveStructure.INT_ERRORRESPONCESEND();

            try
            {
                // A call from a non-UI thread is re-posted to the form's thread with the same
                // bytes and returns, so everything below runs on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_TRADE_CONVERSION_RESP_Recieved), new object[] { pbyteReceived });
                    return;
                }
                
                // The received bytes are converted into the response structure, then Twiddle is
                // applied, mirroring the send path.
                mobjint_ErrorRespSend = (InteractiveStructure.INT_ERRORRESPONCESEND)clsBALCommon.ConvertByteTOStructure(pbyteReceived, mobjint_ErrorRespSend.GetType());
                mobjint_ErrorRespSend.Twiddle();
                // The timer is stopped, the controls are re-enabled and MarktoDelivery is cleared
                // before any branch, so the remote path below also gets them.
                tmr_ReqClientCode.Enabled = false;
                tmr_ReqClientCode.Stop();
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
                clsVariables.MarktoDelivery = false;
                string strQry;
                int SerialNo;
                // The trade number is parsed from the ErrorMessage field of the response.
                double TradeNo = clsBALCommon.gobjclsFunction.ConvertToDouble(mobjint_ErrorRespSend.ErrorMessage.ToString());
                // The side comes from this form's text box and the exchange from the response
                // header. Both are escaped because they are quoted in the SQL below.
                string strBuySell = EscapeSqlValue(txtBuySell.Text);
                string strExchID = EscapeSqlValue(clsBALCommon.gobjclsFunction.getString(mobjint_ErrorRespSend.IntRespHeader.ExcgId).Trim());
                // Remote clients have no local order rows to update, so the form just closes.
                if (clsVariables.PreviousTradesRemoteClient)
                {
                    this.Close();
                    return;
                }
                if (mobjint_ErrorRespSend.IntRespHeader.Segment.ToString() == "E")
                {
                    // The inner query finds the highest ord_serial_no for this trade, side and
                    // exchange, so only the latest row is chosen. For example, rows with serials
                    // 1, 2 and 3 give 3.
                    strQry = " select ord_serial_no from orders where ORD_TRD_EXCH_TRADE_NO =" + TradeNo + " and ord_serial_no = (select max(ord_serial_no) from orders where ORD_TRD_EXCH_TRADE_NO =" + TradeNo + " and ORD_BUY_SELL_IND = '" + strBuySell + "' and ORD_EXCH_ID = '" + strExchID + "') and ORD_BUY_SELL_IND = '" + strBuySell + "' and ORD_EXCH_ID = '" + strExchID + "'";
                    DataTable dtExUpTrades = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQry);
                    if (dtExUpTrades != null && dtExUpTrades.Rows.Count > 0)
                    {
                        SerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtExUpTrades.Rows[0]["ORD_SERIAL_NO"].ToString());
                        // Each matching message code replaces strQry with an UPDATE for the serial
                        // found above. P_TO_M sets 'M' and the other three codes set 'C', limited
                        // to rows with ORD_STATUS 'T'.
                        if (mobjint_ErrorRespSend.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumMessageCode.MSG_TRD_CONV_SUCC_NSE_FO_C_2_PS)
                        {
                            strQry = "UPDATE ORDERS SET ORD_PRODUCTID='C' WHERE ORD_TRD_EXCH_TRADE_NO= " + TradeNo + " and ORD_EXCH_ID = '" + strExchID + "' and ORD_BUY_SELL_IND = '" + strBuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo + "";
                        }
                        if (mobjint_ErrorRespSend.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumMessageCode.MSG_TRD_CONV_SUCC_NSE_FO_P_2_CS)
                        {
                            strQry = "UPDATE ORDERS SET ORD_PRODUCTID='C' WHERE ORD_TRD_EXCH_TRADE_NO= " + TradeNo + " and ORD_EXCH_ID = '" + strExchID + "' and ORD_BUY_SELL_IND = '" + strBuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo + "";
                        }
                        if (mobjint_ErrorRespSend.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumMessageCode.MSG_TRD_CONV_SUCC_NSE_FO_P_TO_M)
                        {
                            strQry = "UPDATE ORDERS SET ORD_PRODUCTID='M' WHERE ORD_TRD_EXCH_TRADE_NO= " + TradeNo + " and ORD_EXCH_ID = '" + strExchID + "' and ORD_BUY_SELL_IND = '" + strBuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo + "";
                        }
                        if (mobjint_ErrorRespSend.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumMessageCode.MSG_TRD_CONV_SUCC_NSE_FO_M_TO_C)
                        {
                            strQry = "UPDATE ORDERS SET ORD_PRODUCTID='C' WHERE ORD_TRD_EXCH_TRADE_NO= " + TradeNo + " and ORD_EXCH_ID = '" + strExchID + "' and ORD_BUY_SELL_IND = '" + strBuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo + "";
                        }
                        // Executes whatever strQry holds after the message-code checks.
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(strQry);
                    }
                }
                else if (mobjint_ErrorRespSend.IntRespHeader.Segment.ToString() == "D")
                {
                    // The same latest-serial lookup as for segment E, run against drv_Orders.
                    strQry = " select ord_serial_no from drv_Orders where ORD_TRD_EXCH_TRADE_NO =" + TradeNo + " and ord_serial_no = (select max(ord_serial_no) from drv_Orders where ORD_TRD_EXCH_TRADE_NO =" + TradeNo + " and ORD_BUY_SELL_IND = '" + strBuySell + "' and ORD_EXCH_ID = '" + strExchID + "') and ORD_BUY_SELL_IND = '" + strBuySell + "' and ORD_EXCH_ID = '" + strExchID + "'";
                    DataTable dtExUpTrades = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQry);
                    if (dtExUpTrades != null && dtExUpTrades.Rows.Count > 0)
                    {
                        SerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtExUpTrades.Rows[0]["ORD_SERIAL_NO"].ToString());
                        // For segment D only MSG_TRD_CONV_SUCC_NSE_CM_C_2_PS is checked, and it
                        // sets ORD_PRODUCTID to 'M'.
                        if (mobjint_ErrorRespSend.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumMessageCode.MSG_TRD_CONV_SUCC_NSE_CM_C_2_PS)
                        {
                            strQry = "UPDATE drv_Orders SET ORD_PRODUCTID='M' WHERE ORD_TRD_EXCH_TRADE_NO= " + TradeNo + " and ORD_EXCH_ID = '" + strExchID + "' and ORD_BUY_SELL_IND = '" + strBuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo + "";
                        }
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(strQry);
                    }
                }
                else if (mobjint_ErrorRespSend.IntRespHeader.Segment.ToString() == "F")
                {
                    // The same lookup and update pattern, run against cdx_Orders.
                    strQry = " select ord_serial_no from cdx_Orders where ORD_TRD_EXCH_TRADE_NO =" + TradeNo + " and ord_serial_no = (select max(ord_serial_no) from cdx_Orders where ORD_TRD_EXCH_TRADE_NO =" + TradeNo + " and ORD_BUY_SELL_IND = '" + strBuySell + "' and ORD_EXCH_ID = '" + strExchID + "') and ORD_BUY_SELL_IND = '" + strBuySell + "' and ORD_EXCH_ID = '" + strExchID + "'";
                    DataTable dtExUpTrades = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQry);
                    if (dtExUpTrades != null && dtExUpTrades.Rows.Count > 0)
                    {
                        SerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtExUpTrades.Rows[0]["ORD_SERIAL_NO"].ToString());
                        if (mobjint_ErrorRespSend.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumMessageCode.MSG_TRD_CONV_SUCC_NSE_CM_C_2_PS)
                        {
                            strQry = "UPDATE cdx_Orders SET ORD_PRODUCTID='M' WHERE ORD_TRD_EXCH_TRADE_NO= " + TradeNo + " and ORD_EXCH_ID = '" + strExchID + "' and ORD_BUY_SELL_IND = '" + strBuySell + "' and ORD_STATUS = 'T' and ORD_serial_no =" + SerialNo + "";
                        }
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(strQry);
                    }
                }

                // The Previous Trades form is refreshed and shrunk with IncDecHeight(false) only
                // if it exists. The Pending Trades form is handled the same way.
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

                // The form closes once the reply has been applied. An exception before this point
                // leaves it open and only logs.
                this.Close();
            }
            catch (Exception excpt)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Production, "TrdModify", "mobjSocket_TC_INT_TRD_MOD_RESP_Received", excpt, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.PreviousTrades);
            }
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal. For example,
        /// "A'B" becomes "A''B", and null stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
