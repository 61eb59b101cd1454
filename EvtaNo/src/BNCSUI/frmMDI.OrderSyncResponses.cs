/*
 * Handles download-sync responses that arrive from the socket layer as raw byte arrays. Each
 * handler builds a typed structure from the bytes with StructureFactory, calls Twiddle on it, and
 * appends it to a list kept on the form. A record whose MsgType is not 'D' sets a per-exchange or
 * per-segment status field to DATA_RECEIVED. Most handlers then call a gate method, which starts
 * CreateTcpDownloadWorkerThread with a matching _PLUS transcode once every status it checks is
 * DATA_RECEIVED, DONE or UNKNOWN. Some handlers first re-run themselves on the UI thread through
 * Invoke, and exceptions are logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Net.Sockets;
using EvtaNo.BNCSUI;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win.Spread;
using System.IO.Compression;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using EvtaNo.BNCSUI;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.IO.Compression;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Equity order sync received
        /// <summary>
        /// Runs on whatever thread calls it, because there is no InvokeRequired check. mlstEqOrd is
        /// never created here, so it must already exist: if it is null, Add throws, the exception
        /// is logged and the record is lost.
        /// </summary>
        public void equOrdersUploadNew(byte[] pRelayDataReceived)
        {
            try
            {
                INT_EQU_ORDERS_UPD_RESP lRecvORSOrdMsg = new INT_EQU_ORDERS_UPD_RESP();
                // The instance created on the line above is replaced by the one StructureFactory
                // builds from the received bytes.
                lRecvORSOrdMsg = StructureFactory<INT_EQU_ORDERS_UPD_RESP>.GetStructure(pRelayDataReceived);
                // Twiddle runs before any field is read, so MsgType and the header below are
                // checked only after that call.
                lRecvORSOrdMsg.Twiddle();
                // Every record is stored, including 'D' records; only the status update and gate
                // call below depend on MsgType.
                mlstEqOrd.Add(lRecvORSOrdMsg);

                // A 'D' record is kept in the list but does not change any status or start the
                // next step. Only a non-'D' record moves the sync forward.
                if (lRecvORSOrdMsg.MsgType != 'D')
                {
                    // The exchange id is turned into a string and trimmed first, so space-padded
                    // bytes still compare equal to "BSE" or "NSE". Any other exchange sets neither
                    // flag but still reaches the gate call below.
                    if (clsMain.gobjclsFunction.getString(lRecvORSOrdMsg.IntRespHeader.ExcgId).Trim() == "BSE")
                    {
                        mblnBseEqOrdDone = DownladStatus.DATA_RECEIVED;
                        
                    }
                    if (clsMain.gobjclsFunction.getString(lRecvORSOrdMsg.IntRespHeader.ExcgId).Trim() == "NSE")
                    {
                        mblnNseEqOrdDone = DownladStatus.DATA_RECEIVED;
                        

                    }
                    // Example: NSE data arrives while the BSE flag holds a value other than DONE,
                    // DATA_RECEIVED or UNKNOWN, and the gate does nothing. When the BSE record
                    // arrives later, both flags pass and the worker starts.
                    StartEqOrderUpload();

                }

                

            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Gate for the equity order download. It passes only when both the NSE and BSE flags are
        /// DONE, DATA_RECEIVED or UNKNOWN, so one exchange still at another status holds back the
        /// _PLUS request.
        /// </summary>
        private void StartEqOrderUpload()
        {
            if ((mblnNseEqOrdDone == DownladStatus.DONE || mblnNseEqOrdDone == DownladStatus.DATA_RECEIVED || mblnNseEqOrdDone == DownladStatus.UNKNOWN) &&
                (mblnBseEqOrdDone == DownladStatus.DATA_RECEIVED || mblnBseEqOrdDone == DownladStatus.DONE || mblnBseEqOrdDone == DownladStatus.UNKNOWN))
            {
                // Nothing here resets the flags. Once both pass, every later non-'D' equity order
                // record starts another worker with the same transcode.
                CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDERS_UPD_RESP_PLUS);
            }
        }

        #endregion Equity order sync received

        #region Algo OI sync received


        /// <summary>
        /// Handler for the single-record algo OI download. Its equity and derivative status fields
        /// are shared with the MULTI handler below.
        /// </summary>
        private void mobjSocketLayer_TC_INT_ALGO_OIB_DLOAD_DATA_RESP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke re-enters this same method on the UI thread with the same bytes. The
                    // return stops the socket thread from processing the record a second time.
                    this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_OIB_DLOAD_DATA_RESP_Received), new object[] { data });
                    return;
                }

                INT_OMS_ALGO_OIB_DLOAD_DATA_RESP recvSingleStruct = new INT_OMS_ALGO_OIB_DLOAD_DATA_RESP();
                recvSingleStruct = StructureFactory<INT_OMS_ALGO_OIB_DLOAD_DATA_RESP>.GetStructure(data);
                recvSingleStruct.Twiddle();
                
                // The log line reads from the structure after Twiddle, so it shows the values that
                // the status checks below also use.
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Log_FOR_INFORMATION
                                   , "TC_INT_ALGO_OIB_DLOAD_DATA_RESP received", "TC_INT_ALGO_OIB_DLOAD_DATA_RESP Received. Msg type:" +
                                       recvSingleStruct.MsgType +
                                       " OInumber : " + recvSingleStruct.sOIResp.fIntOINum +
                                       " Segment : " + recvSingleStruct.IntRespHeader.Segment +
                                   " Exchange : " + clsMain.gobjclsFunction.getString(recvSingleStruct.IntRespHeader.ExcgId));
                // The list is created on first use, so the first record never hits a null list
                // here.
                if (mlstAlgoOIB == null)
                {
                    mlstAlgoOIB = new System.Collections.Generic.List<INT_OMS_ALGO_OIB_DLOAD_DATA_RESP>();
                }

                mlstAlgoOIB.Add(recvSingleStruct);
                // MsgType is compared as a char here. The system-message handler compares it as a
                // string instead.
                if (recvSingleStruct.MsgType != 'D')
                {
                    // The two segment tests cover every case between them: "E" marks the equity
                    // flag, and any other value, blank included, marks the derivative flag. So
                    // each non-'D' record sets exactly one flag.
                    if (recvSingleStruct.IntRespHeader.Segment.ToString().Trim() == "E")
                    {
                        mblnEqAlgoOIDone = DownladStatus.DATA_RECEIVED;
                    }

                    if (recvSingleStruct.IntRespHeader.Segment.ToString().Trim() != "E")
                    {
                        mblnDrvAlgoOIDone = DownladStatus.DATA_RECEIVED;
                    }

                    clsMain.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_ALGO_OIB_DLOAD_DATA_RESP_Received() : clsMain.gobjFrmMdi.mblnEqAlgoOIDone : " + mblnEqAlgoOIDone + " mblnDrvAlgoOIDone : " + mblnDrvAlgoOIDone);

                    // The received transcode is passed on so that StartAlgoOIUpload can choose
                    // which _PLUS request to start.
                    StartAlgoOIUpload(clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP);

                }

            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }
        #endregion Algo OI sync received


        #region clsMain.gobjFrmMdi.mobjSocketLayer.TC_INT_DK_MESSAGE_RESP Received

        /// <summary>
        /// Handler for system-message sync responses. It tracks a single status field, with no
        /// exchange or segment split.
        /// </summary>
        private void mobjSocketLayer_TC_INT_DK_MESSAGE_RESP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Marshals the call onto the UI thread. The return ends the socket-thread call
                    // so the record is handled once.
                    this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_DK_MESSAGE_RESP_Recieved), new object[] { data });
                    return;
                }



                INT_SYS_MSG_UPD_RESP recvSingleStruct = new INT_SYS_MSG_UPD_RESP();
                recvSingleStruct = StructureFactory<INT_SYS_MSG_UPD_RESP>.GetStructure(data);
                recvSingleStruct.Twiddle();

                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Log_FOR_INFORMATION, "INT_SYS_MSG_UPD_RESP", "INT_SYS_MSG_UPD_RESP Recieved. Msg type:" + recvSingleStruct.MsgType);
                if (mlstSysMsgUpdResp == null)
                {
                    mlstSysMsgUpdResp = new List<INT_SYS_MSG_UPD_RESP>();
                }

                mlstSysMsgUpdResp.Add(recvSingleStruct);

                // MsgType goes through getString before the compare, unlike the char compares in
                // the other handlers. Any result other than "D" advances the sync.
                if (clsMain.gobjclsFunction.getString(recvSingleStruct.MsgType) != "D")
                {
                    mblnDontKnowMsgDone = DownladStatus.DATA_RECEIVED;
                    // The transcode is passed on because StartSysMsgUplaod only acts when it
                    // receives TC_INT_SYS_MSG_UPD_RESP.
                    StartSysMsgUplaod(clsConstantsEnums.EnumInternalTranscode.TC_INT_SYS_MSG_UPD_RESP);
                }

            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }

        #endregion clsMain.gobjFrmMdi.mobjSocketLayer.TC_INT_DK_MESSAGE_RESP Received


        /// <summary>
        /// Same flow as the single algo OI handler, but every field sits under sAlgoResp. It sets
        /// the same mblnEqAlgoOIDone and mblnDrvAlgoOIDone, so a record from either handler counts
        /// toward the shared gate.
        /// </summary>
        private void mobjSocketLayer_TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI_Received), new object[] { data });
                    return;
                }

                INT_ALGO_DLOAD_DATA_RESP_MULTI recvSingleStruct = new INT_ALGO_DLOAD_DATA_RESP_MULTI();

                recvSingleStruct = StructureFactory<INT_ALGO_DLOAD_DATA_RESP_MULTI>.GetStructure(data);
                recvSingleStruct.Twiddle();

                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Log_FOR_INFORMATION
                                   , "TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI", "TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI Received. Msg type:" +
                                       recvSingleStruct.sAlgoResp.MsgType +
                                       " OInumber : " + recvSingleStruct.sAlgoResp.sOIResp.fIntOINum +
                                       " Segment : " + recvSingleStruct.sAlgoResp.IntRespHeader.Segment +
                                       " Exchange : " + clsMain.gobjclsFunction.getString(recvSingleStruct.sAlgoResp.IntRespHeader.ExcgId));

                // The MULTI records go into their own list, mlstAlgoOIBMulti, which is created on
                // first use.
                if (mlstAlgoOIBMulti == null)
                {
                    mlstAlgoOIBMulti = new System.Collections.Generic.List<INT_ALGO_DLOAD_DATA_RESP_MULTI>();
                }

                mlstAlgoOIBMulti.Add(recvSingleStruct);
                if (recvSingleStruct.sAlgoResp.MsgType != 'D')
                {
                    // Segment "E" sets the equity flag, and any other segment sets the derivative
                    // flag. This is the same split as the single-record handler.
                    if (recvSingleStruct.sAlgoResp.IntRespHeader.Segment.ToString().Trim() == "E")
                    {
                        mblnEqAlgoOIDone = DownladStatus.DATA_RECEIVED;
                    }

                    if (recvSingleStruct.sAlgoResp.IntRespHeader.Segment.ToString().Trim() != "E")
                    {
                        mblnDrvAlgoOIDone = DownladStatus.DATA_RECEIVED;
                    }

                    // Passing the MULTI transcode makes the gate start the MULTI _PLUS request
                    // rather than the single one.
                    StartAlgoOIUpload(clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI);

                }

            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Handler for the OI download. It marshals to the UI thread, logs the record, stores it in
        /// mlstOIB and feeds mblnEqOIDone and mblnDrvOIDone into StartOIUpload.
        /// </summary>
        private void mobjSocketLayer_TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP_Received(byte[] pRelayDataReceived)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP_Received), new object[] { pRelayDataReceived });
                    return;
                }

                INT_OMS_OIB_DLOAD_DATA_RESP lRecvOrdMsg = new INT_OMS_OIB_DLOAD_DATA_RESP();
                lRecvOrdMsg = StructureFactory<INT_OMS_OIB_DLOAD_DATA_RESP>.GetStructure(pRelayDataReceived);
                lRecvOrdMsg.Twiddle();

                // This structure's OI number field is dIntOINum, while the algo structures log
                // fIntOINum.
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Log_FOR_INFORMATION
                                   , "TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP received", "TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP Received. Msg type:" +
                                       lRecvOrdMsg.MsgType +
                                       " OInumber : " + lRecvOrdMsg.sOIResp.dIntOINum +
                                       " Segment : " + lRecvOrdMsg.IntRespHeader.Segment +
                                   " Exchange : " + clsMain.gobjclsFunction.getString(lRecvOrdMsg.IntRespHeader.ExcgId));

                if (mlstOIB == null)
                {
                    mlstOIB = new System.Collections.Generic.List<INT_OMS_OIB_DLOAD_DATA_RESP>();
                }

                mlstOIB.Add(lRecvOrdMsg);

                // Only a non-'D' record sets a segment flag and calls the gate. 'D' records are
                // stored in the list and nothing more.
                if (lRecvOrdMsg.MsgType != 'D')
                {
                    if (lRecvOrdMsg.IntRespHeader.Segment.ToString().Trim() == "E")
                    {
                        mblnEqOIDone = DownladStatus.DATA_RECEIVED;
                    }

                    if (lRecvOrdMsg.IntRespHeader.Segment.ToString().Trim() != "E")
                    {
                        mblnDrvOIDone = DownladStatus.DATA_RECEIVED;
                    }

                    // Both flags are logged after the update, so the log shows the state the gate
                    // is about to test.
                    clsMain.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP_Received : clsMain.gobjFrmMdi.mblnEqOIDone : " + mblnEqOIDone + " mblnDrvOIDone : " + mblnDrvOIDone);

                    StartOIUpload();

                }


            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Gate for the system-message download, which checks a single flag. It starts the _PLUS
        /// request only when that flag is DATA_RECEIVED and the caller passed
        /// TC_INT_SYS_MSG_UPD_RESP; any other transcode does nothing.
        /// </summary>
        private void StartSysMsgUplaod(clsConstantsEnums.EnumInternalTranscode transcode)
        {
            try
            {
                if (mblnDontKnowMsgDone == DownladStatus.DATA_RECEIVED && transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_SYS_MSG_UPD_RESP)
                {
                    CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_SYS_MSG_UPD_RESP_PLUS);
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Gate shared by the single and MULTI algo OI handlers. Both segment flags must be
        /// DATA_RECEIVED, DONE or UNKNOWN, and then the transcode chooses the _PLUS request.
        /// </summary>
        private void StartAlgoOIUpload(clsConstantsEnums.EnumInternalTranscode transcode)
        {
            if ((mblnEqAlgoOIDone == DownladStatus.DATA_RECEIVED || mblnEqAlgoOIDone == DownladStatus.DONE || mblnEqAlgoOIDone == DownladStatus.UNKNOWN)
                    && (mblnDrvAlgoOIDone == DownladStatus.DATA_RECEIVED || mblnDrvAlgoOIDone == DownladStatus.DONE || mblnDrvAlgoOIDone == DownladStatus.UNKNOWN))
            {
                // If the gate passes with a transcode other than these two, no worker is started.
                if (transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP)
                {
                    CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP_PLUS);

                }
                else if (transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI)
                {
                    CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI_PLUS);

                }
            }
        }

        /// <summary>
        /// Gate for the OI download. It starts the _PLUS request only when both the equity and
        /// derivative OI flags are in one of the three accepted states.
        /// </summary>
        private void StartOIUpload()
        {
            if ((mblnEqOIDone == DownladStatus.DATA_RECEIVED || mblnEqOIDone == DownladStatus.DONE || mblnEqOIDone == DownladStatus.UNKNOWN)
                && (mblnDrvOIDone == DownladStatus.DATA_RECEIVED || mblnDrvOIDone == DownladStatus.DONE || mblnDrvOIDone == DownladStatus.UNKNOWN))
            {
                CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP_PLUS);
            }
        }

        /// <summary>
        /// Handles the same INT_OMS_OIB_DLOAD_DATA_RESP structure as the OI handler, but keeps its
        /// own list and its own flags. It has no InvokeRequired check and writes no log line, so it
        /// runs on the caller's thread.
        /// </summary>
        private void mobjSocketLayer_TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP_Received(byte[] pRelayDataReceived)
        {
            try
            {
                INT_OMS_OIB_DLOAD_DATA_RESP lRecvOrdMsg = new INT_OMS_OIB_DLOAD_DATA_RESP();
                lRecvOrdMsg = StructureFactory<INT_OMS_OIB_DLOAD_DATA_RESP>.GetStructure(pRelayDataReceived);
                lRecvOrdMsg.Twiddle();

                if (mlstOIBJn == null)
                {
                    mlstOIBJn = new System.Collections.Generic.List<INT_OMS_OIB_DLOAD_DATA_RESP>();
                }
                mlstOIBJn.Add(lRecvOrdMsg);
                // A 'D' record is stored but does not update mblnEqOIJnDone or mblnDrvOIJnDone.
                if (lRecvOrdMsg.MsgType != 'D')
                {
                    if (lRecvOrdMsg.IntRespHeader.Segment.ToString().Trim() == "E")
                    {
                        mblnEqOIJnDone = DownladStatus.DATA_RECEIVED;
                    }

                    if (lRecvOrdMsg.IntRespHeader.Segment.ToString().Trim() != "E")
                    {
                        mblnDrvOIJnDone = DownladStatus.DATA_RECEIVED;
                    }

                    StartOIJnUpload();

                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Gate for the JN OI download. It has the same three accepted states as the other gates
        /// but reads only the JN flags.
        /// </summary>
        private void StartOIJnUpload()
        {
            if ((mblnEqOIJnDone == DownladStatus.DATA_RECEIVED || mblnEqOIJnDone == DownladStatus.DONE || mblnEqOIJnDone == DownladStatus.UNKNOWN)
                && (mblnDrvOIJnDone == DownladStatus.DATA_RECEIVED || mblnDrvOIJnDone == DownladStatus.DONE || mblnDrvOIJnDone == DownladStatus.UNKNOWN))
            {
                CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP_PLUS);
            }
        }

        #region Basket Order


        /// <summary>
        /// The basket handlers use no gate. Each non-'D' record starts a worker right away, with
        /// the same transcode it arrived under rather than a _PLUS one. mlstEqBskOrd is not created
        /// here, so it must exist before the first record.
        /// </summary>
        private void mobjSocketLayer_TC_INT_BASKET_ORDER_BOOK_DLOAD_RESP_Received(byte[] pRelayDataReceived)
        {
            try
            {
                INT_BOB_DOWNLOAD_RESP lRecvOrdMsg = new INT_BOB_DOWNLOAD_RESP();
                lRecvOrdMsg = StructureFactory<INT_BOB_DOWNLOAD_RESP>.GetStructure(pRelayDataReceived);
                lRecvOrdMsg.Twiddle();
                mlstEqBskOrd.Add(lRecvOrdMsg);

                if (lRecvOrdMsg.MsgType != 'D')
                {
                    // The status is set before the worker starts, so the worker never runs while
                    // the flag still shows the earlier value.
                    mblnEqBskOrdBook = DownladStatus.DATA_RECEIVED;
                    CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_BASKET_ORDER_BOOK_DLOAD_RESP);

                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }
        /// <summary>
        /// Derivative version of the basket order book handler. It uses mlstDrvBskOrd and
        /// mblnDrvBskOrdBook and passes its own transcode to the worker.
        /// </summary>
        private void mobjSocketLayer_TC_INT_DRV_BASKET_ORDER_BOOK_DLOAD_RESP_Received(byte[] pRelayDataReceived)
        {
            try
            {
                INT_BOB_DOWNLOAD_RESP lRecvOrdMsg = new INT_BOB_DOWNLOAD_RESP();
                lRecvOrdMsg = StructureFactory<INT_BOB_DOWNLOAD_RESP>.GetStructure(pRelayDataReceived);
                lRecvOrdMsg.Twiddle();
                mlstDrvBskOrd.Add(lRecvOrdMsg);

                if (lRecvOrdMsg.MsgType != 'D')
                {
                    mblnDrvBskOrdBook = DownladStatus.DATA_RECEIVED;
                    CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_ORDER_BOOK_DLOAD_RESP);

                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }
        /// <summary>
        /// Equity basket master handler. Each non-'D' record sets mblnEqBskMst and starts a worker
        /// with the transcode it arrived under.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_BASKET_MASTER_DLOAD_RESP_Received(byte[] pRelayDataReceived)
        {
            try
            {
                INT_BASK_MASTER_DOWNLOAD_RESP lRecvOrdMsg = new INT_BASK_MASTER_DOWNLOAD_RESP();
                lRecvOrdMsg = StructureFactory<INT_BASK_MASTER_DOWNLOAD_RESP>.GetStructure(pRelayDataReceived);
                lRecvOrdMsg.Twiddle();
                mlstEqBskMst.Add(lRecvOrdMsg);

                if (lRecvOrdMsg.MsgType != 'D')
                {
                    mblnEqBskMst = DownladStatus.DATA_RECEIVED;
                    CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BASKET_MASTER_DLOAD_RESP);

                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }
        /// <summary>
        /// Derivative basket master handler. It keeps its own list and flag and otherwise matches
        /// the equity one.
        /// </summary>
        private void mobjSocketLayer_TC_INT_DRV_BASKET_MASTER_DLOAD_RESP_Received(byte[] pRelayDataReceived)
        {
            try
            {
                INT_BASK_MASTER_DOWNLOAD_RESP lRecvOrdMsg = new INT_BASK_MASTER_DOWNLOAD_RESP();
                lRecvOrdMsg = StructureFactory<INT_BASK_MASTER_DOWNLOAD_RESP>.GetStructure(pRelayDataReceived);
                lRecvOrdMsg.Twiddle();
                mlstDrvBskMst.Add(lRecvOrdMsg);

                if (lRecvOrdMsg.MsgType != 'D')
                {
                    mblnDrvBskMst = DownladStatus.DATA_RECEIVED;
                    CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_MASTER_DLOAD_RESP);

                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }
        /// <summary>
        /// Equity basket details handler. mlstEqBskDtls must already exist, because it is not
        /// created on first use here.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_BASKET_DETAILS_DLOAD_RESP_Received(byte[] pRelayDataReceived)
        {
            try
            {
                INT_BASK_DETAILS_DOWNLOAD_RESP lRecvOrdMsg = new INT_BASK_DETAILS_DOWNLOAD_RESP();
                lRecvOrdMsg = StructureFactory<INT_BASK_DETAILS_DOWNLOAD_RESP>.GetStructure(pRelayDataReceived);
                lRecvOrdMsg.Twiddle();
                mlstEqBskDtls.Add(lRecvOrdMsg);

                if (lRecvOrdMsg.MsgType != 'D')
                {
                    mblnEqBskDtls = DownladStatus.DATA_RECEIVED;
                    CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BASKET_DETAILS_DLOAD_RESP);

                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }
        /// <summary>
        /// Derivative basket details handler. A non-'D' record sets mblnDrvBskDtls and starts a
        /// worker under the received transcode.
        /// </summary>
        private void mobjSocketLayer_TC_INT_DRV_BASKET_DETAILS_DLOAD_RESP_Received(byte[] pRelayDataReceived)
        {
            try
            {
                INT_BASK_DETAILS_DOWNLOAD_RESP lRecvOrdMsg = new INT_BASK_DETAILS_DOWNLOAD_RESP();
                lRecvOrdMsg = StructureFactory<INT_BASK_DETAILS_DOWNLOAD_RESP>.GetStructure(pRelayDataReceived);
                lRecvOrdMsg.Twiddle();
                mlstDrvBskDtls.Add(lRecvOrdMsg);

                if (lRecvOrdMsg.MsgType != 'D')
                {
                    mblnDrvBskDtls = DownladStatus.DATA_RECEIVED;
                    CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_DETAILS_DLOAD_RESP);

                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }

        #endregion


        /// <summary>
        /// Gate for the VWAP OI download. Both VWAP segment flags must be DATA_RECEIVED, DONE or
        /// UNKNOWN before the _PLUS request starts.
        /// </summary>
        private void StartVWAPUpload()
        {
            if ((mblnVWAPEqOIDone == DownladStatus.DATA_RECEIVED || mblnVWAPEqOIDone == DownladStatus.DONE || mblnVWAPEqOIDone == DownladStatus.UNKNOWN)
                && (mblnVWAPDrvOIDone == DownladStatus.DATA_RECEIVED || mblnVWAPDrvOIDone == DownladStatus.DONE || mblnVWAPDrvOIDone == DownladStatus.UNKNOWN))
            {
                CreateTcpDownloadWorkerThread(clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP_PLUS);
            }
        }

        /// <summary>
        /// VWAP OI handler. It marshals to the UI thread, creates its list on first use and splits
        /// records by segment as the other OI handlers do.
        /// </summary>
        private void mobjSocketLayer_TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP_Received), new object[] { data });
                    return;
                }

                INT_VWAP_OIB_DLOAD_DATA_RESP recvSingleStruct = new INT_VWAP_OIB_DLOAD_DATA_RESP();
                recvSingleStruct = StructureFactory<INT_VWAP_OIB_DLOAD_DATA_RESP>.GetStructure(data);
                recvSingleStruct.Twiddle();
                if (mlstVWAPOIB == null)
                {
                    mlstVWAPOIB = new System.Collections.Generic.List<INT_VWAP_OIB_DLOAD_DATA_RESP>();
                }
                mlstVWAPOIB.Add(recvSingleStruct);
                if (recvSingleStruct.MsgType != 'D')
                {
                    // A segment of "E" sets the equity VWAP flag and any other segment sets the
                    // derivative flag, so each non-'D' record moves exactly one flag.
                    if (recvSingleStruct.IntRespHeader.Segment.ToString().Trim() == "E")
                    {
                        mblnVWAPEqOIDone = DownladStatus.DATA_RECEIVED;
                    }

                    if (recvSingleStruct.IntRespHeader.Segment.ToString().Trim() != "E")
                    {
                        mblnVWAPDrvOIDone = DownladStatus.DATA_RECEIVED;
                    }
                    StartVWAPUpload();
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Log_FOR_EXCEPTION, ex);
            }
        }

        /// <summary>
        /// Passes outgoing bytes to the socket layer. A null array is dropped with no error, while
        /// an empty array is still passed through.
        /// </summary>
        public void SendDataToOrs(byte[] pbyte)
        {
            if (pbyte != null)
            {
                mobjSocketLayer.SendData(pbyte);
            }
        }
    }
}
