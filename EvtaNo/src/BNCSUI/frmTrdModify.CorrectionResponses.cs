/*
 * Handles two socket replies for the trade-modification form: a client-type rectification reply
 * and a client-code rectification reply. Each handler re-enters itself on the UI thread when it is
 * called from another thread. It then converts the received bytes into a response structure, calls
 * Twiddle on it, sets clsVariables.ClientCodeResp, stops tmr_ReqClientCode and re-enables
 * btnClose. On success, the client-type handler writes new order rows for the corrected trade and
 * refreshes the previous and pending trades forms. The client-code handler refreshes the previous
 * trades form and closes the modification form. Rejections are sent as system messages, and
 * exceptions are logged and not rethrown.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
	public partial class frmTrdModify : Form
	{
        /// <summary>
        /// Processes the client-type rectification reply. ErrorId -171 is tested before ReplyCode,
        /// so that case always shows its fixed text, even when ReplyCode is also nonzero.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved(byte[] pbyteReceived)
        {
            int ordserailnumber = 0;
            var trdserailno = 0;
            int transcode = 0;
            double dblorderno = 0;
            var dbltradeno = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTradeNo.Text);
           RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CA_CLASS_RECTIFY_RESP ObjTradeModificationRsp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CA_CLASS_RECTIFY_RESP();
            try
            {
                if (InvokeRequired)
                {
                    // Invoke passes the same bytes back to this method on the UI thread, and the
                    // return stops the worker-thread call from processing the reply a second time.
                    Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved), new object[] { pbyteReceived }); //Called Delegate
                    return;
                }
                ObjTradeModificationRsp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CA_CLASS_RECTIFY_RESP)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(pbyteReceived, ObjTradeModificationRsp.GetType());
                ObjTradeModificationRsp.Twiddle();
                // From here the reply counts as received whatever its outcome, so the request
                // timer is stopped and the subclient list and Close button are usable again.
                clsVariables.ClientCodeResp = true;
                cboSubClient.Enabled = true;
                tmr_ReqClientCode.Enabled = false;
                tmr_ReqClientCode.Stop();
                btnClose.Enabled = true;

                if (ObjTradeModificationRsp.IntRespHeader.ErrorId == -171)
                {
                    this.lblErrorMsg.Text = "Client Type correction Not allowed for selected Client Type";
                    btnClose.Enabled = true;
                    string sValue = "Client Type correction Not allowed for selected Client Type";
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(sValue);
                }
                else if (ObjTradeModificationRsp.ReplyCode != 0)
                {
                    this.lblErrorMsg.Text = clsBALCommon.gobjclsFunction.getString(ObjTradeModificationRsp.ReplyText);
                    btnClose.Enabled = true;
                    string sValue = clsBALCommon.gobjclsFunction.getString(ObjTradeModificationRsp.ReplyText);
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(sValue);
                }
                else
                {
                    string str = "BSE ClientType Correction For Client  " + txtClientId.Text + "  With  New ClientType: " + cboSubClient.Text + "  And Exch Trade Number:  " + txtTradeNo.Text;
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(str);
                    // OK stays disabled once the correction has succeeded.
                    btnOk.Enabled = false;
                    dbltradeno = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTradeNo.Text);
                    string excgid = clsBALCommon.gobjclsFunction.getString(ObjTradeModificationRsp.IntRespHeader.ExcgId);
                    // Finds the trade rows matching the trade number, buy/sell side, exchange id
                    // from the reply header and symbol; when no rows match, the loop is skipped
                    // but the forms are still refreshed.
                    DataTable dtClientCodeTradeFetch = clsBALCommon.gobjclsTrdModify.getClientRectifyRespQuery(dbltradeno, txtBuySell.Text, excgid, txtSymbol.Text.Trim());
                    if (dtClientCodeTradeFetch.Rows.Count > 0)
                    {
                        for (int i = 0; i <= dtClientCodeTradeFetch.Rows.Count - 1; i++)
                        {
                            // Serial numbers are read from the trade row and advanced by one, for
                            // example a trade serial of 2 becomes 3. The order serial read here is
                            // replaced below by the order's own value.
                            ordserailnumber = clsBALCommon.gobjclsFunction.ConvertToInt(dtClientCodeTradeFetch.Rows[i]["ORD_SERIAL_NO"].ToString());
                            dblorderno = clsBALCommon.gobjclsFunction.ConvertToDouble(dtClientCodeTradeFetch.Rows[i]["ORD_ORDER_NO"].ToString());
                            trdserailno = clsBALCommon.gobjclsFunction.ConvertToInt(dtClientCodeTradeFetch.Rows[i]["ORD_TRD_SERIAL_NO"].ToString());
                            transcode = Convert.ToInt32(clsConstantsEnums.EnumInternalTranscode.NSETM_ORE_Modification);
                            trdserailno++;
                            ordserailnumber++;

                            DataTable dtorderfetch = clsBALCommon.gobjclsTrdModify.getOrdDet(dblorderno, excgid, txtBuySell.Text, txtSymbol.Text);
                            // An order with no details is skipped; the remaining rows are still
                            // processed.
                            if (dtorderfetch.Rows.Count == 0)
                                continue;
                            string dbStatus = dtorderfetch.Rows[0]["ORD_STATUS"].ToString();
                            // The order serial comes from the order details: a stored value of 7
                            // becomes 8 for the client-type row, and 9 for the extra row when the
                            // status is "C".
                            ordserailnumber = clsBALCommon.gobjclsFunction.ConvertToInt(dtorderfetch.Rows[0]["ORD_SERIAL_NO"].ToString());
                            dblorderno = clsBALCommon.gobjclsFunction.ConvertToInt(dtorderfetch.Rows[0]["ORD_ORDER_NO"].ToString());
                            ordserailnumber++;
                            // The full trade result table is passed on each pass, together with
                            // the serial numbers computed for this row.
                            clsBALCommon.gobjclsTrdModify.InsertIntoOrdersClientType(dtClientCodeTradeFetch, ordserailnumber, transcode, trdserailno, cboSubClient.Text);
                            // Only orders with status "C" get the extra row, and the order's
                            // stored serial is then updated to the latest value.
                            if (dbStatus == "C")
                            {
                                ordserailnumber++;
                                clsBALCommon.gobjclsTrdModify.InsertOrdersPartialClientTypeBse(dtorderfetch, ordserailnumber, transcode, trdserailno, cboSubClient.Text);
                                clsBALCommon.gobjclsTrdModify.GetUpdateSerialNo(ordserailnumber, clsBALCommon.gobjclsFunction.ConvertToDouble(dtorderfetch.Rows[0]["ORD_ORDER_NO"].ToString()), dtorderfetch.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString());
                            }
                        }
                    }
                    // Close does not leave this method, so the other open forms below are still
                    // refreshed afterwards.
                    if (clsMain.gobjFrmMdi.gobjfrmTrdModify != null)
                    {
                        Close();
                    }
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
                }
            }
            catch (Exception ex)
            {
                // Controls changed before a failure keep their new state, since the exception is
                // only logged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "TrdModify", "mobjSocket_TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved", ex, "", clsConstantsEnums.EnumCriticality.SomethingHappend, clsConstantsEnums.EnumRespOutputColor.Brown, "", clsConstantsEnums.EnumRequestType.Update);
            }
        }
      /// <summary>
      /// Processes the client-code rectification reply. It uses if/else rather than an early
      /// return, so the worker-thread call does nothing after Invoke.
      /// </summary>
      private void mobjSocket_TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved(byte[] pbyteReceived)
		{
			RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CLIENT_CODE_RECTIFY_RESP ObjInt_TradeMod_resp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CLIENT_CODE_RECTIFY_RESP();
			try
			{
				if (InvokeRequired)
				{
                  Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved), new object[]
					{
						pbyteReceived
					});
				}
				else
				{
					ObjInt_TradeMod_resp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CLIENT_CODE_RECTIFY_RESP)clsBALCommon.ConvertByteTOStructure(pbyteReceived, ObjInt_TradeMod_resp.GetType());
					ObjInt_TradeMod_resp.Twiddle();
                    // Clears the trade-modification screen flag as soon as any reply arrives,
                    // before the reply code is checked.
                    clsVariables.TradeModScreen = false;
					
					clsVariables.ClientCodeResp = true;
					this.tmr_ReqClientCode.Enabled = false;
					this.tmr_ReqClientCode.Stop();
					this.btnClose.Enabled = true;
					// Keeps the security id from the reply in the form field, on success and on
					// failure alike.
					this.lSecId = clsBALCommon.gobjclsFunction.getString(ObjInt_TradeMod_resp.SecurityId);
					if (ObjInt_TradeMod_resp.ReplyCode != 0)
					{
						// A rejection is reported as the message code followed by fixed text, and
						// the form stays open with Close enabled.
						string sValue = ObjInt_TradeMod_resp.IntRespHeader.MsgCode.ToString() + " Trade Modification Not Sent:" + "BSE";
						clsBALCommon.gobjclsSystemMessages.SendSystemMessage(sValue);
					}
					else
					{
						if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
						{
							clsMain.gobjFrmMdi.gobjfrmPreviousTrades.UpdateForm();
							clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IncDecHeight(false);
						}
						if (clsMain.gobjFrmMdi.gobjfrmTrdModify != null)
						{
							// Closes the form through the MDI's reference rather than this
							// instance, and only when that reference is set.
							clsMain.gobjFrmMdi.gobjfrmTrdModify.Close();
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The logged method name is the string given here, which is what appears in the
				// log.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "TrdModify", "mobjSocket_TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved", ex, "", clsConstantsEnums.EnumCriticality.SomethingHappend, clsConstantsEnums.EnumRespOutputColor.Brown, "", clsConstantsEnums.EnumRequestType.Update);
			}
		}
	}
}
