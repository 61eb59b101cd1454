/*
 * Builds fixed-width request structures from the trade-modify form's fields and the loaded trade
 * record, serializes them and passes the bytes to clsMain.gobjFrmMdi.SendDataToOrs.
 * SendRemoteTradeModifyReq and ConvertToDelivery choose an internal transaction code from the
 * segment, fill a common header with the logged-in user's id and type, call Twiddle and then
 * RawSerialize. The two correction senders and the direct delivery path start tmr_ReqClientCode
 * before sending and then pump the message loop with Application.DoEvents until
 * clsVariables.ClientCodeResp or the timer's Enabled state changes. The timer's tick handler lets
 * the user change that state and so end the wait. Every method catches exceptions and logs them
 * with a method label instead of rethrowing.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmTrdModify : Form
    {
        #region "Button Events and Functions"

        /// <summary>
        /// Builds a T_REQUEST for a trade modification. Most fields are copied from
        /// tradeModifyResp, while the new client id, the quantity, the settler and the cover/open
        /// flags come from the form and the parameters. Each char-array field is padded with
        /// PadRight to its fixed width, so a shorter value is filled with spaces. PadRight never
        /// truncates, so a longer value gives a longer array.
        /// </summary>
        private void SendRemoteTradeModifyReq(string segment, double Qty, string Settler, string HandInst)
        {
            try
            {
                byte[] bSendData = null;
                InteractiveStructure.T_REQUEST objReqData = new InteractiveStructure.T_REQUEST();

                // Each call takes a new sequence number and keeps it in the SeqTrade field, which
                // is then copied into the header through a string round trip.
                SeqTrade = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                objReqData.IntReqHeader.ExcgId = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdExchId).PadRight(6).ToCharArray();
                // Segments E, D, F and G each map to their own modify transcode. Any other segment
                // value leaves InternalTransCode at its default of zero.
                if (segment == "E")
                {
                    objReqData.IntReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.NSE_CM_Trd_Modify);
                }
                else if (segment == "D")
                {
                    objReqData.IntReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.NSE_FO_Trd_Modify);
                }
                else if (segment == "F")
                {
                    objReqData.IntReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.NSE_CD_Trd_Modify);
                }
                else if (segment == "G")
                {
                    objReqData.IntReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.NSE_COMM_Trd_Modify);
                }
                // MsgLength is the marshalled size of the whole T_REQUEST structure. It does not
                // depend on how many characters were actually filled in.
                objReqData.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objReqData);
                objReqData.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(SeqTrade.ToString());
                objReqData.IntReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objReqData.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                objReqData.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();
                objReqData.BOOK_TYPE = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdBookType).PadRight(2).ToCharArray();
                objReqData.BUY_SELL_IND = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdBuySellInd).PadRight(1).ToCharArray();
                // If the stored trade has no client id (getString gives null or empty), the new
                // client id is sent as "0" padded to 12. Otherwise the trimmed text of
                // txtNewClientId is used, while OLD_CLIENT_ID always carries the trade's stored
                // value.
                if (clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdClientId) == null || clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdClientId) == string.Empty)
                {
                    objReqData.Client_Id = "0".PadRight(12).ToCharArray();
                }
                else
                {
                    objReqData.Client_Id = txtNewClientId.Text.Trim().PadRight(12).ToCharArray();
                }
                objReqData.OLD_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdClientId).PadRight(12).ToCharArray();
                // An empty counter broker code is sent as five spaces instead of an empty array.
                if (clsBALCommon.gobjclsFunction.getString(tradeModifyResp.CounterBrokerCode) == null || clsBALCommon.gobjclsFunction.getString(tradeModifyResp.CounterBrokerCode) == string.Empty)
                {
                    objReqData.COUNTER_BROKER_CODE = " ".PadRight(5).ToCharArray();
                }
                else
                {
                    objReqData.COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.CounterBrokerCode).PadRight(5).ToCharArray();
                }
                // For the OPERATOR_SPEEDEX_USER type, the entity id comes from the global
                // clsVariables.gstrEntityID. For other user types it comes from the trade record.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    objReqData.Entity_Id = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                }
                else
                {
                    objReqData.Entity_Id = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.EntityId).PadRight(12).ToCharArray();
                }
                objReqData.EXCH_ORDER_NO = tradeModifyResp.ExchOrdNo;
                objReqData.EXCH_TRADE_NO = clsBALCommon.gobjclsFunction.ConvertToInt(tradeModifyResp.ExchTradeNo.ToString());
                objReqData.MKT_TYPE = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.MktType).PadRight(5).ToCharArray();
                objReqData.ORD_ORDER_NO = tradeModifyResp.TrdOrdOrderNo;
                objReqData.ORD_SERIAL_NO = tradeModifyResp.TrdOrdSerialNo;
                objReqData.Security_Id = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdSecurityId).PadRight(12).ToCharArray();
                objReqData.Serial_No = tradeModifyResp.TrdSerialNo;
                objReqData.Settler = Settler.PadRight(12).ToCharArray();
                objReqData.TRADE_PRICE = tradeModifyResp.TrdPrice;
                // Qty is a double and reaches the int field through ToString and ConvertToInt; for
                // example, 100.0 becomes "100" and then 100.
                objReqData.TRADE_QTY = clsBALCommon.gobjclsFunction.ConvertToInt(Qty.ToString());
                objReqData.TRADE_QTY_REMAINING = tradeModifyResp.TrdQtyRem;
                objReqData.SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                // Segment-specific trailer. E sends TRANS_CODE 5445 with blank cover/open flags,
                // the trade's buy-back flag and give-up "0". D sends 5463 and F sends 5445, and
                // both take cover/uncover and open/close from the combo boxes with fixed "N" and
                // "P" flags. For G no branch applies, so these fields keep their struct defaults.
                if (segment == "E")
                {
                    objReqData.TRANS_CODE = 5445;
                    objReqData.CoverUncoverFlg = " ".PadRight(1).ToCharArray();
                    objReqData.OpenCloseFlg = " ".PadRight(1).ToCharArray();
                    objReqData.BuyBackFlag = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.BuyBackFlg).PadRight(1).ToCharArray();
                    objReqData.GiveUpFlg = "0".PadRight(1).ToCharArray();
                }
                else if (segment == "D")
                {
                    objReqData.TRANS_CODE = 5463;
                    objReqData.CoverUncoverFlg = cboCoverUncover.Text.PadRight(1).ToCharArray();
                    objReqData.OpenCloseFlg = cboOpenClose.Text.PadRight(1).ToCharArray();
                    objReqData.BuyBackFlag = "N".PadRight(1).ToCharArray();
                    objReqData.GiveUpFlg = "P".PadRight(1).ToCharArray();
                }
                else if (segment == "F")
                {
                    objReqData.TRANS_CODE = 5445;
                    objReqData.CoverUncoverFlg = cboCoverUncover.Text.PadRight(1).ToCharArray();
                    objReqData.OpenCloseFlg = cboOpenClose.Text.PadRight(1).ToCharArray();
                    objReqData.BuyBackFlag = "N".PadRight(1).ToCharArray();
                    objReqData.GiveUpFlg = "P".PadRight(1).ToCharArray();
                }
                // The D2C1 and retail flags are looked up from the client id just written into
                // Client_Id. They therefore follow the new client rather than OLD_CLIENT_ID, and
                // these lines depend on Client_Id being assigned first.
                objReqData.D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(clsBALCommon.gobjclsFunction.getString(objReqData.Client_Id)).PadRight(1).ToCharArray();
                objReqData.RetailFIFlag = clsBALCommon.gobjclsFunction.GetRetailFIFlg(clsBALCommon.gobjclsFunction.getString(objReqData.Client_Id)).PadRight(1).ToCharArray();
                objReqData.InternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble("0");
                objReqData.HandleInst = "0".PadRight(1).ToCharArray();
                objReqData.ProductID = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.ProductID).PadRight(1).ToCharArray();
                objReqData.OrderSessionType = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.OrderSessionType).PadRight(1).ToCharArray();

                // Twiddle is invoked once every field is set and before RawSerialize produces the
                // byte array that is sent. Every sender in this form uses the same order.
                objReqData.Twiddle();
                bSendData = clsBALCommon.RawSerialize(objReqData);
                clsMain.gobjFrmMdi.SendDataToOrs(bSendData);
                // After the send, OK, Close, the quantity box and both combos are disabled and
                // TradeModScreen is raised, so the form waits for a reply with input locked.
                // Nothing in this method turns them back on.
                btnOk.Enabled = false;
                btnClose.Enabled = false;
                txtTrdQty.Enabled = false;
                cboCoverUncover.Enabled = false;
                cboOpenClose.Enabled = false;
                clsVariables.TradeModScreen = true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, for example a FormatException from
                // Convert.ToInt32 on UserId. The caller gets no signal, and if the failure comes
                // before the send, the controls stay enabled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR._SYSTEM, "TrdModify", "SendRemoteTradeModifyReq", ex);
            }
        }


        /// <summary>
        /// Sends a class rectify request with a fixed exchange id and segment E. The current class
        /// comes from txtNewClientId and the new class from cboSubClient, each padded to six
        /// characters. It then starts tmr_ReqClientCode and blocks in a DoEvents loop until
        /// ClientCodeResp becomes true.
        /// </summary>
        private void sendClientTypeCorrectionReq()
        {
            try
            {
                byte[] bSendData = null;
                InteractiveStructure.INT_CA_CLASS_RECTIFY_REQ objReqData = new InteractiveStructure.INT_CA_CLASS_RECTIFY_REQ();
                objReqData.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                objReqData.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                objReqData.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objReqData);
                objReqData.IntReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.BSE_CA_CLASS_RECTIFY_REQ);
                objReqData.IntReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objReqData.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                objReqData.CaClass = txtNewClientId.Text.PadRight(6).ToCharArray();
                objReqData.NewCaClass = cboSubClient.Text.PadRight(6).ToCharArray();
                objReqData.ExchTradeNo = clsBALCommon.gobjclsFunction.ConvertToInt(txtTradeNo.Text);
                objReqData.buysell = txtBuySell.Text.PadRight(1).ToCharArray();
                objReqData.SecurityId = txtSymbol.Text.PadRight(12).ToCharArray();
                objReqData.Twiddle();
                bSendData = clsBALCommon.RawSerialize(objReqData);
                // The timer is started before the send so that its prompt can appear even if no
                // reply ever arrives.
                tmr_ReqClientCode.Enabled = true;
                tmr_ReqClientCode.Start();
                clsMain.gobjFrmMdi.SendDataToOrs(bSendData);

                // DoEvents keeps the form responsive while this method stays on the call stack,
                // and the loop returns only once clsVariables.ClientCodeResp is true. The flag is
                // not cleared here before waiting, so if it is already true the loop ends at once.
                while (clsVariables.ClientCodeResp == false)
                {
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR._SYSTEM, "TrdModify", "sendClientTypeCorrectionReq", ex);
            }
        }

        /// <summary>
        /// Same shape as the class correction, but it moves the trade from the client in
        /// txtClientId to the one in txtNewClientId. It also raises TradeModScreen before sending.
        /// </summary>
        private void sendClientCodeCorrectionReq()
        {
            try
            {
                byte[] bSendData = null;
                InteractiveStructure.INT_CLIENT_CODE_RECTIFY_REQ objReqData = new InteractiveStructure.INT_CLIENT_CODE_RECTIFY_REQ();
                objReqData.intReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                objReqData.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                objReqData.intReqHeader.MsgLength = (short)Marshal.SizeOf(objReqData);
                objReqData.intReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.BSE_CLIENT_CODE_RECTIFY_REQ);
                objReqData.intReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objReqData.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                objReqData.OldClientId = txtClientId.Text.PadRight(12).ToCharArray();
                objReqData.NewClientId = txtNewClientId.Text.PadRight(12).ToCharArray();
                objReqData.ExchTradeNo = clsBALCommon.gobjclsFunction.ConvertToInt(txtTradeNo.Text);
                // Convert.ToChar(string) accepts exactly one character. "B" works, but an empty or
                // longer text throws FormatException, which is caught below before anything is
                // sent.
                objReqData.BuySell = System.Convert.ToChar(txtBuySell.Text);
                objReqData.SecurityId = txtSymbol.Text.PadRight(12).ToCharArray();
                objReqData.Twiddle();
                bSendData = clsBALCommon.RawSerialize(objReqData);
                clsVariables.TradeModScreen = true;
                tmr_ReqClientCode.Enabled = true;
                tmr_ReqClientCode.Start();
                clsMain.gobjFrmMdi.SendDataToOrs(bSendData);

                while (clsVariables.ClientCodeResp == false)
                {
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR._SYSTEM, "TrdModify", "sendClientCodeCorrectionReq", ex);
            }
        }

        /// <summary>
        /// Each tick asks the user whether to unload the correction screen. Yes sets
        /// ClientCodeResp, which ends the correction wait loops, re-enables Close and stops the
        /// timer, which also ends the ConvertToDelivery loop that waits on
        /// tmr_ReqClientCode.Enabled. No leaves the timer running, so the question comes back on
        /// the next tick.
        /// </summary>
        private void tmr_ReqClientCode_Tick(object sender, EventArgs e)
        {
            try
            {
                // MessageBoxShowReturn's result is compared with the YESS member of
                // EnumMessageboxReply converted to Int16.
                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to unload Client Code Correction Screen", MessageBoxIcon.Question) == Convert.ToInt16(clsConstantsEnums.EnumMessageboxReply.YESS))
                {
                    clsVariables.ClientCodeResp = true;
                    btnClose.Enabled = true;
                    tmr_ReqClientCode.Enabled = false;
                    tmr_ReqClientCode.Stop();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR._SYSTEM, "TrdModify", "tmr_ReqClientCode_Tick", ex);
            }
        }

        #region Delivery
        /// <summary>
        /// Checks the product choice, asks for confirmation and works out whether the trade's
        /// client counts as remote. It then either builds and sends an INT_TRD_MOD_REQ itself and
        /// waits on the timer, or hands off to Send_DELIVERY_REQ_REMCLI.
        /// </summary>
        private void ConvertToDelivery()
        {
            try
            {
                string _strSegId;
                string strSegment;
                byte[] bSendData = null;

                InteractiveStructure.INT_TRD_MOD_REQ bModifyReq = new InteractiveStructure.INT_TRD_MOD_REQ();


                // The exchange id and length are set before validation. If a check below returns
                // early, the structure is simply dropped.
                bModifyReq.intReqHeader.ExcgId = txtExch.Text.Trim().PadRight(6).ToCharArray();
                bModifyReq.intReqHeader.MsgLength = (short)Marshal.SizeOf(bModifyReq);

                // Here txtNewClientId holds the current product and cboSubClient the target one.
                // An empty target or an unchanged product shows a message, re-enables OK and
                // returns.
                if (cboSubClient.Text == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select Product for conversion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnOk.Enabled = true;
                    return;
                }

                if (txtNewClientId.Text == cboSubClient.Text)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("New Product Id cannot be same as Old Product Id", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnOk.Enabled = true;
                    return;
                }

                // Answering No returns without sending and without touching btnOk.
                if (MessageBox.Show("Are You Sure You Want To Convert This Trade?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                // This first assignment depends only on the user type and LocalClientStatus. The
                // client lookup below sets the flag again in every case.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || !clsBALCommon.gobjclsVariable.LocalClientStatus)
                {
                    clsVariables.PreviousTradesRemoteClient = true;
                }
                else
                {
                    clsVariables.PreviousTradesRemoteClient = false;
                }

                // Select("") returns every row of gdtClientMaster. Only CM_ENTITY_ID is copied
                // into a one-column table, so the filter below matches entity ids only.
                DataRow[] dr = clsVariables.gdtClientMaster.Select("");

                DataTable dtLocalClientMaster = new DataTable();

                dtLocalClientMaster.Columns.Add("CM_ENTITY_ID");

                if (dr.Length > 0)
                {
                    foreach (DataRow row in dr)
                    {
                        DataRow drLocalRec = dtLocalClientMaster.NewRow();
                        drLocalRec["CM_ENTITY_ID"] = row["CM_ENTITY_ID"];
                        dtLocalClientMaster.Rows.Add(drLocalRec);
                    }
                }

                // Single quotes are doubled so the client id is a valid filter literal; for
                // example, A'B becomes A''B. A client found locally, or "PRO" in any letter case,
                // keeps the user-type rule, and any other client forces the remote flag. For
                // example, a local user with LocalClientStatus true and an unknown client ends up
                // remote.
                if (dtLocalClientMaster.Select("CM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'").Length > 0 || txtClientId.Text.ToUpper() == "PRO")
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || !clsBALCommon.gobjclsVariable.LocalClientStatus)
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
                    clsVariables.PreviousTradesRemoteClient = true;
                }

                // The request is built here for OPERATOR_SPEEDEX_USER or a remote client. Every
                // other case goes to Send_DELIVERY_REQ_REMCLI.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsVariables.PreviousTradesRemoteClient == true)
                {
                    // EQUITY uses segment E and sends the symbol text as the security id. Other
                    // instruments resolve a security id first and take their segment from
                    // GetSegment.
                    if (cboInstr.Text == "EQUITY")
                    {
                        bModifyReq.intReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.NSE_DELIVERY_TRD_REQ);
                        bModifyReq.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                        // SeqNo is the fixed value 1010 in both branches, not a value from
                        // GetOrderSequenceNumber.
                        bModifyReq.intReqHeader.SeqNo = 1010;
                        bModifyReq.intReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                        bModifyReq.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();

                        // lTrdSerialNo is narrowed to a short through ToString and ConvertToShort.
                        bModifyReq.TrdSerialNo = clsBALCommon.gobjclsFunction.ConvertToShort(lTrdSerialNo.ToString());
                        bModifyReq.ExchTradeNo = lTrdExchNo;
                        bModifyReq.BuySell = System.Convert.ToChar(txtBuySell.Text);

                        string strValue;
                        // The product's display name is mapped to its code. If the name is
                        // missing, strValue stays null and Convert.ToChar throws
                        // ArgumentNullException, which is caught below before any send.
                        clsConstantsEnums.ProductValues.TryGetValue(cboSubClient.Text, out strValue);

                        bModifyReq.c_ProductId = System.Convert.ToChar(strValue);

                        bModifyReq.TrdSecurityId = (txtSymbol.Text.ToString()).PadRight(12).ToCharArray();
                    }
                    else
                    {
                        // The security id source depends on two things. When TRDModifyCalled_PT is
                        // false, operator or non-local users look it up from the contract fields
                        // and other users take secIdFromSnapshot. When it is true, the id comes
                        // from the pending trades form.
                        if (clsVariables.TRDModifyCalled_PT == false)
                        {
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || !clsBALCommon.gobjclsVariable.LocalClientStatus)
                            {
                                // The expiry text is parsed with the current culture and
                                // reformatted. A "/" in a custom format string becomes the
                                // culture's date separator, so Replace turns a "-" separator back
                                // into "/".
                                string strDate = Convert.ToDateTime(txtExpDate.Text.Trim()).ToString("dd/MM/yyyy").Replace('-', '/').Trim();
                                DataRow[] drFound = clsBALCommon.gobjclsFunction.GetSecurityID(txtExch.Text.Trim(), cboInstr.Text.Trim(), txtSymbol.Text.Trim(), strDate, clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrikePrice.Text.Trim()), cboOptType.Text.Trim());
                                // The id is the first column of the first matching row. A null
                                // result or no rows gives an empty string.
                                if (drFound != null)
                                {
                                    if (drFound.Length > 0)
                                    {
                                        _strSegId = drFound[0].ItemArray[0].ToString();
                                    }
                                    else
                                    {
                                        _strSegId = string.Empty;
                                    }
                                }
                                else
                                {
                                    _strSegId = string.Empty;
                                }
                            }
                            else
                            {
                                _strSegId = secIdFromSnapshot;
                            }
                        }
                        else
                        {
                            _strSegId = clsMain.gobjFrmMdi.gobjfrmPendingTrades.GetSecurityId();
                        }
                        // The segment comes from the upper-cased instrument name. D and F choose
                        // their delivery transcodes, and any other segment leaves the code at
                        // zero.
                        strSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInstr.Text.ToUpper()];

                        if (strSegment == "D")
                        {
                            bModifyReq.intReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.NFO_DELIVERY_TRD_REQ);
                        }
                        else if (strSegment == "F")
                        {
                            bModifyReq.intReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.CDS_DELIVERY_TRD_REQ);
                        }
                        bModifyReq.intReqHeader.Segment = strSegment.PadRight(1).ToCharArray();
                        bModifyReq.intReqHeader.SeqNo = 1010;
                        bModifyReq.intReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                        bModifyReq.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();

                        bModifyReq.TrdSerialNo = clsBALCommon.gobjclsFunction.ConvertToShort(lTrdSerialNo.ToString());
                        bModifyReq.ExchTradeNo = lTrdExchNo;
                        bModifyReq.BuySell = System.Convert.ToChar(txtBuySell.Text);

                        string strValue;
                        clsConstantsEnums.ProductValues.TryGetValue(cboSubClient.Text, out strValue);

                        bModifyReq.c_ProductId = System.Convert.ToChar(strValue);

                        // An empty lookup result is sent as twelve spaces.
                        bModifyReq.TrdSecurityId = (_strSegId.ToString()).PadRight(12).ToCharArray();

                    }
                    bModifyReq.Twiddle();
                    bSendData = clsBALCommon.RawSerialize(bModifyReq);
                    // The timer is started before the send, and the previous-trades form's
                    // controls are disabled. The loop then spins until tmr_ReqClientCode.Enabled
                    // is false, which the tick handler's Yes branch sets.
                    tmr_ReqClientCode.Enabled = true;
                    tmr_ReqClientCode.Start();
                    clsMain.gobjFrmMdi.SendDataToOrs(bSendData);
                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(false);
                    while (tmr_ReqClientCode.Enabled == true)
                    {
                        Application.DoEvents();

                    }
                }
                else
                {
                    Send_DELIVERY_REQ_REMCLI();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR._SYSTEM, "TrdModify", "ConvertToDelivery", ex);
            }
        }

        /// <summary>
        /// Hands the remote-client delivery request to Send_DELIVERY_REQ_REMCLI_FOR_NORBENO. Any
        /// exception is logged under the label Send_EQ_DELIVERY_REQ_REMCLI rather than this
        /// method's name.
        /// </summary>
        private void Send_DELIVERY_REQ_REMCLI()
        {
            try
            {
                Send_DELIVERY_REQ_REMCLI_FOR_NORBENO();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR._SYSTEM, "TrdModify", "Send_EQ_DELIVERY_REQ_REMCLI", ex);
            }
        }

        #endregion Convert2Delivery


        #endregion
    }
}
