/*
 * Handles the blotter's algo cancel and modify menu actions, the replies to fixed-interface algo
 * requests, and saving and restoring the sheet's row order. A cancel looks up each selected order
 * instruction's strategy rows in the database and asks the user to confirm. It then sends one
 * cancel request per row and marks the rows as pending on the sheet. Next it pumps the message
 * loop until AlgoCanFlag is cleared, for example by tmrAlgo_Tick on timeout. FillRowSequence
 * records the row order and font state per OI, SortOIDataCollection reorders a data table to match
 * it, and GetOITableStructure supplies the column layout both depend on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RKLib.ExportData;
using System.Linq;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Cancels the algo strategies bound to either the multi-selected OIs or the current row.
        /// After sending, it blocks the caller in a DoEvents loop until AlgoCanFlag goes false, so
        /// the UI stays responsive but this method does not return until then. Any exception is
        /// logged as critical and swallowed.
        /// </summary>
        private void AlgoCancelClicked()
        {
            try
            {
                double dblOASubOINo;
                DataTable dtAlgo;
                string strQuery;
                // '\r' is appended as a line separator after each heading; the OI numbers are
                // added after it.
                string strAlgo = "Strategy does not exist for these OI : " + Convert.ToString('\r');
                string strEnableAlgoCancel = "Do you want to cancel Algo for the OI : " + Convert.ToString('\r');
                // These two strings collect OI numbers joined with " , ". doClearCancelAlgo holds
                // OIs with no strategy rows and doCancelAlgo holds OIs that have some.
                var doClearCancelAlgo = string.Empty;
                var doCancelAlgo = string.Empty;
                int resSubmit = 0;
                if (clsVariables.isBlotterMultiselected)
                {
                    // Without the bulk privilege a multi-selection does nothing: no message is
                    // shown and no request is sent.
                    if (clsBALCommon.gobjclsLogin.gbBulkAlgoPrevilege)
                    {
                        // Rebuilt on every click, so it only holds OIs from the current selection
                        // that have at least one strategy row.
                        BulkAlgoOINumber = new List<double>();
                        for (int ncount = 0; ncount < clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count; ncount++)
                        {
                            var selectedOI = clsBALCommon.gobjclsFunction.ConvertToInt(bulkSelectedOis[ncount].ToString());
                            BlotterSnapShot blotterSnapShot = GetBlotterSnapShot(selectedOI);
                            var sortOrder = "order by 1 desc";
                            // This first query only decides whether strategy rows exist, so its
                            // ordering has no effect on what is sent.
                            strQuery = clsBALCommon.gobjclsAlgo.CommonQueryForAlgo(blotterSnapShot.OIB_ID, sortOrder);
                            dtAlgo = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);

                            // A null result skips the OI entirely, so it appears in neither list
                            // and no cancel is sent for it.
                            if (dtAlgo != null)
                            {
                                // Example: OIs 101 and 102 are selected and only 102 has rows.
                                // doClearCancelAlgo becomes "101", doCancelAlgo becomes "102", and
                                // BulkAlgoOINumber holds 102.
                                if (dtAlgo.Rows.Count == 0)
                                {
                                    if (doClearCancelAlgo == string.Empty)
                                    {
                                        doClearCancelAlgo += blotterSnapShot.OIB_ID.ToString();
                                    }
                                    else
                                    {
                                        doClearCancelAlgo += " , " + blotterSnapShot.OIB_ID.ToString();
                                    }
                                }
                                else
                                {
                                    if (doCancelAlgo == string.Empty)
                                    {
                                        doCancelAlgo += blotterSnapShot.OIB_ID.ToString();
                                    }
                                    else
                                    {
                                        doCancelAlgo += " , " + blotterSnapShot.OIB_ID.ToString();
                                    }
                                    BulkAlgoOINumber.Add(blotterSnapShot.OIB_ID);
                                }
                            }
                        }
                        // If no selected OI has a strategy, the user is told which OIs lack one
                        // and nothing is sent.
                        if (doCancelAlgo == string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(strAlgo + doClearCancelAlgo + Environment.NewLine + " Please Update ClientOrderBook ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // When every OI has a strategy, only the cancel question is shown.
                        // Otherwise the prompt first lists the OIs without a strategy, then those
                        // that will be cancelled.
                        if (doClearCancelAlgo == string.Empty)
                        {
                            resSubmit = clsBALCommon.gobjclsFunction.MessageBoxShowReturn(strEnableAlgoCancel + doCancelAlgo + Environment.NewLine + "All pending orders will be cancelled. Do you want to continue?", MessageBoxIcon.Question);
                            
                        }
                        else
                        {
                            resSubmit = clsBALCommon.gobjclsFunction.MessageBoxShowReturn(strAlgo + doClearCancelAlgo + Environment.NewLine + strEnableAlgoCancel + doCancelAlgo + Environment.NewLine + "All pending orders will be cancelled. Do you want to continue?", MessageBoxIcon.Question);
                            
                        }							
						// A return value of 2 from MessageBoxShowReturn ends the method before any
						// request is sent.
						if (resSubmit == 2)
                        {
                            return;
                        }

                        // Queries each OI again, this time with "order by 5", and sends one cancel
                        // request per strategy row returned.
                        for (int index = 0; index < BulkAlgoOINumber.Count; index++)
                        {
                                var sortOrder = "order by 5";
                                strQuery = clsBALCommon.gobjclsAlgo.CommonQueryForAlgo(BulkAlgoOINumber[index], sortOrder);
                                dtAlgo = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                                
                                if (dtAlgo != null)
                                {
                                    if (dtAlgo.Rows.Count == 0)
                                    {
                                        // Can still fire if the rows disappeared between the first
                                        // query and this one. The message is shown per OI, and the
                                        // loop continues with the others.
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Strategy does not exist, Please Update ClientOrderBook", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        for (int nCount = 0; nCount < dtAlgo.Rows.Count; nCount++)
                                        {
                                            // Each row supplies the exchange, segment, strategy
                                            // id, OI number, order number, child OI number and
                                            // handling instruction that SendAlgoCancelReq takes.
                                            int intAlgoStrategyNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtAlgo.Rows[nCount]["AO_STRATEGY_ID"].ToString());
                                            dblOASubOINo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtAlgo.Rows[nCount]["AO_OIB_NUM"].ToString());
                                            double adblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtAlgo.Rows[nCount]["AO_ML_ORDER_NO"].ToString());
                                            double adblAlgoChildOINo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtAlgo.Rows[nCount]["AO_CHILD_OIB_NUM"].ToString());
                                            int iHandleInst = clsBALCommon.gobjclsFunction.ConvertToInt(dtAlgo.Rows[nCount]["AO_HANDLINST"].ToString());
                                            clsMain.gobjFrmMdi.SendAlgoCancelReq(dtAlgo.Rows[nCount]["AO_EXCH_ID"].ToString(), dtAlgo.Rows[nCount]["AO_SEGMENT"].ToString(), intAlgoStrategyNo, dblOASubOINo, adblOrderNo, adblAlgoChildOINo, iHandleInst);
                                            // Passing true marks the OI as having a cancel in
                                            // flight; the matching call with false below undoes
                                            // it.
                                            UpdateAlgoStatusOnBlotter(dblOASubOINo, true, 0);
                                            tmrAlgo.Enabled = true;

                                        }
                                    }
                                }
                        }

                        // Arms the wait. The loop below spins until another handler sets
                        // AlgoCanFlag to false, and tmrAlgo_Tick does this when the timer fires.
                        clsVariables.AlgoCanFlag = true;
                        tmrAlgo.Enabled = true;
                        while (clsVariables.AlgoCanFlag)
                        {
                            Application.DoEvents();
                        }
                        tmrAlgo.Enabled = false;
                        // The blotter status is reset only when TmrCounter is false. tmrAlgo_Tick
                        // leaves TmrCounter true, so after a timeout the OIs stay marked as
                        // pending.
                        if (!clsVariables.TmrCounter)
                        {
                            for (int ncount = 0; ncount < BulkAlgoOINumber.Count; ncount++)
                            {
                                UpdateAlgoStatusOnBlotter(BulkAlgoOINumber[ncount], false, 0);
                            }
                        }
                    }
                }
                else
                {
                    // With no multi-selection the current row is used, and an OI number of 0 means
                    // nothing is done.
                    BlotterSnapShot blotterSnapShot = GetBlotterSnapShot();
                    dblOASubOINo = blotterSnapShot.OIB_ID;
                    var sortOrder = "order by 5";
                    
                    if (dblOASubOINo != 0)
                    {
                        sortOrder = "order by 5";
                        strQuery = clsBALCommon.gobjclsAlgo.CommonQueryForAlgo(dblOASubOINo, sortOrder);
                        dtAlgo = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                        // A null result skips both the prompt and the send without any message.
                        if (dtAlgo != null)
                        {
                            if (dtAlgo.Rows.Count == 0)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Strategy does not exist, Please Update ClientOrderBook", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            }
                            else if (dtAlgo.Rows.Count == 1)
                            {
                                // The prompt wording depends on whether one strategy or several
                                // are bound to the OI; both prompts lead to the same send loop.
                                resSubmit = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to cancel the Algo bound to this OI ?" + Environment.NewLine + "All pending orders will be cancelled. Do you want to continue?", MessageBoxIcon.Question);

                            }
                            else if (dtAlgo.Rows.Count > 1)
                            {
                                resSubmit = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to cancel all the Algos bound to this OI ? " + Environment.NewLine + "All pending orders will be cancelled. Do you want to continue?", MessageBoxIcon.Question);

                            }

							// When the strategy query returns no rows, resSubmit stays 0 and
							// nothing is sent, so the method returns without waiting.
							if (resSubmit == 2 || dtAlgo.Rows.Count == 0)
                            {
                                return;
                            }

                            // dblOASubOINo is overwritten with each row's AO_OIB_NUM, so the reset
                            // after the wait uses the value from the last row.
                            for (int nCount = 0; nCount < dtAlgo.Rows.Count; nCount++)
                            {
                                int intAlgoStrategyNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtAlgo.Rows[nCount]["AO_STRATEGY_ID"].ToString());
                                dblOASubOINo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtAlgo.Rows[nCount]["AO_OIB_NUM"].ToString());
                                double adblOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtAlgo.Rows[nCount]["AO_ML_ORDER_NO"].ToString());
                                double adblAlgoChildOINo = clsBALCommon.gobjclsFunction.ConvertToDouble(dtAlgo.Rows[nCount]["AO_CHILD_OIB_NUM"].ToString());
                                int iHandleInst = clsBALCommon.gobjclsFunction.ConvertToInt(dtAlgo.Rows[nCount]["AO_HANDLINST"].ToString());
                                clsMain.gobjFrmMdi.SendAlgoCancelReq(dtAlgo.Rows[nCount]["AO_EXCH_ID"].ToString(), dtAlgo.Rows[nCount]["AO_SEGMENT"].ToString(), intAlgoStrategyNo, dblOASubOINo, adblOrderNo, adblAlgoChildOINo, iHandleInst);
                                UpdateAlgoStatusOnBlotter(dblOASubOINo, true, 0);
                                tmrAlgo.Enabled = true;
                            }
                            // The same wait as in the bulk path: tmrAlgo stays enabled until the
                            // wait ends, so a timeout can end it.
                            clsVariables.AlgoCanFlag = true;
                            tmrAlgo.Enabled = true;
                            while (clsVariables.AlgoCanFlag)
                            {
                                Application.DoEvents();
                            }
                            tmrAlgo.Enabled = false;


                            if (!clsVariables.TmrCounter)
                            {
                                UpdateAlgoStatusOnBlotter(dblOASubOINo, false, 0);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTrading, "frmBlotter", "frmBlotter-AlgoCancelClicked", err, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Others);

            }
        }
        

        /// <summary>
        /// Context-menu entry point for cancelling algos on the selected OI or OIs.
        /// </summary>
        private void mnuCancelAlgo_Click(object sender, EventArgs e)
        {
            AlgoCancelClicked();
        }

        /// <summary>
        /// Timeout handler for the cancel wait. It shows a message, then clears AlgoReqFlag,
        /// AlgoReqFlag1, AlgoReqFlag2 and AlgoCanFlag, which releases any DoEvents loop waiting on
        /// them, and sets RejReceive.
        /// </summary>
        private void tmrAlgo_Tick(object sender, EventArgs e)
        {
            // TmrCounter is false while the message box is open and is set back to true at the
            // end. Code that checks it after the wait therefore sees true following a timeout.
            clsVariables.TmrCounter = false;
            clsBALCommon.gobjclsFunction.MessageBoxShow("Time Out, Please Contact System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            tmrAlgo.Enabled = false;
            clsVariables.AlgoReqFlag = false;
            clsVariables.AlgoCanFlag = false;
            clsVariables.AlgoReqFlag1 = false;
            clsVariables.AlgoReqFlag2 = false;
            clsVariables.RejReceive = true;
            clsVariables.TmrCounter = true;
        }
        /// <summary>
        /// Each modify menu item passes its strategy name to AlgoModifyClicked.
        /// </summary>
        private void mnuTWAPModify_Click(object sender, EventArgs e)
        {
            AlgoModifyClicked("TWAP");
        }

        private void mnuVWAPModify_Click(object sender, EventArgs e)
        {

            AlgoModifyClicked("VWAP");
        }

        private void mnuICEBERGModify_Click(object sender, EventArgs e)
        {
            AlgoModifyClicked("ICEBERG");
        }

        private void mnuCASHARBModify_Click(object sender, EventArgs e)
        {
            AlgoModifyClicked("CASHARB");
        }

        private void mnuROLLOVERModify_Click(object sender, EventArgs e)
        {
            AlgoModifyClicked("ROLLOVER");
        }

        private void mnuSWITCHModify_Click(object sender, EventArgs e)
        {
            AlgoModifyClicked("SWITCH");

        }
        private void mnuPOVModify_Click(object sender, EventArgs e)
        {
            AlgoModifyClicked("POV");
        }
        /// <summary>
        /// Unlike the modify items, this POV item calls AlgoCreater.
        /// </summary>
        private void mnuPOV_Click_1(object sender, EventArgs e)
        {
            AlgoCreater( "POV");
        }

        /// <summary>
        /// Returns the display name of the strategy on the latest child-9999 row for an OI. Only
        /// the highest AO_SERIAL_NUM among those rows is read. If there is no such row, or an error
        /// is logged, the result is "".
        /// </summary>
        private string CheckDSAAlgo(double OINumber)
        {
            string Query = string.Empty;
            DataTable dtDSA = new DataTable();
            string Strategy = string.Empty;
            try
            {
                Query = "select AO_STRATEGY_ID FROM ALGO_OIB where AO_OIB_NUM = " + OINumber.ToString() + " and AO_CHILD_OIB_NUM = 9999 "; //dont change the child id
                // The subquery limits the match to the highest serial number, so a later entry for
                // the same OI replaces an earlier one.
                Query += " and AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from  ALGO_OIB where AO_CHILD_OIB_NUM = 9999 and AO_OIB_NUM=" + OINumber.ToString() + ")";
                dtDSA = clsBALCommon.gobjclsFunction.ExecuteReader(Query);
                if (dtDSA != null && dtDSA.Rows.Count > 0)
                {
                    // The strategy id from the first column is used as the key into
                    // Coll_GetAlgoStrategyName.
                    Strategy = clsVariables.Coll_GetAlgoStrategyName[Convert.ToInt32(dtDSA.Rows[0][0])];
                }
                else
                {
                    Strategy = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTrading, "CheckDSAAlgo", "", ex);
            }
            return Strategy;
        }

        /// <summary>
        /// Writes "&lt;strategy&gt;|Algo" into the fixAlgoOI cell of the OI's row. OIs not in
        /// tag2tagMap are ignored. When CheckDSAAlgo finds nothing, the text is just "|Algo".
        /// </summary>
        public void UpdateBlotterOnFixAlgoResp(double OINumber, int strategyId)
        {
            if (tag2tagMap.ContainsKey(OINumber))
            {
                var sheetRowNumber1 = tag2tagMap[OINumber];
                lock (this)
                {
                    // tag2tagMap holds model rows, so the index is converted to the view row so
                    // that the write reaches the correct visible cell while the sheet is sorted or
                    // filtered.
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sheetRowNumber1].Index), fpMainSheet.Columns[fixAlgoOI].Index].Text = CheckDSAAlgo(OINumber) + "|Algo";
                }
            }
        }

        /// <summary>
        /// Fills a FIX_OI_REQ_ACK_REJ structure from the OI's stored row and its latest status,
        /// then picks the internal transaction code. Unlike the other methods here, it rethrows
        /// after logging.
        /// </summary>
        public void SendAcceptRejectRequestForDSA(short TransCode, double oiNumber)
        {
            string Security_Id, status;
            DataTable dtOiList;
            InteractiveStructure.FIX_OI_REQ_ACK_REJ FIX_OI_DSA_REQ = new InteractiveStructure.FIX_OI_REQ_ACK_REJ();

            // While RejectResponse is set, the user is asked to retry and nothing is built.
            if (clsBALCommon.gobjclsVariable.RejectResponse)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow(" Rejection in process.Please try again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                BlotterSnapShot oiNode = GetBlotterSnapShot(oiNumber);
                // The indexer throws if the OI has no sheet row; the catch logs that and rethrows.
                var sheetRowNumber = tag2tagMap[oiNumber];
                Security_Id = oiNode.Token;
                status = oiNode.Status;

                clsBALCommon.gobjclsorderBlotter.MulInstofOIPresent(oiNumber);

                dtOiList = clsBALCommon.gobjclsorderBlotter.GetOIRow(oiNumber);

                clsBALCommon.gobjclsorderBlotter.GetMaxOISerialNumber(oiNumber);

                if (clsVariables.gstrUserType != 'H'.ToString())
                {
                    if (dtOiList.Rows[0]["OIB_SALESTRADER_ID"].ToString() != null)
                    {
                        var SalesTraderID = dtOiList.Rows[0]["OIB_SALESTRADER_ID"].ToString();
                    }

                }

                // The text fields are right-padded to fixed widths before being converted to char
                // arrays. For example, a client id "ABC" becomes 30 characters. PadRight does not
                // shorten longer values.
                FIX_OI_DSA_REQ.ClOrdId = dtOiList.Rows[0][OMSId].ToString().PadRight(68).ToCharArray();
                string ClientId = dtOiList.Rows[0][ClientID].ToString();
                FIX_OI_DSA_REQ.AccountID = ClientId.PadRight(30).ToCharArray();
                FIX_OI_DSA_REQ.Currency = dtOiList.Rows[0]["OIB_CURRENCY"].ToString().PadRight(4).ToCharArray();
                FIX_OI_DSA_REQ.Text = dtOiList.Rows[0][DealingInstruction].ToString().PadRight(255).ToCharArray();
                FIX_OI_DSA_REQ.TimeInForce = dtOiList.Rows[0]["OIB_TIMEINFORCE"].ToString().PadRight(1).ToCharArray();
                // This is an unboxing cast, so the cell must hold a double; any other value
                // throws.
                FIX_OI_DSA_REQ.Price = (double)dtOiList.Rows[0][LimitPrice];
                FIX_OI_DSA_REQ.SchTime = clsVariables.giFixExecutionInterval;
                FIX_OI_DSA_REQ.SecurityId = Security_Id.PadRight(12).ToCharArray();
                // The spread indicator is 1 only when the stored value is "SS" or "1", and 0
                // otherwise.
                if (dtOiList.Rows[0][SPREAD_IND].ToString() == "SS" || dtOiList.Rows[0][SPREAD_IND].ToString() == "1")
                {
                    FIX_OI_DSA_REQ.SpreadIndicator = 1;
                }
                else
                {
                    FIX_OI_DSA_REQ.SpreadIndicator = 0;
                }
                FIX_OI_DSA_REQ.SecurityId1 = dtOiList.Rows[0][SECURITY_ID1].ToString().PadRight(12).ToCharArray();
                FIX_OI_DSA_REQ.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtOiList.Rows[0]["OIB_SEQNO"].ToString());

                DataTable dtOiStatus;
                // Reads OIB_STATUS from the row with the highest OIB_SL_NO. If a row is found, it
                // replaces the snapshot's status.
                string query = "Select OIB_STATUS from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oiNumber.ToString();
                query += " and OIB_SL_NO = (select MAX(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oiNumber.ToString() + ")";
                dtOiStatus = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                if (dtOiStatus != null && dtOiStatus.Rows.Count > 0)
                {
                    status = dtOiStatus.Rows[0]["OIB_STATUS"].ToString();
                }

                // -8083 always maps to -1151. -8081 maps to -1150 for "Assigned" and to -1151 for
                // "AmendReq". For any other status or code, InternalTransCode is not set here.
                if (TransCode == -8083)
                {
                    FIX_OI_DSA_REQ.IntReqHeader.InternalTransCode = -1151;
                }
                else if (TransCode == -8081)
                {
                    if (status == "Assigned")
                    {
                        FIX_OI_DSA_REQ.IntReqHeader.InternalTransCode = -1150;
                    }
                    else if (status == "AmendReq")
                    {
                        FIX_OI_DSA_REQ.IntReqHeader.InternalTransCode = -1151;
                    }
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTrading, "frmBlotter", "SendAcceptRejectRequestForDSA", err, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.Others);
                throw;
            }
        }

        /// <summary>
        /// Reads the NSE and BSE volume cells of the OI's row into NSELTP and BSELTP. Text that
        /// does not parse gives 0, and an unknown OI returns the newly constructed snapshot
        /// unchanged.
        /// </summary>
        public RaldeVia.MiraVex.ALGO_LTP_SNAPSHOT GetAlgoVolumeSnapshot(double OINumber)
        {
            RaldeVia.MiraVex.ALGO_LTP_SNAPSHOT GetAlgoVolumeSnapshot;
            GetAlgoVolumeSnapshot = new RaldeVia.MiraVex.ALGO_LTP_SNAPSHOT();
            try
            {
                if (!tag2tagMap.ContainsKey(OINumber))
                {
                    return GetAlgoVolumeSnapshot;
                }

                var sheetRowNumber1 = tag2tagMap[OINumber];
                double vol;
                // As in UpdateBlotterOnFixAlgoResp, the model row from tag2tagMap is converted to
                // a view row before the cell is read.
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sheetRowNumber1].Index), fpMainSheet.Columns[NSEVolume].Index].Text, out vol))
                {
                    GetAlgoVolumeSnapshot.NSELTP = vol;
                }
                else { GetAlgoVolumeSnapshot.NSELTP = 0; }

                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sheetRowNumber1].Index), fpMainSheet.Columns[BSEVolume].Index].Text, out vol))
                {
                    GetAlgoVolumeSnapshot.BSELTP = vol;
                }
                else { GetAlgoVolumeSnapshot.BSELTP = 0; }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTrading, "GetAlgoVolumeSnapshot", "", err);
            }
            return GetAlgoVolumeSnapshot;
        }

        /// <summary>
        /// Maps each OI number on the sheet to its position among rows that have an OI, plus its
        /// bold, italic, strikeout, underline and hidden state. SortOIDataCollection uses the
        /// result to restore the order.
        /// </summary>
        public Dictionary<double, RaldeVia.MiraVex.Blottersettings> FillRowSequence()
        {
            Dictionary<double, RaldeVia.MiraVex.Blottersettings> _BlotterProperties = new Dictionary<double, RaldeVia.MiraVex.Blottersettings>();
            try
            {
                int RowNo = 0;
                double oiNumber = 0;
                RaldeVia.MiraVex.Blottersettings Blotterproperties = new RaldeVia.MiraVex.Blottersettings();
                // Rows whose OI cell is 0 or does not parse are skipped and do not advance RowNo.
                // Example: rows holding OI 5, a blank and OI 7 give 5 at position 0 and 7 at
                // position 1.
                for (int rowindex = 0; rowindex < fpMainSheet.NonEmptyRowCount; rowindex++)
                {

                    oiNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[rowindex, fpMainSheet.Columns[OINumber].Index].Text);

                    if (oiNumber != 0)
                    {
                        Blotterproperties.OIB_ROWNO = RowNo;
                        Blotterproperties.OIB_BOLD = fpMainSheet.Rows[rowindex].Font.Bold;
                        Blotterproperties.OIB_ITALIC = fpMainSheet.Rows[rowindex].Font.Italic;
                        Blotterproperties.OIB_STRIKEOUT = fpMainSheet.Rows[rowindex].Font.Strikeout;
                        Blotterproperties.OIB_UNDERLINE = fpMainSheet.Rows[rowindex].Font.Underline;
                        Blotterproperties.OIB_HIDE = (!(fpMainSheet.Rows[rowindex].Visible));

                        // A second row with the same OI makes Add throw. The catch logs it, and
                        // the entries collected so far are returned.
                        _BlotterProperties.Add(oiNumber, Blotterproperties);
                        RowNo++;
                    }

                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTrading, "FillRowSequence", "", err);
            }
            return _BlotterProperties;
        }

        /// <summary>
        /// Returns a new table in the blotter's column layout. Rows whose OI appears in sortList
        /// come first, in the order the dictionary enumerates, followed by all other rows in their
        /// original order. Example: data OIs 3, 1, 2 with sortList keys 2, 3 gives 2, 3, 1.
        /// </summary>
        public DataTable SortOIDataCollection(DataTable blotterdata, Dictionary<double, RaldeVia.MiraVex.Blottersettings> sortList)
        {
            DataTable dtBlotterData = GetOITableStructure();
            // Captures the source rows before any reordering; the second pass walks this array.
            DataRow[] dr = blotterdata.Select(); ;
            try
            {
                // An empty sortList returns the input table itself rather than a copy.
                if (sortList.Count <= 0)
                {
                    dtBlotterData = blotterdata;
                    return dtBlotterData;
                }

                foreach (KeyValuePair<double, RaldeVia.MiraVex.Blottersettings> kvp in sortList)
                {
                    for (int i = 0; i < blotterdata.Rows.Count;i++)
                    {
                        // The match compares the double key's string form with the cell's string
                        // form. Only the first row with each listed OI is copied, and listed OIs
                        // absent from the data are skipped.
                        if(blotterdata.Rows[i][OINumber].ToString() == kvp.Key.ToString())
                        {
                            object[] obj = blotterdata.Rows[i].ItemArray;
                            // ItemArray is added by position, so the source table must have the
                            // same column order and compatible types as GetOITableStructure.
                            dtBlotterData.Rows.Add(obj);
                            break;
                        }
                    }
                }

                // Despite its name, isNewOI is true when the row's OI is already in sortList.
                // Those rows were placed in the first pass and are skipped here.
                bool isNewOI =false;
                foreach (DataRow drBlotterData in dr)
                {
                    isNewOI = false;
                    foreach (KeyValuePair<double, RaldeVia.MiraVex.Blottersettings> kvp in sortList)
                    {
                        if (kvp.Key.ToString() == drBlotterData[OINumber].ToString())
                        {    
                            isNewOI = true;
                            break;
                        }
                    }
                    if (isNewOI == false)
                    {
                        object[] obj = drBlotterData.ItemArray;
                        // Rows not in sortList are appended after the listed rows, keeping their
                        // source order.
                        dtBlotterData.Rows.Add(obj);
                    }
                }


            }
            catch (Exception ex)
            {
                // On error the partly filled table is returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTrading, "SortOIDataCollection", "", ex);
            }
            return dtBlotterData;
        }

        /// <summary>
        /// Builds the empty column layout of the OI blotter table. The column order matters because
        /// SortOIDataCollection copies rows by position. If two name fields hold the same text, Add
        /// throws, and the partial table is returned after logging.
        /// </summary>
        public DataTable GetOITableStructure()
        {
            DataTable dtOIBlotter = new DataTable();

            try
            {
                dtOIBlotter.Columns.Add(OINumber, typeof(double));
                dtOIBlotter.Columns.Add("OIB_SL_NO", typeof(Int32));
                dtOIBlotter.Columns.Add(OMSId, typeof(String));
                dtOIBlotter.Columns.Add("OIB_ORIGCLORD_ID", typeof(String));
                dtOIBlotter.Columns.Add("OIB_USER_ID", typeof(int));
                dtOIBlotter.Columns.Add(DealerId, typeof(int));
                dtOIBlotter.Columns.Add(ClientID, typeof(String));
                dtOIBlotter.Columns.Add(Transcode, typeof(Double));
                dtOIBlotter.Columns.Add("OIB_STATUS", typeof(String));
                dtOIBlotter.Columns.Add(ExchangeId, typeof(String));
                dtOIBlotter.Columns.Add(SecurityId, typeof(String));
                dtOIBlotter.Columns.Add(SecurityName, typeof(String));
                dtOIBlotter.Columns.Add(Instrument, typeof(String));
                dtOIBlotter.Columns.Add(ExpiryDate, typeof(String));
                dtOIBlotter.Columns.Add(OptionType, typeof(String));
                dtOIBlotter.Columns.Add(StrikePrice, typeof(Double));
                dtOIBlotter.Columns.Add(ProductId, typeof(String));
                dtOIBlotter.Columns.Add(Side, typeof(String));
                dtOIBlotter.Columns.Add(OrderQuantity, typeof(Double));
                dtOIBlotter.Columns.Add(PreviousQuantity, typeof(Double));
                dtOIBlotter.Columns.Add(NSEOutQty, typeof(Double));
                dtOIBlotter.Columns.Add(BSEOutQty, typeof(Double));
                dtOIBlotter.Columns.Add(OrderType, typeof(String));
                dtOIBlotter.Columns.Add(LimitPrice, typeof(Double));
                dtOIBlotter.Columns.Add("OIB_CURRENCY", typeof(String));
                dtOIBlotter.Columns.Add("OIB_TIMEINFORCE", typeof(String));
                dtOIBlotter.Columns.Add(DealingInstruction, typeof(String));
                dtOIBlotter.Columns.Add("OIB_ERROR_CODE", typeof(int));
                dtOIBlotter.Columns.Add(OrderReceiptTime, typeof(String));
                dtOIBlotter.Columns.Add("OIB_INT_TRANSACTTIME", typeof(string));
                dtOIBlotter.Columns.Add("OIB_TRANSACTTIME", typeof(string));
                dtOIBlotter.Columns.Add(VwapType, typeof(int));
                dtOIBlotter.Columns.Add(VwapStartDate, typeof(String));
                dtOIBlotter.Columns.Add(VwapStart, typeof(String));
                dtOIBlotter.Columns.Add(VwapEnd, typeof(String));
                dtOIBlotter.Columns.Add("OIB_SEQNO", typeof(Double));
                //Columns to Keep VWAP TWAP Values
                dtOIBlotter.Columns.Add(BseVwap, typeof(Double));
                dtOIBlotter.Columns.Add(NseVwap, typeof(Double));
                dtOIBlotter.Columns.Add(AllVwap, typeof(Double));
                dtOIBlotter.Columns.Add(NSEBaseVolume, typeof(Double));
                dtOIBlotter.Columns.Add(BSEBaseVolume, typeof(Double));
                dtOIBlotter.Columns.Add(CarryForward, typeof(String));
                dtOIBlotter.Columns.Add(D2, typeof(String));
                dtOIBlotter.Columns.Add(ExecutedQty, typeof(Double));
                dtOIBlotter.Columns.Add(AveragePrice, typeof(Double));
                dtOIBlotter.Columns.Add(Source, typeof(String));
                dtOIBlotter.Columns.Add("OIB_SALESTRADER_ID", typeof(Int32));
                dtOIBlotter.Columns.Add("OIB_DSALESTRADER_ID", typeof(Int32));
                dtOIBlotter.Columns.Add("OIB_DISC_QTY", typeof(double));
                dtOIBlotter.Columns.Add("OIB_SETTLOR", typeof(String));
                dtOIBlotter.Columns.Add("OIB_EXECUTION_TIME", typeof(Int64));
                dtOIBlotter.Columns.Add("OIB_AUTO_FORWARD", typeof(String));
                dtOIBlotter.Columns.Add(NSEBaseAvgPrice, typeof(Double));
                dtOIBlotter.Columns.Add(BSEBaseAvgPrice, typeof(Double));
                dtOIBlotter.Columns.Add("OIB_TRIGGER_PRICE", typeof(Double));
                dtOIBlotter.Columns.Add("OIB_SERIES_ID", typeof(String));
                dtOIBlotter.Columns.Add(nseStopVol, typeof(Double));
                dtOIBlotter.Columns.Add(bseStopVol, typeof(Double));
                dtOIBlotter.Columns.Add(SPREAD_IND, typeof(String));
                dtOIBlotter.Columns.Add(SECURITY_ID1, typeof(String));
                dtOIBlotter.Columns.Add(EXPDATE1, typeof(String));
                dtOIBlotter.Columns.Add(COMB_EXPDATE, typeof(String));
                dtOIBlotter.Columns.Add(TOT_EXEC_QTY1, typeof(double));
                dtOIBlotter.Columns.Add(AVG_PRICE1, typeof(double));
                dtOIBlotter.Columns.Add(AVG_PRICE2, typeof(double));
                dtOIBlotter.Columns.Add("OIB_ALGO_REM_QTY", typeof(double));
                dtOIBlotter.Columns.Add("OIB_ALGO_OUT_AT_EXCH", typeof(double));
                dtOIBlotter.Columns.Add("OIB_ALGO_TRD_QTY", typeof(double));
                // The last column holds the "<strategy>|Algo" text that UpdateBlotterOnFixAlgoResp
                // writes to the sheet.
                dtOIBlotter.Columns.Add(fixAlgoOI, typeof(string));//Added for DSA
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORTrading, "GetOITableStructure", "", ex);
            }
            return dtOIBlotter;
        }
    }
}
