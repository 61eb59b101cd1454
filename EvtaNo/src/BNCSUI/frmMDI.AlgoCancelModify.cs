/*
 * Builds and sends algo-order cancel and modify requests from the MDI form. OIAlgoCancelReq reads
 * the latest child rows for an OI number and calls SendAlgoCancelReq for each one.
 * SendAlgoCancelReq fills an ALGO_ORD_CNCL_REQ, runs Twiddle, serializes it with RawSerialize,
 * sends it and raises AlgoReqFlag. OIAlgoModify returns early when nothing changed; otherwise it
 * queries the active children, recomputes each child's quantity, type, price, parameters and
 * serial number, and sends one ALGO_ORD_ENTRY per child. After each send, both callers pump
 * Application.DoEvents until shared flags in clsVariables become false, then read
 * gobjfrmBlotter.TimerAlgo and clsVariables.RejReceive to decide their result.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Send Algo Order Cancellation Request
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="segment"></param>
        /// <param name="StrategyID"></param>
        /// <param name="OINum"></param>
        /// <param name="mlOrderNo"></param>
        /// <param name="childOIBnum"></param>
        /// <param name="handleInst"></param>
        public void SendAlgoCancelReq(string exchange, string segment, int StrategyID, double OINum, double mlOrderNo, double childOIBnum, int handleInst)
        {
            // default gives a zeroed structure, so any field a branch below does not assign is
            // serialized as zero.
            var algocancelreq = default(InteractiveStructure.ALGO_ORD_CNCL_REQ);
            try
            {
                // Strategies 1 to 4 use OIB_ALGO_CANCEL_REQUEST and log as ALGO with "OI,child".
                // Strategies 5 and 6 use OIB_COND_CANCEL_REQUEST and log as COND with the ML order
                // number appended. All other header and body fields are filled the same way in
                // every branch.
                if (StrategyID == 1 || StrategyID == 2 || StrategyID == 3 || StrategyID == 4)
                {
                    algocancelreq.ReqHeader.SeqNo = 123;
                    // MsgLength is the marshalled size of the whole structure, header included,
                    // cast to short.
                    algocancelreq.ReqHeader.MsgLength = (short)Marshal.SizeOf(algocancelreq);
                    algocancelreq.ReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    algocancelreq.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    // PadRight only pads and never truncates, so an exchange id longer than 24
                    // characters or a segment longer than 1 yields a longer char array.
                    algocancelreq.ReqHeader.ExcgId = exchange.PadRight(24).ToCharArray();
                    algocancelreq.ReqHeader.Segment = segment.PadRight(1).ToCharArray();
                    algocancelreq.ReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OIB_ALGO_CANCEL_REQUEST);
                    algocancelreq.fIntOINum = OINum;
                    algocancelreq.fChildOIBNum = childOIBnum;
                    algocancelreq.dHandleInstruction = handleInst;
                    algocancelreq.strategyRunning = (short)StrategyID;
                    algocancelreq.iAlgoIdentifier = 3;
                    algocancelreq.fMLOrderNum = mlOrderNo;
                    // The log entry is the OI number and child OIB number joined by a comma, for
                    // example "1001,2".
                    clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.ALGO, clsConstantsEnums.EnumAlgoMessageType.ALGO_CANCEL, OINum.ToString() + "," + childOIBnum.ToString());
                }
                else if (StrategyID == 5)
                {
                    algocancelreq.ReqHeader.SeqNo = 123;
                    algocancelreq.ReqHeader.MsgLength = (short)Marshal.SizeOf(algocancelreq);
                    algocancelreq.ReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    algocancelreq.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    algocancelreq.ReqHeader.ExcgId = exchange.PadRight(24).ToCharArray();
                    algocancelreq.ReqHeader.Segment = segment.PadRight(1).ToCharArray();
                    algocancelreq.ReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OIB_COND_CANCEL_REQUEST);
                    algocancelreq.fIntOINum = OINum;
                    algocancelreq.fChildOIBNum = childOIBnum;
                    algocancelreq.dHandleInstruction = handleInst;
                    algocancelreq.strategyRunning = (short)StrategyID;
                    algocancelreq.iAlgoIdentifier = 3;
                    algocancelreq.fMLOrderNum = mlOrderNo;
                    clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.COND, clsConstantsEnums.EnumAlgoMessageType.ALGO_CANCEL, OINum.ToString() + "," + childOIBnum.ToString() + "," + mlOrderNo.ToString());
                }
                else if (StrategyID == 6)
                {
                    algocancelreq.ReqHeader.SeqNo = 123;
                    algocancelreq.ReqHeader.MsgLength = (short)Marshal.SizeOf(algocancelreq);
                    algocancelreq.ReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    algocancelreq.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    algocancelreq.ReqHeader.ExcgId = exchange.PadRight(24).ToCharArray();
                    algocancelreq.ReqHeader.Segment = segment.PadRight(1).ToCharArray();
                    algocancelreq.ReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OIB_COND_CANCEL_REQUEST);
                    algocancelreq.fIntOINum = OINum;
                    algocancelreq.fChildOIBNum = childOIBnum;
                    algocancelreq.dHandleInstruction = handleInst;
                    algocancelreq.strategyRunning = (short)StrategyID;
                    algocancelreq.iAlgoIdentifier = 3;
                    algocancelreq.fMLOrderNum = mlOrderNo;
                    clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.COND, clsConstantsEnums.EnumAlgoMessageType.ALGO_CANCEL, OINum.ToString() + "," + childOIBnum.ToString() + "," + mlOrderNo.ToString());
                }
                else
                {
                }

                // byte conversion
                algocancelreq.Twiddle();
                // Twiddle runs before RawSerialize, so the bytes that are sent reflect whatever
                // conversion Twiddle applies to the structure.
                byte[] sndordreq = clsBALCommon.RawSerialize(algocancelreq);
                // The send goes through the global MDI instance clsMain.gobjFrmMdi, not
                // necessarily this instance.
                clsMain.gobjFrmMdi.SendDataToOrs(sndordreq);

                // to check the status of algo request
                clsVariables.AlgoReqFlag = true;
                // The child is marked as in transit only when the algo blotter is open and is
                // showing this same OI (oiRefID equals OINum).
                if (gobjfrmAlgoOrderBlotter != null)
                {
                    if (gobjfrmAlgoOrderBlotter.oiRefID == OINum)
                    {
                        gobjfrmAlgoOrderBlotter.SetAlgoOIStatusToTransit(childOIBnum);
                    }
                }

                // AlgoReqFlag is true when this method returns. OIAlgoCancelReq, for strategies 1
                // to 4, busy-waits on this flag after calling it.
                clsVariables.AlgoReqFlag = true;
            }
            catch
            {
                // The bare throw keeps the original stack trace and passes the exception to the
                // caller. OIAlgoCancelReq catches and logs it.
                throw;
            }
        }

        /// <summary>
        /// Modify algo order price
        /// </summary>
        /// <param name="OINum"></param>
        /// <param name="PrevOIOrderType"></param>
        /// <param name="NewOIOrderType"></param>
        /// <param name="PrevOILimitPrice"></param>
        /// <param name="NewOILimitPrice"></param>
        /// <param name="Inst"></param>
        /// <returns></returns>
        public bool OIAlgoModify(double OINum, string PrevOIOrderType, string NewOIOrderType, double PrevOILimitPrice, double NewOILimitPrice, string Inst, bool OIModify, double PrevOIQty, double NewOIQty)
        {
            // One ALGO_ORD_ENTRY is reused for every child row. A field that a later row does not
            // assign, such as sOISerialNum when no serial is found or cReserved3, keeps the value
            // from the previous row.
            var algoordentry = default(InteractiveStructure.ALGO_ORD_ENTRY);

            bool functionReturnValue = false;
            DataTable dt = default(DataTable);
            string strQuery;

            byte[] sndordreq;

            // OldQty keeps row 0's computed share so that row 1 can receive the remainder.
            // TotalTradedQtyAllAlgo is used only as a 0/1 flag meaning the reduced quantity does
            // not exceed the traded quantity.
            double ModifiedAqty = 0D, tradedQty = 0D, TotalQtyAllAlgo = 0D, OldQty = 0, TotalTradedQtyAllAlgo = 0;
            string ModifiedOrdType = string.Empty;
            double ModifiedLmtPrice = 0;

            try
            {
                // if order type is same and lmt price is same dont do anything
                if (OIModify == true)
                {
                    // With OIModify, the quantity must also be unchanged for the early exit.
                    // Returning true here means "proceed" and sends nothing.
                    if (PrevOIOrderType == NewOIOrderType & PrevOILimitPrice == NewOILimitPrice & PrevOIQty == NewOIQty)
                    {
                        // no modification proceed with order
                        functionReturnValue = true;
                        return functionReturnValue;
                    }
                }
                else
                {
                    // Without OIModify, only the order type and limit price are compared, because
                    // the child quantities are kept as stored.
                    if (PrevOIOrderType == NewOIOrderType & PrevOILimitPrice == NewOILimitPrice)
                    {
                        // no modification proceed with order
                        functionReturnValue = true;
                        return functionReturnValue;
                    }
                }
                // get all details from algo_oib (get max(serialnum) for each childoib num)
                strQuery = "select b.* from ALGO_OIB b where b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_CHILD_OIB_NUM not in (select c.AO_CHILD_OIB_NUM from ALGO_OIB c where AO_STATUS = 'D') and a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM and a.AO_STATUS = 'C') and b.AO_OIB_NUM = " + OINum.ToString() + " and b.AO_CHILD_OIB_NUM!=9999 order by 1";
                // When dt is null, no branch runs and the method returns false without showing a
                // message.
                dt = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // for each sub algo order
                            functionReturnValue = false;
                            // for algo order
                            int iStrategyId;
                            iStrategyId = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[i]["AO_STRATEGY_ID"].ToString());

                            algoordentry.ReqHeader.SeqNo = 123;
                            // MsgLength covers the whole entry structure, including
                            // SubAlgoOrdEntry.
                            algoordentry.ReqHeader.MsgLength = (short)Marshal.SizeOf(algoordentry);
                            algoordentry.ReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                            algoordentry.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                            algoordentry.ReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OIB_ALGO_MODFIY_REQUEST);
                            algoordentry.ReqHeader.Segment = dt.Rows[i]["AO_SEGMENT"].ToString().PadRight(1).ToCharArray();
                            algoordentry.ReqHeader.ExcgId = dt.Rows[i]["AO_EXCH_ID"].ToString().PadRight(24).ToCharArray();
                            algoordentry.SubAlgoOrdEntry.stIntSecId = dt.Rows[i]["AO_INT_SEC_ID"].ToString().PadRight(12).ToCharArray();
                            algoordentry.SubAlgoOrdEntry.fIntOINum = OINum;
                            algoordentry.SubAlgoOrdEntry.fChildOIBNum = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["AO_CHILD_OIB_NUM"].ToString());
                            algoordentry.SubAlgoOrdEntry.stDealerId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                            // A null client id becomes 12 spaces so the account field still has
                            // its padded length.
                            algoordentry.SubAlgoOrdEntry.stAccount = dt.Rows[i]["AO_CLIENT_ID"] == DBNull.Value ? string.Empty.PadRight(12).ToCharArray() : dt.Rows[i]["AO_CLIENT_ID"].ToString().PadRight(12).ToCharArray();
                            algoordentry.SubAlgoOrdEntry.cSide = dt.Rows[i]["AO_SIDE"].ToString().PadRight(12).ToCharArray();

                            // to manage only 1 ORDER IN to exchange
                            if (OIModify)
                            {
                                // A non-empty AO_EXCH_ALL_IND other than "0" makes the children
                                // share one combined quantity. The OI's quantity change is then
                                // split across them instead of being added to each child.
                                if (dt.Rows[i]["AO_EXCH_ALL_IND"].ToString().Trim() != "0" && dt.Rows[i]["AO_EXCH_ALL_IND"].ToString().Trim() != string.Empty)
                                {
                                    if (i == 0)
                                    {
                                        // Only rows 0 and 1 are summed, so this split assumes
                                        // at most two child rows. If there is only one row,
                                        // its own quantities are used.
                                        TotalQtyAllAlgo = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["AO_TOTAL_QTY"].ToString()) + (dt.Rows.Count > 1 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[1]["AO_TOTAL_QTY"].ToString()) : 0D);
                                        tradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["AO_TRADED_QTY"].ToString()) + (dt.Rows.Count > 1 ? clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[1]["AO_TRADED_QTY"].ToString()) : 0D);
                                        // Row 0's share is its fraction of the combined total
                                        // applied to the new total, rounded up. Example: totals 33
                                        // and 67 (100), OI 100 to 110, gives ceil(0.33 × 110) =
                                        // ceil(36.3) = 37.
                                        ModifiedAqty = Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[i]["AO_TOTAL_QTY"].ToString()) / TotalQtyAllAlgo) * (TotalQtyAllAlgo + (NewOIQty - PrevOIQty)));
                                        OldQty = ModifiedAqty;
                                        // The flag is raised when a reduction leaves the combined
                                        // total at or below the combined traded quantity. Example:
                                        // total 100, traded 80, OI 100 to 75 gives 100 − 25 = 75 ≤
                                        // 80.
                                        if (PrevOIQty > NewOIQty && (TotalQtyAllAlgo - (PrevOIQty - NewOIQty)) <= tradedQty)
                                        {
                                            TotalTradedQtyAllAlgo = 1;
                                        }
                                    }
                                    else
                                    {
                                        // A later row takes the new combined total minus row 0's
                                        // share. Continuing the example, 100 + 10 − 37 = 73, so 37
                                        // + 73 = 110.
                                        ModifiedAqty = TotalQtyAllAlgo + (NewOIQty - PrevOIQty) - OldQty;
                                    }
                                }
                                else
                                {
                                    // Without sharing, each child's total shifts by the full OI
                                    // change. Example: child 50 with traded 30 and OI 100 to 75
                                    // gives 25, and 25 ≤ 30 raises the flag.
                                    ModifiedAqty = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["AO_TOTAL_QTY"].ToString()) + (NewOIQty - PrevOIQty);
                                    tradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["AO_TRADED_QTY"].ToString());
                                    if (PrevOIQty > NewOIQty && ModifiedAqty <= tradedQty)
                                    {
                                        TotalTradedQtyAllAlgo = 1;
                                    }
                                }

                                // if modified qty is less than traded qty; show msg and initiate a cancel request
                                if (TotalTradedQtyAllAlgo == 1)
                                {
                                    // Any answer other than Cancel goes on to cancel the whole OI.
                                    // Either way the method returns here, so no modify request is
                                    // sent for this or any later child.
                                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("OI : " + OINum + ", Modified Quantity is less than Algo Traded Qty" + Environment.NewLine + "Do you want to continue with Algo Cancellation?", MessageBoxIcon.Question) == (int)DialogResult.Cancel)
                                    {
                                        return false;
                                    }
                                    else
                                    {
                                        // OIAlgoCancelReq re-reads and cancels every child of the
                                        // OI, and its own wait and rejection result becomes this
                                        // method's result.
                                        if (OIAlgoCancelReq(OINum.ToString()) == true)
                                            return true;
                                        else
                                            return false;
                                    }
                                }
                            }
                            else
                            {
                                // Without OIModify, each child keeps its stored total quantity,
                                // and only the type and price can change.
                                ModifiedAqty = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["AO_TOTAL_QTY"].ToString());
                            }

                            // The double quantity is converted to int through its string form, for
                            // example 37 to "37" to 37.
                            algoordentry.SubAlgoOrdEntry.dOrdQty = clsBALCommon.gobjclsFunction.ConvertToInt(ModifiedAqty.ToString());
                            algoordentry.SubAlgoOrdEntry.cOrdType = dt.Rows[i]["AO_ORD_TYPE"].ToString().PadRight(1).ToCharArray();
                            algoordentry.SubAlgoOrdEntry.fLmtPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["AO_LMT_PRICE"].ToString());
                            // GetAlgoModifiedPrice derives the child's new order type and limit
                            // price from the OI's old and new values and the child's current ones.
                            // Its ref outputs replace the values assigned just above.
                            clsBALCommon.gobjclsAlgo.GetAlgoModifiedPrice(PrevOIOrderType, PrevOILimitPrice, NewOIOrderType, NewOILimitPrice, dt.Rows[i]["AO_ORD_TYPE"].ToString(), clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["AO_LMT_PRICE"].ToString()), ref ModifiedOrdType, ref ModifiedLmtPrice);
                            algoordentry.SubAlgoOrdEntry.cOrdType = ModifiedOrdType.PadRight(1).ToCharArray();
                            algoordentry.SubAlgoOrdEntry.fLmtPrice = ModifiedLmtPrice;
                            algoordentry.SubAlgoOrdEntry.iAlgoIdentifier = 3;
                            algoordentry.SubAlgoOrdEntry.dTimeInForce = "0".PadRight(1).ToCharArray();
                            algoordentry.SubAlgoOrdEntry.stSymbol = string.Empty.PadRight(20).ToCharArray();
                            algoordentry.SubAlgoOrdEntry.dHandleInstruction = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[i]["AO_HANDLINST"].ToString());
                            algoordentry.SubAlgoOrdEntry.cReserved1 = dt.Rows[i]["AO_EXCH_ALL_IND"].ToString().PadRight(30).ToCharArray();
                            // OIModifiedForDSA is a member of this form that is not set here; only
                            // the value "Y" is copied into cReserved3.
                            if (OIModifiedForDSA == "Y")
                            {
                                algoordentry.SubAlgoOrdEntry.cReserved3 = OIModifiedForDSA.ToString().PadRight(10).ToCharArray();
                            }
                            // coll_INDEXES is looked up with the trimmed instrument. True selects
                            // ID source "8"; anything else selects "4".
                            if (clsBALCommon.gobjclsVariable.coll_INDEXES[Inst.Trim()] == true)
                            {
                                algoordentry.SubAlgoOrdEntry.cIDSource = "8".PadRight(1).ToCharArray();
                            }
                            else
                            {
                                algoordentry.SubAlgoOrdEntry.cIDSource = "4".PadRight(1).ToCharArray();
                            }

                            // The entry time is sent as whole seconds since 01/01/1980, and a null
                            // time sends 0. Example: 1980-01-02 00:00:00 gives 86400.
                            if (dt.Rows[i]["AO_ORDER_ENTRY_TIME"] == DBNull.Value)
                            {
                                algoordentry.SubAlgoOrdEntry.dOrderEntryTime = 0;
                            }
                            else
                            {
                                DateTime dt1;
                                DateTime dt2;
                                dt1 = Convert.ToDateTime("01/01/1980");
                                DateTime.TryParse(dt.Rows[i]["AO_ORDER_ENTRY_TIME"].ToString(), out dt2);
                                algoordentry.SubAlgoOrdEntry.dOrderEntryTime = (int)DateAndTime.DateDiff(DateInterval.Second, dt1, dt2, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                            }

                            algoordentry.SubAlgoOrdEntry.dStrategyId = clsBALCommon.gobjclsFunction.ConvertToShort(dt.Rows[i]["AO_STRATEGY_ID"].ToString());
                            // For POV, TWAP and VWAP, maxChildQty lives in parameter 2. It is
                            // rewritten to the new order quantity only when it is larger; for
                            // example, 500 with a new quantity of 300 becomes 300.
                            if (clsVariables.Coll_GetAlgoStrategyName[clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[i]["AO_STRATEGY_ID"].ToString())] == "POV" || clsVariables.Coll_GetAlgoStrategyName[clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[i]["AO_STRATEGY_ID"].ToString())] == "TWAP" || clsVariables.Coll_GetAlgoStrategyName[clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[i]["AO_STRATEGY_ID"].ToString())] == "VWAP")
                            {
                                algoordentry.SubAlgoOrdEntry.stParameter1 = dt.Rows[i]["AO_PARAMETER1"].ToString().PadRight(250).ToCharArray();
                                string param2 = dt.Rows[i]["AO_PARAMETER2"].ToString();
                                string mcs = clsBALCommon.gobjclsAlgo.GetValueFromAlgoString(algoordentry.SubAlgoOrdEntry.stParameter1.ToString() + param2, "maxChildQty");
                                if (clsBALCommon.gobjclsFunction.ConvertToInt(mcs) > algoordentry.SubAlgoOrdEntry.dOrdQty)
                                {
                                    algoordentry.SubAlgoOrdEntry.stParameter2 = clsBALCommon.gobjclsAlgo.ModifyAlgoString(param2, "maxChildQty", algoordentry.SubAlgoOrdEntry.dOrdQty.ToString()).PadRight(250).ToCharArray();
                                }
                                else
                                {
                                    algoordentry.SubAlgoOrdEntry.stParameter2 = dt.Rows[i]["AO_PARAMETER2"].ToString().PadRight(250).ToCharArray();
                                }
                            }
                            else if (clsVariables.Coll_GetAlgoStrategyName[clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[i]["AO_STRATEGY_ID"].ToString())] == "ICEBERG")
                            {
                                // modifying Max_Clip_Size only when Q < Max_Clip_Size
                                algoordentry.SubAlgoOrdEntry.stParameter2 = dt.Rows[i]["AO_PARAMETER2"].ToString().PadRight(250).ToCharArray();
                                string param1 = dt.Rows[i]["AO_PARAMETER1"].ToString();
                                string mcs = clsBALCommon.gobjclsAlgo.GetValueFromAlgoString(param1 + algoordentry.SubAlgoOrdEntry.stParameter2.ToString(), "Max_Clip_Size");
                                if (clsBALCommon.gobjclsFunction.ConvertToInt(mcs) > algoordentry.SubAlgoOrdEntry.dOrdQty)
                                {
                                    algoordentry.SubAlgoOrdEntry.stParameter1 = clsBALCommon.gobjclsAlgo.ModifyAlgoString(param1, "Max_Clip_Size", algoordentry.SubAlgoOrdEntry.dOrdQty.ToString()).PadRight(250).ToCharArray();
                                }
                                else
                                {
                                    algoordentry.SubAlgoOrdEntry.stParameter1 = dt.Rows[i]["AO_PARAMETER1"].ToString().PadRight(250).ToCharArray();
                                }
                            }
                            else
                            {
                                algoordentry.SubAlgoOrdEntry.stParameter1 = dt.Rows[i]["AO_PARAMETER1"].ToString().PadRight(250).ToCharArray();
                                algoordentry.SubAlgoOrdEntry.stParameter2 = dt.Rows[i]["AO_PARAMETER2"].ToString().PadRight(250).ToCharArray();
                            }

                            // The next serial is computed for this child, strategy and exchange.
                            // The exchange is read back from the padded header, trimmed, and has
                            // any quotes doubled.
                            strQuery = "Select max(AO_SERIAL_NUM) from ALGO_OIB where AO_CHILD_OIB_NUM = " + clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["AO_CHILD_OIB_NUM"].ToString()).ToString() + " and AO_STRATEGY_ID = " + iStrategyId.ToString() + " and AO_EXCH_ID = '" + clsBALCommon.gobjclsFunction.getString(algoordentry.ReqHeader.ExcgId).Trim().Replace("'", "''") + "' ";

                            DataTable tempDT = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                            int sNum;
                            // The serial sent is the stored maximum plus one; for example, 4
                            // becomes 5. When no serial is found, sOISerialNum is left as it was.
                            if (tempDT != null && tempDT.Rows.Count > 0 && tempDT.Rows[0][0] != DBNull.Value)
                            {
                                sNum = clsBALCommon.gobjclsFunction.ConvertToInt(tempDT.Rows[0][0].ToString());
                                algoordentry.SubAlgoOrdEntry.sOISerialNum = (short)(sNum + 1);
                            }

                            // The log line records the OI and child, then "from" the previous OI
                            // quantity and price, then "to" this child's new quantity and price.
                            clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.ALGO, clsConstantsEnums.EnumAlgoMessageType.ALGO_MODIFY, algoordentry.SubAlgoOrdEntry.fIntOINum.ToString() + "," + algoordentry.SubAlgoOrdEntry.fChildOIBNum.ToString() + " from " + PrevOIQty.ToString() + "," + PrevOILimitPrice.ToString() + ", to " + algoordentry.SubAlgoOrdEntry.dOrdQty.ToString() + "," + algoordentry.SubAlgoOrdEntry.fLmtPrice.ToString());
                            // to check the status of algo request
                            algoordentry.Twiddle();
                            sndordreq = clsBALCommon.RawSerialize(algoordentry);
                            // Before the wait, the blotter is marked in progress and TimerAlgo is
                            // set true. RejReceive and TmrCounter are cleared so that their values
                            // after the wait relate only to this request.
                            SendDataToOrs(sndordreq);
                            clsVariables.AlgoReqFlag = true;
                            gobjfrmBlotter.UpdateAlgoStatusOnBlotter(OINum, true, 0);
                            gobjfrmBlotter.TimerAlgo = true;
                            clsVariables.RejReceive = false;
                            clsVariables.TmrCounter = false;
                            // This blocks the method while the UI keeps processing messages, and
                            // continues until something outside this method sets AlgoReqFlag to
                            // false.
                            while (clsVariables.AlgoReqFlag == true)
                            {
                                Application.DoEvents();
                            };
                            // A false TimerAlgo after the wait stops the loop and returns false at
                            // once. The blotter's in-progress mark is left set, and later children
                            // are not sent.
                            if (gobjfrmBlotter.TimerAlgo == false)
                            {
                                return functionReturnValue;
                            }

                            gobjfrmBlotter.TimerAlgo = false;
                            // A child counts as successful only if no rejection was flagged during
                            // its wait.
                            if (clsVariables.RejReceive == false)
                            {
                                functionReturnValue = true;
                            }

                            // The in-progress mark on the blotter is cleared before the next child
                            // is built.
                            gobjfrmBlotter.UpdateAlgoStatusOnBlotter(OINum, false, 0);
                        }
                    }
                    else
                    {
                        // An OI with no active child rows cannot be modified, so the user is told
                        // to refresh the client order book.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Strategy does not exist, Please Update ClientOrderBook ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        functionReturnValue = false;
                        return functionReturnValue;
                    }
                }
            }
            catch (Exception exp)
            {
                // The exception is logged and not rethrown. The method then returns whatever
                // result the last completed child left.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERR, "frmMDI OIAlgoModify", "frmMDI : OIAlgoModify", exp);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Algo Order Cancel
        /// </summary>
        /// <param name="oiNum"></param>
        /// <returns></returns>
        public bool OIAlgoCancelReq(string oiNum)
        {
            // This becomes true only after every child has been sent and waited for without any
            // rejection.
            bool functionReturnValue = false;

            int strategyId;
            string exchId;
            double childOIBNum;
            double orderNum;
            int i;
            int HandleInstruction;
            string segment;
            string strCancelRequest;
            DataTable dt;
            bool anyRejected = false;

            try
            {
                double dbloiNum;
                dbloiNum = clsBALCommon.gobjclsFunction.ConvertToDouble(oiNum);
                // The query text is built by AlgoDetailsForMaxSerialNo for the numeric OI, and its
                // rows drive one cancel per child.
                strCancelRequest = clsBALCommon.gobjclsAlgo.AlgoDetailsForMaxSerialNo(dbloiNum);
                dt = clsBALCommon.gobjclsFunction.ExecuteReader(strCancelRequest);
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // Each row supplies the strategy, exchange, segment, child OIB number, ML
                        // order number and handle instruction for one cancel request.
                        for (i = 0; i < dt.Rows.Count; i++)
                        {
                            strategyId = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[i]["AO_STRATEGY_ID"].ToString());
                            exchId = dt.Rows[i]["AO_EXCH_ID"].ToString();
                            segment = dt.Rows[i]["AO_SEGMENT"].ToString();
                            childOIBNum = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["AO_CHILD_OIB_NUM"].ToString());
                            orderNum = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i]["AO_ML_ORDER_NO"].ToString());
                            HandleInstruction = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[i]["AO_HANDLINST"].ToString());

                            // An exception rethrown by SendAlgoCancelReq ends the loop and reaches
                            // the catch below.
                            SendAlgoCancelReq(exchId, segment, strategyId, dbloiNum, orderNum, childOIBNum, HandleInstruction);
                            gobjfrmBlotter.UpdateAlgoStatusOnBlotter(dbloiNum, true, 0);
                            // TimerAlgo is set true and RejReceive and TmrCounter are cleared
                            // after the send but before the wait, so their values after the wait
                            // relate to this child.
                            gobjfrmBlotter.TimerAlgo = true;
                            clsVariables.RejReceive = false;
                            clsVariables.TmrCounter = false;
                            // Strategies 5 and 6 wait on AlgoReqFlag1 and AlgoReqFlag2 and
                            // continue only when both are false. Other strategies wait on
                            // AlgoReqFlag, which SendAlgoCancelReq sets.
                            if (strategyId == 5 || strategyId == 6)
                            {
                                while (clsVariables.AlgoReqFlag1 == true || clsVariables.AlgoReqFlag2 == true)
                                {
                                    Application.DoEvents();
                                };
                            }
                            else
                            {
                                while (clsVariables.AlgoReqFlag == true)
                                {
                                    Application.DoEvents();
                                };
                            }
                            // A false TimerAlgo aborts with false, and any remaining children are
                            // not cancelled.
                            if (gobjfrmBlotter.TimerAlgo == false)
                            {
                                return functionReturnValue;
                            }

                            gobjfrmBlotter.TimerAlgo = false;
                            if (clsVariables.RejReceive == true)
                            {
                                anyRejected = true;
                            }
                            // The blotter's in-progress mark is cleared only when TmrCounter is
                            // still false after the wait.
                            if (clsVariables.TmrCounter == false)
                            {
                                gobjfrmBlotter.UpdateAlgoStatusOnBlotter(dbloiNum, false, 0);
                            }
                        }
                        // RejReceive is cleared before every send, so each child's rejection is
                        // recorded after its wait. A rejection of any child decides the result.
                        if (anyRejected == false)
                        {
                            functionReturnValue = true;
                        }
                    }
                    else
                    {
                        // No active children means there is nothing to cancel, so the user is told
                        // to refresh the client order book.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Strategy does not exist, Please Update ClientOrderBook ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        functionReturnValue = false;
                    }
                }
            }
            catch (Exception exp)
            {
                // The exception is logged and not rethrown. Because the result is set true only
                // after the loop completes, an exception always leads to false.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERR, "frmMDI OICancelReq", "frmMDI : OICancelReq", exp);
            }
            return functionReturnValue;
        }
    }
}
