/*
 * Funnels order, trade and spread responses from any thread onto one background consumer.
 * EnqueDBUpdate adds a dbEntry to the shared _dbQueue under _dbLock and signals _go. The thread
 * started by the constructor wakes on that signal, takes every queued entry at once, and passes
 * each in arrival order to ProcessOrderResponse. That method logs the entry, picks a handler by
 * its internal transcode, then calls CommitRestartTranscation, so each entry ends with a commit
 * whether or not a case matched. RegisterEvent hooks the local-database problem prompt and only
 * has an effect once clsBALCommon.gobjSqlLiteDB exists.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.FenreNor;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        #region Dependencies

        /// <summary>
        /// Win32 Beep: frequency is in hertz and duration in milliseconds; it returns false when
        /// the sound cannot be played.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "Beep")]
        public static extern bool Beep(uint frequency, uint duration);

        #endregion

        #region "Static Variables"

        /// <summary>
        /// Two-level lookup of MS_TRADE_CONF_RESP records, keyed first by a double and then by an
        /// int; it is an instance field, so each DbUpdate holds its own map.
        /// </summary>
        private Dictionary<double, Dictionary<int, MS_TRADE_CONF_RESP>> missedtrade = new Dictionary<double, Dictionary<int, MS_TRADE_CONF_RESP>>();

        /// <summary>
        /// Static, so every DbUpdate constructed replaces this reference and starts one more
        /// consumer thread on the same shared queue.
        /// </summary>
        static Thread _thrdDBUpdate;

        #endregion

        /// <summary>
        /// These events are static, so handlers attach to the class rather than to an instance and
        /// stay attached after any DbUpdate is gone.
        /// </summary>
        public static event UpdateOIFromOrders OIUpdatedFromOrders;
        public static event RejectRequest RejectRequestraised;
        public static event SendAcceptRejectRequest SendAcceptRejectRequestraised;
        public static event PickFromQ PickFromQRequest_Raised;
        public static event UpdateOrders UpdatedOrders;
        public static event UpdateSelOrders UpdatedSelOrders;
        public static event UpdateOpenPosition UpdatedOpenPosition;
        public static event UpdateCoverOpenPosition UpdatedCoverOpenPosition;

        /// <summary>
        /// The thread is a background thread, so it does not keep the process alive at exit; it
        /// starts at once and blocks until the first signal on _go.
        /// </summary>
        public DbUpdate()
        {
            _thrdDBUpdate = new Thread(ProcessQueue);
            _thrdDBUpdate.IsBackground = true;
            _thrdDBUpdate.Name = "DbUpdate";
            _thrdDBUpdate.Priority = ThreadPriority.AboveNormal;
            _thrdDBUpdate.Start();
        }



        /// <summary>
        /// Raised by the SQLite manager when it reports a local database problem; any failure while
        /// sending the user message is logged as critical here instead of escaping back into the
        /// code that raised the event.
        /// </summary>
        private void gobjSqlLiteDB_promptRelogin()
        {
            try
            {
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("SOME PROBLEM WITH LOCAL DATABASE....PLEASE RENAME LOCAL DATABASE AND RELOGIN IMMEDIATELY.");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "dbUpdate", "dbUpdate_gobjSqlLiteDB_promptRelogin", ex, "",
                    clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Each call adds another copy of the handler to promptRelogin, so calling it twice shows
        /// the message twice per event; with no database object yet, nothing is subscribed.
        /// </summary>
        public void RegisterEvent()
        {
            try
            {
                if (clsBALCommon.gobjSqlLiteDB != null)
                {
                    clsBALCommon.gobjSqlLiteDB.promptRelogin += new clsSQLLiteDBManager.checkDBCorruption(gobjSqlLiteDB_promptRelogin);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "dbUpdate", "dbUpdate_RegisterEvent", ex, "",
                    clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }



        /// <summary>
        /// Callable from any thread; the lock only guards the enqueue, so producers are never
        /// blocked by the handlers the consumer runs.
        /// </summary>
        public static void EnqueDBUpdate(dbEntry dbDataReceived)
        {
            Monitor.Enter(_dbLock);
            _dbQueue.Enqueue(dbDataReceived);
            Monitor.Exit(_dbLock);
            // Signalled after the lock is released, so the woken consumer can take _dbLock
            // straight away.
            _go.Set();
        }

        /// <summary>
        /// The lock is held only to copy and clear the queue; handlers then run unlocked, so new
        /// entries can queue while a batch is processed. Several Set calls before one wake produce
        /// only one wake, which is why the whole queue is drained each time. For example, three
        /// entries queued before the wake are copied in FIFO order, the queue is emptied, and all
        /// three are handled before waiting again.
        /// </summary>
        private void ProcessQueue()
        {
            // killAll is checked only after a wake, so the loop ends on the first signal after the
            // flag is set.
            while (!clsVariables.killAll)
            {
                _go.WaitOne();          // Wait until Notified
                dbEntry[] dbEntryArray = null;

                Monitor.Enter(_dbLock);

                if (_dbQueue.Count > 0)
                {
                    dbEntryArray = _dbQueue.ToArray();
                    _dbQueue.Clear();
                }

                Monitor.Exit(_dbLock);

                // Stays null when a wake finds the queue already empty, for example when an
                // earlier pass drained entries whose signal was still pending.
                if (dbEntryArray != null)
                {
                    foreach (dbEntry dbData in dbEntryArray)
                    {
                        ProcessOrderResponse(dbData);
                    }
                }
            }
        }

        /// <summary>
        /// One-entry-per-signal form of the consumer: it takes a single entry per wake and signals
        /// itself again while entries remain, so a batch of n entries takes n wake cycles.
        /// </summary>
        private void Process()
        {
            while (true)
            {
                _go.WaitOne();          // Wait until Notified
                dbEntry dbData = new dbEntry();

                Monitor.Enter(_dbLock);
                if (_dbQueue.Count > 0)
                {
                    dbData = _dbQueue.Dequeue();
                }
                Monitor.Exit(_dbLock);

                // An empty queue leaves the default dbEntry, whose null pbyteReceived marks that
                // there is nothing to handle.
                if (dbData.pbyteReceived != null)
                {
                    ProcessOrderResponse(dbData);
                }

                // Re-arms _go so the next loop picks up the following entry without waiting for
                // another enqueue.
                if (_dbQueue.Count > 0)
                {
                    _go.Set();
                }
            }
        }

        /// <summary>
        /// Removes every subscriber of UpdatedOrders at once; the other static events keep their
        /// handlers.
        /// </summary>
        public void makeEventNull()

        {
            UpdatedOrders = null;
        }

        /// <summary>
        /// Every entry is logged with its transcode before dispatch, including transcodes no case
        /// handles.
        /// </summary>
        private void ProcessOrderResponse(dbEntry dbDataReceived)
        {
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ProcessOrderResponse-Transcode:" + dbDataReceived.transcode.ToString(), "Resp : got " + dbDataReceived.transcode.ToString(), null, "",
                clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "", clsConstantsEnums.EnumRequestType.TCP_IP_RESPONSE);


            // There is no default case: an unlisted transcode is only logged and then committed
            // below.
            switch (dbDataReceived.transcode)
            {
                #region MarketPrice Response

                case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_MARKET_ORDER_PRICE_CONF_RESP:
                    ExchMktOrderConfirmation(dbDataReceived);
                    break;

                #endregion MarketPrice Response

                #region Order Accepted

                case clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE:
                    OrderFreeze(dbDataReceived);
                    break;

                #endregion Order Accepted

                #region New Order Confirmation

                case clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP:
                    // The final argument is a one-letter status passed on to the handler: "C"
                    // here, "R" for the two error and block responses below.
                    ExchOrderResp(dbDataReceived, clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP, "C");
                    break;

                case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_OE_ERROR_RESP:
                    // Clears the bulk-cancel flag only when the OI query is loaded; the cancel
                    // confirmation and spread cancel cases below do the same.
                    if (clsBALCommon.gobjclsVariable.IsOIQueryLoaded == true)
                    {
                        clsBALCommon.gobjclsVariable.BulkCancelOIQueryFlag = false;
                    }
                    ExchOrderResp(dbDataReceived, clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_OE_ERROR_RESP, "R");
                    break;

                case clsConstantsEnums.EnumInternalTranscode.TC_OE_BLOCK_RESP:
                    ExchOrderResp(dbDataReceived, clsConstantsEnums.EnumInternalTranscode.TC_OE_BLOCK_RESP, "R");
                    break;

                #endregion New Order Confirmation

                #region Margin Plus Orders

                case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP:
                    MarginPlusInternalOrderConfirmation(dbDataReceived);
                    break;

                // Both these transcodes and the CDX margin plus response above go to the same
                // handler.
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP:
                case clsConstantsEnums.EnumInternalTranscode.AT_MARGINPLUS_ORDER_ENTRY_RESP:
                    MarginPlusInternalOrderConfirmation(dbDataReceived);
                    break;

                #endregion Margin Plus Orders

                #region Order Modification

                // All these internal entry, not-sent, frozen and cannot-send responses go to
                // InsertOrders.
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_MODIFY_ORDER_ENTRY_RESP:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_NOT_SEND:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_AND_INT_ORDER_FROZEN:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_MODIFY_NOTSEND:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_UNKNOWN_ORD_MODIFY_NOT_SEND:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_ORDER_MODIFY_NOT_SEND:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CAN_NOT_SEND:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_ORDER_CAN_NOT_SEND:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_AND_INT_ORDER_CAN_NOT_SEND:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_CAN_NOT_SEND:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_UNKNOWN_ORD_CAN_NOT_SEND:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_ORDER_ENTRY_RESP:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_MCX_ORDER_ENTRY_RESP:
                    InsertOrders(dbDataReceived);
                    break;

                case clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP:
                    ExchOrderModifyResp(dbDataReceived, clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP, "C");
                    break;

                // The error handlers receive the transcode itself so one handler can tell which
                // response it was given.
                case clsConstantsEnums.EnumInternalTranscode.TC_OM_ERROR_RESP:
                    ExchangeOrdModError(dbDataReceived, dbDataReceived.transcode);
                    break;

                #endregion Order Modification

                #region Order Cancellation

                case clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP:
                    if (clsBALCommon.gobjclsVariable.IsOIQueryLoaded == true)
                    {
                        clsBALCommon.gobjclsVariable.BulkCancelOIQueryFlag = false;
                    }
                    ExchOrderCancelResp(dbDataReceived, clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP, "D");
                    break;

                case clsConstantsEnums.EnumInternalTranscode.TC_OC_ERROR_RESP:
                    ExchangeOrdCanError(dbDataReceived, dbDataReceived.transcode);
                    break;

                #endregion Order Cancellation

                #region Trade Confirmation

                case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CONF_RESP:
                    ExchTrdConf(dbDataReceived, dbDataReceived.transcode);
                    break;

                #endregion Trade Confirmation

                #region Trade Cancellation

                case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CAN_CONF_RESP:
                    ExchTrdCanConf(dbDataReceived, dbDataReceived.transcode);
                    break;

                #endregion Trade Cancellation

                #region Spread Orders

                case clsConstantsEnums.EnumInternalTranscode.TC_INT_MANUAL_FILL_RESP:
                    ExchTrdConfManualFills(dbDataReceived);
                    break;
                case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CONFIRM_RSP:
                    Exch2LSpreadOrderConfirmation(dbDataReceived, dbDataReceived.transcode);
                    break;

                case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_ERROR_RSP:
                    Exch2LSpreadOrderErrorResp(dbDataReceived, dbDataReceived.transcode);
                    break;

                case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_CONFIRM:
                    Exch2LSpreadOrderModConfirmation(dbDataReceived, dbDataReceived.transcode);
                    break;

                // Spread modify errors and spread cancel errors share this handler, told apart by
                // the transcode passed in.
                case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_ERR_RSP:
                    ExchModCanError2LSpreadOrder(dbDataReceived, dbDataReceived.transcode);
                    break;

                case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CANCEL:
                    if (clsBALCommon.gobjclsVariable.IsOIQueryLoaded == true)
                        clsBALCommon.gobjclsVariable.BulkCancelOIQueryFlag = false;
                    Exch2LSpreadOrderCanConfirmation(dbDataReceived, dbDataReceived.transcode);
                    break;

                case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CAN_ERR_RESP:
                    ExchModCanError2LSpreadOrder(dbDataReceived, dbDataReceived.transcode);
                    break;

                // Internal spread cancel, allocation reject, modify and entry responses for both
                // listed segments share one handler.
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_CANCEL_RESP:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_ALLOCATION_REJ:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_MODIFY_RESP:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_ENTRY_RESP:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_SPREAD_CANCEL_RESP:
                case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_SPREAD_ALLOCATION_REJ:
                    Internal2LSpreadOrderResp(dbDataReceived, dbDataReceived.transcode);
                    break;

                #endregion Spread Orders

                #region SL/SLM Orders

                case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_STOP_LOSS_ORDER_TRIG_RESP:
                    ExchSLTriggerConfResp(dbDataReceived, dbDataReceived.transcode);
                    break;

                #endregion SL/SLM Orders

                #region Give Up
                // Approval and rejection of a give-up both go to TrdGiveupConfirmation, which
                // receives the transcode to tell them apart.
                case clsConstantsEnums.EnumInternalTranscode.TC_DRV_NSE_GIVEUP_APP_CONFIRM_TM:
                case clsConstantsEnums.EnumInternalTranscode.TC_DRV_NSE_GIVEUP_REJ_CONFIRM_TM:
                    TrdGiveupConfirmation(dbDataReceived, dbDataReceived.transcode);
                    break;
                    #endregion

            }
            // Runs after every entry, matched or not, so each response is closed by its own
            // commit.
            clsBALCommon.gobjclsFunction.CommitRestartTranscation();
        }

    }
}
