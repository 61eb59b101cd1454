/*
 * Handles order-instruction events on the blotter grid. It records the VWAP end time and stop
 * volumes, routes queue pick-up updates by user type, and sends accept/reject acknowledgement
 * packets. A reject request is moved to the UI thread and then handed to a worker thread. For each
 * serial-number row of the order instruction, that worker synchronously invokes Sendackrejreqall
 * on the UI thread and then polls the shared RejectResponse flag until it is false.
 * Sendackrejreqall clears that flag on every path that returns without sending and in its
 * exception handler, but leaves it set after a packet is sent and the row is marked Transit.
 */
using System;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.MiraVex;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : System.Windows.Forms.Form
    {
        #region Setting VWAP end time to OIB_VWAPET
        /// <summary>
        /// Stamps the VWAP end time once for a Reported row whose VWAP type is Deal-Rept or
        /// Exe-Rept, writes the same time to OIB_VWAPET, then stores the NSE and BSE stop volumes.
        /// tag selects the grid row and oinumber keys every update. Because the grid cell is filled
        /// before the database writes, a later call finds it non-empty and does nothing, even if a
        /// write threw.
        /// </summary>
        private void SetVWAPEndTime(string tag, string status, double oinumber)
        {

            string StrSQLSVEWR = string.Empty;

            double dblSTopNseVol = 0;
            double dblStopBseVol = 0;

            try
            {
                // The empty-end-time test is what limits the stamp to one per row. The model row
                // found by tag is converted to a view row so the cell lookup follows the sheet's
                // current display order.
                if (status == "Reported" && fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[VwapEnd].Index].Text == string.Empty)
                {
                    if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[VwapType].Index].Text == "Deal-Rept"
                        || fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[VwapType].Index].Text == "Exe-Rept")
                    {

                        // "hh:mm:ss tt" is a 12-hour clock with an AM/PM designator, for example
                        // 02:05:09 PM.
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[VwapEnd].Index].Text = DateTime.Now.ToString("hh:mm:ss tt");

                      
                        // OIB_VWAPET receives the time as text in the same 12-hour format shown in
                        // the grid.
                        StrSQLSVEWR = "Update ORDER_INSTRUCTION set OIB_VWAPET= '" + DateTime.Now.ToString("hh:mm:ss tt") + "'";
                        StrSQLSVEWR = StrSQLSVEWR + " Where OIB_INT_ORDINSTRUCT_ID = " + oinumber;
                        clsBALCommon.gobjclsFunction.ExecuteReader(StrSQLSVEWR);

                        // The stop volumes come from the grid's NSE and BSE volume cells. Whatever
                        // value the conversion helper yields for that text decides which branch
                        // runs below.
                        dblSTopNseVol= clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[NSEVolume].Index].Text);
                        dblStopBseVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[BSEVolume].Index].Text);

                        // A nonzero grid volume is written as is; for example, 500 sets
                        // OIB_NSE_STOP_VOL=500. A zero copies OIB_NSEBASE_VOL from the same row
                        // instead.
                        if (dblSTopNseVol!=0)
                        {
                            StrSQLSVEWR = "Update ORDER_INSTRUCTION set ";
                            StrSQLSVEWR = StrSQLSVEWR + " OIB_NSE_STOP_VOL="+dblSTopNseVol;
                            StrSQLSVEWR = StrSQLSVEWR + " Where OIB_INT_ORDINSTRUCT_ID = " + oinumber;
                            clsBALCommon.gobjclsFunction.ExecuteReader(StrSQLSVEWR);
                        }
                        else
                        {
                            StrSQLSVEWR = "Update ORDER_INSTRUCTION set ";
                            StrSQLSVEWR = StrSQLSVEWR + " OIB_NSE_STOP_VOL= OIB_NSEBASE_VOL";
                            StrSQLSVEWR = StrSQLSVEWR + " Where OIB_INT_ORDINSTRUCT_ID = " + oinumber;
                            clsBALCommon.gobjclsFunction.ExecuteReader(StrSQLSVEWR);
                        }

                        // Same rule for BSE: a nonzero grid volume is stored directly, and zero
                        // falls back to OIB_BSEBASE_VOL.
                        if (dblStopBseVol!=0)
                        {
                            StrSQLSVEWR = "Update ORDER_INSTRUCTION set ";
                            StrSQLSVEWR = StrSQLSVEWR + " OIB_BSE_STOP_VOL=" + dblStopBseVol;
                            StrSQLSVEWR = StrSQLSVEWR + " Where OIB_INT_ORDINSTRUCT_ID = " + oinumber;
                            clsBALCommon.gobjclsFunction.ExecuteReader(StrSQLSVEWR);
                        }
                        else
                        {
                            StrSQLSVEWR = "Update ORDER_INSTRUCTION set ";
                            StrSQLSVEWR = StrSQLSVEWR + " OIB_BSE_STOP_VOL= OIB_BSEBASE_VOL";
                            StrSQLSVEWR = StrSQLSVEWR + " Where OIB_INT_ORDINSTRUCT_ID = " + oinumber;
                            clsBALCommon.gobjclsFunction.ExecuteReader(StrSQLSVEWR);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller gets no signal that any update
                // failed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLogging, "frmBlotter-SetVWAPEndTime", string.Empty, ex);
            }
        }
        #endregion

        #region Internal Functions For Accepting From Q
        /// <summary>
        /// Queue pick-up notification. When raised off the UI thread it re-enters itself through
        /// Invoke, because the grid must be touched on the thread that owns it. OIs not present in
        /// tag2tagMap are ignored. User type "H" updates the sales-trader view, and every other
        /// type updates the trader view.
        /// </summary>
        private void PickFromQRequest_Raised(BlotterUpdatedDetails blotterUpdatedDetail)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI-thread call finishes, and the return stops the body
                // from running a second time on the original thread.
                this.Invoke(new PickFromQ(PickFromQRequest_Raised), new object[] { blotterUpdatedDetail }); return;
            }

            if (tag2tagMap.ContainsKey(blotterUpdatedDetail.OIB_ID))
            {
                string tag = tag2tagMap[blotterUpdatedDetail.OIB_ID];
                //Updating the Sales trader order blotter grid
                if (clsVariables.gstrUserType == 'H'.ToString())
                    UpdateStatusQSalesTrader(blotterUpdatedDetail, tag);
                else UpdateStatusQTrader(blotterUpdatedDetail, tag);
            }
        }
        #endregion

        #region Internal Functions For RejectRequest
        /// <summary>
        /// Reject request entry point. After moving to the UI thread it starts a separate thread,
        /// because OnRejectRequestRaised sleeps in a loop waiting for RejectResponse. Running that
        /// loop on the UI thread would stop the form from processing messages while it waits.
        /// </summary>
        private void RejectRequestraised(RejectReq RejectRequest)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RejectRequest(RejectRequestraised), new object[] { RejectRequest }); return;
            }

            // A newly created Thread is a foreground thread by default, so the process stays alive
            // until the wait loop ends.
            System.Threading.Thread responseThread = new System.Threading.Thread(OnRejectRequestRaised);
            responseThread.Start(RejectRequest);
        }

        /// <summary>
        /// Worker-thread body: sends one acknowledgement per serial-number row of the OI, strictly
        /// one after another.
        /// </summary>
        private void OnRejectRequestRaised(object request)
        {
            RejectReq rejectRequest = (RejectReq)request;
            // Each returned row contributes its OIB_SL_NO as the serial number for one
            // Sendackrejreqall call. A null or empty table sends nothing, but still reaches the
            // flag resets below.
            DataTable MulRowData = clsBALCommon.gobjclsorderBlotter.GetOIMulRow(rejectRequest.OINumber,rejectRequest.SerialNumber);
             if(MulRowData != null)
             {
                 if(MulRowData.Rows.Count>0 )
                 {
                     for (int i = 0; i < MulRowData.Rows.Count; i++)
                     {
                         // The flag is raised before each call so the wait below knows a response
                         // is pending. Sendackrejreqall lowers it itself on every path that
                         // returns without sending.
                         clsBALCommon.gobjclsVariable.RejectResponse = true; 
                         // Invoke runs Sendackrejreqall on the UI thread and blocks until it
                         // returns, so the lambda reads the current value of i before the loop
                         // advances.
                         this.Invoke(new Action(() => Sendackrejreqall(rejectRequest.isAccepted, rejectRequest.OINumber, clsBALCommon.gobjclsFunction.ConvertToInt(MulRowData.Rows[i]["OIB_SL_NO"].ToString()))));
                         // Polls every 5 ms with no time limit. After a packet is sent, the loop
                         // continues until RejectResponse is set to false.
                         while (clsBALCommon.gobjclsVariable.RejectResponse == true)
                         {
                             System.Threading.Thread.Sleep(5);
                         }
                     }
                 }
             }

             // Both result flags are reset once all rows are processed, including when no rows
             // were found.
             clsBALCommon.gobjclsVariable.RejectResponseAccepted = false;
             clsBALCommon.gobjclsVariable.RejectResponseCancelled = false;
         }
        #endregion


       #region Internal Functions For Second levelApproval/reject
        /// <summary>
        /// Second-level approval or rejection: forwards the accept flag and status to
        /// SendAcceptRejectRequest on the calling thread, with no Invoke.
        /// </summary>
        private void SendAcceptRejectRequestraised(AcceptRejectRequest AccRejReq)
        {
            SendAcceptRejectRequest(AccRejReq.isAccepted, AccRejReq.Status);
            
        }
        #endregion

        #region Sendackrejreq
        /// <summary>
        /// Builds and sends one FIX_OI_REQ_ACK_REJ packet for an OI serial. Grid fields are read
        /// from the row mapped by tag2tagMap, and order fields from the database row for oiNumber
        /// and serialNumber. The transaction code is chosen from the status, source and accept
        /// flag. Must run on the UI thread, since it reads and writes fpMainSheet.
        /// </summary>
        private void Sendackrejreqall(bool isAccepted, double oiNumber, int serialNumber)
        {
            try
            {
                
            InteractiveStructure.FIX_OI_REQ_ACK_REJ FIXOIAckRej=new InteractiveStructure.FIX_OI_REQ_ACK_REJ();
            string Tag;
            string strInstrument;
            string securityid ;
            
            string clientId ;
            string salestraderId;
            string exchangeId;
            DataTable oiRow;
            string strSource;
            string strStatus;
            string Orders = string.Empty;
            bool _isOISliced;
            DataTable _dtLastDealingRow; 
            double dblNSEOutQty = 0;
            double dblBSEOutQty = 0;

            // An OI with no grid row sends nothing and clears RejectResponse (see the final else).
            if (tag2tagMap.ContainsKey(oiNumber))
                {
                    Tag = tag2tagMap[oiNumber];
                    securityid = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[Tag].Index), fpMainSheet.Columns[SecurityId].Index].Text;
                    strInstrument = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[Tag].Index), fpMainSheet.Columns[Instrument].Index].Text;
                    strSource = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[Tag].Index), fpMainSheet.Columns[Source].Index].Text;
                    exchangeId = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[Tag].Index), fpMainSheet.Columns[ExchangeId].Index].Text;
                    // Order data comes from the serial-specific database row, while security,
                    // instrument, source and exchange come from the grid.
                    oiRow = clsBALCommon.gobjclsorderBlotter.GetOIRow(oiNumber, serialNumber);
                    if(oiRow != null)
                    {
                        if(oiRow.Rows.Count>0)
                        {
                        // DataRow cells hold DBNull rather than null, and DBNull.ToString() gives
                        // an empty string. A missing sales trader therefore ends up as "", which
                        // the checks below treat the same as "0".
                        if(oiRow.Rows[0]["OIB_SALESTRADER_ID"]!= null)
                        {
                            salestraderId = oiRow.Rows[0]["OIB_SALESTRADER_ID"].ToString();
                        }
                        else
                        {
                            salestraderId=string.Empty;
                        }
                            
                            // Text fields are right-padded with spaces into fixed-width char
                            // arrays: 68 for ClOrdId, 30 for AccountID, 4 for Currency, 255 for
                            // Text, 1 for TimeInForce and 12 for SecurityId.
                            FIXOIAckRej.ClOrdId = oiRow.Rows[0][OMSId].ToString().PadRight(68).ToCharArray();
                      
                      clientId= oiRow.Rows[0][ClientID].ToString();
                     FIXOIAckRej.AccountID = clientId.PadRight(30).ToCharArray();
                    FIXOIAckRej.Currency = oiRow.Rows[0]["OIB_CURRENCY"].ToString().PadRight(4).ToCharArray();
                    FIXOIAckRej.Text = oiRow.Rows[0][DealingInstruction].ToString().PadRight(255).ToCharArray();
                    FIXOIAckRej.TimeInForce = oiRow.Rows[0]["OIB_TIMEINFORCE"].ToString().PadRight(1).ToCharArray();
                    // This is an unboxing cast, so a DBNull or non-double limit price throws. The
                    // catch block then logs the error and clears RejectResponse.
                    FIXOIAckRej.Price = (double)oiRow.Rows[0][LimitPrice];
                    FIXOIAckRej.SchTime = 0;
                    FIXOIAckRej.SecurityId = securityid.PadRight(12).ToCharArray();

                    // A DBNull spread indicator becomes an empty string, which maps to 0 below.
                    string sSpread_ind = oiRow.Rows[0][SPREAD_IND] == System.DBNull.Value ? string.Empty : oiRow.Rows[0][SPREAD_IND].ToString();
                    
                    // "NL", "0" or empty give 0, and "SS" or "1" give 1. Any other value leaves
                    // SpreadIndicator as it was when the packet was constructed.
                    if (sSpread_ind == "NL" || sSpread_ind == "0" || sSpread_ind == string.Empty)
                    {
                        FIXOIAckRej.SpreadIndicator = 0;
                    }
                    else if (sSpread_ind == "SS" || sSpread_ind == "1")
                    {
                        FIXOIAckRej.SpreadIndicator = 1;
                    }
                    
                    FIXOIAckRej.SecurityId1 = oiRow.Rows[0][SECURITY_ID1].ToString().PadRight(12).ToCharArray();
                  
                    // The status that drives the code choice is read from the database row, not
                    // from the grid.
                    strStatus = oiRow.Rows[0]["OIB_STATUS"].ToString();

                    // Acceptance codes: sources "3" and "1" take the plain codes, while "9" and
                    // "4" take the CVD variants. A source outside these four leaves
                    // InternalTransCode unset.
                    if (isAccepted == true)
                    {
                        switch (strStatus)
                        {
                            
                            case "Assigned": if (strSource == "3" || strSource == "1")
                                {
                                    FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIACCREJ;
                                }
                                else if (strSource == "9" || strSource =="4")
                                {
                                    FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIACCREJCVD;
                                }
                                break;



                            case "AmendReq": if (strSource == "3" || strSource == "1")
                                {
                                    FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIAMDACC;
                                }
                                else if (strSource == "9" || strSource == "4")
                                {
                                    FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIAMDACCCVD;
                                }
                                break;
                            // When accepting a reassign from source 3 or 1 with no sales trader
                            // (empty or "0"), the code is FIXOIREASGNREJSAL. Otherwise it is
                            // FIXOIREASGNCVD.
                            case "ReassignReq": if (strSource == "3"|| strSource == "1")
                                {
                                    if((salestraderId  == string.Empty || salestraderId == "0"))
                                    {
                                        FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIREASGNREJSAL;
                                    }
                                    else
                                    {
                                        FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIREASGNCVD;
                                    }
                                    
                                }
                                
                                else if (strSource == "9"  || strSource == "4" )
                                {
                                    FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIREASGNCVD;
                                }
                                break;
                            case "CancelReq": if (strSource == "3" || strSource == "1")
                                {
                                    FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOICNLACC;
                                }
                                else if (strSource == "9" || strSource == "4")
                                {
                                    FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOICNLACCCVD;
                                }
                                 
                                break;
                            // Any status other than the four handled ones shows a retry prompt.
                            // Execution then continues to build the rest of the packet.
                            default: clsBALCommon.gobjclsFunction.MessageBoxShow("Please try again", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                        }
                    }
                    else
                    {
                        // Rejection codes: for sources 3 and 1, a missing sales trader selects the
                        // SAL variant. Sources 9 and 4 always take the non-SAL code.
                        switch (strStatus)
                        {
                            case "Assigned":
                                if (strSource == "3" || strSource == "1")
                                {
                                    if ((salestraderId == string.Empty || salestraderId == "0"))
                                    {
                                        FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIREJSAL;
                                    }
                                    else
                                    {

                                        FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIREJ;
                                    }
                                }
                                else if (strSource == "9" || strSource == "4")
                                {
                                    FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIREJ;
                                }
                                break;
                            case "AmendReq": if (strSource == "3" || strSource == "1")
                                {

                                    if ((salestraderId == string.Empty || salestraderId == "0"))
                                    {
                                        FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIAMDREJSAL;
                                    }
                                    else
                                    {
                                        FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIAMDREJ;
                                    }
                                }
                                else if (strSource == "9" || strSource == "4")
                                {
                                    FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIAMDREJ;
                                    }
                                break;
                            // For a reassign rejected from source 3 or 1 with no sales trader, the
                            // code set is FIXOIAMDREJSAL, the same code used for the amend case.
                            case "ReassignReq": if (strSource == "3" || strSource == "1")
                                {
                                    if ((salestraderId == string.Empty || salestraderId == "0"))
                                    {
                                        FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIAMDREJSAL;
                                    }
                                    else
                                    {
                                        FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIREASGNREJ;
                                    }
                                }
                                else if (strSource == "9" || strSource == "4")
                                {
                                    FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOIREASGNREJ;
                                }
                                break;
                            case "CancelReq": if (strSource == "3" || strSource == "1")
                                {
                                    if ((salestraderId == string.Empty || salestraderId == "0"))
                                    {
                                        FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOICNLREJSAL;
                                    }
                                    else
                                    {
                                        FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOICNLREJ;
                                    }
                                }
                                else if (strSource == "9" || strSource == "4")
                                {
                                    FIXOIAckRej.IntReqHeader.InternalTransCode = (short)BRAVERELTransactionCode.FIXOICNLREJ;
                                }
                                break;

                               
                            default: clsBALCommon.gobjclsFunction.MessageBoxShow("Please try again", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                        }
                    }

                    // The header exchange is always "NSE". The Exchange field is set only when the
                    // grid exchange is NSE, BSE or ALL, and otherwise keeps its constructed value.
                    FIXOIAckRej.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    if (exchangeId == "NSE" || exchangeId == "BSE" || exchangeId == "ALL")
                    {
                        FIXOIAckRej.Exchange = exchangeId.PadRight(6).ToCharArray();
                    }

                    // Instrument "EQUITY" gives segment E; every other value, including empty,
                    // gives D.
                    if (strInstrument == "EQUITY")
                    {
                        FIXOIAckRej.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else
                    {
                        FIXOIAckRej.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    } 

                    // Convert.ToInt32 throws on a non-numeric user id, and the exception is
                    // handled by the catch block.
                    FIXOIAckRej.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    FIXOIAckRej.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                    FIXOIAckRej.InternalOINumber = oiNumber;
                    FIXOIAckRej.SerialNumber = (short)serialNumber;
                    // MsgLength is the marshalled size of the whole structure. It is computed
                    // before Twiddle runs and is independent of field contents.
                    FIXOIAckRej.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(FIXOIAckRej);
                        FIXOIAckRej.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(oiRow.Rows[0]["OIB_SEQNO"].ToString());

                        // Accepting a cancel or reassign is guarded first; any reason to stop
                        // returns without sending and clears RejectResponse. The & operator
                        // evaluates both bool operands and gives the same result as &&.
                        if((strStatus == "CancelReq" || strStatus == "ReassignReq") & (isAccepted == true))
                        {
                            _dtLastDealingRow = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(oiNumber);
                            _isOISliced = clsBALCommon.gobjclsorderBlotter.IsOISliced(oiNumber);

                            // Without a last dealing row, only the sliced check applies, and the
                            // frozen and in-transit order checks are skipped.
                            if(_dtLastDealingRow != null)
                            {
                                if(_dtLastDealingRow.Rows.Count > 0)
                                {
                                // DBNull outstanding quantities leave the value at 0.
                                if(_dtLastDealingRow.Rows[0][NSEOutQty] != DBNull.Value)
                                {
                                    dblNSEOutQty = (double)_dtLastDealingRow.Rows[0][NSEOutQty];
                                }
                                if(_dtLastDealingRow.Rows[0][BSEOutQty] != DBNull.Value)
                                {
                                    dblBSEOutQty = (double)_dtLastDealingRow.Rows[0][BSEOutQty];
                                }
                                }
                                // Outstanding quantity on either exchange, or a sliced OI, opens
                                // the OI query screen instead of sending. For example, NSE 100
                                // plus BSE 0 gives 100, which is nonzero, so the query screen
                                // opens.
                                if((dblNSEOutQty + dblBSEOutQty !=0 || _isOISliced == true) & isAccepted == true)
                                {
                                    clsBALCommon.gobjclsVariable.RejectResponse = false;
                                    SHOW_OIQRY_FROM_ORDERBLOTTER(oiNumber, strInstrument, false, false, string.Empty, string.Empty); 
                                    return;
                                }
                                // Equity OIs are checked against ORDERS and other non-empty
                                // instruments against DRV_ORDERS. An empty instrument leaves the
                                // table name empty.
                                if(strInstrument == "EQUITY")
                                {
                                Orders = "ORDERS";                                    
                                }
                                else if( strInstrument !=string.Empty)
                                {                                    
                                Orders = "DRV_ORDERS";
                                }
                                
                                // strStatus is reused here as an order status. Orders in status Z
                                // are reported as frozen and stop the send.
                                strStatus = "Z";
                                if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(oiNumber,Orders,strStatus ) == true)
                                {
                                    clsBALCommon.gobjclsVariable.RejectResponse = false;
                                   clsBALCommon.gobjclsFunction.MessageBoxShowReturn("There are frozen orders for this OI in your order book",MessageBoxIcon.Question);                           
                                    return;

                                }
                                // Orders in status E are reported as in transit and also stop the
                                // send.
                                strStatus = "E";
                                if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(oiNumber,Orders,strStatus ) == true)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("There are orders in transit for this OI in your order book!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    clsBALCommon.gobjclsVariable.RejectResponse = false;
                                    return;
                                }                                 

                            }
                            else 
                            {
                                if(_isOISliced == true & isAccepted == true)
                                {
                                    clsBALCommon.gobjclsVariable.RejectResponse = false;
                                    SHOW_OIQRY_FROM_ORDERBLOTTER(oiNumber, strInstrument, false, false, string.Empty, string.Empty); 
                                    return;
                                }
                            }
                        }

                     // Twiddle runs after every field, including MsgLength and SeqNo, has been
                     // set, and immediately before serialization.
                     FIXOIAckRej.Twiddle();
                    
                    // The packet's raw bytes are sent through the MDI form's SendDataToOrs.
                    byte[] buffer = clsBALCommon.RawSerialize(FIXOIAckRej);
                    clsMain.gobjFrmMdi.SendDataToOrs(buffer);
                    
                    // The grid cell and the database status are both set to Transit.
                    // RejectResponse stays true here, so the worker loop keeps waiting.
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[Tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = "Transit";
                   
                    clsBALCommon.gobjclsorderBlotter.UpdateOIStatus(oiNumber, serialNumber, "Transit");

                    oiRow = null;
                    _dtLastDealingRow = null;

                        }
                else
                {
                        // An empty OI row sends nothing and releases the waiting loop.
                        clsBALCommon.gobjclsVariable.RejectResponse = false;
                }
            }
                    else
                    {
                        // A null OI row sends nothing and releases the waiting loop.
                        clsBALCommon.gobjclsVariable.RejectResponse = false;
                    }
                }
                else
                {
                    // No grid mapping for the OI: nothing is sent and the waiting loop is
                    // released.
                    clsBALCommon.gobjclsVariable.RejectResponse = false;
                }
           }
            catch (Exception ex)
            {
                // Clearing RejectResponse after logging ensures an exception still ends the
                // polling loop in OnRejectRequestRaised.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLogging, "frmBlotter-Sendackrejreqall", string.Empty, ex);
                clsBALCommon.gobjclsVariable.RejectResponse = false;
            }
        }
        #endregion
   }
}
