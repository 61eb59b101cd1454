/*
 * Builds a fixed-layout position-transfer request for the trade shown on the form, serializes it,
 * and hands the bytes to the order routing link. The request fields come from one of two sources.
 * If the global remote-client flag is false, they come from the first row of a per-segment orders
 * table that matches the trade. Otherwise they are copied from the tradeModifyResp structure the
 * form already holds. After a send, the previous-trades form's controls are disabled; if the
 * lookup finds no row, they are re-enabled and nothing is sent.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmTrdModify : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null passes through as null, which string concatenation then inserts as
        /// nothing.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Any exception thrown while building or sending the request is caught at the end and
        /// logged, so no partial request is sent and the previous-trades controls keep their state.
        /// </summary>
        private void Send_DELIVERY_REQ_REMCLI_FOR_NORBENO()
        {
            try
            {
                DataTable _tb;
                string strSql = string.Empty;
                string strSymbol;
                string strProductId = string.Empty;

                byte[] _ByteTrdModify;
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.POSITION_TRANSFER_REQUEST _tradeModifyReq = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.POSITION_TRANSFER_REQUEST();

                // The header length is the marshalled size of the whole structure, cast to short,
                // so it matches the byte count RawSerialize produces later.
                _tradeModifyReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(_tradeModifyReq);
                double m_TradeNo = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtTradeNo.Text);
                // The serial number comes from the snapshot field rather than a text box, and it
                // is the first condition of every lookup query below.
                int m_SerialNo = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(serialNoFromSnapshot);
                string m_ClientId = txtClientId.Text.Trim();
                string m_ExchId = txtExch.Text.Trim();
                string m_NewClientId = txtNewClientId.Text.Trim();
                string m_BuySellInd = txtBuySell.Text;
                // The segment code selects the orders table, the symbol source, and which price,
                // quantity and series columns are read later.
                string m_Segment = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[cboInstr.Text];

                // Only the "E" branch sets the transaction code unconditionally; the other
                // branches set it only for the listed product combinations.
                if (m_Segment == "E")
                {
                    strSymbol = txtSymbol.Text.Trim();
                    _tradeModifyReq.IntReqHeader.InternalTransCode = Convert.ToInt16(RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.PLACE_TRD_MODIFY_REQ);
                    // The filter matches serial, exchange, side, exchange trade number, security
                    // and client. Text values go through SqlQuote, and the numeric values are
                    // inserted unquoted.
                    strSql = "select * FROM ORDERS where ORD_TRD_SERIAL_NO=" + m_SerialNo.ToString() + " and ORD_EXCH_ID = '" + SqlQuote(m_ExchId) + "'  and ORD_BUY_SELL_IND = '" + SqlQuote(m_BuySellInd) + "' and ORD_TRD_EXCH_TRADE_NO = " + m_TradeNo.ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + SqlQuote(strSymbol) + "' and ORD_CLIENT_ID='" + SqlQuote(m_ClientId) + "' ";
                }
                else if (m_Segment == "D")
                {
                    // For segment "D" the security id comes from the snapshot, not from the symbol
                    // text box.
                    strSymbol = secIdFromSnapshot;
                    // The transaction code is set here only when the new client text and the
                    // sub-client combo hold the two named values in either order; other pairs
                    // leave it unset.
                    if (m_NewClientId == "INTRADAY" && cboSubClient.Text == "MARGIN")
                    {
                        _tradeModifyReq.IntReqHeader.InternalTransCode = Convert.ToInt16(RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.PLACE_TRD_MODIFY_REQ);
                    }
                    else if (m_NewClientId == "MARGIN" && cboSubClient.Text == "INTRADAY")
                    {
                        _tradeModifyReq.IntReqHeader.InternalTransCode = Convert.ToInt16(RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.PLACE_TRD_MODIFY_REQ);
                    }
                    strSql = "select * FROM DRV_ORDERS where ORD_TRD_SERIAL_NO=" + m_SerialNo.ToString() + " and ORD_EXCH_ID = '" + SqlQuote(m_ExchId) + "'  and ORD_BUY_SELL_IND = '" + SqlQuote(m_BuySellInd) + "' and ORD_TRD_EXCH_TRADE_NO = " + m_TradeNo.ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + SqlQuote(strSymbol) + "' and ORD_CLIENT_ID='" + SqlQuote(m_ClientId) + "' ";
                }
                else if (m_Segment == "F")
                {
                    strSymbol = txtSymbol.Text.Trim();
                    // Segments "F" and "G" accept only the one ordering, new client "INTRADAY"
                    // with sub-client "MARGIN".
                    if (m_NewClientId == "INTRADAY" && cboSubClient.Text == "MARGIN")
                    {
                        _tradeModifyReq.IntReqHeader.InternalTransCode = Convert.ToInt16(RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.PLACE_TRD_MODIFY_REQ);
                    }
                    strSql = "select * FROM CDX_ORDERS where ORD_TRD_SERIAL_NO=" + m_SerialNo.ToString() + " and ORD_EXCH_ID = '" + SqlQuote(m_ExchId) + "'  and ORD_BUY_SELL_IND = '" + SqlQuote(m_BuySellInd) + "' and ORD_TRD_EXCH_TRADE_NO = " + m_TradeNo.ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + SqlQuote(strSymbol) + "' and ORD_CLIENT_ID='" + SqlQuote(m_ClientId) + "' ";
                }
                else if (m_Segment == "G")
                {
                    strSymbol = txtSymbol.Text.Trim();
                    if (m_NewClientId == "INTRADAY" && cboSubClient.Text == "MARGIN")
                    {
                        _tradeModifyReq.IntReqHeader.InternalTransCode = Convert.ToInt16(RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.PLACE_TRD_MODIFY_REQ);
                    }
                    strSql = "select * FROM CMD_ORDERS where ORD_TRD_SERIAL_NO=" + m_SerialNo.ToString() + " and ORD_EXCH_ID = '" + SqlQuote(m_ExchId) + "'  and ORD_BUY_SELL_IND = '" + SqlQuote(m_BuySellInd) + "' and ORD_TRD_EXCH_TRADE_NO = " + m_TradeNo.ToString() + " and ORD_SEM_SMST_SECURITY_ID='" + SqlQuote(strSymbol) + "' and ORD_CLIENT_ID='" + SqlQuote(m_ClientId) + "' ";
                }

                // SeqTrade is converted through its string form to fill the header sequence
                // number.
                _tradeModifyReq.IntReqHeader.SeqNo = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(SeqTrade.ToString());
                _tradeModifyReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserId);
                _tradeModifyReq.IntReqHeader.UserTypeOrLogInfoType = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                // PadRight(1) makes an empty segment into one space, so the char array always has
                // at least one element.
                _tradeModifyReq.IntReqHeader.Segment = m_Segment.PadRight(1).ToCharArray();
                // False means the trade details are read from the database; true means they are
                // copied from the held response structure.
                if (RaldeVia.MiraVex.clsVariables.PreviousTradesRemoteClient == false)
                {
                    _tb = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSql);
                    // Only the first row is used, even when the filter matches several.
                    if (_tb != null && _tb.Rows.Count > 0)
                    {
                        // Each text field is trimmed and then padded to its fixed width, e.g.
                        // "NSE" becomes "NSE   " for the 6-char exchange id. PadRight never
                        // shortens, so a longer value keeps its full length.
                        _tradeModifyReq.IntReqHeader.ExcgId = _tb.Rows[0]["ORD_EXCH_ID"].ToString().Trim().PadRight(6).ToCharArray();
                        _tradeModifyReq.BOOK_TYPE = _tb.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString().Trim().PadRight(2).ToCharArray();
                        _tradeModifyReq.BUY_SELL_IND = _tb.Rows[0]["ord_buy_sell_ind"].ToString().Trim().PadRight(1).ToCharArray();
                        // The empty check runs before Trim, so a blank-but-not-empty client id
                        // becomes twelve spaces, while a truly empty one becomes "0" followed by
                        // eleven spaces.
                        if (_tb.Rows[0]["ord_client_id"].ToString() != string.Empty)
                            _tradeModifyReq.Client_Id = _tb.Rows[0]["ord_client_id"].ToString().Trim().PadRight(12).ToCharArray();
                        else _tradeModifyReq.Client_Id = "0".PadRight(12).ToCharArray();

                        _tradeModifyReq.Entity_Id = _tb.Rows[0]["ord_epm_em_entity_id"].ToString().Trim().PadRight(12).ToCharArray();
                        _tradeModifyReq.EXCH_ORDER_NO = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(_tb.Rows[0]["ORD_EXCH_ORDER_NO"].ToString().Trim());
                        _tradeModifyReq.EXCH_TRADE_NO = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(_tb.Rows[0]["ORD_TRD_EXCH_TRADE_NO"].ToString().Trim());
                        _tradeModifyReq.MKT_TYPE = _tb.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString().Trim().PadRight(5).ToCharArray();
                        _tradeModifyReq.ORD_ORDER_NO = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(_tb.Rows[0]["ORD_ORDER_NO"].ToString().Trim());
                        // Serial_No takes the order serial column and ORD_SERIAL_NO takes the
                        // trade serial column, the same pairing the response path uses.
                        _tradeModifyReq.Serial_No = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToShort(_tb.Rows[0]["ORD_SERIAL_NO"].ToString().Trim());
                        _tradeModifyReq.Security_Id = _tb.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString().Trim().PadRight(12).ToCharArray();
                        _tradeModifyReq.ORD_SERIAL_NO = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToShort(_tb.Rows[0]["ORD_TRD_SERIAL_NO"].ToString().Trim());
                        // Segment "E" rows carry price and quantity in ORD_TRADE_* columns; the
                        // other segments use ORD_TRD_* columns.
                        if (m_Segment == "E")
                        {
                            _tradeModifyReq.TRADE_PRICE = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(_tb.Rows[0]["ORD_TRADE_PRICE"].ToString().Trim());
                            _tradeModifyReq.TRADE_QTY = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(_tb.Rows[0]["ORD_TRADE_QTY"].ToString().Trim());
                        }
                        else
                        {
                            _tradeModifyReq.TRADE_PRICE = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(_tb.Rows[0]["ORD_TRD_TRADE_PRICE"].ToString().Trim());
                            _tradeModifyReq.TRADE_QTY = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(_tb.Rows[0]["ORD_TRD_TRADE_QTY"].ToString().Trim());
                        }
                        _tradeModifyReq.TRADE_QTY_REMAINING = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(_tb.Rows[0]["ORD_QTY_REMAINING"].ToString().Trim());
                        _tradeModifyReq.SourceFlag = RaldeVia.MiraVex.clsVariables.gstrUserType.ToString().Trim().PadRight(1).ToCharArray();
                        // Only segment "E" reads a series from the row; "D", "F" and "G" send a
                        // single space.
                        if (m_Segment == "E")
                        {
                            _tradeModifyReq.SecSeriesInd = _tb.Rows[0]["ord_series"].ToString().Trim().PadRight(1).ToCharArray();
                        }
                        else if (m_Segment == "D")
                        {
                            _tradeModifyReq.SecSeriesInd = string.Empty.PadRight(1).ToCharArray();
                        }
                        else if (m_Segment == "F")
                        {

                            _tradeModifyReq.SecSeriesInd = string.Empty.PadRight(1).ToCharArray();
                        }
                        else if (m_Segment == "G")
                        {
                            _tradeModifyReq.SecSeriesInd = string.Empty.PadRight(1).ToCharArray();
                        }
                        // The retail and D2C1 flags are looked up from the client id text box, not
                        // from the row's client column.
                        _tradeModifyReq.RetailFIFlag = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetRetailFIFlg(txtClientId.Text.Trim()).Trim().PadRight(1).ToCharArray();
                        _tradeModifyReq.D2C1Flag = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetD2C1Flag(txtClientId.Text.Trim()).Trim().PadRight(1).ToCharArray();
                        _tradeModifyReq.InternalRefID = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(_tb.Rows[0]["ORD_INTERNALREFID"].ToString().Trim());
                        _tradeModifyReq.FromProductID = _tb.Rows[0]["Ord_ProductID"].ToString().Trim().PadRight(1).ToCharArray();
                        strProductId = string.Empty;
                        // The target product id is looked up by the sub-client combo text, while
                        // the source product comes from the stored order.
                        RaldeVia.MiraVex.clsConstantsEnums.ProductValues.TryGetValue(cboSubClient.Text.ToString(), out strProductId);
                        _tradeModifyReq.ToProductID = strProductId.PadRight(1).ToCharArray();
                        _tradeModifyReq.OrderSessionType = _tb.Rows[0]["Ord_Origin"].ToString().Trim().PadRight(1).ToCharArray();
                        // Handling instruction is fixed to "0" on both paths.
                        _tradeModifyReq.HandleInst = "0".PadRight(1).ToCharArray();
                        _tradeModifyReq.SettleMent_Type = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToShort(_tb.Rows[0]["ORD_CLIENT_SETTLEMENT_TYPE"].ToString().Trim());
                    }
                    else
                    {
                        // With no matching order the controls are re-enabled and the method
                        // returns before any bytes are built or sent.
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
                        return;
                    }
                }
                else
                {
                    // Exchange id, book type and side are copied as char arrays straight from the
                    // response, without re-padding.
                    _tradeModifyReq.IntReqHeader.ExcgId = tradeModifyResp.IntRespHeader.ExcgId;
                    _tradeModifyReq.BOOK_TYPE = tradeModifyResp.TrdBookType;
                    _tradeModifyReq.BUY_SELL_IND = tradeModifyResp.TrdBuySellInd;
                    // A missing or empty client id in the response is replaced by "0" padded to
                    // twelve characters, as in the database path.
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdClientId) == null || RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdClientId) == string.Empty)
                    {
                        _tradeModifyReq.Client_Id = "0".PadRight(12).ToCharArray();
                    }
                    else
                    {
                        _tradeModifyReq.Client_Id = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdClientId).PadRight(12).ToCharArray();
                    }
                    // Operator users of the named type send the logged-in session's entity id;
                    // everyone else sends the entity id from the response.
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        _tradeModifyReq.Entity_Id = RaldeVia.MiraVex.clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                    }
                    else
                    {
                        _tradeModifyReq.Entity_Id = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.EntityId).PadRight(12).ToCharArray();
                    }
                    _tradeModifyReq.EXCH_ORDER_NO = tradeModifyResp.ExchOrdNo;
                    _tradeModifyReq.EXCH_TRADE_NO = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(tradeModifyResp.ExchTradeNo.ToString());
                    _tradeModifyReq.MKT_TYPE = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.MktType).PadRight(5).ToCharArray();
                    _tradeModifyReq.ORD_ORDER_NO = tradeModifyResp.TrdOrdOrderNo;
                    _tradeModifyReq.ORD_SERIAL_NO = tradeModifyResp.TrdSerialNo;
                    _tradeModifyReq.Security_Id = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdSecurityId).PadRight(12).ToCharArray();
                    _tradeModifyReq.Serial_No = tradeModifyResp.TrdOrdSerialNo;
                    _tradeModifyReq.TRADE_PRICE = tradeModifyResp.TrdPrice;
                    _tradeModifyReq.TRADE_QTY = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(tradeModifyResp.TrdQty.ToString());
                    _tradeModifyReq.TRADE_QTY_REMAINING = tradeModifyResp.TrdQtyRem;
                    _tradeModifyReq.SourceFlag = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                    // On this path both flags are derived from the already padded Client_Id,
                    // converted back to a string, not from the text box.
                    _tradeModifyReq.D2C1Flag = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetD2C1Flag(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(_tradeModifyReq.Client_Id)).PadRight(1).ToCharArray();
                    _tradeModifyReq.RetailFIFlag = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetRetailFIFlg(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(_tradeModifyReq.Client_Id)).PadRight(1).ToCharArray();
                    // No internal reference id is available on this path, so zero is sent; the
                    // settlement type is also left unset here.
                    _tradeModifyReq.InternalRefID = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(0.ToString());
                    _tradeModifyReq.HandleInst = "0".PadRight(1).ToCharArray();
                    _tradeModifyReq.FromProductID = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.ProductID).PadRight(1).ToCharArray();
                    strProductId = string.Empty;
                    // The target product comes from the same combo lookup as in the database path.
                    RaldeVia.MiraVex.clsConstantsEnums.ProductValues.TryGetValue(cboSubClient.Text.ToString(), out strProductId);
                    _tradeModifyReq.ToProductID = strProductId.PadRight(1).ToCharArray();
                    _tradeModifyReq.OrderSessionType = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(tradeModifyResp.OrderSessionType).PadRight(1).ToCharArray();
                }

                // This runs only after every field is filled and before serialization, so it acts
                // on the finished values.
                _tradeModifyReq.Twiddle();
                // The structure is turned into raw bytes in its marshalled layout, which is the
                // size already written to MsgLength.
                _ByteTrdModify = RaldeVia.MiraVex.clsBALCommon.RawSerialize(_tradeModifyReq);
                // Controls are disabled only after the bytes are handed off; any exception before
                // this point skips both calls.
                clsMain.gobjFrmMdi.SendDataToOrs(_ByteTrdModify);
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(false);
            }
            catch (Exception exp)
            {
                // Failures are logged under the form's name with the exception; the method returns
                // no status to its caller.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BROADCAST, "TrdModify",
                 "Send_EQ_DELIVERY_REQ_REMCLI", exp, "",
                 RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.MISUSE,
                 RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.NONCOLORED,
                 string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.FEUPDATE);

            }
        }
        
    }
}
