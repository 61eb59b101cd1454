/*
 * Handles file-wise order update responses from the socket layer for the DRV, CDX and CMD groups
 * and starts the work that follows from each one. Each handler moves onto the form's UI thread,
 * parses the raw bytes into an INT_FILE_WISE_ORDERS_UPD_RESP and appends it to that group's list.
 * Unless the message type is 'D', it also updates that group's per-exchange status fields. A zero
 * record count marks the exchange done; otherwise operation "L" requests a download through the
 * matching Start method, and any other operation hands the named file straight to FTPOrdersFile.
 * The FTPUpdate methods replay a stored list of responses through FTPOrdersFile in one batch and
 * then close the SFTP connection when that mode is configured.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Recieve File Wise Orders

        /// <summary>
        /// Handles a DRV response and updates mblnBseFileDrvOrdDone and mblnNseFileDrvOrdDone,
        /// which StartDrvFileOrderUpload reads to decide whether a download request may go out. For
        /// example, Exch "BSE" with 5 records and operation "L" sets the BSE status to
        /// DATA_RECEIVED. It then calls StartDrvFileOrderUpload, which sends the request if the NSE
        /// status is NONE, DATA_RECEIVED or DONE.
        /// </summary>
        private void mobjSocketLayer_TC_INT_DRV_FILE_WISE_ORDERS_UPD_RESP_Received(byte[] pRelayDataReceived)
        {
            // When the socket layer raises this on another thread, the handler re-enters itself
            // through the synchronous Invoke, so the status fields and lists below are only
            // changed on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_DRV_FILE_WISE_ORDERS_UPD_RESP_Received), new object[] { pRelayDataReceived });
                return;
            }
            // Parsing and Twiddle run outside the try block, so an exception from either one
            // leaves the handler without being logged by the catch below.
            INT_FILE_WISE_ORDERS_UPD_RESP lobjStructDnResp = new INT_FILE_WISE_ORDERS_UPD_RESP();
            lobjStructDnResp = StructureFactory<INT_FILE_WISE_ORDERS_UPD_RESP>.GetStructure(pRelayDataReceived);
            lobjStructDnResp.Twiddle();
            try
            {
                // Every parsed response is kept, including 'D' messages, which are stored but
                // cause no status change or follow-up action.
                mlstFileDrvOrd.Add(lobjStructDnResp);
                if (lobjStructDnResp.MsgType != 'D')
                {
                    // "ALL" sets both exchanges of the group. Because the NSE test is a separate
                    // if rather than part of the else-if chain, an exchange string other than ALL,
                    // BSE or NSE changes neither status but still reaches the record-count check
                    // below.
                    if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "ALL")
                    {
                        mblnBseFileDrvOrdDone = DownladStatus.DATA_RECEIVED; mblnNseFileDrvOrdDone = DownladStatus.DATA_RECEIVED;
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "BSE")
                        mblnBseFileDrvOrdDone = DownladStatus.DATA_RECEIVED;
                    if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "NSE")
                        mblnNseFileDrvOrdDone = DownladStatus.DATA_RECEIVED;

                    // A count of zero moves the status from DATA_RECEIVED to DONE straight away.
                    // For example, Exch "ALL" with 0 records leaves both BSE and NSE at DONE, and
                    // nothing is downloaded or transferred.
                    if (lobjStructDnResp.TotalNumOfRec == 0)
                    {
                        if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "ALL")
                        {
                            mblnBseFileDrvOrdDone = DownladStatus.DONE; mblnNseFileDrvOrdDone = DownladStatus.DONE;
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "BSE")
                            mblnBseFileDrvOrdDone = DownladStatus.DONE;
                        if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "NSE")
                            mblnNseFileDrvOrdDone = DownladStatus.DONE;
                    }
                    else
                    {
                        // Operation is compared through its string form. Only "L" goes through the
                        // gated download request; every other value is transferred at once via
                        // FTPOrdersFile.
                        if (lobjStructDnResp.Operation.ToString() == "L")
                        {
                            StartDrvFileOrderUpload();
                        }
                        else
                        {
                            // A fresh empty list is created for each response and passed along
                            // with the internal code taken from the response header, and with the
                            // exchange, file name and operation as trimmed strings.
                            List<string> lstAlgoOrders = new List<string>();
                            FTPOrdersFile((EnumInternalTranscode)lobjStructDnResp.IntRespHeader.MsgCode, clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim(), clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.FileName).Trim(), lobjStructDnResp.Operation.ToString().Trim(), lstAlgoOrders);
                            clsBALCommon.gobjclsFunction.LogAlgoInformation(EnumAlgoType.NORMAL_FILE, EnumAlgoMessageType.RECEIVED, "DRV : lobjStructDnResp.IntRespHeader.SeqNo " + lobjStructDnResp.IntRespHeader.SeqNo.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the status updates, the Start call or FTPOrdersFile are logged
                // and not rethrown, so the socket layer never sees the failure. The response has
                // already been added to the list by then.
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.BL_SPECIFIC, ex);
            }
        }

        /// <summary>
        /// Same flow as the DRV handler, but it uses mlstFileCdxOrd and the CDX BSE/NSE status
        /// fields and gates on StartCdxFileOrderUpload.
        /// </summary>
        private void mobjSocketLayer_TC_INT_CDX_FILE_WISE_ORDERS_UPD_RESP_Received(byte[] pRelayDataReceived)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_CDX_FILE_WISE_ORDERS_UPD_RESP_Received), new object[] { pRelayDataReceived });
                return;
            }
            INT_FILE_WISE_ORDERS_UPD_RESP lobjStructDnResp = new INT_FILE_WISE_ORDERS_UPD_RESP();
            lobjStructDnResp = StructureFactory<INT_FILE_WISE_ORDERS_UPD_RESP>.GetStructure(pRelayDataReceived);
            lobjStructDnResp.Twiddle();
            try
            {
                // Responses accumulate in mlstFileCdxOrd in arrival order; nothing in this handler
                // removes them.
                mlstFileCdxOrd.Add(lobjStructDnResp);
                if (lobjStructDnResp.MsgType != 'D')
                {
                    if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "ALL")
                    {
                        mblnBseFileCdxOrdDone = DownladStatus.DATA_RECEIVED; mblnNseFileCdxOrdDone = DownladStatus.DATA_RECEIVED;
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "BSE")
                        mblnBseFileCdxOrdDone = DownladStatus.DATA_RECEIVED;
                    if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "NSE")
                        mblnNseFileCdxOrdDone = DownladStatus.DATA_RECEIVED;

                    if (lobjStructDnResp.TotalNumOfRec == 0)
                    {
                        if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "ALL")
                        {
                            mblnBseFileCdxOrdDone = DownladStatus.DONE; mblnNseFileCdxOrdDone = DownladStatus.DONE;
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "BSE")
                            mblnBseFileCdxOrdDone = DownladStatus.DONE;
                        if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "NSE")
                            mblnNseFileCdxOrdDone = DownladStatus.DONE;
                    }
                    else
                    {
                        if (lobjStructDnResp.Operation.ToString() == "L")
                        {
                            StartCdxFileOrderUpload();
                        }
                        else
                        {
                            List<string> lstAlgoOrders = new List<string>();
                            FTPOrdersFile((EnumInternalTranscode)lobjStructDnResp.IntRespHeader.MsgCode, clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim(), clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.FileName).Trim(), lobjStructDnResp.Operation.ToString().Trim(), lstAlgoOrders);
                            clsBALCommon.gobjclsFunction.LogAlgoInformation(EnumAlgoType.NORMAL_FILE, EnumAlgoMessageType.RECEIVED, "DRV : lobjStructDnResp.IntRespHeader.SeqNo " + lobjStructDnResp.IntRespHeader.SeqNo.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.BL_SPECIFIC, ex);
            }
        }

        /// <summary>
        /// Same flow as the DRV handler, except that the exchanges tested are "MCX" and "NCDEX",
        /// which map to mblnMcxFileCmdOrdDone and mblnNCdexFileCmdOrdDone. "ALL" sets both of them.
        /// </summary>
        private void mobjSocketLayer_TC_INT_CMD_FILE_WISE_ORDERS_UPD_RESP_Received(byte[] pRelayDataReceived)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_CMD_FILE_WISE_ORDERS_UPD_RESP_Received), new object[] { pRelayDataReceived });
                return;
            }
            INT_FILE_WISE_ORDERS_UPD_RESP lobjStructDnResp = new INT_FILE_WISE_ORDERS_UPD_RESP();
            lobjStructDnResp = StructureFactory<INT_FILE_WISE_ORDERS_UPD_RESP>.GetStructure(pRelayDataReceived);
            lobjStructDnResp.Twiddle();
            try
            {
                // Responses accumulate in mlstFileCmdOrd; 'D' messages are stored here as well.
                mlstFileCmdOrd.Add(lobjStructDnResp);
                if (lobjStructDnResp.MsgType != 'D')
                {
                    // As in the other handlers, the NCDEX test stands outside the else-if chain,
                    // so an exchange string other than ALL, MCX or NCDEX changes neither status.
                    if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "ALL")
                    {
                        mblnMcxFileCmdOrdDone = DownladStatus.DATA_RECEIVED; mblnNCdexFileCmdOrdDone = DownladStatus.DATA_RECEIVED;
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "MCX")
                        mblnMcxFileCmdOrdDone = DownladStatus.DATA_RECEIVED;
                    if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "NCDEX")
                        mblnNCdexFileCmdOrdDone = DownladStatus.DATA_RECEIVED;

                    if (lobjStructDnResp.TotalNumOfRec == 0)
                    {
                        if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "ALL")
                        {
                            mblnMcxFileCmdOrdDone = DownladStatus.DONE; mblnNCdexFileCmdOrdDone = DownladStatus.DONE;
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "MCX")
                            mblnMcxFileCmdOrdDone = DownladStatus.DONE;
                        if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "NCDEX")
                            mblnNCdexFileCmdOrdDone = DownladStatus.DONE;
                    }
                    else
                    {
                        if (lobjStructDnResp.Operation.ToString() == "L")
                        {
                            StartCmdFileOrderUpload();
                        }
                        else
                        {
                            List<string> lstAlgoOrders = new List<string>();
                            FTPOrdersFile((EnumInternalTranscode)lobjStructDnResp.IntRespHeader.MsgCode, clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim(), clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.FileName).Trim(), lobjStructDnResp.Operation.ToString().Trim(), lstAlgoOrders);
                            clsBALCommon.gobjclsFunction.LogAlgoInformation(EnumAlgoType.NORMAL_FILE, EnumAlgoMessageType.RECEIVED, "DRV : lobjStructDnResp.IntRespHeader.SeqNo " + lobjStructDnResp.IntRespHeader.SeqNo.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.BL_SPECIFIC, ex);
            }
        }

        /// <summary>
        /// Sends the EQ download request only when both the NSE and BSE EQ status fields are NONE,
        /// DATA_RECEIVED or DONE; any other status of either field blocks it. The request itself
        /// runs through CreateTcpDownloadWorkerThread.
        /// </summary>
        private void StartEqFileOrderUpload()
        {
            // The outer check covers NSE and the inner check covers BSE, so both must pass before
            // the request code is chosen.
            if (mblnNseFileEqOrdDone == DownladStatus.DONE || mblnNseFileEqOrdDone == DownladStatus.DATA_RECEIVED || mblnNseFileEqOrdDone == DownladStatus.NONE)
            {
                if (mblnBseFileEqOrdDone == DownladStatus.DATA_RECEIVED || mblnBseFileEqOrdDone == DownladStatus.DONE || mblnBseFileEqOrdDone == DownladStatus.NONE)
                {
                    clsConstantsEnums.EnumInternalTranscode pCallType;
                    pCallType = clsConstantsEnums.EnumInternalTranscode.TC_INT_EQ_FILE_WISE_ORDERS_DN_REQ;
                    CreateTcpDownloadWorkerThread(pCallType);
                }
            }
        }

        /// <summary>
        /// Gate for the CDX download request: the NSE and BSE CDX status fields must each be NONE,
        /// DATA_RECEIVED or DONE. Because the handler sets its own exchange to DATA_RECEIVED before
        /// calling here, only the other exchange's status can block the request.
        /// </summary>
        private void StartCdxFileOrderUpload()
        {
            if (mblnNseFileCdxOrdDone == DownladStatus.DATA_RECEIVED || mblnNseFileCdxOrdDone == DownladStatus.DONE || mblnNseFileCdxOrdDone == DownladStatus.NONE)
            {
                if (mblnBseFileCdxOrdDone == DownladStatus.DATA_RECEIVED || mblnBseFileCdxOrdDone == DownladStatus.DONE || mblnBseFileCdxOrdDone == DownladStatus.NONE)
                {
                    clsConstantsEnums.EnumInternalTranscode pCallType;
                    pCallType = clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_FILE_WISE_ORDERS_DN_REQ;
                    CreateTcpDownloadWorkerThread(pCallType);
                }
            }
        }

        /// <summary>
        /// Gate for the CMD download request, applied to the MCX and NCDEX status fields. The
        /// handler calls it right after marking its own exchange DATA_RECEIVED, so in practice the
        /// other exchange decides.
        /// </summary>
        private void StartCmdFileOrderUpload()
        {
            if (mblnMcxFileCmdOrdDone == DownladStatus.DATA_RECEIVED || mblnMcxFileCmdOrdDone == DownladStatus.DONE || mblnMcxFileCmdOrdDone == DownladStatus.NONE)
            {
                if (mblnNCdexFileCmdOrdDone == DownladStatus.DATA_RECEIVED || mblnNCdexFileCmdOrdDone == DownladStatus.DONE || mblnNCdexFileCmdOrdDone == DownladStatus.NONE)
                {
                    clsConstantsEnums.EnumInternalTranscode pCallType;
                    pCallType = clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_FILE_WISE_ORDERS_DN_REQ;
                    CreateTcpDownloadWorkerThread(pCallType);
                }
            }
        }

        /// <summary>
        /// Gate for the DRV download request over the NSE and BSE DRV status fields. When the gate
        /// passes, CreateTcpDownloadWorkerThread is given TC_INT_DRV_FILE_WISE_ORDERS_DN_REQ.
        /// </summary>
        private void StartDrvFileOrderUpload()
        {
            if (mblnNseFileDrvOrdDone == DownladStatus.DATA_RECEIVED || mblnNseFileDrvOrdDone == DownladStatus.DONE || mblnNseFileDrvOrdDone == DownladStatus.NONE)
            {
                if (mblnBseFileDrvOrdDone == DownladStatus.DATA_RECEIVED || mblnBseFileDrvOrdDone == DownladStatus.DONE || mblnBseFileDrvOrdDone == DownladStatus.NONE)
                {
                    clsConstantsEnums.EnumInternalTranscode pCallType;
                    pCallType = clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_FILE_WISE_ORDERS_DN_REQ;
                    CreateTcpDownloadWorkerThread(pCallType);
                }
            }
        }

        /// <summary>
        /// Sends each EQ response in the list through FTPOrdersFile in index order, sharing one
        /// lstAlgoOrders across the whole batch. The list is only read, although it is taken by
        /// ref. An empty list runs no iterations but still reaches the SFTP close in finally.
        /// </summary>
        public void FTPUpdateEqOrders(ref List<INT_FILE_WISE_ORDERS_UPD_RESP> lstEqOrdResp)
        {
            try
            {
                List<string> lstAlgoOrders = new List<string>();
                EnumInternalTranscode intcode;
                string strTcpResp;
                string strTcpFilename;

                // The bound i <= Count - 1 visits indices 0 through Count - 1. For example, a list
                // of 3 gives i = 0, 1 and 2, and a list of 0 gives no iterations.
                for (int i = 0; i <= lstEqOrdResp.Count - 1; i++)
                {
                    intcode = (EnumInternalTranscode)lstEqOrdResp[i].IntRespHeader.MsgCode;
                    strTcpResp = clsBALCommon.gobjclsFunction.getString(lstEqOrdResp[i].Exch).Trim();
                    strTcpFilename = clsBALCommon.gobjclsFunction.getString(lstEqOrdResp[i].FileName).Trim();
                    FTPOrdersFile(intcode, strTcpResp, strTcpFilename, lstEqOrdResp[i].Operation.ToString().Trim(), lstAlgoOrders);
                }
            }
            catch (Exception Ex)
            {
                // The first failing entry stops the loop, so later entries are not transferred.
                // The exception propagates to the caller after the finally block has run.
                throw Ex;
            }
            finally
            {
                // The close runs once after the whole batch, on success or failure, and only when
                // the registry FTP mode is SFTP_MODE.
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP_MODE)
                {
                    clsBALCommon.gobjclsFunction.SftpConnClose();
                }
            }
        }

        /// <summary>
        /// DRV version of the batch transfer: each stored response goes through FTPOrdersFile in
        /// order, and the SFTP connection is closed afterwards when SFTP_MODE is set.
        /// </summary>
        public void FTPUpdateDrvOrders(ref List<INT_FILE_WISE_ORDERS_UPD_RESP> lstdrvOrdResp)
        {
            try
            {
                List<string> lstAlgoOrders = new List<string>();
                EnumInternalTranscode intcode;
                string strTcpResp;
                string strTcpFilename;

                for (int i = 0; i <= lstdrvOrdResp.Count - 1; i++)
                {
                    intcode = (EnumInternalTranscode)lstdrvOrdResp[i].IntRespHeader.MsgCode;
                    strTcpResp = clsBALCommon.gobjclsFunction.getString(lstdrvOrdResp[i].Exch).Trim();
                    strTcpFilename = clsBALCommon.gobjclsFunction.getString(lstdrvOrdResp[i].FileName).Trim();
                    FTPOrdersFile(intcode, strTcpResp, strTcpFilename, lstdrvOrdResp[i].Operation.ToString().Trim(), lstAlgoOrders);
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP_MODE)
                {
                    clsBALCommon.gobjclsFunction.SftpConnClose();
                }
            }
        }

        /// <summary>
        /// CMD version of the batch transfer. One lstAlgoOrders is shared across all calls, and the
        /// connection is closed in finally even when an entry throws.
        /// </summary>
        public void FTPUpdateCmdOrders(ref List<INT_FILE_WISE_ORDERS_UPD_RESP> lstCmdOrdResp)
        {
            try
            {
                List<string> lstAlgoOrders = new List<string>();
                EnumInternalTranscode intcode;
                string strTcpResp;
                string strTcpFilename;

                for (int i = 0; i <= lstCmdOrdResp.Count - 1; i++)
                {
                    intcode = (EnumInternalTranscode)lstCmdOrdResp[i].IntRespHeader.MsgCode;
                    strTcpResp = clsBALCommon.gobjclsFunction.getString(lstCmdOrdResp[i].Exch).Trim();
                    strTcpFilename = clsBALCommon.gobjclsFunction.getString(lstCmdOrdResp[i].FileName).Trim();
                    FTPOrdersFile(intcode, strTcpResp, strTcpFilename, lstCmdOrdResp[i].Operation.ToString().Trim(), lstAlgoOrders);
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP_MODE)
                {
                    clsBALCommon.gobjclsFunction.SftpConnClose();
                }
            }
        }

        /// <summary>
        /// CDX version of the batch transfer. It stops at the first exception and rethrows it, and
        /// the SFTP close in finally still runs before the exception reaches the caller.
        /// </summary>
        public void FTPUpdateCdxOrders(ref List<INT_FILE_WISE_ORDERS_UPD_RESP> lstCdxOrdResp)
        {
            try
            {
                List<string> lstAlgoOrders = new List<string>();
                EnumInternalTranscode intcode;
                string strTcpResp;
                string strTcpFilename;

                for (int i = 0; i <= lstCdxOrdResp.Count - 1; i++)
                {
                    intcode = (EnumInternalTranscode)lstCdxOrdResp[i].IntRespHeader.MsgCode;
                    strTcpResp = clsBALCommon.gobjclsFunction.getString(lstCdxOrdResp[i].Exch).Trim();
                    strTcpFilename = clsBALCommon.gobjclsFunction.getString(lstCdxOrdResp[i].FileName).Trim();
                    FTPOrdersFile(intcode, strTcpResp, strTcpFilename, lstCdxOrdResp[i].Operation.ToString().Trim(), lstAlgoOrders);
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP_MODE)
                {
                    clsBALCommon.gobjclsFunction.SftpConnClose();
                }
            }
        }

        #endregion
    }
}
