/*
 * Builds a resend request for the order in the grid's active row, sends it, and reports the
 * server's reply. SendResendReq fills a fixed-layout request structure from the row and login
 * state, calls Twiddle on it, serializes it and passes the bytes to the main MDI form's
 * SendDataToOrs. The response handler turns the reply bytes back into a structure, calls Twiddle
 * on it, and shows its RetStr text in a message box.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
	public partial class frmPendingOrdersMF : Form
	{
		#region "SUB ROUTINES"
		public byte[] SendResendReq(FpSpread objSpread, SheetView objSheet)
		{
			byte[] SendResendReq = null;
			InteractiveStructure.MF_PENDING_ORDERS_RESEND_REQUEST objstrucMatrixReq = default(InteractiveStructure.MF_PENDING_ORDERS_RESEND_REQUEST);
			try
			{
				// The exchange id is read from column 2, trimmed, then right-padded to six
				// characters, so "AB" becomes "AB" plus four spaces; longer text is not cut.
				objstrucMatrixReq.IntReqHeader.ExcgId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 2].Text.ToString().Trim().PadRight(6).ToCharArray();
				objstrucMatrixReq.IntReqHeader.InternalTransCode = -9147;
				// The length is the marshaled size of the whole request structure, cast to short.
				objstrucMatrixReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objstrucMatrixReq);
				objstrucMatrixReq.IntReqHeader.Segment = System.Convert.ToString('M').ToCharArray();
				objstrucMatrixReq.IntReqHeader.SeqNo = OrderSequenceNo;
				objstrucMatrixReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
				objstrucMatrixReq.IntReqHeader.UserTypeOrLogInfoType = System.Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
				// The order number comes from column 13 of the same active row.
				objstrucMatrixReq.OrderNum = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 13].Text.ToString().Trim());
				// Twiddle runs after every field is set and before RawSerialize, so the sent bytes
				// carry the twiddled values.
				objstrucMatrixReq.Twiddle();
				SendResendReq = clsBALCommon.RawSerialize(objstrucMatrixReq);
				clsMain.gobjFrmMdi.SendDataToOrs(SendResendReq);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_ERROR, "frmPendingOrdersMF", "SendResendReq", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_TYPE_SEND);
				// Any failure is logged and gives null, so callers must check for it.
				return null;
			}
			return SendResendReq;
		}
		#endregion

		#region "EVENTS OF CONTROLS"
		private void mobjMatrixSock_TC_INT_MF_PENDING_ORDERS_RESEND_RESP_RECIEVED(byte[] data)
		{
			InteractiveStructure.MF_PENDING_ORDERS_RESEND_RESP objstruciRespMF;
			try
			{
				objstruciRespMF = StructureFactory<InteractiveStructure.MF_PENDING_ORDERS_RESEND_RESP>.GetStructure(data);
				// The reply is twiddled before RetStr is read.
				objstruciRespMF.Twiddle();
				clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.getString(objstruciRespMF.RetStr), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_ERROR, "frmPendingOrdersMF", "mobjMatrixSock_TC_INT_MF_PENDING_ORDERS_RESEND_RESP_RECIEVED", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_TYPE_SEND);
			}
		}
		#endregion

		#region "DISPOSE CODE AREA"
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose; the base class is
			// always called.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
