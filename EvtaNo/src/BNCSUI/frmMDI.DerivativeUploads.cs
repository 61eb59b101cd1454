/*
 * Handles the server's replies for derivative order, exercise, grab OI and system message
 * downloads on the main form. Each socket handler parses the relay bytes into a structure, calls
 * Twiddle on it, and appends it to a form-level list before acting on it. Order and exercise
 * replies set a per-exchange status for BSE or NSE. Once both exchanges are in an accepted state,
 * they start a background worker for the matching transcode. Grab OI and system message replies
 * instead fetch a gzip file over FTP or SFTP, decompress it, and pass the path to SaveToDb. The
 * DownladStatus fields are the shared state these steps read and write, and bw_RunWorkerCompleted
 * reads the OI statuses to decide whether to refresh the blotter.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using System.Data.SqlClient;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using Microsoft.Win32;
using System.Linq;

namespace EvtaNo.BNCSUI
{
	/// <summary>
	/// Summary description for Workstation Main Form.
	/// </summary>
	public partial class frmMDI : System.Windows.Forms.Form
	{
		#region INTERACTIV

		#region drv order response
		/// <summary>
		/// Chooses the parser by clsVariables.oldORS: exactly 1 picks the old reply layout, and any
		/// other value picks the new one. Exceptions from either path are logged here, though both
		/// paths also catch their own.
		/// </summary>
		private void mobjSocketLayer_TC_INT_DRV_ORDERS_UPD_RESP_Received(byte[] pRelayDataReceived)
		{
			try
			{
				if (clsVariables.oldORS == 1)
					drvOrdUploadOld(pRelayDataReceived);
				else
					drvOrdUploadNew(pRelayDataReceived);
			}
			catch(Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.SYS, ex); 
			}
		}
		/// <summary>
		/// Handles the old-layout order reply. The structure is stored before the MsgType test, so
		/// a 'D' message is kept in mlstDrvOrdOld but changes no status and starts no download.
		/// </summary>
		public void drvOrdUploadOld(byte[] pRelayDataReceived)
		{
			try
			{
				INT_ORDERS_UPD_RESP_OLD lobjOrdOld = StructureFactory<INT_ORDERS_UPD_RESP_OLD>.GetStructure(pRelayDataReceived);
				lobjOrdOld.Twiddle();
				mlstDrvOrdOld.Add(lobjOrdOld);
				if (lobjOrdOld.MsgType != 'D')
				{
					// ExcgId is compared after getString and Trim, so padded values such as "BSE "
					// still match. An exchange other than BSE or NSE leaves both statuses
					// unchanged, yet StartDrvOrdUpload is still called.
					if (clsBALCommon.gobjclsFunction.getString(lobjOrdOld.IntRespHeader.ExcgId).Trim() == "BSE")
						mblnBseDrvOrdDone = DownladStatus.DATA_RECEIVED;
					if (clsBALCommon.gobjclsFunction.getString(lobjOrdOld.IntRespHeader.ExcgId).Trim() == "NSE")
						mblnNseDrvOrdDone = DownladStatus.DATA_RECEIVED;
					StartDrvOrdUpload();
				}
			}
			catch(Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.SYS, ex); 
			}
		}
		/// <summary>
		/// Follows the same steps as drvOrdUploadOld, but parses INT_ORDERS_UPD_RESP and stores it
		/// in mlstDrvOrd.
		/// </summary>
		public void drvOrdUploadNew(byte[] pRelayDataReceived)
		{
			try
			{
				INT_ORDERS_UPD_RESP lobjOrder = StructureFactory<INT_ORDERS_UPD_RESP>.GetStructure(pRelayDataReceived);
				lobjOrder.Twiddle();
				mlstDrvOrd.Add(lobjOrder);
				if(lobjOrder.MsgType != 'D')
				{
					if(clsBALCommon.gobjclsFunction.getString(lobjOrder.IntRespHeader.ExcgId).Trim() == "BSE")
						mblnBseDrvOrdDone=DownladStatus.DATA_RECEIVED;
					if(clsBALCommon.gobjclsFunction.getString(lobjOrder.IntRespHeader.ExcgId).Trim() == "NSE")
						mblnNseDrvOrdDone=DownladStatus.DATA_RECEIVED;
					StartDrvOrdUpload();
				}			
			}
			catch(Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.SYS, ex); 
			}
		}
		/// <summary>
		/// Starts the order download only when neither exchange is still pending: each status must
		/// be DATA_RECEIVED, DONE or NONE. For example, NSE at DATA_RECEIVED with BSE at NONE
		/// passes, while BSE at ERROR blocks it. This runs on every non-'D' reply, so each
		/// qualifying reply starts its own worker.
		/// </summary>
		private void StartDrvOrdUpload()
		{
			if ((mblnNseDrvOrdDone == DownladStatus.DATA_RECEIVED || mblnNseDrvOrdDone == DownladStatus.DONE  || mblnNseDrvOrdDone == DownladStatus.NONE) && (mblnBseDrvOrdDone == DownladStatus.DATA_RECEIVED || mblnBseDrvOrdDone == DownladStatus.DONE || mblnBseDrvOrdDone == DownladStatus.NONE))
			{
				CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDERS_UPD_DLOAD);
			}
		}
		#endregion

		#region Grab OI response
		private void mobjSocketLayer_TC_INT_OMS_GRAB_OI_DLOAD_RSP_Received(byte[] pRelayDataReceived)
		{
			try
			{
				// The grab OI reply carries only a common download header with a record count; the
				// records themselves come from the file fetched in StartGrabOIUpload.
				INT_DOWNLOAD_COMMON_RESP_HDR lobjGrabOI = StructureFactory<INT_DOWNLOAD_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
				lobjGrabOI.Twiddle();
				mlstGrabOI.Add(lobjGrabOI);
				// ErrorId 0 means the server accepted the request. Any other value marks the grab
				// OI status ERROR without attempting a download.
				if (lobjGrabOI.IntRespHeader.ErrorId == 0)
				{
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, "Grab OI Update (FTP) received", "Grab OI Update (FTP) Response successful. No Of Records : " + lobjGrabOI.TotalNumOfRec.ToString());
                    // Zero records sets NONE rather than DONE; bw_RunWorkerCompleted treats both
                    // as finished.
                    if (lobjGrabOI.TotalNumOfRec == 0)
                        mblnGrabOIDone = DownladStatus.NONE;
                    else
					    StartGrabOIUpload();
				}
				else
				{
					mblnGrabOIDone = DownladStatus.ERROR;
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, "Grab OI Update (FTP) received", "Grab OI Update (FTP) Response failed.");
				}
			}
			catch(Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.SYS, ex); 
			}
		}
		/// <summary>
		/// Downloads OIGrab.gz from the login's FTP directory into the application FTP folder, then
		/// saves it to the database under the GRAB_OI key.
		/// </summary>
		private void StartGrabOIUpload()
		{
			string ftpFileName = string.Empty;
			string localFileExtension = string.Empty;
			string localFileName = string.Empty;
			string localCompletePath = string.Empty;
			string lstrFPTPath = string.Empty;
			bool lblnstatus = false;
			try
			{
				localFileExtension = "gz";
				localFileName = "OIGrab." + localFileExtension;
				ftpFileName = clsBALCommon.gobjclsLogin.FTPDirectory + "/" + localFileName;
				localCompletePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + localFileName;
				lstrFPTPath = "GRAB_OI";
                // Only DOT_NET_FTP and SFTP modes download here. In any other mode lblnstatus
                // stays false and the failure branch runs.
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.DOT_NET_FTP)
                    lblnstatus = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, ftpFileName, localCompletePath);
                else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                    lblnstatus = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, ftpFileName, localCompletePath);
                if (lblnstatus)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, "clsLogon.FtpDownloadFiles", "File Downloaded from Server " + ftpFileName + " to Local Machine " + localCompletePath);
                    mblnGrabOIDone = DownladStatus.DONE;
                    // DONE is set before decompressing, so an exception from Decompress leaves the
                    // status at DONE and skips SaveToDb. On success, localCompletePath is replaced
                    // by the path Decompress returns.
                    localCompletePath = clsFunctions.Decompress(localCompletePath);
                }
				else
				{
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, "clsLogon.FtpDownloadFiles", "File Downloaded Failed from Server " + ftpFileName + " to Local Machine " + localCompletePath);
					mblnGrabOIDone=DownladStatus.ERROR;
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, "Grab OI Update (FTP) received", "GRAB OI Update (FTP) Response failed.");
				}
				// Runs after either branch, so after a failed download it receives the .gz path.
				clsBALCommon.gobjclsUpdateRequest.SaveToDb(localCompletePath,lstrFPTPath,true);
			}
			catch(Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.SYS, ex);
			}
		}
		#endregion Grab OI response
		
		#region System Message

		/// <summary>
		/// Stores the system message reply in mlstSysMsgs, then checks it the same way as the grab
		/// OI reply.
		/// </summary>
		private void mobjSocketLayer_TC_INT_SYS_MSG_FTP_RESP_Received(byte[] pRelayDataReceived)
		{
			try
			{
				INT_UPDATE_COMMON_RESP lobjDataHeader = StructureFactory<INT_UPDATE_COMMON_RESP>.GetStructure(pRelayDataReceived);
				lobjDataHeader.Twiddle();
				mlstSysMsgs.Add(lobjDataHeader);
				// As with grab OI, a nonzero ErrorId marks the status ERROR and skips the file.
				if (lobjDataHeader.ErrorId == 0)
				{
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, "System Messages Update (FTP) received", "System Messages Update (FTP) Response successful. No Of Records : " + lobjDataHeader.TotalNumOfRec.ToString());
                    // Zero records marks system messages as DONE and skips the download.
                    if (lobjDataHeader.TotalNumOfRec == 0)
                        mblnSystemMsgDone = DownladStatus.DONE;
                    else
					    StartSystemMsgUpload();
				}
				else
				{
					mblnSystemMsgDone = DownladStatus.ERROR;
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, "System Messages Update (FTP) received", "System Messages Update (FTP) Response failed.");
				}
			}
			catch(Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.SYS, ex); 
			}
		}
		/// <summary>
		/// The file name includes the user id. A UserId of 101 gives SysMsgs101.gz, fetched from
		/// FTPDirectory/SysMsgs101.gz into the local FTP folder.
		/// </summary>
		private void StartSystemMsgUpload()
		{
			string ftpFileName = string.Empty;
			string localFileExtension = string.Empty;
			string localFileName = string.Empty;
			string localCompletePath = string.Empty;
			string lstrFPTPath = string.Empty;
			bool lblnstatus = false;
			try
			{
				localFileExtension = @"gz";
				localFileName = "SysMsgs" + clsBALCommon.gobjclsLogin.UserId + "." + localFileExtension;
				ftpFileName = clsBALCommon.gobjclsLogin.FTPDirectory + "/" + localFileName;
				localCompletePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + localFileName;
				lstrFPTPath = "SYSTEM_MESSAGES";
                // Only FTP and SFTP modes download here. In any other mode nothing is fetched and
                // the failure branch runs.
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.FTP)
                    lblnstatus = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, ftpFileName, localCompletePath);
                else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                    lblnstatus = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, ftpFileName, localCompletePath);
                if (lblnstatus)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, "clsLogon.FtpDownloadFiles", "File Downloaded from Server " + ftpFileName + " to Local Machine " + localCompletePath);
                    mblnSystemMsgDone = DownladStatus.DONE;
                    localCompletePath = clsFunctions.Decompress(localCompletePath);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, "clsLogon.FtpDownloadFiles", "File Downloaded Failed from Server " + ftpFileName + " to Local Machine " + localCompletePath);
                    mblnSystemMsgDone = DownladStatus.ERROR;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, "System Messages Update (FTP) received", "System Messages Update (FTP) Response failed.");
                }
                // SaveToDb and the history update run whether or not the download succeeded. The
                // history row is written with CurrentCmDate converted to a string.
                clsBALCommon.gobjclsUpdateRequest.SaveToDb(localCompletePath, lstrFPTPath, true);
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESSAGES", true, 0, clsBALCommon.gobjclsLogin.CurrentCmDate.ToString());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.SYS, ex);
            }
            finally
            {
                // Closes the SFTP connection in SFTP mode, even when a step above threw.
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                    clsBALCommon.gobjclsFunction.SftpConnClose();
            }
        }
		#endregion System Message

		#region Driver Exercise Order Response
		/// <summary>
		/// Exercise replies follow the same steps as order replies: store the structure, skip
		/// status changes for MsgType 'D', set the BSE or NSE status, then try to start the
		/// exercise download.
		/// </summary>
		private void mobjSocketLayer_TC_INT_EXERCISE_UPD_RESP_Received(byte[] pRelayDataReceived)
		{
			try
			{
				INT_EXERCISE_UPD_RESP lobjExcise = StructureFactory<INT_EXERCISE_UPD_RESP>.GetStructure(pRelayDataReceived);
				lobjExcise.Twiddle();
				mlstDrvExcs.Add(lobjExcise);
				if(lobjExcise.MsgType != 'D')
				{				
					if(clsBALCommon.gobjclsFunction.getString(lobjExcise.IntRespHeader.ExcgId).Trim() == "BSE")
						mblnBseDrvExcsDone=DownladStatus.DATA_RECEIVED;
					
					if(clsBALCommon.gobjclsFunction.getString(lobjExcise.IntRespHeader.ExcgId).Trim() == "NSE")
						mblnNseDrvExcsDone=DownladStatus.DATA_RECEIVED;
					StartDrvExcsUpload();
				}
			}
			catch(Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.SYS, ex); 
			}
		}
		/// <summary>
		/// Applies the same gate as StartDrvOrdUpload, but over the exercise statuses, and starts
		/// TC_INT_EXCS_UPD_DLOAD.
		/// </summary>
		private void StartDrvExcsUpload()
		{
			if ((mblnNseDrvExcsDone == DownladStatus.DATA_RECEIVED || mblnNseDrvExcsDone == DownladStatus.DONE || mblnNseDrvExcsDone == DownladStatus.NONE) && (mblnBseDrvExcsDone == DownladStatus.DATA_RECEIVED || mblnBseDrvExcsDone == DownladStatus.DONE || mblnBseDrvExcsDone == DownladStatus.NONE))
			{
				CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_EXCS_UPD_DLOAD);
			}
		}
        #endregion

		/// <summary>
		/// Creates a new BackgroundWorker on each call and passes the transcode as its argument.
		/// bw_DoWork receives that argument, and bw_RunWorkerCompleted reads the result.
		/// </summary>
		private void CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode transcode)
		{
			System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
			bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
			bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
			bw.RunWorkerAsync(transcode);
		}

		private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			try
			{
				// The result is read as an object array whose first item is the transcode and
				// whose second item is "0" on failure. If bw_DoWork threw, reading e.Result itself
				// throws and the catch below logs it.
				object[] obj = (object[])e.Result;
				if(obj[1].ToString() == "0")
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, obj[0].ToString(), obj[0].ToString() + " failed");
				else
				{
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, obj[0].ToString(), obj[0].ToString() + " Successful");
					// Only the three OI transcodes listed lead to the blotter check; every other
					// successful transcode is only logged.
					switch ((clsConstantsEnums.EnumInternalTranscode)obj[0])
					{
						case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQ_ALGO_OI_UPD_DLOAD:
						case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ALGO_OI_UPD_DLOAD:
						case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQ_OI_UPD_DLOAD:
							clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, "bw_RunWorkerCompleted SwictCase", "bw_RunWorkerCompleted SwictCase : mblnEqOIDone " + mblnEqOIDone.ToString() + " mblnEqAlgoOIDone " + mblnEqAlgoOIDone.ToString() + " mblnDrvAlgoOIDone " + mblnDrvAlgoOIDone.ToString() + " mblnDrvOIDone " + mblnDrvOIDone.ToString());
							// Refreshes the blotter only when all four OI statuses are NONE or
							// DONE, isShiftF12Done is still false, and the blotter form exists. A
							// status at ERROR or DATA_RECEIVED blocks the refresh.
							if ((mblnEqOIDone == DownladStatus.NONE || mblnEqOIDone == DownladStatus.DONE) && (mblnDrvOIDone == DownladStatus.NONE || mblnDrvOIDone == DownladStatus.DONE) && (mblnDrvAlgoOIDone == DownladStatus.NONE || mblnDrvAlgoOIDone == DownladStatus.DONE) && (mblnEqAlgoOIDone == DownladStatus.NONE || mblnEqAlgoOIDone == DownladStatus.DONE) && (clsBALCommon.gobjclsVariable.isShiftF12Done == false) && (clsMain.gobjFrmMdi.gobjfrmBlotter != null))
							{
								clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SYS, "bw_RunWorkerCompleted called", "bw_RunWorkerCompleted called.");
								// isShiftF12Done is set before the call, so later completions skip
								// the refresh even if UpdateBlotterAfterTCPDownload throws.
								clsBALCommon.gobjclsVariable.isShiftF12Done = true;
								clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateBlotterAfterTCPDownload();
							}
							break;
						default:
							break;
					}
				}
			}
			catch (Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.SYS, ex);
			}
		}
		#endregion

	}
}
