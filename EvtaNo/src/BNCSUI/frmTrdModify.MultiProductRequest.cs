/*
 * Builds a position transfer request from a trade-modify response and a target product name,
 * serializes it and sends it through the main MDI form, then disables the previous-trades screen's
 * controls. Any exception raised while building or sending is logged rather than rethrown. The
 * partial form class also releases its designer components on disposal.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Net.Sockets;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public partial class frmTrdModify : Form
	{
		/// <summary>
		/// Copies most fields from the response unchanged, fills header and flag fields from login
		/// and form state, and maps the product name to an ID through ProductValues.
		/// </summary>
		public void MulProdReqOws(InteractiveStructure.TRD_MOD_RESP tradeModifyResp, string prod)
		{
			try
			{
				byte[] arr = null;
				InteractiveStructure.POSITION_TRANSFER_REQUEST tfrREQ = new InteractiveStructure.POSITION_TRANSFER_REQUEST();
				// The header length is the marshalled size of the whole request struct, so it
				// tracks any change to the struct layout.
				tfrREQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(tfrREQ);
				string newclientId = txtNewClientId.Text.Trim();
				string segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstr.Text];
				// Segment E always uses the transfer code. Segments D and F set it only when the
				// new client text and the sub-client text are INTRADAY and MARGIN in either order.
				if (segment == "E")
				{
					tfrREQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.CI_POSITION_TRANSFER_REQ);
				}
				else if (segment == "D")
				{
					if (newclientId == "INTRADAY" && cboSubClient.Text == "MARGIN")
					{
						tfrREQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.CI_POSITION_TRANSFER_REQ);
					}
					else if (newclientId == "MARGIN" && cboSubClient.Text == "INTRADAY")
					{
						tfrREQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.CI_POSITION_TRANSFER_REQ);
					}
				}
				else if (segment == "F")
				{
					if (newclientId == "INTRADAY" && cboSubClient.Text == "MARGIN")
					{
						tfrREQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.CI_POSITION_TRANSFER_REQ);
					}
					else if (newclientId == "MARGIN" && cboSubClient.Text == "INTRADAY")
					{
						tfrREQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.CI_POSITION_TRANSFER_REQ);
					}
				}
				tfrREQ.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(SeqTrade.ToString());
				tfrREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
				// PadRight(1) guarantees at least one character, so an empty string becomes a
				// single space; longer text is not truncated.
				tfrREQ.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
				tfrREQ.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();
				tfrREQ.IntReqHeader.ExcgId = tradeModifyResp.IntRespHeader.ExcgId;
				tfrREQ.BOOK_TYPE = tradeModifyResp.TrdBookType;
				tfrREQ.BUY_SELL_IND = tradeModifyResp.TrdBuySellInd;
				// An empty client ID is sent as "0" padded to 12 characters.
				if (string.IsNullOrEmpty(clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdClientId)) || clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdClientId) == string.Empty)
				{
					tfrREQ.Client_Id = "0".PadRight(12).ToCharArray();
				}
				else
				{
					tfrREQ.Client_Id = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdClientId).PadRight(12).ToCharArray();
				}
				// Operator users send the global entity ID instead of the one in the response.
				if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
				{
					tfrREQ.Entity_Id = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
				}
				else
				{
					tfrREQ.Entity_Id = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.EntityId).PadRight(12).ToCharArray();
				}
				tfrREQ.EXCH_ORDER_NO = tradeModifyResp.ExchOrdNo;
				tfrREQ.EXCH_TRADE_NO = clsBALCommon.gobjclsFunction.ConvertToInt(tradeModifyResp.ExchTradeNo.ToString());
				tfrREQ.MKT_TYPE = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.MktType).PadRight(5).ToCharArray();
				tfrREQ.ORD_ORDER_NO = tradeModifyResp.TrdOrdOrderNo;
				tfrREQ.ORD_SERIAL_NO = tradeModifyResp.TrdSerialNo;
				tfrREQ.Security_Id = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.TrdSecurityId).PadRight(12).ToCharArray();
				tfrREQ.Serial_No = tradeModifyResp.TrdOrdSerialNo;
				tfrREQ.TRADE_PRICE = tradeModifyResp.TrdPrice;
				tfrREQ.TRADE_QTY = clsBALCommon.gobjclsFunction.ConvertToInt(tradeModifyResp.TrdQty.ToString());
				tfrREQ.TRADE_QTY_REMAINING = tradeModifyResp.TrdQtyRem;
				tfrREQ.SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
				// Both flags are looked up from the client ID already placed in the request, so an
				// empty source client ID is looked up as "0".
				tfrREQ.D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(clsBALCommon.gobjclsFunction.getString(tfrREQ.Client_Id)).PadRight(1).ToCharArray();
				tfrREQ.RetailFIFlag = clsBALCommon.gobjclsFunction.GetRetailFIFlg(clsBALCommon.gobjclsFunction.getString(tfrREQ.Client_Id)).PadRight(1).ToCharArray();
				tfrREQ.InternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(0.ToString());
				tfrREQ.HandleInst = "0".PadRight(1).ToCharArray();
				tfrREQ.FromProductID = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.ProductID).PadRight(1).ToCharArray();
                string val = string.Empty;
                // On a missing key, TryGetValue leaves val null and PadRight throws. The catch
                // below then logs the exception, and nothing is sent.
                clsConstantsEnums.ProductValues.TryGetValue(prod, out val);
                tfrREQ.ToProductID = val.PadRight(1).ToCharArray();
                tfrREQ.OrderSessionType = clsBALCommon.gobjclsFunction.getString(tradeModifyResp.OrderSessionType).PadRight(1).ToCharArray();
                // Runs after every field is assigned and before serialization, so any field set
                // after this call would not pass through it.
                tfrREQ.Twiddle();
				arr = clsBALCommon.RawSerialize(tfrREQ);
				clsMain.gobjFrmMdi.SendDataToOrs(arr);
				// Controls are disabled only after the send call returns.
				clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(false);
			}
			catch (Exception e)
			{
				// Failures are logged to the user log under this form's name. If the failure
				// happens before the send, no request goes out.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UserLog, "TrdModify", "Send_DELIVERY_REQ_REMCLI_FOR_NORBENO_MultipleProdConversion", e);
			}
		}
		

		/// <summary>
		/// Disposes designer components only on explicit disposal, then lets the base form release
		/// its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
