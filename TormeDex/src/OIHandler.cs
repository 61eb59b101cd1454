/*
 * Hands data from producers to event subscribers on background threads. The static Enque methods
 * add an item under a lock to one of two queues and signal an auto-reset handle. The constructor
 * starts two threads that wake on those handles, take the whole queue as a snapshot, and raise
 * OIFromOrdersResp or MessageFromOrdersResp for each item, oldest first. All queues, locks,
 * handles and events are static, so each constructed instance starts its own pair of threads over
 * the same queues. setGo stops the blotter thread, but the message thread has no exit condition.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace TormeDex
{
    public class OIHandler
    {

        private static Thread _oithread;
        public static event OIFromOrders OIFromOrdersResp;
        public static event MessageFromOrders MessageFromOrdersResp;

        /// <summary>
        /// With auto-reset, several Set calls made before the worker waits collapse into one wake.
        /// No items are left behind, because each wake drains the entire queue.
        /// </summary>
        private static EventWaitHandle _go = new EventWaitHandle(false, EventResetMode.AutoReset);
        private static Queue<BlotterData_T> _dbQueue = new Queue<BlotterData_T>();
        private static object _dbLock = new object();
        private static EventWaitHandle _msggo = new EventWaitHandle(false, EventResetMode.AutoReset);
        private static Queue<ShowMessages_T> _msgQueue = new Queue<ShowMessages_T>();
        private static object _msgLock = new object();
        private static bool killThread = false;


        public OIHandler()
        {

            _oithread = new Thread(new ThreadStart(ProcessQueue));
            _oithread.IsBackground = true;
            _oithread.Name = "OIHandler";
            _oithread.Start();

            Thread msgThread = new Thread(new ThreadStart(ProcessMsgQueue));
            msgThread.IsBackground = true;
            msgThread.Name = "OIHandlerMsg";
            msgThread.Start();
        }


        public static void EnqueDBUpdate(BlotterData_T dbDataReceived)
        {
            lock (_dbLock)
            {
                _dbQueue.Enqueue(dbDataReceived);
            }
            // The signal is raised outside the lock. If the worker already took this item in an
            // earlier batch, the next wake finds an empty queue and does nothing.
            _go.Set();
        }

        public static void EnqueMessage(ShowMessages_T dbDataReceived)
        {
            lock (_msgLock)
            {
                _msgQueue.Enqueue(dbDataReceived);
            }
            _msggo.Set();
        }

        private void ProcessQueue()
        {
            // The flag is checked only after a wake, which is why setGo must also signal _go. A
            // batch already taken is still delivered before the loop exits.
            while (!killThread)
            {
                _go.WaitOne();
                BlotterData_T[] dbRec = null;
                lock (_dbLock)
                {
                    if (_dbQueue.Count > 0)
                    {
                        // The snapshot and clear happen under the lock, so handlers run without
                        // holding it and producers are not blocked by slow subscribers.
                        dbRec = _dbQueue.ToArray();
                        _dbQueue.Clear();
                    }
                }
                if (dbRec != null)
                {
                    foreach (BlotterData_T db in dbRec)
                    {

                        ProcessOrderResponse(db);
                    }
                }
            }
        }

        private void ProcessMsgQueue()
        {
            // This loop never exits. It ends only with the process, because the thread is marked
            // as background.
            while (true)
            {
                _msggo.WaitOne();
                ShowMessages_T[] msgRec = null;
                lock (_msgLock)
                {
                    if (_msgQueue.Count > 0)
                    {
                        msgRec = _msgQueue.ToArray();
                        _msgQueue.Clear();
                    }
                }
                if (msgRec != null)
                {
                    foreach (ShowMessages_T msg in msgRec)
                    {

                        ProcessMessageResponse(msg);
                    }
                }
            }
        }

        private void ProcessOrderResponse(BlotterData_T data)
        {
            // The event is copied to a local so that a subscriber removed between the null check
            // and the call cannot cause a null invocation. An exception thrown by a handler is not
            // caught here and leaves the worker loop.
            OIFromOrders oie = OIFromOrdersResp;
            if (oie != null)
            {
                oie(data);
            }
        }

        private void ProcessMessageResponse(ShowMessages_T data)
        {
            MessageFromOrders msg = MessageFromOrdersResp;
            if (msg != null)
            {
                msg(data);
            }
        }

        /// <summary>
        /// This sets the stop flag first and then wakes the blotter thread, so that it rechecks the
        /// flag.
        /// </summary>
        public void setGo()
        {
            try
            {
                killThread = true;
                _go.Set();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
