/*
 * Takes response entries from a static queue, drains them on a background worker thread and routes
 * each one by its internal transcode to a handler that builds a display message. The delivery and
 * product-transfer handlers decode the raw bytes into a structure, compose text in the shared
 * SysMessage, pass a ShowMessages record to ProcessMessage and then store the time as HH:mm:ss.
 * Producers call EnqueSysMessages, which locks _msgLock, queues the entry and signals _go. The
 * thread started by the constructor waits on _go, empties the queue under the same lock and
 * handles the batch outside the lock. Static events pass display text to subscribers, and the
 * InsertIntoSystemMessages overloads write rows to SYSTEM_MESSAGES as SQL text, reading Time from
 * the shared clsBALCommon.gobjclsSystemMessages instance.
 */
using System;
using System.Data;
using System.Threading;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveLib = RaldeVia.BRAVERELComponentLayer.InteractiveLib;

namespace RaldeVia.MiraVex
{
    public partial class clsSystemMessages
    {
        /// <summary>
        /// Text put together by the response handlers. They write it through the shared
        /// clsBALCommon.gobjclsSystemMessages instance and reset it to empty before each decode.
        /// </summary>
        private string _sysMessage;
        /// <summary>
        /// Holds HH:mm:ss text once the handlers have formatted it. The InsertIntoSystemMessages
        /// overloads read it through the shared instance and store it in SM_TIME.
        /// </summary>
        private string _time;

        /// <summary>
        /// Shared by every instance. The order branches of ProcessOrderResponse increment it, and
        /// only the trade-confirmation branch wraps it back to 0 once it reaches 500.
        /// </summary>
        private static int counter = 0;
        private const string _systemMessages = "SYSTEM_MESSAGES";
        /// <summary>
        /// A 24-hour, zero-padded pattern, so 2:05:09 PM renders as 14:05:09. This lets stored
        /// times sort correctly as text within one day.
        /// </summary>
        private const string _timeStringFormat = "HH:mm:ss";

        /// <summary>
        /// Because the field is static, it refers to the thread started by the most recently built
        /// instance. Every construction starts a new thread.
        /// </summary>
        private static Thread _thrdSysMessages;

        public string Time { get { return _time; } set { _time = value; } }
        public string SysMessage { get { return _sysMessage; } set { _sysMessage = value; } }
        /// <summary>
        /// These events are static, so a handler attached here receives messages sent through any
        /// instance and stays referenced until it is removed.
        /// </summary>
        public static event SystemMessages ShowSysMsgs;
        public static event SendMessages DisplayMessage;

        /// <summary>
        /// Raised by the DispSysMessage overload of SendSystemMessage. DisplayAlgoMessage is raised
        /// only by SendAlgoSystemMessage.
        /// </summary>
        public static event DisplaySysMessage Raise_DisplaySysMessage;
        public static event SendMessages DisplayAlgoMessage;

        #region Message Handling
        /// <summary>
        /// Starts the queue worker as soon as an instance exists. IsBackground lets the process
        /// exit without waiting for this thread, and AboveNormal priority favours it over threads
        /// at normal priority.
        /// </summary>
        public clsSystemMessages()
        {
            // Binding to this.ProcessQueue means the worker runs handlers on this particular
            // instance.
            _thrdSysMessages = new Thread(this.ProcessQueue);
            _thrdSysMessages.IsBackground = true;
            _thrdSysMessages.Name = "SysMessages";
            _thrdSysMessages.Priority = ThreadPriority.AboveNormal;
            _thrdSysMessages.Start();

        }
        /// <summary>
        /// Raises DisplayMessage only when at least one handler is attached. With no subscribers
        /// the message is dropped and no null reference is thrown.
        /// </summary>
        public void SendSystemMessage(string message)
        {
            if (DisplayMessage != null)
                DisplayMessage(message);

        }

        /// <summary>
        /// Same guard as the string overload, applied to the Raise_DisplaySysMessage event.
        /// </summary>
        public void SendSystemMessage(DispSysMessage Message)
        {
            if (Raise_DisplaySysMessage != null)
                Raise_DisplaySysMessage(Message);

        }

        /// <summary>
        /// Forwards to DisplayAlgoMessage only when it has subscribers. Otherwise the message is
        /// discarded.
        /// </summary>
        public void SendAlgoSystemMessage(string message)
        {
            if (DisplayAlgoMessage != null)
                DisplayAlgoMessage(message);

        }

        #endregion


        #region Order Id
        /// <summary>
        /// Static producer entry point that any thread may call. The enqueue runs under _msgLock,
        /// which ProcessQueue also takes when it copies the queue. _go is set after the lock is
        /// released, so the worker wakes to a queue that already holds the entry. Several calls
        /// made before the worker wakes are handled together as one batch.
        /// </summary>
        public static void EnqueSysMessages(SysMsgEntry DataReceived)
        {
            lock (_msgLock)
                _msgQueue.Enqueue(DataReceived);

            _go.Set();
        }
        /// <summary>
        /// Worker loop for the constructor's thread. The inner loop checks clsVariables.killAll
        /// only before each wait, so once the flag is set the thread leaves only after it is
        /// signalled again and has handled that batch. A normal exit falls through to the break at
        /// the end and the thread finishes.
        /// </summary>
        void ProcessQueue()
        {
            // Set only by the catch below. It tells the second block to log and restart rather
            // than break out of the outer loop.
            bool returnvalue = false;
            while (true)
            {
                try
                {
                    while (!clsVariables.killAll)
                    {
                        // Blocks with no timeout until EnqueSysMessages signals, so nothing is
                        // processed without a signal.
                        _go.WaitOne();

                        // Stays null if the queue is empty when the thread wakes. The null test
                        // below then skips straight back to the next wait.
                        SysMsgEntry[] events = null;
                        // Copying and clearing under the lock keeps the critical section short.
                        // Handlers run after the lock is released, so producers never wait behind
                        // message handling.
                        lock (_msgLock)
                        {
                            if (_msgQueue.Count > 0)
                            {
                                // Entries are handled in the order ToArray returns them. Clearing
                                // right after copying means each entry is taken by exactly one
                                // pass.
                                events = _msgQueue.ToArray();
                                _msgQueue.Clear();
                            }
                        }

                        if (events != null)
                        {
                            // An exception from any handler leaves this loop, so the remaining
                            // entries of this array are not handled. They were already cleared
                            // from the queue.
                            foreach (SysMsgEntry dataItem in events)
                            {
                                // Runs on the worker thread, so handlers and the events they raise
                                // execute off the thread that enqueued the entry.
                                ProcessOrderResponse(dataItem);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logs the failure and sets the flag, so the outer loop re-enters the inner
                    // loop instead of ending the thread.
                    clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                    returnvalue = true;
                }
                try
                {
                    // After an exception this clears the flag, logs, and continues the outer
                    // while(true), which goes back to waiting on _go.
                    if (returnvalue == true)
                    {
                        returnvalue = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages:ProcessQ", "Thread is killed");
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation
                                            (
                                            clsConstantsEnums.EnumLogFOR.LOGTWS,
                                            "clsSystemMessages -  ProcessQ()",
                                            " ",
                                            ex,
                                            string.Empty,
                                            clsConstantsEnums.EnumCriticality.Critical,
                                            clsConstantsEnums.EnumRespOutputColor.Red,
                                            string.Empty,
                                            clsConstantsEnums.EnumRequestType.Others
                                            );
                }
                // Reached only when the inner loop ended because killAll was true and no exception
                // occurred. ProcessQueue returns and the thread ends.
                break;
            }
        }
        #endregion
        #region ProcessOrderResp
        /// <summary>
        /// Routes one entry by its transcode. Several branches split further by Segment: 'M' goes
        /// to OEMFReply, 'I' to OfferBuyBackRespMsgs, and anything else to that branch's own
        /// handler. Transcodes not listed reach default and are ignored. Handler exceptions
        /// propagate to the caller, which on the worker thread is the catch in ProcessQueue.
        /// </summary>
        public void ProcessOrderResponse(SysMsgEntry DataReceived)
        {
            switch (DataReceived.transcode)
            {
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP):
                    {
                        TrdModBseEqRes(DataReceived);
                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_TRADE_MODIFY_RSP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_2L_ERROR_RSP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_TRADE_MODIFY_RSP):
                    {
                        TrdModRespMsg(DataReceived);
                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_NOT_SEND):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_XSIP_OE_RESP):
                // A pattern case with a when clause, compared on the enum's integer value. Each
                // inclusive range covers three codes, for example -6220, -6219 and -6218, so codes
                // in these ranges need no named member. Cases with when clauses are tried in
                // textual order, so a code inside a range would be taken here even if it also
                // appeared as a constant label further down.
                case clsConstantsEnums.EnumInternalTranscode code when ((int)code >= -6220 && (int)code <= -6218)
                                                                    || ((int)code >= -5504 && (int)code <= -5502)
                                                                    || ((int)code >= -5433 && (int)code <= -5431)
                                                                    || ((int)code >= -5004 && (int)code <= -5002):
                    {
                        // Incremented here but never wrapped. Only the trade-confirmation branch
                        // resets it.
                        counter++;
                        if (DataReceived.Segment.Equals('M'))
                        {
                            OEMFReply(DataReceived);
                        }
                        else if (DataReceived.Segment.Equals('I'))
                        {
                            OfferBuyBackRespMsgs(DataReceived);
                        }
                        else
                        {
                            OERespMsgs(DataReceived);
                        }
                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_OE_BLOCK_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_MARKET_ORDER_PRICE_CONF_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_OM_ERROR_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_OC_ERROR_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE):
                case (clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_STOP_LOSS_ORDER_TRIG_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_OE_ERROR_RESP):
                    {
                        // Same segment split as the branch above, except that entries outside 'M'
                        // and 'I' go to OrderMsgs rather than OERespMsgs.
                        counter++;
                        if (DataReceived.Segment.Equals('M'))
                        {
                            OEMFReply(DataReceived);
                        }
                        else if (DataReceived.Segment.Equals('I'))
                        {
                            OfferBuyBackRespMsgs(DataReceived);
                        }
                        else
                        {
                            OrderMsgs(DataReceived);
                        }

                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CONFIRM_RSP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CANCEL):
                case (clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_CONFIRM):
                    {
                        SpreadOrderConfMsgs(DataReceived);
                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CAN_ERR_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_ERR_RSP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_ERROR_RSP):
                    {
                        SpreadOrderRejMsg(DataReceived);
                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_CANCEL_RESP):
                // Inclusive ranges: -5031 to -5030 covers two codes and -4533 to -4531 covers
                // three.
                case clsConstantsEnums.EnumInternalTranscode code when ((int)code >= -5031 && (int)code <= -5030)
                                                                    || ((int)code >= -4533 && (int)code <= -4531):
                    {
                        SpreadOrderMsgs(DataReceived);
                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CONF_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_MANUAL_FILL_RESP):
                    {
                        counter++;
                        // Wraps the shared counter. For example, counter++ takes 499 to 500, the
                        // test resets it to 0, and it leaves this branch between 0 and 499. The
                        // order branches above can still push it past 500 between trade
                        // confirmations.
                        if (counter >= 500)
                        {
                            counter = 0;
                        }
                        TradeMsgs(DataReceived);
                    }
                    break;
                // Trade cancel, trade modify and modify-reject codes also go to TradeMsgs, but
                // they leave counter unchanged.
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CAN_CONF_RESP):
                    {

                        TradeMsgs(DataReceived);
                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_TRADE_MOD_CONF_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_TRD_MOD_RESP):
                    {

                        TradeMsgs(DataReceived);
                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_TRADE_MOD_REJECT_RESP):
                    {

                        TradeMsgs(DataReceived);
                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_DRV_NSE_GIVEUP_APP_CONFIRM_TM):
                case (clsConstantsEnums.EnumInternalTranscode.TC_DRV_NSE_GIVEUP_REJ_CONFIRM_TM):

                    {
                        GiveUpMsgs(DataReceived);
                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.AT_MARGINPLUS_ORDER_ENTRY_RESP):
                    {
                        ATMarginPlusOrder(DataReceived);
                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_T2_TO_DELIVERY_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_INTRADAY_TO_MARGIN_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_INTRADAY_TO_MARGIN_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_INTRADAY_TO_DELIVERY_RESP):
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_CONVERT_TO_DELIVERY_RESP):
                    {
                        ConvertToDeliveryResp(DataReceived);
                    }
                    break;
                case (clsConstantsEnums.EnumInternalTranscode.TC_INT_POSITION_TRANSFER_RESP):
                    {
                        ConvertToProductResp(DataReceived);
                    }
                    break;
                // Any other transcode is dropped with no log and no message.
                default:
                    {
                    }
                    break;
            }
        }

        /// <summary>
        /// Decodes pbyteReceived as INT_ERRORRESPONCESEND; here the trade number is read from the
        /// ErrorMessage field. The text is chosen by header Segment and MsgCode. Pairs with no
        /// branch, for example segment D with TC_INT_EQU_T2_TO_DELIVERY_RESP, leave SysMessage
        /// empty, yet a record carrying that empty text is still passed to ProcessMessage.
        /// </summary>
        private void ConvertToDeliveryResp(SysMsgEntry dataReceived)
        {
            try
            {
                ShowMessages SysMsg = new ShowMessages();
                InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND structMessage = new InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                structMessage = (InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, structMessage.GetType());
                // Called before any field is read, so every comparison below sees the structure as
                // Twiddle leaves it.
                structMessage.Twiddle();
                // Cleared first so text from the previous entry never carries over when no branch
                // below matches.
                clsBALCommon.gobjclsSystemMessages.SysMessage = string.Empty;

                if (structMessage.IntRespHeader.Segment.ToString() == "D")
                {
                    if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_CONVERT_TO_DELIVERY_RESP)
                    {
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY,  TRADE NO : " + structMessage.ErrorMessage.Trim();
                    }
                    else if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_INTRADAY_TO_MARGIN_RESP)
                    {
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR MARGIN FROM INTRA-DAY,  TRADE NO : " + structMessage.ErrorMessage.Trim();
                    }
                }
                else if (structMessage.IntRespHeader.Segment.ToString() == "E")
                {
                    if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_T2_TO_DELIVERY_RESP)
                    {
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY,  TRADE NO : " + structMessage.ErrorMessage.Trim();
                    }
                    else if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_INTRADAY_TO_DELIVERY_RESP)
                    {
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY FROM INTRA-DAY,  TRADE NO : " + structMessage.ErrorMessage.Trim();
                    }
                    else if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_INTRADAY_TO_MARGIN_RESP)
                    {
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR MARGIN FROM INTRA-DAY,  TRADE NO : " + structMessage.ErrorMessage.Trim();
                    }
                    else if (structMessage.IntRespHeader.MsgCode == -5558)
                    {
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY FROM EMARGIN,  TRADE NO : " + structMessage.ErrorMessage.Trim();
                    }
                }
                else if (structMessage.IntRespHeader.Segment.ToString() == "F")
                {
                    if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_CONVERT_TO_DELIVERY_RESP)
                    {
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY,  TRADE NO : " + structMessage.ErrorMessage.Trim();
                    }
                }

                // The symbol and status say MARKED FOR DELIVERY whichever branch above ran; only
                // SystemMessage carries the specific text. Unused fields get empty strings rather
                // than null, because the InsertIntoSystemMessages overloads call Trim on each
                // field and would throw on null.
                SysMsg.exch = clsBALCommon.gobjclsFunction.getString(structMessage.IntRespHeader.ExcgId).Trim();
                SysMsg.client = string.Empty;
                SysMsg.symbol = "TRADE NO : " + structMessage.ErrorMessage.Trim() + " : MARKED FOR DELIVERY";
                SysMsg.custId = string.Empty;
                SysMsg.instrument = string.Empty;
                SysMsg.transcode = structMessage.IntRespHeader.MsgCode;
                SysMsg.SystemMessage = clsBALCommon.gobjclsSystemMessages.SysMessage;
                SysMsg.status = "MARKED FOR DELIVERY";
                SysMsg.secId = string.Empty;
                ProcessMessage(SysMsg, structMessage.IntRespHeader.Segment.ToString());

                DateTime ClosingTime;
                // Time is set only after ProcessMessage has run. The timestamp passes through
                // Convert_To_Date as a double and then back through DateTime.TryParse. If parsing
                // fails, ClosingTime keeps default(DateTime) and Time becomes 00:00:00.
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(structMessage.IntRespHeader.TimeStamp));
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out ClosingTime);
                clsBALCommon.gobjclsSystemMessages.Time = ClosingTime.ToString(_timeStringFormat);
            }
            catch (Exception e)
            {
                // Logged with Information criticality and then rethrown, so the caller decides
                // what happens next. On the worker thread, that is the restart in ProcessQueue.
                clsBALCommon.gobjclsFunction.LogInformation
                                        (
                                        clsConstantsEnums.EnumLogFOR.LOGTWS,
                                        "clsSystemMessages",
                                        "ConvertToDeliveryResp",
                                        e,
                                        string.Empty,
                                        clsConstantsEnums.EnumCriticality.Information,
                                        clsConstantsEnums.EnumRespOutputColor.Red,
                                        "To be decided",
                                        clsConstantsEnums.EnumRequestType.EXCEPTION
                                        );
                throw;
            }
        }

        /// <summary>
        /// Reached from the switch for TC_INT_POSITION_TRANSFER_RESP. Decodes
        /// POSITION_TRANSFER_RESPONSE and takes the trade number from EXCH_TRADE_NO, except for the
        /// F-segment convert-to-delivery text, which uses ErrorMessage. Transfers are told apart by
        /// one-letter FromProductID and ToProductID codes, since each "WORD".Substring(0, 1) is
        /// just the first letter: MARGIN gives M, INTRADAY gives I, CASH gives C and E-MARGIN gives
        /// E.
        /// </summary>
        private void ConvertToProductResp(SysMsgEntry dataReceived)
        {
            try
            {
                ShowMessages SysMsg = new ShowMessages();
                InteractiveLib.InteractiveStructure.POSITION_TRANSFER_RESPONSE structMessage = new InteractiveLib.InteractiveStructure.POSITION_TRANSFER_RESPONSE();
                structMessage = (InteractiveLib.InteractiveStructure.POSITION_TRANSFER_RESPONSE)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, structMessage.GetType());
                structMessage.Twiddle();
                // Cleared so a product pair or segment with no matching branch yields empty text
                // rather than the previous entry's text.
                clsBALCommon.gobjclsSystemMessages.SysMessage = string.Empty;

                if (structMessage.IntRespHeader.Segment.ToString() == "D")
                {
                    if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_CONVERT_TO_DELIVERY_RESP)
                    {
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                    }
                    // A separate if, not an else-if. Only one of the two can match because they
                    // test different MsgCode values.
                    if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_POSITION_TRANSFER_RESP)
                    {
                        if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "MARGIN".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "INTRADAY".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR INTRA-DAY FROM MARGIN,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "INTRADAY".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "MARGIN".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR MARGIN FROM INTRA-DAY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                    }
                }
                else if (structMessage.IntRespHeader.Segment.ToString() == "E")
                {
                    if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_T2_TO_DELIVERY_RESP)
                    {
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                    }
                    else if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_INTRADAY_TO_DELIVERY_RESP)
                    {
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY FROM INTRA-DAY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                    }
                    else if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_INTRADAY_TO_MARGIN_RESP)
                    {
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR MARGIN FROM INTRA-DAY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                    }
                    else if (structMessage.IntRespHeader.MsgCode == -5558)
                    {
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY FROM EMARGIN,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                    }
                    else if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_POSITION_TRANSFER_RESP)
                    {
                        if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "MARGIN".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "CASH".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "INTRADAY".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "CASH".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY FROM INTRA-DAY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "E-MARGIN".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "CASH".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY FROM EMARGIN,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "INTRADAY".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "MARGIN".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR MARGIN FROM INTRA-DAY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "CASH".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "MARGIN".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR MARGIN FROM DELIVERY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "E-MARGIN".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "MARGIN".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR MARGIN FROM EMARGIN,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "INTRADAY".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "E-MARGIN".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR EMARGIN FROM INTRA-DAY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "CASH".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "E-MARGIN".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR EMARGIN FROM DELIVERY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "MARGIN".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "E-MARGIN".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR EMARGIN FROM MARGIN,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "E-MARGIN".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "INTRADAY".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR INTRA-DAY FROM EMARGIN,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "CASH".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "INTRADAY".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR INTRA-DAY FROM DELIVERY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "MARGIN".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "INTRADAY".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR INTRA-DAY FROM MARGIN,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                    }
                }
                else if(structMessage.IntRespHeader.Segment.ToString() == "F")
                {
                    if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_CONVERT_TO_DELIVERY_RESP)
                    {
                        // Here ErrorMessage goes through getString before trimming, unlike the
                        // delivery handler, which trims the field directly.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR DELIVERY,  TRADE NO : " + clsBALCommon.gobjclsFunction.getString(structMessage.ErrorMessage).ToString().Trim();
                    }
                    if (structMessage.IntRespHeader.MsgCode == (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_POSITION_TRANSFER_RESP)
                    {
                        if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "MARGIN".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "INTRADAY".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR INTRA-DAY FROM MARGIN,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(structMessage.FromProductID).Trim() == "INTRADAY".Substring(0, 1)
                            && clsBALCommon.gobjclsFunction.getString(structMessage.ToProductID).Trim() == "MARGIN".Substring(0, 1))
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = " TRADE MARKED FOR MARGIN FROM INTRA-DAY,  TRADE NO : " + structMessage.EXCH_TRADE_NO.ToString().Trim();
                        }
                    }
                }

                SysMsg.exch = clsBALCommon.gobjclsFunction.getString(structMessage.IntRespHeader.ExcgId).Trim();
                SysMsg.client = string.Empty;
                // The symbol uses ErrorMessage in every branch, including those whose message text
                // used EXCH_TRADE_NO.
                SysMsg.symbol = "TRADE NO : " + clsBALCommon.gobjclsFunction.getString(structMessage.ErrorMessage).ToString().Trim() + " : MARKED FOR DELIVERY";
                SysMsg.custId = string.Empty;
                SysMsg.instrument = string.Empty;
                SysMsg.transcode = structMessage.IntRespHeader.MsgCode;
                SysMsg.SystemMessage = clsBALCommon.gobjclsSystemMessages.SysMessage;
                SysMsg.status = "MARKED FOR DELIVERY";
                SysMsg.secId = string.Empty;
                // Sets the shared foreground colour before ProcessMessage runs. It is not restored
                // afterwards, and ConvertToDeliveryResp never sets it.
                clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                ProcessMessage(SysMsg, structMessage.IntRespHeader.Segment.ToString());

                DateTime ClosingTime;
                // Same conversion as in ConvertToDeliveryResp, also done after ProcessMessage. A
                // failed parse again yields 00:00:00.
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(structMessage.IntRespHeader.TimeStamp));
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out ClosingTime);
                clsBALCommon.gobjclsSystemMessages.Time = ClosingTime.ToString(_timeStringFormat);
            }
            catch (Exception e)
            {
                // Logged and rethrown, the same as in ConvertToDeliveryResp.
                clsBALCommon.gobjclsFunction.LogInformation
                                        (
                                        clsConstantsEnums.EnumLogFOR.LOGTWS,
                                        "clsSystemMessages",
                                        "ConvertToProductResp",
                                        e,
                                        string.Empty,
                                        clsConstantsEnums.EnumCriticality.Information,
                                        clsConstantsEnums.EnumRespOutputColor.Red,
                                        "To be decided",
                                        clsConstantsEnums.EnumRequestType.EXCEPTION
                                        );
                throw;
            }
        }
        #endregion

        #region System Messages
        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal: it's becomes
        /// it''s, which reads back as it's. Null returns null, and concatenating null into the
        /// query adds nothing, which leaves an empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Inserts one row only when value is true; false does nothing. Columns are filled by
        /// position, so symbol goes to SM_SECID and instrument to SM_SEGMENT. Each string field is
        /// trimmed before escaping, so a null field throws NullReferenceException, which the catch
        /// rethrows unchanged.
        /// </summary>
        public void InsertIntoSystemMessages(ShowMessages SysMessage, bool value)
        {
            string Query = string.Empty;

            try
            {
                if (value == true)
                {
                    // transcode is inserted unquoted as a number. Time is read from the shared
                    // clsBALCommon.gobjclsSystemMessages instance, not from this.
                    Query += "Insert into SYSTEM_MESSAGES( SM_EXCH " +
                                                         ",SM_CLIENT " +
                                                         ",SM_SECID " +
                                                         ",SM_CUSTID " +
                                                         ",SM_SEGMENT " +
                                                         ",SM_TRANS_CODE " +
                                                         ",SM_TIME " +
                                                         ",SM_GENERAL_MESG " +
                                                         ") values('" +
                                                         EscapeSql(Convert.ToString(SysMessage.exch.Trim())) + "', '" +
                                                         EscapeSql(Convert.ToString(SysMessage.client.Trim())) + "', '" +
                                                         EscapeSql(Convert.ToString(SysMessage.symbol.Trim())) + "', '" +
                                                         EscapeSql(Convert.ToString(SysMessage.custId.Trim())) + "', '" +
                                                         EscapeSql(Convert.ToString(SysMessage.instrument.Trim())) + "', " +
                                                         SysMessage.transcode + ", '" +
                                                         EscapeSql(clsBALCommon.gobjclsSystemMessages.Time) + "', '" +
                                                         EscapeSql(Convert.ToString(SysMessage.SystemMessage.Trim())) + "')";

                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySysMsg(Query);
                    // After the insert, the SYSTEM_MESGS history entry is updated with the current
                    // CM date. If the insert throws, this update is skipped.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsLogin.CurrentCmDate.ToString());
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the SM_GENERAL_MESG column for rows whose SM_TRANS_CODE is -2402, ordered by
        /// SM_TIME. On any exception it logs and returns null, so callers must handle null as well
        /// as an empty table.
        /// </summary>
        public DataTable FetchDontKnowFromLDB()
        {
            DataTable dtGetMessage = null;
            try
            {
                string Query = string.Empty;
                // SM_TIME holds HH:mm:ss text, so sorting it as text matches clock order within a
                // day: 09:05:00 sorts before 14:30:00.
                Query = "select SM_GENERAL_MESG from system_messages where SM_TRANS_CODE = " + (-2402).ToString() + " order by SM_TIME";
                dtGetMessage = clsBALCommon.gobjSqlLiteDB.ExecuteReaderSysMsg(Query);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation
                                            (
                                             clsConstantsEnums.EnumLogFOR.LOGTWS,
                                             "clsSystemMessages-FetchDontKnowFromLDB",
                                             "clsSystemMessages-FetchDontKnowFromLDB",
                                             ex, string.Empty,
                                             clsConstantsEnums.EnumCriticality.Critical,
                                             clsConstantsEnums.EnumRespOutputColor.Red,
                                             string.Empty,
                                             clsConstantsEnums.EnumRequestType.EXCEPTION
                                            );
            }
            return dtGetMessage;
        }

        /// <summary>
        /// Inserts fields[0] unchanged as the entire values list, and ignores any other elements.
        /// The caller must supply all eight values already formatted and quoted in column order,
        /// since nothing is escaped here. An empty array throws IndexOutOfRangeException. Unlike
        /// the other overloads, this one does not update the history table.
        /// </summary>
        public void InsertIntoSystemMessages(string[] fields)
        {
            string Query = string.Empty;

            try
            {
                Query += "Insert into SYSTEM_MESSAGES( SM_EXCH " +
                                                     ",SM_CLIENT " +
                                                     ",SM_SECID " +
                                                     ",SM_CUSTID " +
                                                     ",SM_SEGMENT " +
                                                     ",SM_TRANS_CODE " +
                                                     ",SM_TIME " +
                                                     ",SM_GENERAL_MESG " +
                                                     ") values( " +
                                                     fields[0] + " )";

                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySysMsg(Query);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The same insert as the bool overload, except that it always runs and writes the segment
        /// argument to SM_SEGMENT instead of instrument. Passing a string as the second argument
        /// selects this overload and passing a bool selects the other. Null fields in SysMessage
        /// throw on Trim, while a null segment is stored as ''.
        /// </summary>
        public void InsertIntoSystemMessages(ShowMessages SysMessage, string segment)
        {
            string Query = string.Empty;

            try
            {
                Query += "Insert into SYSTEM_MESSAGES( SM_EXCH " +
                                                     ",SM_CLIENT " +
                                                     ",SM_SECID " +
                                                     ",SM_CUSTID " +
                                                     ",SM_SEGMENT " +
                                                     ",SM_TRANS_CODE " +
                                                     ",SM_TIME " +
                                                     ",SM_GENERAL_MESG " +
                                                     ") values('" +
                                                     EscapeSql(SysMessage.exch.ToString().Trim()) + "', '" +
                                                     EscapeSql(SysMessage.client.ToString().Trim()) + "', '" +
                                                     EscapeSql(SysMessage.symbol.ToString().Trim()) + "', '" +
                                                     EscapeSql(SysMessage.custId.ToString().Trim()) + "', '" +
                                                     EscapeSql(segment) + "', " +
                                                     SysMessage.transcode + ", '" +
                                                     EscapeSql(clsBALCommon.gobjclsSystemMessages.Time) + "', '" +
                                                     EscapeSql(SysMessage.SystemMessage.ToString().Trim()) + "')";

                // The history update below runs only after the insert succeeds; any failure is
                // rethrown by the catch.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySysMsg(Query);
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsLogin.CurrentCmDate.ToString());
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
