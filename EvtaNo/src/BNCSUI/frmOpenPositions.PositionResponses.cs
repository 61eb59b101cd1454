/*
 * Handles the open-position screen's server responses and fills its grid from them. Socket
 * callbacks arrive off the UI thread and re-post themselves with BeginInvoke. Each packet is then
 * decoded into a response structure. Position records are buffered in lstOpenPosition until a
 * record marked "T" closes a query, and then PopulateToSpread writes the rows and keys each
 * security for live prices. queryCount counts queries still outstanding and gates the View button,
 * so each query must end in an error, an empty reply or a "T" record. UnSubscribeEvents detaches
 * the form's socket and broadcast handlers.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmOpenPositions : Form
    {
        #region Variables

        /// <summary>
        /// Matches the byte-array handler signature, so a handler called on a socket thread can
        /// re-post itself to the UI thread through BeginInvoke.
        /// </summary>
        private delegate void PopulateOpenPositionResp(byte[] background);

        #endregion

        #region Events

        /// <summary>
        /// Removing a freshly built delegate works because delegates compare equal by target and
        /// method. All removals share one try block, so an exception on any line skips the removals
        /// after it and is only logged.
        /// </summary>
        void UnSubscribeEvents()
        {
            try
            {
                UnsubifSubbed();
                DbUpdate.UpdatedOpenPosition -= UpdateSelForm;
                mobjSocketLayer.TC_INT_LTP_NETPOSITION_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_OpenPOSITION_RESP);

                mobjSocketLayer.TC_INT_DRV_CUMM_POSITION_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DRV_CUMM_POSITION_RESP);
                mobjSocketLayer.TC_INT_EMARGIN_DELIVERY_CONVERT_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EMARGIN_DELIVERY_CONVERT_RESP);
                mobjSocketLayer.TC_INT_CUMM_OPEN_POSITION_DATA_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_CUMM_OPEN_POSITION_DATA_RESP);
                mobjSocketLayer.TC_INT_OPEN_POSITION_CUMM_DATA_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OPEN_POSITION_CUMM_DATA_RESP_Recieved);
                mobjBroadcastSocketLayer.OnMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMBPBcastArrival);
                mobjBroadcastSocketLayer.OnMKTWatchBSEBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MKTPIC_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival);
                mobjBroadcastSocketLayer.OnMKTWatchBcastArrival -= new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBcastArrival);
                // The asset MBP event shares the MBP handler with OnMBPBcastArrival, so both
                // events must be detached for that handler to stop firing.
                mobjBroadcastSocketLayer.OnMBPAssetBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMBPBcastArrival);
                mobjBroadcastSocketLayer.OnMKTWatchCdxBcastArrival -= new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival);
                // The broadcast layer reference is dropped after its last removal; the lines after
                // it only touch mobjSocketLayer.
                mobjBroadcastSocketLayer = null;
                mobjSocketLayer.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received);
                mobjSocketLayer.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI_LOG, string.Empty, " UnSubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.DISPLAY_ERROR, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Handles one packet of an open-position query. "D" records are buffered while a query is
        /// outstanding. A "T" record is also added and then flushes the buffer to the grid, so a
        /// query answered with D, D, T yields three rows and lowers queryCount by one. Error and
        /// empty replies also lower queryCount by one.
        /// </summary>
        private void mobjSocketLayer_TC_INT_OPEN_POSITION_DATA_RESP(byte[] openpos)
        {
            // The controls below may only be touched on the UI thread, so the packet is re-posted
            // there and this call returns at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PopulateOpenPositionResp(mobjSocketLayer_TC_INT_OPEN_POSITION_DATA_RESP), new object[] { openpos });
                return;
            }
            try
            {
                INT_OPEN_POSITION_DATA_RESP intresp = new INT_OPEN_POSITION_DATA_RESP();
                intresp = StructureFactory<INT_OPEN_POSITION_DATA_RESP>.GetStructure(openpos);
                // Twiddle is applied before any field is read; the header, record count and
                // DataType are checked only after it.
                intresp.Twiddle();
                if (intresp.IntRespHeader.ErrorId != 0)
                {
                    // An error reply ends its query, but View comes back only when no queries
                    // remain: with queryCount at 2, one error leaves it at 1 and View stays
                    // disabled.
                    queryCount--;
                    lblErrormsg.Text = "The Error Id is" + intresp.IntRespHeader.ErrorId;
                    if (queryCount == 0)
                        btnView.Enabled = true;
                    return;
                }
                else if (intresp.IntRespHeader.ErrorId == 0 && intresp.NoOfRecords == 0)
                {
                    queryCount--;
                    if (queryCount == 0)
                        btnView.Enabled = true;
                    lblErrormsg.Text = "No records found";
                    // Unlike the error branch, an empty reply re-enables View even when other
                    // queries are still pending.
                    btnView.Enabled = true;
                    return;
                }

                else if (clsBALCommon.gobjclsFunction.getString(intresp.DataType) == "D" && queryCount != 0)
                {
                    // A "D" record that arrives after queryCount has reached zero, or a record of
                    // any other DataType, is not buffered and falls through to the final check.
                    hasEntered = true;
                    respCount++;
                    lstOpenPosition.Add(intresp);
                }
                else if (clsBALCommon.gobjclsFunction.getString(intresp.DataType) == "T")
                {
                    hasEntered = true;
                    respCount++;
                    lstOpenPosition.Add(intresp);
                    // respCount is reset right after counting the closing record, so it only
                    // reflects the packets of the query in progress.
                    respCount = 0;
                    // PopulateToSpread reads lstOpenPosition, so the list must hold the closing
                    // record before this call and be replaced only after it.
                    PopulateToSpread();
                    EnableDisableConvert(false, disableBoth, string.Empty, string.Empty);
                    lstOpenPosition = new List<INT_OPEN_POSITION_DATA_RESP>();
                    queryCount--;
                }
                // Runs after every packet that did not return early; once no queries remain View
                // comes back, and if any record was ever buffered the buffer is replaced so the
                // next query starts empty. hasEntered is set but never cleared in this file.
                if (queryCount == 0)
                {
                    btnView.Enabled = true;
                    if (hasEntered == true)
                    {
                        lstOpenPosition = new List<INT_OPEN_POSITION_DATA_RESP>();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG_LOG, "frmOpenPositions_mobjSocketLayer_TC_INT_OPEN_POSITION_DATA_RESP", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.DISPLAY_ERROR, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }
        /// <summary>
        /// Same flow as the handler above, applied to cumulative open-position packets: "D" records
        /// are buffered and a "T" record flushes them, but EnableDisableConvert is not called after
        /// the flush.
        /// </summary>
        private void mobjSocketLayer_TC_INT_CUMM_OPEN_POSITION_DATA_RESP(byte[] openpos)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PopulateOpenPositionResp(mobjSocketLayer_TC_INT_CUMM_OPEN_POSITION_DATA_RESP), new object[] { openpos });
                return;
            }
            try
            {
                INT_OPEN_POSITION_DATA_RESP intresp = new INT_OPEN_POSITION_DATA_RESP();
                intresp = StructureFactory<INT_OPEN_POSITION_DATA_RESP>.GetStructure(openpos);
                intresp.Twiddle();
                if (intresp.IntRespHeader.ErrorId != 0)
                {
                    queryCount--;
                    lblErrormsg.Text = "The Error Id is" + intresp.IntRespHeader.ErrorId;
                    if (queryCount == 0)
                        btnView.Enabled = true;

                    return;
                }
                else if (intresp.IntRespHeader.ErrorId == 0 && intresp.NoOfRecords == 0)
                {
                    queryCount--;
                    if (queryCount == 0)
                        btnView.Enabled = true;
                    lblErrormsg.Text = "No records found";
                    btnView.Enabled = true;
                    return;
                }

                else if (clsBALCommon.gobjclsFunction.getString(intresp.DataType) == "D" && queryCount != 0)
                {
                    hasEntered = true;
                    respCount++;
                    lstOpenPosition.Add(intresp);
                }
                else if (clsBALCommon.gobjclsFunction.getString(intresp.DataType) == "T")
                {
                    hasEntered = true;
                    respCount++;
                    lstOpenPosition.Add(intresp);
                    respCount = 0;
                    PopulateToSpread();
                    lstOpenPosition = new List<INT_OPEN_POSITION_DATA_RESP>();
                    queryCount--;
                }
                if (queryCount == 0)
                {
                    btnView.Enabled = true;
                    if (hasEntered == true)
                    {
                        lstOpenPosition = new List<INT_OPEN_POSITION_DATA_RESP>();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG_LOG, "frmOpenPositions_mobjSocketLayer_TC_INT_CUMM_OPEN_POSITION_DATA_RESP ", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.DISPLAY_ERROR, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }

        /// <summary>
        /// Handles the reply to a convert-to-delivery request. btnOK is re-enabled whatever the
        /// outcome, and both branches then run the Cancel button's click handler directly.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EMARGIN_DELIVERY_CONVERT_RESP(byte[] Convert)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PopulateOpenPositionResp(mobjSocketLayer_TC_INT_EMARGIN_DELIVERY_CONVERT_RESP), new object[] { Convert });
                return;
            }
            try
            {
                INT_EMARGIN_DELIVERY_CONVERT_RESP intresp = new INT_EMARGIN_DELIVERY_CONVERT_RESP();
                intresp = StructureFactory<INT_EMARGIN_DELIVERY_CONVERT_RESP>.GetStructure(Convert);
                intresp.Twiddle();
                btnOK.Enabled = true;
                if (intresp.IntRespHeader.ErrorId != 0)
                {
                    // On error the server's return text is shown in lower case.
                    lblErrormsg.Text = (clsBALCommon.gobjclsFunction.getString(intresp.sRetStr)).ToLower();
                    this.btnCancel_Click(this, new EventArgs());
                    return;
                }

                else if (intresp.IntRespHeader.ErrorId == 0)
                {
                    lblErrormsg.Text = "Convert To Delivery successful.";
                    this.btnCancel_Click(this, new EventArgs());
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG_LOG, "frmOpenPosition_mobjSocketLayer_TC_INT_EMARGIN_DELIVERY_CONVERT_RESP", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.DISPLAY_ERROR, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }

        /// <summary>
        /// Rewrites the grid from lstOpenPosition and then keys every row for live prices. Each
        /// buffered response gives one row, filled from its first sub-record only and starting at
        /// row 0. The row count is raised when the list is longer but never lowered here.
        /// </summary>
        public void PopulateToSpread()
        {
            // loginfomsg collects per-row P&L text and is written out only by the catch block, as
            // context for a failure.
            double Total_m2m_gross = 0;
            StringBuilder loginfomsg = new StringBuilder();
            List<int> lstRow = new List<int>();
            // Cleared before any row is keyed, so SecList and the old M2M values only ever hold
            // entries from this pass.
            SecList.Clear();
            dictOLDM2MLtpValuesOpenPos.Clear();
            try
            {
                // An empty list skips all row writing and subscribing, leaving the grid rows as
                // they were.
                if (lstOpenPosition.Count > 0 && lstOpenPosition != null)
                {
                    // When the client changes, existing subscriptions are dropped before the new
                    // client's rows are keyed.
                    if (!OpenPosClientID.Equals(OldOpenPosClientID))
                    {
                        UnsubifSubbed();
                    }
                    OldOpenPosClientID = OpenPosClientID;
                    for (int i = 0; i < lstOpenPosition.Count; i++)
                    {
                        // lstRow is scratch space reused for every row, which is why SecList
                        // always stores copies of it.
                        lstRow.Clear();
                        if (lstOpenPosition.Count > fpOpenPosition_Sheet1.RowCount)
                        {
                            fpOpenPosition_Sheet1.RowCount = lstOpenPosition.Count;
                        }
                        fpOpenPosition_Sheet1.Cells[i, 0].Value = GetDate(clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].ObligationDate));
                        string excg = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].exchange);
                        fpOpenPosition_Sheet1.Cells[i, 1].Value = excg;
                        string secid = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].SecurityId);
                        fpOpenPosition_Sheet1.Cells[i, 2].Value = secid;

                        string instname = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].InstrumentName);
                        fpOpenPosition_Sheet1.Cells[i, 4].Value = instname;
                        string expdate = "";
                        if (clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].ExpDate) != "")
                        {
                            // Spaces become dashes and the characters at positions 4 and 5 are
                            // lowered, so a value in the form "dd MMM yyyy" shows as
                            // "dd-Mmm-yyyy". A non-empty value shorter than six characters throws
                            // here and ends the whole pass in the catch block.
                            var mybigarray = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].ExpDate).Replace(' ', '-').ToCharArray();
                            mybigarray[4] = char.ToLower(mybigarray[4]);
                            mybigarray[5] = char.ToLower(mybigarray[5]);
                            expdate = clsBALCommon.gobjclsFunction.getString(mybigarray);
                        }
                        else
                            expdate = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].ExpDate);
                        fpOpenPosition_Sheet1.Cells[i, 5].Value = expdate;

                        string opttye = string.Empty;
                        string strkprice = string.Empty;
                        // Futures get no strike price or option type. An instrument name missing
                        // from coll_FUTURES is not taken as a future.
                        if (clsBALCommon.gobjclsVariable.coll_FUTURES.ContainsKey(instname) && clsBALCommon.gobjclsVariable.coll_FUTURES[instname])
                        {
                            strkprice = string.Empty; opttye = string.Empty;
                        }
                        else
                        {
                            strkprice = lstOpenPosition[i].SubOPRespRecs[0].strikeprice.ToString();
                            opttye = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].OptionType);
                        }
                        fpOpenPosition_Sheet1.Cells[i, 6].Value = strkprice;
                        fpOpenPosition_Sheet1.Cells[i, 7].Value = opttye;
                        // Columns 15 and 16 are reset to "0.0" on every rewrite. The row sums
                        // below read column 15 back soon after, so within this pass each term
                        // added to the gross total is zero.
                        fpOpenPosition_Sheet1.Cells[i, 15].Text = "0.0";
                        fpOpenPosition_Sheet1.Cells[i, 16].Text = "0.0";
                        string argSecurityID = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].cMwSecurityId);

                        // An instrument name that is not a key leaves segment null, and such a row
                        // is filled without being keyed for live prices.
                        var segment = clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(instname) ? clsBALCommon.gobjclsVariable.GetSegment[instname] : null;

                        // With interoperability on, a row can be keyed under both NSE and BSE
                        // instead of the exchange carried in the record.
                        if (segment != null && clsBALCommon.gobjclsVariable.Interoperability) //to identify segment and exchange of the cscode
                        {
                            bool seqNse = false;
                            bool seqBse = false;
                            string output = string.Empty;
                            DataRow drNse = null;
                            DataRow drBse = null;
                            // Only EQUITY is checked against BSE; derivatives are validated for
                            // NSE alone, so seqBse stays false for them.
                            if (instname.Equals("EQUITY"))
                            {
                                drNse = clsBALCommon.gobjclsValidation.ValidateEqSecurity(argSecurityID.Trim(), "NSE", 0, string.Empty, out seqNse, out output);
                                drBse = clsBALCommon.gobjclsValidation.ValidateEqSecurity(argSecurityID.Trim(), "BSE", 0, string.Empty, out seqBse, out output);
                            }
                            else
                            {
                                drNse = clsBALCommon.gobjclsValidation.ValidateDrvSecurity(argSecurityID.Trim(), "NSE", secid.ToString(), instname, expdate, opttye, clsBALCommon.gobjclsFunction.ConvertToDouble(strkprice), out seqNse, out output);
                                seqBse = false;
                            }
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI_LOG, "frmOpenPositions : PopulateToSpread()", "Security ID: " + argSecurityID.Trim() + " NSE Validity : " + seqNse);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI_LOG, "frmOpenPositions : PopulateToSpread()", "Security ID: " + argSecurityID.Trim() + " BSE Validity : " + seqBse);
                            // An exchange gets a key only when validation both succeeded and
                            // returned a row.
                            if (seqBse && drBse != null)
                            {
                                lstRow.Clear();
                                // The key is exchange, segment, instrument name and security ID
                                // run together; the loop after the rows slices it by position, so
                                // this layout must hold.
                                var tempscripsymbol = "BSE" + segment + instname + argSecurityID;
                                if (!SecList.ContainsKey(tempscripsymbol))
                                {
                                    lstRow.Add(i);
                                    // A copy is stored because lstRow is cleared on the next row;
                                    // storing the scratch list itself would empty this entry.
                                    SecList.Add(tempscripsymbol, new List<int>(lstRow));
                                }
                                else
                                {
                                    // An existing key gains this row index, so several rows of one
                                    // security share a key: rows 2 and 5 under the same key give
                                    // the list [2, 5].
                                    lstRow = SecList[tempscripsymbol];
                                    lstRow.Add(i);
                                    SecList.Remove(tempscripsymbol);
                                    SecList.Add(tempscripsymbol, new List<int>(lstRow));
                                }
                            }
                            if (seqNse && drNse != null)
                            {
                                lstRow.Clear();
                                var tempscripsymbol = "NSE" + segment + instname + argSecurityID;
                                if (!SecList.ContainsKey(tempscripsymbol))
                                {
                                    lstRow.Add(i);
                                    SecList.Add(tempscripsymbol, new List<int>(lstRow));
                                }
                                else
                                {
                                    lstRow = SecList[tempscripsymbol];
                                    lstRow.Add(i);
                                    SecList.Remove(tempscripsymbol);
                                    SecList.Add(tempscripsymbol, new List<int>(lstRow));
                                }
                            }

                        }
                        else if (segment != null)
                        {
                            lstRow.Clear();
                            // Without interoperability the record's own exchange starts the key.
                            var tempscripsymbol = excg + segment + instname + argSecurityID;
                            if (!SecList.ContainsKey(tempscripsymbol))
                            {
                                lstRow.Add(i);
                                SecList.Add(tempscripsymbol, new List<int>(lstRow));
                            }
                            else
                            {
                                lstRow = SecList[tempscripsymbol];
                                lstRow.Add(i);
                                SecList.Remove(tempscripsymbol);
                                SecList.Add(tempscripsymbol, new List<int>(lstRow));
                            }

                        }
                        fpOpenPosition_Sheet1.Cells[i, 8].Value = lstOpenPosition[i].SubOPRespRecs[0].BuyQuantity;
                        fpOpenPosition_Sheet1.Cells[i, 9].Value = lstOpenPosition[i].SubOPRespRecs[0].SellQuantity;
                        // Net and pending quantities use the column-index fields rather than fixed
                        // numbers.
                        fpOpenPosition_Sheet1.Cells[i, dbNetQty].Value = lstOpenPosition[i].SubOPRespRecs[0].NetQuantity;
                        fpOpenPosition_Sheet1.Cells[i, dbPendBuyOrdQty].Value = lstOpenPosition[i].SubOPRespRecs[0].PendingBuyQty;
                        fpOpenPosition_Sheet1.Cells[i, dbPendSellOrdQty].Value = lstOpenPosition[i].SubOPRespRecs[0].PendingSellQty;

                        if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].InstrumentName)))
                        {
                            // For segment "F", prices are written as text with four decimals and
                            // column 6 is overwritten with the strike, even for a row whose strike
                            // was blanked above as a future. Other segments store the raw values.
                            if (clsBALCommon.gobjclsVariable.GetSegment[clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].InstrumentName)] == "F") //Fix : For Merging NSE and BSE Futures                
                            {
                                fpOpenPosition_Sheet1.Cells[i, dbAvgTradePrice].Text = lstOpenPosition[i].SubOPRespRecs[0].AvgTradePrice.ToString("f4");
                                fpOpenPosition_Sheet1.Cells[i, dbLTP].Text = lstOpenPosition[i].SubOPRespRecs[0].AvgTradePrice.ToString("f4");
                                fpOpenPosition_Sheet1.Cells[i, dbRealisedProfitorLoss].Value = lstOpenPosition[i].SubOPRespRecs[0].ProfitLoss.ToString("f4");
                                fpOpenPosition_Sheet1.Cells[i, 6].Value = lstOpenPosition[i].SubOPRespRecs[0].strikeprice.ToString("f4");
                            }
                            else
                            {
                                fpOpenPosition_Sheet1.Cells[i, dbAvgTradePrice].Value = lstOpenPosition[i].SubOPRespRecs[0].AvgTradePrice;
                                fpOpenPosition_Sheet1.Cells[i, dbLTP].Value = lstOpenPosition[i].SubOPRespRecs[0].AvgTradePrice;
                                fpOpenPosition_Sheet1.Cells[i, dbRealisedProfitorLoss].Value = lstOpenPosition[i].SubOPRespRecs[0].ProfitLoss;
                            }
                        }
                        else// Added for MIBOR issue.
                        {
                            // Instrument names absent from GetSegment get the raw values as well.
                            fpOpenPosition_Sheet1.Cells[i, dbAvgTradePrice].Value = lstOpenPosition[i].SubOPRespRecs[0].AvgTradePrice;
                            fpOpenPosition_Sheet1.Cells[i, dbLTP].Value = lstOpenPosition[i].SubOPRespRecs[0].AvgTradePrice;
                            fpOpenPosition_Sheet1.Cells[i, dbRealisedProfitorLoss].Value = lstOpenPosition[i].SubOPRespRecs[0].ProfitLoss;
                        }
                        fpOpenPosition_Sheet1.Cells[i, dbRealisedPorLpercentage].Value = lstOpenPosition[i].SubOPRespRecs[0].PerProfitLoss;
                        // Commas are stripped before conversion so a formatted cell such as
                        // "1,250.5" adds 1250.5 to the running total.
                        Total_m2m_gross = Total_m2m_gross + clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[i, 15].Text.Trim().Replace(",", string.Empty));
                        loginfomsg.Append(Environment.NewLine + "P&L for keystring: " + clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].SecurityId) + " is: " + clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[i, 15].Text.Trim().Replace(",", string.Empty)).ToString());
                        loginfomsg.Append(" Gross PL: " + Total_m2m_gross.ToString());

                        string productid = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].ProductID);
                        string productname;
                        // An unknown product ID leaves productname null, so the product cell ends
                        // up empty.
                        clsConstantsEnums.ProductValuesRev.TryGetValue(productid, out productname);
                        fpOpenPosition_Sheet1.Cells[i, 3].Value = productname;
                        fpOpenPosition_Sheet1.Cells[i, dbCTD].Value = lstOpenPosition[i].SubOPRespRecs[0].CTD;
                        fpOpenPosition_Sheet1.Cells[i, dbSquareOffDate].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SubOPRespRecs[0].EmrgnSqOffDate);

                    }
                    // Runs once per distinct key rather than once per row, so rows sharing a
                    // security cause a single lookup, subscription and request.
                    foreach (var openposscrip in SecList.Keys)
                    {
                        // For the key "NSE" + "S" + "EQUITY" + "1234", scripbast is "NSES1234"
                        // (exchange, segment, security ID), scripkey is "EQUITY" and the security
                        // ID is "1234". The slices only line up when the exchange has three
                        // characters, the segment one and the instrument name six.
                        string scripbast = openposscrip.Substring(0, 3) + openposscrip.Substring(3, 1) + openposscrip.Substring(10);
                        string scripkey = openposscrip.Substring(4, 6);
                        string input_exch = scripbast.Substring(0, 3);
                        // Quotes are doubled so the DataTable filter expression stays valid. The
                        // first matching master row supplies the exchange security ID, which is
                        // left empty when no row matches.
                        DataRow[] drNSE = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + openposscrip.Substring(10).Replace("'", "''") + "' AND SEM_EXM_EXCH_ID = '" + input_exch.Replace("'", "''") + "'");
                        string nsesecid = string.Empty;
                        if (drNSE.Length != 0)
                        {
                            nsesecid = drNSE[0]["SEM_EXCH_SECURITY_ID"].ToString();
                        }
                        string securityidzero = openposscrip.Substring(10);
                        // If the market watch already tracks this security, its current LTP is
                        // copied in and replaces any stored value.
                        if (clsVariables.dictM2MValuesMktWatch.ContainsKey(scripbast))
                        {
                            var RefreshDetails = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(clsVariables.dictM2MValuesMktWatch[scripbast]);
                            if (!dictLtpValuesOpenPos.ContainsKey(scripbast))
                            {
                                dictLtpValuesOpenPos.Add(scripbast, RefreshDetails.LTP);
                            }
                            else
                            {
                                dictLtpValuesOpenPos.Remove(scripbast);
                                dictLtpValuesOpenPos.Add(scripbast, RefreshDetails.LTP);
                            }
                        }
                        else
                        {
                            // Otherwise a broadcast subscription is made once per exchange,
                            // instrument and exchange security ID, tracked in BCastOpenPosSubList.
                            // The stored LTP starts at 0 until prices arrive.
                            var subscripsym = input_exch + scripkey + nsesecid;
                            if (!BCastOpenPosSubList.Contains(subscripsym))
                            {
                                BCastOpenPosSubList.Add(subscripsym);
                                SubscribeToBcastToken(subscripsym);
                            }
                            if (!dictLtpValuesOpenPos.ContainsKey(scripbast))
                            {
                                dictLtpValuesOpenPos.Add(scripbast, 0);
                            }
                        }
                        // Sent for every key, whether or not the security was found in the market
                        // watch.
                        SendSpaceRequest(scripkey, securityidzero, "NL", input_exch, nsesecid);
                    }
                }
                // Focus moves to the grid even when the list was empty.
                fpOpenPosition.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI_LOG, "frmOpenPositions_PopulateToSpread", string.Empty, ex, loginfomsg.ToString(), clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.DISPLAY_ERROR, string.Empty, clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }


        #endregion
    }


}
