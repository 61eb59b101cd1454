/*
 * Serialises broadcast token add/remove requests onto one background worker. EnqueBCast puts a
 * request on a shared static queue under a lock and signals an auto-reset event. ProcessQ waits on
 * that event, takes the whole queue as an array, clears it, and passes each request in arrival
 * order to the handler's AddRemoveTokenIdToBcast. All state is static, so the constructor must run
 * to set the handler and start the worker.
 */
using System;
using System.Collections.Generic;
using EvtaNo.BNCSUI;
using System.Security.Permissions;
namespace RaldeVia.MiraVex
{
    /// <summary>
    /// One request: exchange, token, security id and an add/delete marker, all passed to the
    /// handler unchanged.
    /// </summary>
    public struct BcastEntry
    {
        public string exchId;
        public string Token;
        public string SecId;
        public string AddDel;

    }
    public class BCastQ
    {
        private static System.Threading.Thread BThrQ = null;
        private static Queue<BcastEntry> BcastQ = new Queue<BcastEntry>();
        private static object BCastLock = new object();
        /// <summary>
        /// An auto-reset event stays set only once however many times Set is called before a wait,
        /// so three enqueues before the worker wakes give one wake and an array of three.
        /// </summary>
        private static System.Threading.EventWaitHandle _go = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
        private static clsBcastHandlerLayer mobjBCastQ;

        public BCastQ(object mobjBcastSocketLayer)
        {
            try
            {
                // The cast throws if the argument is not a clsBcastHandlerLayer; the exception is
                // only logged, and no worker is started.
                mobjBCastQ = (EvtaNo.BNCSUI.clsBcastHandlerLayer)mobjBcastSocketLayer;
                // The handler is assigned before the worker starts, because requests queued
                // earlier are taken as soon as the worker runs.
                BThrQ = new System.Threading.Thread(new System.Threading.ThreadStart(ProcessQ));
                // A background thread does not keep the process alive on exit.
                BThrQ.IsBackground = true;
                BThrQ.Name = "BCastQ";
                BThrQ.Priority = System.Threading.ThreadPriority.AboveNormal;
                BThrQ.Start();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.PrinoFenOnline, ex);
            }
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public void ProcessQ()
        {
            try
            {
                // The flag is read only at the top of each pass, so a worker blocked in WaitOne
                // leaves only after a further Set, such as from setGo.
                while (!clsVariables.killAll)
                {
                    _go.WaitOne();
                    BcastEntry[] BRec = null;
                    // The lock is held only to copy and clear, so the handler calls below run
                    // without blocking EnqueBCast.
                    System.Threading.Monitor.Enter(BCastLock);
                    if (BcastQ.Count > 0)
                    {
                        BRec = BcastQ.ToArray();
                        BcastQ.Clear();
                    }
                    System.Threading.Monitor.Exit(BCastLock);
                    // BRec stays null when the worker is woken with an empty queue.
                    if (BRec != null)
                    {
                        foreach (BcastEntry BRec1 in BRec)
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PrinoFenOnline, "BCastQ", "AddRemove Dequeueing - " + BRec1.Token);
                            // An exception from the handler is logged for that request only, and
                            // the remaining requests are still applied.
                            try
                            {
                                mobjBCastQ.AddRemoveTokenIdToBcast(BRec1);
                            }
                            catch (Exception exItem)
                            {
                                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.PrinoFenOnline, exItem);
                            }
                        }
                    }

                }//while killAll
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.PrinoFenOnline, ex);
            }
        }

        public static void EnqueBCast(BcastEntry BCastRecv)
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PrinoFenOnline, "BCastQ", "Enqueueing - " + BCastRecv.Token);
                // The same lock guards the queue in ProcessQ.
                System.Threading.Monitor.Enter(BCastLock);
                {
                    try
                    {
                        BcastQ.Enqueue(BCastRecv);
                    }
                    catch (Exception ex)
                    {
                        clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.PrinoFenOnline, ex);
                    }
                    finally
                    {
                        // The lock is released and the event set in finally, so the worker is
                        // still signalled when Enqueue throws.
                        System.Threading.Monitor.Exit(BCastLock);
                        _go.Set();
                    }
                }
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.PrinoFenOnline, e);
            }
        }
        /// <summary>
        /// Wakes the worker without adding a request.
        /// </summary>
        public void setGo()
        {
            try
            {
                _go.Set();
            }
            catch (Exception ex)
            {
                // Exceptions from Set go to the caller.
                throw ex;
            }
        }
    }
}
