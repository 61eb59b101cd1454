/*
 * Handles the reply headers for seven report requests on this form, each arriving from the socket
 * layer as a raw byte array. Every handler first moves itself onto the UI thread, decodes the
 * bytes into a common report header, and combines two header fields into a packet total kept in
 * the shared field liPacketsReceived. A zero ErrorId with no packets shows "No Records Found". A
 * zero ErrorId with packets starts DownloadReport on the thread held in GenReport, passing a
 * report type; most handlers then pump UI messages until clsVariables.ReportCreated is true and
 * call SaveReport with the same type. A non-zero ErrorId shows a retry message, and exceptions are
 * logged under the handler's own name.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using TormeDex;
namespace EvtaNo.BNCSUI
{
	partial class frmTradesDone
	{
		/// <summary>
		/// Runs when the server's reply header for this report arrives. A zero ErrorId with a zero
		/// packet total means "No Records Found"; a zero ErrorId with packets starts DownloadReport
		/// on a worker thread and saves the OrderLog report once it is built; any other ErrorId
		/// asks the user to retry.
		/// </summary>
		public void mobjSocketLayer_TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR_Received(byte[] pRelayDataReceived)
		{
			// The socket layer may raise this from a non-UI thread. Invoke runs the same method
			// synchronously on the form's thread, where InvokeRequired is false, so every control
			// update below happens there.
			if (InvokeRequired)
			{
				Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR_Received), new object[] { pRelayDataReceived });
				// Without this return, the body would run a second time on the calling thread
				// after the marshalled call finishes.
				return;
			}
			try
			{
				// liPacketsReceived is a form field shared by all these handlers, so it is cleared
				// before each new header is decoded.
				liPacketsReceived = 0;
				InteractiveStructure.INT_REPORT_COMMON_RESP_HDR objINT_REPORT_RESP_HDR;
				//Read Response Hear from pRelayDataReceived
				objINT_REPORT_RESP_HDR = InterLib.StructureFactory<InteractiveStructure.INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
				// The header fields are read only after Twiddle has been applied to the decoded
				// structure.
				objINT_REPORT_RESP_HDR.Twiddle();
				// The packet total is MsgType[0] times 32767, plus TotPackets. For example,
				// MsgType[0] = 2 and TotPackets = 100 give 2 * 32767 + 100 = 65634. When both are
				// zero the total is 0, the only value treated as no records.
				liPacketsReceived = objINT_REPORT_RESP_HDR.MsgType[0];
				liPacketsReceived *= 32767;
				liPacketsReceived += objINT_REPORT_RESP_HDR.TotPackets;
				//If Response Header Error id=0 then Data Found else data not found
				if (objINT_REPORT_RESP_HDR.RespHeader.ErrorId == 0)
				{
					// This branch is reached only when ErrorId is zero, so a total of 0 means the
					// request succeeded but returned nothing, not that it failed.
					if (liPacketsReceived == 0)
					{
						lblErrorMsg.Text = "No Records Found";
						// EnableControls runs before DisableControlsForReportTypes, so for any
						// control that both calls touch, the later call sets the final state.
						EnableControls();
						DisableControlsForReportTypes();
					}
					else
					{
						// The report is built off the UI thread. The value passed to Start becomes
						// DownloadReport's object argument, and here it selects OrderLog.
						GenReport = new Thread(DownloadReport);
						GenReport.Start(clsConstantsEnums.ReportType.OrderLog);
						// The UI thread stays inside this handler until clsVariables.ReportCreated
						// becomes true. Application.DoEvents keeps the form painting and
						// processing messages while it waits.
						while (!clsVariables.ReportCreated)
						{
							Application.DoEvents();
						}
						// SaveReport runs only after the wait ends, with the same report type that
						// was given to the worker thread.
						SaveReport(clsConstantsEnums.ReportType.OrderLog);
					}
				}
				else
				{
					// The status label is cleared so that an earlier "No Records Found" does not
					// stay on screen beside the error dialog.
					lblErrorMsg.Text = "";
					clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					EnableControls();
					DisableControlsForReportTypes();
				}
			}
			catch (Exception objException)
			{
				// Any exception during decoding or report handling is logged at high criticality,
				// tagged with this form and handler name.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OMS, "frmTradesDone", "mobjSocketLayer_TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR_Received", objException, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.ReportType);
			}
		}

		/// <summary>
		/// Follows the same flow as the order log handler. A successful header with packets
		/// downloads and saves the RunningTrades report type.
		/// </summary>
		public void mobjSocketLayer_TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR_Received(byte[] pRelayDataReceived)
		{
			if (InvokeRequired)
			{
				Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR_Received), new object[] { pRelayDataReceived });
				return;
			}
			try
			{
				liPacketsReceived = 0;

				InteractiveStructure.INT_REPORT_COMMON_RESP_HDR objINT_REPORT_RESP_HDR;
				//Read Response Hear from pRelayDataReceived
				objINT_REPORT_RESP_HDR = InterLib.StructureFactory<InteractiveStructure.INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
				objINT_REPORT_RESP_HDR.Twiddle();
				liPacketsReceived = objINT_REPORT_RESP_HDR.MsgType[0];
				liPacketsReceived *= 32767;
				// TotPackets is added after the 32767 multiple, so a header with MsgType[0] = 0
				// yields TotPackets alone as the total.
				liPacketsReceived += objINT_REPORT_RESP_HDR.TotPackets;
				//If Response Header Error id=0 then Data Found else data not found
				if (objINT_REPORT_RESP_HDR.RespHeader.ErrorId == 0)
				{
					if (liPacketsReceived == 0)
					{
						lblErrorMsg.Text = "No Records Found";
						EnableControls();
						DisableControlsForReportTypes();
					}
					else
					{
						GenReport = new Thread(DownloadReport);
						// RunningTrades is passed both here and to SaveReport below, so the built
						// report and the saved report are of the same type.
						GenReport.Start(clsConstantsEnums.ReportType.RunningTrades);
						// DoEvents processes queued messages, including calls marshalled through
						// Invoke. Another header that arrives during this wait can run its handler
						// from inside this loop, and that handler reassigns liPacketsReceived and
						// GenReport.
						while (!clsVariables.ReportCreated)
						{
							Application.DoEvents();
						}
						SaveReport(clsConstantsEnums.ReportType.RunningTrades);
					}
				}
				else
				{
					lblErrorMsg.Text = "";
					clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					EnableControls();
					DisableControlsForReportTypes();
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OMS, "frmTradesDone", "mobjSocketLayer_TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR_Received", objException, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.ReportType);
			}
		}

		/// <summary>
		/// The dealer and client confirmation handlers differ only in the name logged on failure.
		/// Both download and save RunningTrades.
		/// </summary>
		public void mobjSocketLayer_TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR_Received(byte[] pRelayDataReceived)
		{
			if (InvokeRequired)
			{
				Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR_Received), new object[] { pRelayDataReceived });
				return;
			}
			try
			{
				liPacketsReceived = 0;
				InteractiveStructure.INT_REPORT_COMMON_RESP_HDR objINT_REPORT_RESP_HDR;
				//Read Response Hear from pRelayDataReceived
				objINT_REPORT_RESP_HDR = InterLib.StructureFactory<InteractiveStructure.INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
				objINT_REPORT_RESP_HDR.Twiddle();
				liPacketsReceived = objINT_REPORT_RESP_HDR.MsgType[0];
				liPacketsReceived *= 32767;
				// The total is computed in the same way as in every other handler: MsgType[0] *
				// 32767 + TotPackets.
				liPacketsReceived += objINT_REPORT_RESP_HDR.TotPackets;
				//If Response Header Error id=0 then Data Found else data not found
				if (objINT_REPORT_RESP_HDR.RespHeader.ErrorId == 0)
				{
					if (liPacketsReceived == 0)
					{
						lblErrorMsg.Text = "No Records Found";
						EnableControls();
						DisableControlsForReportTypes();
					}
					else
					{
						GenReport = new Thread(DownloadReport);
						GenReport.Start(clsConstantsEnums.ReportType.RunningTrades);
						while (!clsVariables.ReportCreated)
						{
							Application.DoEvents();
						}
						SaveReport(clsConstantsEnums.ReportType.RunningTrades);
					}
				}
				else
				{
					lblErrorMsg.Text = "";
					clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					EnableControls();
					DisableControlsForReportTypes();
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OMS, "frmTradesDone", "mobjSocketLayer_TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR_Received", objException, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.ReportType);
			}
		}

		/// <summary>
		/// Unlike the other handlers, this one only starts the TradesDayWise download when a
		/// successful header has packets. It neither waits for clsVariables.ReportCreated nor calls
		/// SaveReport, so it returns to the message loop at once.
		/// </summary>
		public void mobjSocketLayer_TC_INT_RPRT_ORDER_INST_LOG_RESP_HDR_Received(byte[] pRelayDataReceived)
		{
			if (InvokeRequired)
			{
				Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_ORDER_INST_LOG_RESP_HDR_Received), new object[] { pRelayDataReceived });
				return;
			}
			try
			{
				liPacketsReceived = 0;
				InteractiveStructure.INT_REPORT_COMMON_RESP_HDR objINT_REPORT_RESP_HDR;
				//Read Response Hear from pRelayDataReceived
				objINT_REPORT_RESP_HDR = InterLib.StructureFactory<InteractiveStructure.INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
				objINT_REPORT_RESP_HDR.Twiddle();
				liPacketsReceived = objINT_REPORT_RESP_HDR.MsgType[0];
				liPacketsReceived *= 32767;
				liPacketsReceived += objINT_REPORT_RESP_HDR.TotPackets;
				//If Response Header Error id=0 then Data Found else data not found
				if (objINT_REPORT_RESP_HDR.RespHeader.ErrorId == 0)
				{
					if (liPacketsReceived == 0)
					{
						lblErrorMsg.Text = "No Records Found";
						EnableControls();
						DisableControlsForReportTypes();
					}
					else
					{
						GenReport = new Thread(DownloadReport);
						// Control leaves the handler here while DownloadReport is still running on
						// GenReport.
						GenReport.Start(clsConstantsEnums.ReportType.TradesDayWise);
					}
				}
				else
				{
					// The label is cleared before the modal message box appears, so the user sees
					// no stale status text behind it.
					lblErrorMsg.Text="";
					clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					EnableControls();
					DisableControlsForReportTypes();
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OMS, "frmTradesDone", "mobjSocketLayer_TC_INT_RPRT_ORDER_INST_LOG_RESP_HDR_Received", objException, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.ReportType);
			}
		}

		/// <summary>
		/// Follows the common flow with the FinalOrder report type for both the download and the
		/// save.
		/// </summary>
		public void mobjSocketLayer_TC_INT_RPRT_ORDER_STATUS_RESP_HDR_Received(byte[] pRelayDataReceived)
		{
			if (InvokeRequired)
			{
				Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_ORDER_STATUS_RESP_HDR_Received), new object[] { pRelayDataReceived });
				return;
			}
			try
			{
				liPacketsReceived = 0;
				InteractiveStructure.INT_REPORT_COMMON_RESP_HDR objINT_REPORT_RESP_HDR;
				//Read Response Hear from pRelayDataReceived
				objINT_REPORT_RESP_HDR = InterLib.StructureFactory<InteractiveStructure.INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
				objINT_REPORT_RESP_HDR.Twiddle();
				liPacketsReceived = objINT_REPORT_RESP_HDR.MsgType[0];
				liPacketsReceived *= 32767;
				liPacketsReceived += objINT_REPORT_RESP_HDR.TotPackets;
				//If Response Header Error id=0 then Data Found else data not found
				if (objINT_REPORT_RESP_HDR.RespHeader.ErrorId == 0)
				{
					if (liPacketsReceived == 0)
					{
						lblErrorMsg.Text = "No Records Found";
						EnableControls();
						DisableControlsForReportTypes();
					}
					else
					{
						GenReport = new Thread(DownloadReport);
						GenReport.Start(clsConstantsEnums.ReportType.FinalOrder);
						while (!clsVariables.ReportCreated)
						{
							Application.DoEvents();
						}
						// FinalOrder is saved only after the DoEvents wait above sees
						// clsVariables.ReportCreated set.
						SaveReport(clsConstantsEnums.ReportType.FinalOrder);
					}
				}
				else
				{
					lblErrorMsg.Text = "";
					clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// In this handler, the error branch calls EnableControls with no
					// DisableControlsForReportTypes call after it.
					EnableControls();
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OMS, "frmTradesDone", "mobjSocketLayer_TC_INT_RPRT_ORDER_STATUS_RESP_HDR_Received", objException, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.ReportType);
			}
		}

		/// <summary>
		/// Follows the common flow with the ClientOutstanding report type.
		/// </summary>
		public void mobjSocketLayer_TC_INT_RPRT_DAY_CLIENT_NP_RESP_HDR_Received(byte[] pRelayDataReceived)
		{
			if (InvokeRequired)
			{
				Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_DAY_CLIENT_NP_RESP_HDR_Received), new object[] { pRelayDataReceived });
				return;
			}
			try
			{
				liPacketsReceived = 0;

				InteractiveStructure.INT_REPORT_COMMON_RESP_HDR objINT_REPORT_RESP_HDR;
				//Read Response Hear from pRelayDataReceived
				objINT_REPORT_RESP_HDR = InterLib.StructureFactory<InteractiveStructure.INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
				objINT_REPORT_RESP_HDR.Twiddle();
				liPacketsReceived = objINT_REPORT_RESP_HDR.MsgType[0];
				liPacketsReceived *= 32767;
				liPacketsReceived += objINT_REPORT_RESP_HDR.TotPackets;
				//If Response Header Error id=0 then Data Found else data not found
				if (objINT_REPORT_RESP_HDR.RespHeader.ErrorId == 0)
				{
					if (liPacketsReceived == 0)
					{
						lblErrorMsg.Text = "No Records Found";
						EnableControls();
						DisableControlsForReportTypes();
					}
					else
					{
						GenReport = new Thread(DownloadReport);
						// ClientOutstanding is passed to the worker here and to SaveReport after
						// the wait, and the two must match for the saved report to be the one
						// downloaded.
						GenReport.Start(clsConstantsEnums.ReportType.ClientOutstanding);
						while (!clsVariables.ReportCreated)
						{
							Application.DoEvents();
						}
						SaveReport(clsConstantsEnums.ReportType.ClientOutstanding);
					}
				}
				else
				{
					lblErrorMsg.Text = "";
					clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					EnableControls();
					DisableControlsForReportTypes();
				}
			}
			catch (Exception objException)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OMS, "frmTradesDone", "mobjSocketLayer_TC_INT_RPRT_DAY_CLIENT_NP_RESP_HDR_Received", objException, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.ReportType);
			}
		}

		/// <summary>
		/// Follows the common flow with the DealerOutstanding report type. As in the order status
		/// handler, the error branch calls only EnableControls.
		/// </summary>
		public void mobjSocketLayer_TC_INT_RPRT_DAY_DEALER_NP_RESP_HDR_Received(byte[] pRelayDataReceived)
		{
			if (InvokeRequired)
			{
				Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_DAY_DEALER_NP_RESP_HDR_Received), new object[] { pRelayDataReceived });
				return;
			}
			try
			{
				liPacketsReceived = 0;
				InteractiveStructure.INT_REPORT_COMMON_RESP_HDR objINT_REPORT_RESP_HDR;
				//Read Response Hear from pRelayDataReceived
				objINT_REPORT_RESP_HDR = InterLib.StructureFactory<InteractiveStructure.INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
				objINT_REPORT_RESP_HDR.Twiddle();
				liPacketsReceived = objINT_REPORT_RESP_HDR.MsgType[0];
				liPacketsReceived *= 32767;
				liPacketsReceived += objINT_REPORT_RESP_HDR.TotPackets;
				//If Response Header Error id=0 then Data Found else data not found
				if (objINT_REPORT_RESP_HDR.RespHeader.ErrorId == 0)
				{
					if (liPacketsReceived == 0)
					{
						lblErrorMsg.Text = "No Records Found";
						EnableControls();
						DisableControlsForReportTypes();
					}
					else
					{
						GenReport = new Thread(DownloadReport);
						// DealerOutstanding selects the report that DownloadReport builds.
						// SaveReport receives the same value once clsVariables.ReportCreated is
						// true.
						GenReport.Start(clsConstantsEnums.ReportType.DealerOutstanding);
						while (!clsVariables.ReportCreated)
						{
							Application.DoEvents();
						}
						SaveReport(clsConstantsEnums.ReportType.DealerOutstanding);
					}
				}
				else
				{
					lblErrorMsg.Text = "";
					clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// Only EnableControls runs after the retry message in this handler, so the
					// per-report-type disabling is not reapplied here.
					EnableControls();
				}
			}
			catch (Exception objException)
			{
				// Each handler logs under its own name, which is how a log entry is traced back to
				// the report reply that raised it.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OMS, "frmTradesDone", "mobjSocketLayer_TC_INT_RPRT_DAY_DEALER_NP_RESP_HDR_Received", objException, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.ReportType);
			}
		}
	}
}
