/*
 * Moves downloaded order and master data from in-memory buffers into storage, and tracks when each
 * download is complete. bw_DoWork runs on a BackgroundWorker and takes a transcode as its
 * argument. It saves the matching buffered list through gobjclsDownloads or the form's FTPUpdate*
 * methods, then marks the transcode's rows in gdtTcpDownloads through UpdateDownloadStatus and
 * writes a history entry. After that it sets the DownladStatus flags to DONE and clears the list.
 * The socket handler sends equity order update bytes to an old or new parser, chosen by
 * clsVariables.oldORS. The old parser adds each record to mlstEqOrdOld, which bw_DoWork later
 * empties, so both sides share the form's list and flag fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using TormeDex;
namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
		/// <summary>
		/// The result is { transcode, 1 } when the case finishes and { transcode, 0 } when anything
		/// throws. TC_I_NET_POSITION_MLBGEN and transcodes with no case never set e.Result, so the
		/// completion handler sees it as null.
		/// </summary>
		private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				// The cast is inside the try, so an argument that is not an EnumInternalTranscode
				// ends up in the catch and returns 0.
				switch ((clsConstantsEnums.EnumInternalTranscode)e.Argument)
				{
					case clsConstantsEnums.EnumInternalTranscode.TC_VWAP_OIB_DLOAD_DATA_RESP:
						// The list is created on first use so the Count test below cannot fail on
						// null. Once this line has run, the null half of the next test is always
						// false.
						if (mlstVWAPOIB == null) mlstVWAPOIB = new System.Collections.Generic.List<INT_VWAP_OIB_DLOAD_DATA_RESP>();
						// Saving, status marking and history run only when rows arrived. The DONE
						// flags below are set either way, so an empty download still counts as
						// finished.
						if (mlstVWAPOIB.Count > 0 && !(mlstVWAPOIB == null))
						{
							clsBALCommon.gobjclsDownloads.TcpUpdateVwapOIMaster(ref mlstVWAPOIB, clsConstantsEnums.EnumInternalTranscode.TC_VWAP_OIB_DLOAD_DATA_RESP);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.TC_VWAP_OIB_DLOAD_DATA_RESP);
							clsBALCommon.gobjclsFunction.UpdateHistoryTable("VWAP_OI", true, 0, DateTime.Now.ToString());
						}
						// One response closes both the equity and the derivatives flag.
						mblnVWAPEqOIDone = DownladStatus.DONE;
						mblnVWAPDrvOIDone = DownladStatus.DONE;
						// Clearing after the save lets the next batch start empty. If the save
						// throws, the catch skips this line, and the rows and old flags stay as
						// they were.
						mlstVWAPOIB.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP:
						if (mlstAlgoOIB == null) mlstAlgoOIB = new System.Collections.Generic.List<INT_OMS_ALGO_OIB_DLOAD_DATA_RESP>();
						if (mlstAlgoOIB.Count > 0 && !(mlstAlgoOIB == null))
						{
							// Each order number is added to AlgoOINo once, before the rows are
							// saved. A repeated number in the batch is skipped by the Contains
							// test.
							for (int loopCount = 0; loopCount < mlstAlgoOIB.Count; loopCount++)
							{
								if (!clsVariables.AlgoOINo.Contains(mlstAlgoOIB[loopCount].sOIResp.fIntOINum))
									clsVariables.AlgoOINo.Add(mlstAlgoOIB[loopCount].sOIResp.fIntOINum);
							}

							clsBALCommon.gobjclsDownloads.TcpUpdateAlgoOI(ref mlstAlgoOIB, clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP);
							clsBALCommon.gobjclsFunction.UpdateHistoryTable("ALGO_OIB", true, 0, DateTime.Now.ToString());
						}
						mblnEqAlgoOIDone = DownladStatus.DONE;
						mblnDrvAlgoOIDone = DownladStatus.DONE;
						clsBALCommon.gobjclsFunction.LogData("bw_doWork : TC_INT_ALGO_OIB_DLOAD_DATA_RESP : clsMain.gobjFrmMdi.mblnEqAlgoOIDone : " + mblnEqAlgoOIDone.ToString() + "mblnDrvAlgoOIDone : " + mblnDrvAlgoOIDone.ToString());
						mlstAlgoOIB.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI:
						if (mlstAlgoOIBMulti == null) mlstAlgoOIBMulti = new System.Collections.Generic.List<INT_ALGO_DLOAD_DATA_RESP_MULTI>();
						if (mlstAlgoOIBMulti.Count > 0 && !(mlstAlgoOIBMulti == null))
						{
							for (int loopCount = 0; loopCount < mlstAlgoOIBMulti.Count; loopCount++)
							{
								if (!clsVariables.AlgoOINo.Contains(mlstAlgoOIBMulti[loopCount].sAlgoResp.sOIResp.fIntOINum))
									clsVariables.AlgoOINo.Add(mlstAlgoOIBMulti[loopCount].sAlgoResp.sOIResp.fIntOINum);
							}

							clsBALCommon.gobjclsDownloads.TcpUpdateAlgoOIMulti(ref mlstAlgoOIBMulti, clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI);
							// The status row marked here is keyed by the single-response
							// transcode, so both algo paths complete the same entry in
							// gdtTcpDownloads.
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP);
							clsBALCommon.gobjclsFunction.UpdateHistoryTable("ALGO_OIB", true, 0, DateTime.Now.ToString());
						}
						mblnEqAlgoOIDone = DownladStatus.DONE;
						mblnDrvAlgoOIDone = DownladStatus.DONE;
						clsBALCommon.gobjclsFunction.LogData("bw_doWork : TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI : clsMain.gobjFrmMdi.mblnEqAlgoOIDone : " + mblnEqAlgoOIDone.ToString() + " mblnDrvAlgoOIDone : " + mblnDrvAlgoOIDone.ToString());
						mlstAlgoOIBMulti.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.TC_INT_OMS_OIB_DLOAD_DATA_RESP:
						if (mlstOIB == null) mlstOIB = new List<INT_OMS_OIB_DLOAD_DATA_RESP>();
						if (mlstOIB.Count > 0 && !(mlstOIB == null))
						{
							clsBALCommon.gobjclsDownloads.TcpUpdateOI(ref mlstOIB, clsConstantsEnums.EnumInternalTranscode.TC_INT_OMS_OIB_DLOAD_DATA_RESP);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.TC_INT_OMS_OIB_DLOAD_DATA_RESP);
							// The history key comes from the _clientOrderBook field, not from a
							// literal like the other cases.
							clsBALCommon.gobjclsFunction.UpdateHistoryTable(_clientOrderBook, true, 0, DateTime.Now.ToString());
							// The blotter flag is reset only when the blotter form exists, because
							// a null form would throw and send the whole case to the catch.
							if (gobjfrmBlotter != null)
								gobjfrmBlotter.SetTimerForSingleOIFTP = false;
						}
						mblnEqOIDone = DownladStatus.DONE;
						mblnDrvOIDone = DownladStatus.DONE;
						clsBALCommon.gobjclsFunction.LogData("bw_doWork : TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP : clsMain.gobjFrmMdi.mblnEqOIDone : " + mblnEqOIDone.ToString() + " mblnDrvOIDone : " + mblnDrvOIDone.ToString());
						mlstOIB.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.TC_INT_OMS_OIB_DLOAD_DATA_RESP_JN:
						if (mlstOIBJn == null) mlstOIBJn = new List<INT_OMS_OIB_DLOAD_DATA_RESP>();
						if (mlstOIBJn.Count > 0 && !(mlstOIBJn == null))
						{
							clsBALCommon.gobjclsDownloads.TcpUpdateOI(ref mlstOIBJn, clsConstantsEnums.EnumInternalTranscode.TC_INT_OMS_OIB_DLOAD_DATA_RESP_JN);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.TC_INT_OMS_OIB_DLOAD_DATA_RESP_JN);
							// This timestamp is formatted explicitly, while the other history
							// entries use the culture-dependent DateTime.Now.ToString().
							clsBALCommon.gobjclsFunction.UpdateHistoryTable("AUDIT_TRAIL", true, 0, DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt"));
						}
						mblnEqOIJnDone = DownladStatus.DONE;
						mblnDrvOIJnDone = DownladStatus.DONE;
						mlstOIBJn.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_TCP_EQ_CONV_BSKT_DATA_RESP:
						// The basket cases have no null guard. If the list was never created, the
						// Count access throws and the result is 0.
						if (mlstEqBskOrd.Count > 0)
						{
							clsBALCommon.gobjclsDownloads.TcpUpdateBasketOrders(ref mlstEqBskOrd);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_TCP_EQ_CONV_BSKT_DATA_RESP);
						}
						// No history entry is written for basket orders, masters or details. Only
						// the status row and the flag change.
						mblnEqBskOrdBook = DownladStatus.DONE;
						mlstEqBskOrd.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_TCP_DRV_CONV_BSKT_DATA_RESP:
						if (mlstDrvBskOrd.Count > 0)
						{
							clsBALCommon.gobjclsDownloads.TcpUpdateBasketOrders(ref mlstDrvBskOrd);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_TCP_DRV_CONV_BSKT_DATA_RESP);
						}
						mblnDrvBskOrdBook = DownladStatus.DONE;
						mlstDrvBskOrd.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_TCP_EQ_CONV_BSKT_MST_DATA_RESP:
						if (mlstEqBskMst.Count > 0)
						{
							clsBALCommon.gobjclsDownloads.TcpUpdateBasketMaster(ref mlstEqBskMst);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_TCP_EQ_CONV_BSKT_MST_DATA_RESP);
						}
						mblnEqBskMst = DownladStatus.DONE;
						mlstEqBskMst.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_TCP_DRV_CONV_BSKT_MST_DATA_RESP:
						if (mlstDrvBskMst.Count > 0)
						{
							clsBALCommon.gobjclsDownloads.TcpUpdateBasketMaster(ref mlstDrvBskMst);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_TCP_DRV_CONV_BSKT_MST_DATA_RESP);
						}
						mblnDrvBskMst = DownladStatus.DONE;
						mlstDrvBskMst.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_TCP_EQ_CONV_BSKT_DTLS_DATA_RESP:
						if (mlstEqBskDtls.Count > 0)
						{
							clsBALCommon.gobjclsDownloads.TcpUpdateBasketDetails(ref mlstEqBskDtls);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_TCP_EQ_CONV_BSKT_DTLS_DATA_RESP);
						}
						mblnEqBskDtls = DownladStatus.DONE;
						mlstEqBskDtls.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_TCP_DRV_CONV_BSKT_DTLS_DATA_RESP: 
						if (mlstDrvBskDtls.Count > 0)
						{
							clsBALCommon.gobjclsDownloads.TcpUpdateBasketDetails(ref mlstDrvBskDtls);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_TCP_DRV_CONV_BSKT_DTLS_DATA_RESP);
						}
						mblnDrvBskDtls = DownladStatus.DONE;
						mlstDrvBskDtls.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.TC_I_NET_POSITION_MLBGEN:
						// The counter goes up only when VarNetPositionMLB is 1. No list, flag or
						// e.Result is touched.
						if (clsVariables.VarNetPositionMLB == 1)
						{
							clsVariables.ArrCounternetPositionMlb = clsVariables.ArrCounternetPositionMlb + 1;
						}
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_TCP_DRV_ORD:
						// Records whether any rows were saved under either format, so the pending
						// refresh and history run once.
						var blnNseDone = false;
						// oldORS picks which list holds the rows. For example, oldORS = 1 with 5
						// rows in mlstDrvOrdOld calls TcpUpdateDrvOrdersOld, and mlstDrvOrd is
						// ignored.
						if (clsVariables.oldORS != 1)
						{
							if (mlstDrvOrd.Count > 0)
							{
								blnNseDone = true;
								clsBALCommon.gobjclsDownloads.TcpUpdateDrvOrders(ref mlstDrvOrd);
							}
						}
						else
						{
							if (mlstDrvOrdOld.Count > 0)
							{
								blnNseDone = true;
								clsBALCommon.gobjclsDownloads.TcpUpdateDrvOrdersOld(ref mlstDrvOrdOld);
							}
						}
						if (blnNseDone)
						{
							// The pending derivative orders are refreshed only after the new
							// orders are saved. Both the orders-and-trades entry and the
							// pending-orders entry are then stamped.
							clsBALCommon.gobjclsDownloads.UpdatePendingDrvOrders(0, false);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_TCP_DRV_ORD);
							clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesD, true, 0, DateTime.Now.ToString());
							clsBALCommon.gobjclsFunction.UpdateHistoryTable(_pendingDrvOrders, true, 0, DateTime.Now.ToString());
						}
						mblnNseDrvOrdDone = DownladStatus.DONE;
						mblnBseDrvOrdDone = DownladStatus.DONE;
						e.Result = new object[] { e.Argument, 1 };
						// mlstDrvOrd is always cleared here, and the old-format list too when it
						// was the one saved.
						mlstDrvOrd.Clear();
						// The old-format list is cleared only when it was the active buffer.
						if (clsVariables.oldORS == 1) mlstDrvOrdOld.Clear();
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_TCP_EQ_ORD:
						var blnNseDone1 = false;
						// Same flow as the derivatives case, with the branches in the opposite
						// order. oldORS = 1 selects mlstEqOrdOld, which the socket handler below
						// fills.
						if (clsVariables.oldORS == 1)
						{
							if (mlstEqOrdOld.Count > 0)
							{
								blnNseDone1 = true;
								clsBALCommon.gobjclsDownloads.TcpUpdateEqOrdersOld(ref mlstEqOrdOld);
							}
						}
						else
						{
							if (mlstEqOrd.Count > 0)
							{
								blnNseDone1 = true;
								clsBALCommon.gobjclsDownloads.TcpUpdateEqOrders(ref mlstEqOrd);
							}
						}
						if (blnNseDone1)
						{
							// The pending equity orders are recomputed from the saved rows before
							// the status row is marked.
							clsBALCommon.gobjclsDownloads.UpdatePendingOrders(0, false);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_TCP_EQ_ORD);
							clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesE, true, 0, DateTime.Now.ToString());
							clsBALCommon.gobjclsFunction.UpdateHistoryTable(_pendingOrders, true, 0, DateTime.Now.ToString());
						}
						mblnNseEqOrdDone = DownladStatus.DONE;
						mblnBseEqOrdDone = DownladStatus.DONE;
						// mlstEqOrd is always cleared here, and mlstEqOrdOld too when it was the
						// one saved.
						mlstEqOrd.Clear();
						if (clsVariables.oldORS == 1) mlstEqOrdOld.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_TCP_DRV_EXERCISE:
						if (mlstDrvExcs.Count > 0)
						{
							clsBALCommon.gobjclsDownloads.TcpUpdateDrvExercise(ref mlstDrvExcs);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_TCP_DRV_EXERCISE);
							// The history entry uses the login's current derivatives date instead
							// of the clock time.
							clsBALCommon.gobjclsFunction.UpdateHistoryTable("DRV_EXERCISE", true, 0, clsBALCommon.gobjclsLogin.CurrentDrvDate.ToString());
						}
						mblnNseDrvExcsDone = DownladStatus.DONE;
						mblnBseDrvExcsDone = DownladStatus.DONE;
						mlstDrvExcs.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.TC_INT_SYS_MSG:
						if (mlstSysMsgUpdResp.Count > 0)
						{
							// System messages are saved through TcpUpdateSysMsgMasterDK, and
							// completion is tracked by mblnDontKnowMsgDone.
							clsBALCommon.gobjclsDownloads.TcpUpdateSysMsgMasterDK(ref mlstSysMsgUpdResp);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.TC_INT_SYS_MSG);
							clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESSAGES", true, 0, DateTime.Now.ToString());
						}
						mblnDontKnowMsgDone = DownladStatus.DONE;
						mlstSysMsgUpdResp.Clear();
						e.Result = new object[] { e.Argument, 1 };
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_TCP_TRD_ALLOC_FILE_DONE:
						if (mlstTrdAllocResp.Count > 0)
						{
							clsBALCommon.gobjclsDownloads.TcpUpdateTrdAlloc(ref mlstTrdAllocResp);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_TCP_TRD_ALLOC_FILE_DONE);
							// The trade allocation history is stamped with the login's current
							// cash-market date.
							clsBALCommon.gobjclsFunction.UpdateHistoryTable("TRD_ALLOC", true, 0, clsBALCommon.gobjclsLogin.CurrentCmDate.ToString());
						}
						mblnTrdAllocDnload = DownladStatus.DONE;
						e.Result = new object[] { e.Argument, 1 };
						mlstTrdAllocResp.Clear();
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_FTP_EQ_ORD:
						if (mlstFileEqOrd.Count > 0)
						{
							// The FTP cases save through this form's own FTPUpdate* methods
							// instead of gobjclsDownloads. Their lists are cleared after e.Result
							// is set.
							FTPUpdateEqOrders(ref mlstFileEqOrd);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_FTP_EQ_ORD);
							clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesE, true, 0, DateTime.Now.ToString());
						}
						mblnNseFileEqOrdDone = DownladStatus.DONE;
						mblnBseFileEqOrdDone = DownladStatus.DONE;
						e.Result = new object[] { e.Argument, 1 };
						mlstFileEqOrd.Clear();
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_FTP_DRV_ORD:
						if (mlstFileDrvOrd.Count > 0)
						{
							FTPUpdateDrvOrders(ref mlstFileDrvOrd);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_FTP_DRV_ORD);
							clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesD, true, 0, DateTime.Now.ToString());
						}
						mblnNseFileDrvOrdDone = DownladStatus.DONE;
						mblnBseFileDrvOrdDone = DownladStatus.DONE;
						e.Result = new object[] { e.Argument, 1 };
						mlstFileDrvOrd.Clear();
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_FTP_CDX_ORD:
						if (mlstFileCdxOrd.Count > 0)
						{
							FTPUpdateCdxOrders(ref mlstFileCdxOrd);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_FTP_CDX_ORD);
							clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesC, true, 0, DateTime.Now.ToString());
						}
						mblnNseFileCdxOrdDone = DownladStatus.DONE;
						mblnBseFileCdxOrdDone = DownladStatus.DONE;
						e.Result = new object[] { e.Argument, 1 };
						mlstFileCdxOrd.Clear();
						break;

					case clsConstantsEnums.EnumInternalTranscode.FROM_FTP_CMD_ORD:
						if (mlstFileCmdOrd.Count > 0)
						{
							FTPUpdateCmdOrders(ref mlstFileCmdOrd);
							UpdateDownloadStatus(clsConstantsEnums.EnumInternalTranscode.FROM_FTP_CMD_ORD);
							clsBALCommon.gobjclsFunction.UpdateHistoryTable("CMD_ORDERS", true, 0, DateTime.Now.ToString());
						}
						// The commodity file case closes the Mcx and NCdex flags instead of the
						// BSE and NSE pair.
						mblnMcxFileCmdOrdDone = DownladStatus.DONE;
						mblnNCdexFileCmdOrdDone = DownladStatus.DONE;
						e.Result = new object[] { e.Argument, 1 };
						mlstFileCmdOrd.Clear();
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Any exception skips the rest of the case, including flags and Clear, and reports
				// 0 for this transcode.
				clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.FORERROR, ex);
				e.Result = new object[] { e.Argument, 0 };
			}
		}
		/// <summary>
		/// Marks every gdtTcpDownloads row whose Transcode column equals the enum name by setting
		/// IsDownLoadComplete to "Y". If no row matches, nothing changes. Errors are logged and not
		/// rethrown, so bw_DoWork still goes on to write its history entry.
		/// </summary>
		private void UpdateDownloadStatus(RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode transcode)
		{
			try
			{
				// mobjDnLock serializes access to gdtTcpDownloads, because this method runs on the
				// worker thread while other code can read or change the same table.
				lock (mobjDnLock)
				{
					// The filter uses the enum's name as text, for example "Transcode =
					// 'FROM_TCP_EQ_ORD'", so the table must store names, not numeric values.
					DataRow[] loc_drArray1 = gdtTcpDownloads.Select("Transcode = '" + transcode.ToString() + "'");
					
					for (int loc_iCount = 0; loc_iCount <= loc_drArray1.Length - 1; loc_iCount++)
					{
						loc_drArray1[loc_iCount]["IsDownLoadComplete"] = "Y";
					}
					
					// AcceptChanges commits the edits, and the changed rows go back to the
					// Unchanged state.
					gdtTcpDownloads.AcceptChanges();
				}
			}
			catch (System.Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.FORERROR, ex);
			}
		}
		/// <summary>
		/// Handles a raw equity order update message from the socket layer. Errors are logged, so
		/// one bad packet does not stop later ones.
		/// </summary>
		private void mobjSocketLayer_TC_INT_EQU_ORDERS_UPD_RESP_Received(byte[] pRelayDataReceived)
		{
			try
			{
				// The same oldORS value decides which list bw_DoWork saves for FROM_TCP_EQ_ORD, so
				// parsing and saving use the same format.
				if (clsVariables.oldORS == 1)
				{
					equOrdersUploadOld(pRelayDataReceived);
				}
				else
				{
					equOrdersUploadNew(pRelayDataReceived);
				}
			}
			catch (Exception exc)
			{
				clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.FORERROR, exc);
			}
		}
		
		/// <summary>
		/// Parses one old-format equity order record into mlstEqOrdOld. For records whose MsgType
		/// is not 'D', it also marks the exchange's download as receiving data and calls
		/// StartEqOrderUpload.
		/// </summary>
		public void equOrdersUploadOld(byte[] pRelayDataReceived)
		{
			try
			{
				INT_EQU_ORDERS_UPD_RESP_OLD mstruser = default(INT_EQU_ORDERS_UPD_RESP_OLD);
				// GetStructure builds the record from the received bytes, and Twiddle is applied
				// before any field is read.
				mstruser = StructureFactory<INT_EQU_ORDERS_UPD_RESP_OLD>.GetStructure(pRelayDataReceived);
				mstruser.Twiddle();
				// Every parsed record is buffered, including 'D' ones. Only the flag update and
				// the upload call depend on MsgType.
				mlstEqOrdOld.Add(mstruser);
				if (mstruser.MsgType != 'D')
				{
					// ExcgId is turned into a string and trimmed before comparing. An exchange
					// other than BSE or NSE sets neither flag, but StartEqOrderUpload is still
					// called.
					if (clsBALCommon.gobjclsFunction.getString(mstruser.IntRespHeader.ExcgId).Trim() == "BSE")
					{
						mblnBseEqOrdDone = DownladStatus.DATA_RECEIVED;
					}
					if (clsBALCommon.gobjclsFunction.getString(mstruser.IntRespHeader.ExcgId).Trim() == "NSE")
					{
						mblnNseEqOrdDone = DownladStatus.DATA_RECEIVED;
					}
					// Called once for each non-'D' record, after the exchange flag is set to
					// DATA_RECEIVED.
					StartEqOrderUpload();
				}
			}
			catch (Exception exc)
			{
				clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.FORERROR, exc);
			}
		}
    }
}
