/*
 * Handles three algo-order responses that arrive from the socket layer as raw byte arrays:
 * rejection, cancellation and expiry. Each handler re-invokes itself on the form's UI thread when
 * needed, builds the response structure with StructureFactory, calls Twiddle on it, and logs it as
 * multileg when the strategy id is 5 or 6 and as single-leg otherwise. It then writes the outcome
 * to the database through the shared BAL helpers and refreshes the main blotter and any algo order
 * blotter showing that OI. The cancel and expiry handlers also remove the order's entries from the
 * shared bound-type, bound-strategy and paired-OI collections, and the reject and cancel handlers
 * clear the global algo request flags. Exceptions are caught and logged as critical, so a failing
 * step skips the rest of that handler.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using MiraVex = RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using System.Resources;
using System.Collections.Concurrent;
using System.Security;
using System.Security.Cryptography;
using System.IO.Compression;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

#endregion Imports

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// StartUp Class for Whole Application 
    /// </summary>
    public partial class frmMDI : Form
    {
        #region Event Functions

        /// <summary>
        /// This function handles the broadcast of Algo Order rejection event received.
        /// </summary>
        /// <param name="data">byte array containing the broadcast packet of Algo Order rejection.</param>
        /// <returns>Void</returns>
        private void mobjSocketLayer_TC_INT_ALGO_REJECT_Received(byte[] data) 
        {
            // InvokeRequired required compares the thread ID of the calling thread to the thread ID of the creating thread.  
            // If these threads are different, it returns true. 
            if (this.InvokeRequired) 
            {
                // Re-entering through the delegate runs this same method on the UI thread; Invoke
                // is synchronous, so the socket thread waits until that run has finished.
                DelegateForCrossThrading d = new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_REJECT_Received);
                this.Invoke(d, new object[] { data });
            }
            else 
            {
                // Created before the try so the catch can pass it to StructureToString; if
                // GetStructure throws, the log shows this default structure rather than the packet
                // contents.
                InteractiveStructure.ALGO_ORD_ENTRY_RESP objAlgoRejectRespPkt = new InteractiveStructure.ALGO_ORD_ENTRY_RESP();
                try
                {
                    objAlgoRejectRespPkt = StructureFactory<InteractiveStructure.ALGO_ORD_ENTRY_RESP>.GetStructure(data);
                    // Every field below is read only after Twiddle has run on the parsed
                    // structure.
                    objAlgoRejectRespPkt.Twiddle();

                    // Strategy ids 5 and 6 are logged as multileg with the ML order number as a
                    // third value. For OI 101, child OI 2001 and ML order 9 the text is
                    // "101,2001,9"; any other id logs just "101,2001".
                    if (objAlgoRejectRespPkt.SubAlgoOrdEntry.dStrategyId == 5 || objAlgoRejectRespPkt.SubAlgoOrdEntry.dStrategyId == 6)
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.LogAlgoInformation(MiraVex.clsConstantsEnums.EnumAlgoType.MULTILEG_ALGO, MiraVex.clsConstantsEnums.EnumAlgoMessageType.REJECT_RESP, objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum.ToString() + "," + objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum.ToString() + "," + objAlgoRejectRespPkt.fMLOrderNum.ToString());
                    }
                    else
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.LogAlgoInformation(MiraVex.clsConstantsEnums.EnumAlgoType.SINGLE_LEG_ALGO, MiraVex.clsConstantsEnums.EnumAlgoMessageType.REJECT_RESP, objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum.ToString() + "," + objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum.ToString());
                    }

                    // The header message code serves as the rejection code: it selects the system
                    // message below and is passed to AlgoUpdateRejectResp.
                    short iRejCode = objAlgoRejectRespPkt.RespHeader.MsgCode;
                    // The order status bytes, converted with getString, become the reject reason
                    // text stored by the update.
                    string strRejReasonText = MiraVex.clsBALCommon.gobjclsFunction.getString(objAlgoRejectRespPkt.SubAlgoOrdEntry.cOrdStatus);
                    string strQuery;
                    double dblIOB_ID = objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum;
                    int intStrategyId = objAlgoRejectRespPkt.SubAlgoOrdEntry.dStrategyId;
                    // RejReceive is set before the message and database steps, and this handler
                    // never resets it.
                    MiraVex.clsVariables.RejReceive = true;
                    // For a broker login, a packet whose header user id differs from LoginID gets
                    // no popup, but the database and blotter steps after this block still run for
                    // it. Because of the short-circuit, LoginID is parsed only for brokers; if it
                    // is not numeric, int.Parse throws and the catch skips everything below.
                    if (MiraVex.clsVariables.gstrUserType == (System.Convert.ToChar(EnumUserTypes.BROKER)).ToString() && objAlgoRejectRespPkt.RespHeader.UserIdOrLogPktId != int.Parse(MiraVex.clsBALCommon.gobjclsVariable.LoginID))
                    {
                        //Do Nothing 
                    }
                    else
                    {
                        // Only codes -8086 and -8087 produce a popup, one for entry rejection and
                        // one for modification rejection; any other code is still written to the
                        // database without a message.
                        if (iRejCode == -8086)
                        {
                            MiraVex.clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage("Algo Order Rejection for Strategy ID :" + MiraVex.clsVariables.Coll_GetAlgoStrategyName[objAlgoRejectRespPkt.SubAlgoOrdEntry.dStrategyId]);
                        }
                        else if (iRejCode == -8087)
                        {
                            MiraVex.clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage("Algo Order Modification Rejection for Strategy ID :" + MiraVex.clsVariables.Coll_GetAlgoStrategyName[objAlgoRejectRespPkt.SubAlgoOrdEntry.dStrategyId]);
                        }
                    }
                    // AlgoUpdateRejectResp returns SQL text and ExecuteNrowsAffected runs it. A
                    // result of zero means no existing row matched, so the whole packet is
                    // inserted as a new reject row instead. InsertNewConfirmRow for the child OI
                    // runs in both cases.
                    strQuery = MiraVex.clsBALCommon.gobjclsAlgo.AlgoUpdateRejectResp(iRejCode, strRejReasonText, dblIOB_ID, intStrategyId);
                    if (MiraVex.clsBALCommon.gobjclsAlgo.ExecuteNrowsAffected(strQuery) == 0)
                    {
                        MiraVex.clsBALCommon.gobjclsDbUpdate.InsertRejectAlgoOIToDatabase(objAlgoRejectRespPkt);
                    }
                    MiraVex.clsBALCommon.gobjclsDbUpdate.InsertNewConfirmRow(dblIOB_ID);

                    // Called with the parent OI number, false and 0, the same arguments the cancel
                    // and expiry handlers use.
                    gobjfrmBlotter.UpdateAlgoStatusOnBlotter(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum, false, 0);
                    // The algo order blotter is repopulated only when it is open and showing this
                    // same parent OI; otherwise it is left untouched.
                    if(gobjfrmAlgoOrderBlotter != null && gobjfrmAlgoOrderBlotter.oiRefID == (objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum))
                    {
                        gobjfrmAlgoOrderBlotter.PopulateStrategies();
                    }

                    // AlgoReqFlag is always cleared, but the per-leg flags are cleared only for
                    // iLegNo 1 or 2; any other leg number leaves both per-leg flags as they were.
                    MiraVex.clsVariables.AlgoReqFlag = false;
                    if (objAlgoRejectRespPkt.iLegNo == 1)
                    {
                        MiraVex.clsVariables.AlgoReqFlag1 = false;
                    }
                    else if (objAlgoRejectRespPkt.iLegNo == 2)
                    {
                        MiraVex.clsVariables.AlgoReqFlag2 = false;
                    }
                }
                catch (Exception excep) 
                {
                    // Reached only after a step in the try has thrown, so the steps after that
                    // point, including the flag resets, do not run and the flags stay set.
                    MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CRITICAL_NEGATIVE, "mobjSocketLayer_TC_INT_ALGO_REJECT_Received", this.Name + "mobjSocketLayer_TC_INT_ALGO_ORDER_ENTRY_RSP_Received", excep, MiraVex.clsBALCommon.gobjclsFunction.StructureToString(objAlgoRejectRespPkt), MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.ALGO_ORDER);
                }
            }
        }
        /// <summary>
        /// This function handles the broadcast of Algo Order cancellation event received.
        /// </summary>
        /// <param name="data">byte array containing the broadcast packet of Algo Order cancellation.</param>
        /// <returns>Void</returns>
        private void mobjSocketLayer_TC_INT_ALGO_ORDER_CAN_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                // Same UI-thread marshalling as in the reject handler; the socket thread waits for
                // the UI-thread run to finish.
                DelegateForCrossThrading d = new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_ORDER_CAN_RSP_Received);
                this.Invoke(d, new object[] { data });
            }
            else
            {
                // Declared outside the try so the catch can log its contents, which are default
                // values if parsing failed.
                InteractiveStructure.ALGO_ORD_CNCL_RESP objAlgoCancelRespPkt = new InteractiveStructure.ALGO_ORD_CNCL_RESP();
                try
                {
                    objAlgoCancelRespPkt = StructureFactory<InteractiveStructure.ALGO_ORD_CNCL_RESP>.GetStructure(data);
                    objAlgoCancelRespPkt.Twiddle();


                    // The cancel packet carries the strategy id in strategyRunning and the OI
                    // numbers at top level, not inside SubAlgoOrdEntry as in the entry response.
                    if (objAlgoCancelRespPkt.strategyRunning == 5 || objAlgoCancelRespPkt.strategyRunning == 6)
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.LogAlgoInformation(MiraVex.clsConstantsEnums.EnumAlgoType.MULTILEG_ALGO, MiraVex.clsConstantsEnums.EnumAlgoMessageType.CANCEL_RESP, objAlgoCancelRespPkt.fIntOINum.ToString() + "," + objAlgoCancelRespPkt.fChildOIBNum.ToString() + "," + objAlgoCancelRespPkt.fMLOrderNum.ToString());
                    }
                    else
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.LogAlgoInformation(MiraVex.clsConstantsEnums.EnumAlgoType.SINGLE_LEG_ALGO, MiraVex.clsConstantsEnums.EnumAlgoMessageType.CANCEL_RESP, objAlgoCancelRespPkt.fIntOINum.ToString() + "," + objAlgoCancelRespPkt.fChildOIBNum.ToString());
                    }

                    // This message code is written to AO_TRANSCODE of the latest ALGO_OIB row for
                    // the child OI.
                    int iRejCode = objAlgoCancelRespPkt.RespHeader.MsgCode;

                    // Same broker filter as for rejections; every other case gets the cancel
                    // confirmation whatever the message code is.
                    if (MiraVex.clsVariables.gstrUserType == (System.Convert.ToChar(EnumUserTypes.BROKER)).ToString() && objAlgoCancelRespPkt.RespHeader.UserIdOrLogPktId != int.Parse(MiraVex.clsBALCommon.gobjclsVariable.LoginID))
                    {
                        //Do Nothing 
                    }
                    else
                    {
                        MiraVex.clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage("Algo Order Cancellation Confirmation for  Strategy ID :" + MiraVex.clsVariables.Coll_GetAlgoStrategyName[objAlgoCancelRespPkt.strategyRunning]);
                    }

                    // Ordering by the first column (AO_SERIAL_NUM) descending makes Rows[0] the
                    // highest serial for this child OI. Its quantities and average price are
                    // copied into the update below.
                    string strSql = "select AO_SERIAL_NUM, AO_OUT_AT_EXCH, AO_REM_QTY, AO_TRADED_QTY, AO_AVG_PRICE from ALGO_OIB where AO_CHILD_OIB_NUM = " + objAlgoCancelRespPkt.fChildOIBNum.ToString() + " order by 1 desc";

                    // Holds the latest row's average price, with 0 used when the column is DBNull.
                    long lngAvePrice;

                    // If the reader returns null or no rows, the update is skipped and ALGO_OIB is
                    // left unchanged, but the blotter refresh, collection cleanup and flag resets
                    // below still run.
                    DataTable objResultTable = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strSql);

                    if (objResultTable != null && objResultTable.Rows.Count > 0)
                    {
                        // Only the average price is checked for DBNull here; the other three
                        // columns go straight through ConvertToLong on their ToString text.
                        if (objResultTable.Rows[0]["AO_AVG_PRICE"] == DBNull.Value)
                        {
                            lngAvePrice = 0;
                        }
                        else
                        {
                            lngAvePrice = MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(objResultTable.Rows[0]["AO_AVG_PRICE"].ToString());
                        }

                        // strSql is reused: it is cleared after the select and rebuilt as the
                        // update statement.
                        strSql = string.Empty;

                        // Targets the row with the highest AO_SERIAL_NUM for the child OI, the
                        // same row as Rows[0]. With serials 3, 4 and 7, row 7 is updated. The
                        // extra AO_STRATEGY_ID filter means nothing is updated if that row has
                        // another strategy id. Besides the transcode and status 'D', the
                        // quantities and price are written back from the values just read.
                        strSql += "update ALGO_OIB set AO_TRANSCODE = " + iRejCode.ToString() + ", AO_STATUS = 'D', AO_TRADED_QTY = " + MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(objResultTable.Rows[0]["AO_TRADED_QTY"].ToString()).ToString() + ", AO_REM_QTY = " + MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(objResultTable.Rows[0]["AO_REM_QTY"].ToString()).ToString() + ", AO_OUT_AT_EXCH = " + MiraVex.clsBALCommon.gobjclsFunction.ConvertToLong(objResultTable.Rows[0]["AO_OUT_AT_EXCH"].ToString()).ToString() + ", AO_AVG_PRICE = " + lngAvePrice.ToString() + " where AO_CHILD_OIB_NUM = " + objAlgoCancelRespPkt.fChildOIBNum.ToString() + " and AO_STRATEGY_ID = " + objAlgoCancelRespPkt.strategyRunning.ToString() + " and AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB b where b.AO_CHILD_OIB_NUM = " + objAlgoCancelRespPkt.fChildOIBNum.ToString() + ") ";
                        
                        // The affected-row count is not checked here, unlike the reject path, so
                        // no fallback insert happens when nothing matches.
                        MiraVex.clsBALCommon.gobjclsFunction.ExecuteNonQuery(strSql);
                    }

                    gobjfrmBlotter.UpdateAlgoStatusOnBlotter(objAlgoCancelRespPkt.fIntOINum, false, 0);//To move AlgoOrder to parent row after OI Cancellation

                    // The bound-type and bound-strategy collections are keyed by the parent OI
                    // number. The paired-OI collection below is keyed by the child OI number's
                    // text.
                    if (MiraVex.clsVariables.Coll_GetAlgoBoundType.ContainsKey(objAlgoCancelRespPkt.fIntOINum))
                    {
                        MiraVex.clsVariables.Coll_GetAlgoBoundType.Remove(objAlgoCancelRespPkt.fIntOINum);
                    }

                    if (MiraVex.clsVariables.Coll_GetAlgoBoundStrategy.ContainsKey(objAlgoCancelRespPkt.fIntOINum))
                    {
                        MiraVex.clsVariables.Coll_GetAlgoBoundStrategy.Remove(objAlgoCancelRespPkt.fIntOINum);
                    }

                    // The expiry handler reads this same key. Removing it here is what lets the
                    // partner leg's expiry see that this leg has already ended.
                    if (MiraVex.clsVariables.Coll_MLPairedOI.ContainsKey(objAlgoCancelRespPkt.fChildOIBNum.ToString()))
                    {
                        MiraVex.clsVariables.Coll_MLPairedOI.Remove(objAlgoCancelRespPkt.fChildOIBNum.ToString());
                    }

                    //* To change blotter algorow from Running to Cancelled
                    string algostatus = MiraVex.clsBALCommon.gobjclsAlgo.GetAlgoStatusName(Convert.ToDouble(objAlgoCancelRespPkt.fIntOINum));
                    // The status name is read after the database update, so the blotter row
                    // reflects the cancelled state written above.
                    clsMain.gobjFrmMdi.gobjfrmBlotter.setAlgoType(algostatus, objAlgoCancelRespPkt.fIntOINum);

                    
                    if (gobjfrmAlgoOrderBlotter != null && gobjfrmAlgoOrderBlotter.oiRefID == (objAlgoCancelRespPkt.fIntOINum))
                    {
                        gobjfrmAlgoOrderBlotter.PopulateStrategies();
                    }

                    // Cancel also clears AlgoCanFlag in addition to the request flags the reject
                    // path clears; leg flags follow the same 1 or 2 rule.
                    MiraVex.clsVariables.AlgoReqFlag = false;
                    MiraVex.clsVariables.AlgoCanFlag = false;

                    if (objAlgoCancelRespPkt.iLegNo == 1)
                    {
                        MiraVex.clsVariables.AlgoReqFlag1 = false;
                    }
                    else if (objAlgoCancelRespPkt.iLegNo == 2)
                    {
                        MiraVex.clsVariables.AlgoReqFlag2 = false;
                    }
                }
                catch (Exception exp)
                {
                    // Reached only when a step above throws; the steps after it, including the
                    // flag resets, are skipped.
                    MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CRITICAL_NEGATIVE, "mobjSocketLayer_TC_INT_ALGO_ORDER_CAN_RSP_Received", this.Name + "mobjSocketLayer_TC_INT_ALGO_ORDER_ENTRY_RSP_Received", exp, MiraVex.clsBALCommon.gobjclsFunction.StructureToString(objAlgoCancelRespPkt), MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.ALGO_ORDER);
                }
            }
        }
        /// <summary>
        /// This function handles the broadcast of Algo Order expiry event received.
        /// </summary>
        /// <param name="data">byte array containing the broadcast packet of Algo Order expiry.</param>
        /// <returns>Void</returns>
        private void mobjSocketLayer_TC_INT_ALGO_ORDER_EXPIRY_RESP_Received(byte[] data)  //Sending Expiry packet for ML and individual Algo
        {
            // These locals are created before the InvokeRequired check, so they are also built on
            // the calling thread and discarded when it only re-invokes. splitPairedOINo stays null
            // unless the multileg branch finds a paired entry.
            InteractiveStructure.ALGO_ORD_ENTRY_RESP objAlgoRejectRespPkt = new InteractiveStructure.ALGO_ORD_ENTRY_RESP();
            MultiLegSnapShot ObjMultiLegSnapShot = new MultiLegSnapShot();
            string Security, strAlgoStatus;
            string[] splitPairedOINo = null;
            string parameter = string.Empty;
            double RemainingQty = 0;

            // Same UI-thread marshalling as the other two handlers.
            if (this.InvokeRequired)
            {
                DelegateForCrossThrading d = new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_ORDER_EXPIRY_RESP_Received);
                this.Invoke(d, new object[] { data });
            }
            else
            {
                try
                {
                    objAlgoRejectRespPkt = StructureFactory<InteractiveStructure.ALGO_ORD_ENTRY_RESP>.GetStructure(data);
                    // Twiddle runs before any field of the expiry packet is read.
                    objAlgoRejectRespPkt.Twiddle();

                    // Expiry reuses the entry-response structure, so strategy id and OI numbers
                    // come from SubAlgoOrdEntry.
                    if (objAlgoRejectRespPkt.SubAlgoOrdEntry.dStrategyId == 5 || objAlgoRejectRespPkt.SubAlgoOrdEntry.dStrategyId == 6)
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.LogAlgoInformation(MiraVex.clsConstantsEnums.EnumAlgoType.MULTILEG_ALGO, MiraVex.clsConstantsEnums.EnumAlgoMessageType.EXPIRY_RESP, objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum.ToString() + "," + objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum.ToString() + "," + objAlgoRejectRespPkt.fMLOrderNum.ToString());

                        // The paired entry is read before the cleanup below removes it. Its
                        // pipe-separated fields are used later as partner OI [0], ML order number
                        // [2] and partner child OI [3].
                        if (MiraVex.clsVariables.Coll_MLPairedOI.ContainsKey(objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum.ToString()))
                        {
                            splitPairedOINo = MiraVex.clsVariables.Coll_MLPairedOI[objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum.ToString()].Split('|');
                        }
                    }
                    else
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.LogAlgoInformation(MiraVex.clsConstantsEnums.EnumAlgoType.SINGLE_LEG_ALGO, MiraVex.clsConstantsEnums.EnumAlgoMessageType.EXPIRY_RESP, objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum.ToString() + "," + objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum.ToString());
                    }

                    // Expiry is always inserted as a new database row; there is no update attempt
                    // first, unlike the reject path.
                    MiraVex.clsBALCommon.gobjclsDbUpdate.InsertExpiryAlgoOIToDatabase(objAlgoRejectRespPkt);

                    // The symbol looked up from the internal security id is used in the popup and
                    // in the snapshot messages.
                    Security = MiraVex.clsBALCommon.gobjclsFunction.GetSecuritySymbol(MiraVex.clsBALCommon.gobjclsFunction.getString(objAlgoRejectRespPkt.SubAlgoOrdEntry.stIntSecId));

                   
                    // Keys are converted to double here, matching the parent-OI key used in the
                    // cancel handler.
                    if (MiraVex.clsVariables.Coll_GetAlgoBoundType.ContainsKey(Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum)))
                    {
                        MiraVex.clsVariables.Coll_GetAlgoBoundType.Remove(Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum));
                    }

                    if (MiraVex.clsVariables.Coll_GetAlgoBoundStrategy.ContainsKey(Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum)))
                    {
                        MiraVex.clsVariables.Coll_GetAlgoBoundStrategy.Remove(Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum));
                    }

                    // Removing this child's paired entry is what the partner leg's later expiry or
                    // cancel relies on to see that this leg has finished.
                    if (MiraVex.clsVariables.Coll_MLPairedOI.ContainsKey(objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum.ToString()))
                    {
                        MiraVex.clsVariables.Coll_MLPairedOI.Remove(objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum.ToString());
                    }

                    // Status is fetched after the expiry insert so the blotter shows the expired
                    // state.
                    strAlgoStatus = MiraVex.clsBALCommon.gobjclsAlgo.GetAlgoStatusName(Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum));
                    clsMain.gobjFrmMdi.gobjfrmBlotter.setAlgoType(strAlgoStatus, objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum);

                    // The popup is suppressed when the blotter status is "Reported". Unlike reject
                    // and cancel, there is no broker or user filter here.
                    if (gobjfrmBlotter.GetBlotterStatus(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum) != "Reported")//To pop up when algo is accepted and trigger fail
                    {
                        MiraVex.clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage("Algo Order Expiry Confirmation for Strategy ID : " + MiraVex.clsVariables.Coll_GetAlgoStrategyName[objAlgoRejectRespPkt.SubAlgoOrdEntry.dStrategyId] + " , OI Number: " + objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum.ToString() + " ,Security : " +Security );
                    }

                    // Called with the parent OI number, false and 0, matching the reject and
                    // cancel handlers.
                    gobjfrmBlotter.UpdateAlgoStatusOnBlotter(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum, false, 0);//To move AlgoOrder to parent row after OI Expiry
                    // The algo order blotter is refreshed only when it is open and showing this
                    // same OI.
                    if(gobjfrmAlgoOrderBlotter != null && gobjfrmAlgoOrderBlotter.oiRefID == (objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum))
                    {
                        gobjfrmAlgoOrderBlotter.PopulateStrategies();
                    }

                    // Strategy 5 builds a "CASHARB" snapshot and strategy 6 a "ROLLOVER" one; the
                    // two branches differ only in that label and the message text.
                    if (objAlgoRejectRespPkt.SubAlgoOrdEntry.dStrategyId == 5)
                    {
                        // Follow-up runs only when the partner's child OI (field 3) is no longer
                        // in Coll_MLPairedOI. Since this leg's own key was just removed, only the
                        // second of the two legs to end reaches this block.
                        if (!MiraVex.clsVariables.Coll_MLPairedOI.ContainsKey(splitPairedOINo[3]))
                        {
                            // Marks both legs' blotter rows as expired: the partner's OI from
                            // field 0 and this packet's parent OI.
                            gobjfrmBlotter.UpdateExpAlgoRow(MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(splitPairedOINo[0]), true);
                            gobjfrmBlotter.UpdateExpAlgoRow(Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum), true);

                            // Returns the unfilled quantity and fills parameter by reference. A
                            // positive amount queues a resend snapshot; zero or less shows a
                            // completion message instead.
                            RemainingQty = MiraVex.clsBALCommon.gobjclsAlgo.GetMLAlgoRemainingQuantity(objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum, ref parameter);
                            if (RemainingQty > 0)
                            {
                                // Leg 1 values come from the paired entry and leg 2 values from
                                // this packet. For entry "101|x|9|2001", OINo1 is 101, MLOrderNo
                                // is 9 and ChildOINo1 is 2001.
                                ObjMultiLegSnapShot.AlgoStrategy = "CASHARB";
                                ObjMultiLegSnapShot.OINo1 = MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(splitPairedOINo[0]);
                                ObjMultiLegSnapShot.OINo2 = Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum);
                                ObjMultiLegSnapShot.ChildOINo1 = MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(splitPairedOINo[3]);
                                ObjMultiLegSnapShot.ChildOINo2 = Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum);
                                ObjMultiLegSnapShot.MLOrderNo = MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(splitPairedOINo[2]);
                                ObjMultiLegSnapShot.Qty = RemainingQty;
                                ObjMultiLegSnapShot.Parameter = parameter;
                                ObjMultiLegSnapShot.Message = "CashArb-Algo for OI's : " + Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum).ToString() + " and " + splitPairedOINo[0] +
                                                            Environment.NewLine + "for " + Security + " has Expired." +
                                                            Environment.NewLine + Environment.NewLine + "Do you want to Resend the Algo for the remaining quantity ?";

                                // Queued only when the packet's dealer id equals this session's
                                // entity id; other dealers' expiries are not queued. This handler
                                // only adds to ExpiredMLAlgo and does not ask the resend question
                                // itself.
                                if (MiraVex.clsBALCommon.gobjclsFunction.getString(objAlgoRejectRespPkt.SubAlgoOrdEntry.stDealerId) == (MiraVex.clsVariables.gstrEntityID))
                                {
                                    MiraVex.clsBALCommon.gobjclsVariable.ExpiredMLAlgo.Add(ObjMultiLegSnapShot);
                                }
                            }
                            else
                            {
                                // Shown whenever the remaining quantity is not positive, with no
                                // dealer-id check, unlike the resend queue.
                                MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("CashArb-Algo for OI's : " + Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum).ToString() + " & " + splitPairedOINo[0] +
                                    Environment.NewLine + "for " + Security + " has been executed completely.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else if (objAlgoRejectRespPkt.SubAlgoOrdEntry.dStrategyId == 6)
                    {
                        // Same second-leg check as the cash-arbitrage branch, using the partner's
                        // child OI from field 3.
                        if (!MiraVex.clsVariables.Coll_MLPairedOI.ContainsKey(splitPairedOINo[3]))
                        {
                            // Marks both legs' blotter rows as expired before the remaining
                            // quantity is checked.
                            gobjfrmBlotter.UpdateExpAlgoRow(MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(splitPairedOINo[0]), true);
                            gobjfrmBlotter.UpdateExpAlgoRow(Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum), true);
                            // Gets the remaining quantity and fills parameter by reference,
                            // exactly as in the cash-arbitrage branch.
                            RemainingQty = MiraVex.clsBALCommon.gobjclsAlgo.GetMLAlgoRemainingQuantity(objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum, ref parameter);
                            if (RemainingQty > 0)
                            {
                                // Field mapping matches the cash-arbitrage branch; only the
                                // strategy label and message wording differ.
                                ObjMultiLegSnapShot.AlgoStrategy = "ROLLOVER";
                                ObjMultiLegSnapShot.OINo1 = MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(splitPairedOINo[0]);
                                ObjMultiLegSnapShot.OINo2 = Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum);
                                ObjMultiLegSnapShot.ChildOINo1 = MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(splitPairedOINo[3]);
                                ObjMultiLegSnapShot.ChildOINo2 = Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fChildOIBNum);
                                ObjMultiLegSnapShot.MLOrderNo = MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(splitPairedOINo[2]);
                                ObjMultiLegSnapShot.Qty = RemainingQty;
                                ObjMultiLegSnapShot.Parameter = parameter;
                                ObjMultiLegSnapShot.Message = "Rollover-Algo for OI's : " + Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum).ToString() + " and " + splitPairedOINo[0] +
                                                            Environment.NewLine + "for " + Security + " has Expired." +
                                                            Environment.NewLine + Environment.NewLine + "Do you want to Resend the Algo for the remaining quantity ?";

                                // Same dealer-id filter: only this session's own rollover expiries
                                // are queued for resend.
                                if (MiraVex.clsBALCommon.gobjclsFunction.getString(objAlgoRejectRespPkt.SubAlgoOrdEntry.stDealerId) == (MiraVex.clsVariables.gstrEntityID))
                                {
                                    MiraVex.clsBALCommon.gobjclsVariable.ExpiredMLAlgo.Add(ObjMultiLegSnapShot);
                                }
                            }
                            else
                            {
                                // The completion notice uses the same OI and security values as
                                // the resend message.
                                MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Rollover-Algo for OI's : " + Convert.ToDouble(objAlgoRejectRespPkt.SubAlgoOrdEntry.fIntOINum).ToString() + " & " + splitPairedOINo[0] +
                                    Environment.NewLine + "for " + Security + " has been executed completely.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                catch (System.Exception excep)
                {
                    // Unlike the other two handlers, this one logs no structure text, and it uses
                    // the ALGO_EXPIRY request type.
                    MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CRITICAL_NEGATIVE, "mobjSocketLayer_TC_INT_ALGO_ORDER_EXPIRY_RESP_Received", string.Empty, excep, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.ALGO_EXPIRY);
                }
            }
        }
        #endregion Event Functions



    }
}
