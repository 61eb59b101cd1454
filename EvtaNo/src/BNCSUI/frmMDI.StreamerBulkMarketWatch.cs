/*
 * Takes bulk market-watch price packets from the socket layer, decodes them, and pushes each
 * record's values into every open market watch window. Both handlers first move onto the UI
 * thread. Each decodes the bytes into a structure, calls Twiddle, then loops over its records. For
 * each record a Fill helper builds a fixed-position string array, which goes to Fdisp_result or
 * FdispCDX_result depending on the header segment. When a watch is closed, its rows are
 * unsubscribed with "U" requests after the shared token arrays and counters in clsVariables are
 * reset; another routine recreates the registration dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using System.IO.Compression;
using BRAVERELComponentLayer = RaldeVia.BRAVERELComponentLayer;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {

        #region Methods

        /// <summary>
        /// This procedure is used to publish the response sent by TCP server to the business layer in
        /// turn which is published to UI (Form to whom that packet intended to).
        /// </summary>
        /// <param name="data">TCP response list to parse.</param>       
        private void mobjSocketLayer_TC_INT_STREAMER_BULK_MKT_WATCH_UPD_RESP_Received(byte[] data)
        {
            // Socket callbacks can arrive off the UI thread. Invoke re-enters this same method on
            // the UI thread and blocks until it finishes, and the return stops the packet from
            // being processed a second time on the calling thread.
            if (this.InvokeRequired)
            {
                // The delegate is built over this method, so its signature must stay a single
                // byte[] parameter for the re-entry to work.
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_STREAMER_BULK_MKT_WATCH_UPD_RESP_Received), new object[] { data });
                return;
            }

            // The active child is read once per packet, so every record in the packet is judged
            // against the same form even if focus changes during processing.
            Form ActiveChildForm = clsMain.gobjFrmMdi.ActiveMdiChild;
            // This instance is replaced at the GetStructure call and is never read in its initial
            // state.
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_UPD_RESP objStreamerLTPStructResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_UPD_RESP();
            // The array and counter are replaced for every record by
            // FillArrayWithResponseValueforBulk.
            string[] gsarr = new string[100];
            int gsarrCounter = 0;
            try
            {
                // GetStructure maps the raw packet bytes onto the response layout. Twiddle is
                // applied before NoOfRecords or any header field is read, so everything read below
                // is the twiddled structure.
                objStreamerLTPStructResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_UPD_RESP>.GetStructure(data);
                objStreamerLTPStructResp.Twiddle();
                // The loop stops when count equals NoOfRecords, so zero records does nothing. Each
                // pass indexes SubLTPDetails[count], so a record count larger than that array
                // raises an exception; the catch logs it and the remaining records in the packet
                // are dropped.
                for (int count = 0; count != objStreamerLTPStructResp.NoOfRecords; count++)
                {
                    // The value array is built for every record, even one the check below then
                    // skips.
                    gsarr = FillArrayWithResponseValueforBulk(objStreamerLTPStructResp, count, out gsarrCounter);

                    // Records are applied only while a market watch is the active child and the
                    // header ErrorId is not 5. Otherwise the record is parsed but shown nowhere.
                    if (ActiveChildForm.GetType() == typeof(frmMarketWatch) && objStreamerLTPStructResp.IntRespHeader.ErrorId != 5)
                    {
                        // The shared line number is read fresh for each record and is passed
                        // unchanged to every window's display call.
                        int LineNo = clsVariables.gsLineNo;

                        // Only message code -1468 is dispatched. Other codes are decoded and then
                        // ignored.
                        if (objStreamerLTPStructResp.IntRespHeader.MsgCode == -1468)
                        {
                            // For segment "E", the streamer's security id is first translated to
                            // the exchange security id through SECURITY_EXCH_MAP, restricted to
                            // rows flagged 'N'. Single quotes are doubled so the value stays
                            // inside the SQL literal; for example, A'B becomes A''B.
                            if (objStreamerLTPStructResp.IntRespHeader.Segment.ToString() == "E")
                            {
                                string strMarketWatchQuery = "SELECT SEM_EXCH_SECURITY_ID FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + objStreamerLTPStructResp.SubLTPDetails[count].SecurityId.Trim().Replace("'", "''") + "' AND SEM_EXM_EXCH_ID = '" + objStreamerLTPStructResp.SubLTPDetails[count].exchid.Trim().Replace("'", "''") + "' AND SEM_DERIVATIVE_FLG = 'N'";
                                // If no mapping row comes back, the record is skipped for all
                                // windows. If several come back, only the first row's first column
                                // is used.
                                DataTable dtMarketWatch = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strMarketWatchQuery);

                                if (dtMarketWatch.Rows.Count > 0)
                                {
                                    //This will be executed only if there is atleast one market watch window
                                    foreach (KeyValuePair<string, Form> pair in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                                    {
                                        //Update the values
                                          ((frmMarketWatch)pair.Value).mwControl1.Fdisp_result(gsarr, gsarrCounter, LineNo,
                                              dtMarketWatch.Rows[0][0].ToString(), objStreamerLTPStructResp.SubLTPDetails[count].exchid.Trim(),
                                             objStreamerLTPStructResp.SubLTPDetails[count].MktType.Trim(),
                                              objStreamerLTPStructResp.SubLTPDetails[count].TotBuyQty.ToString(),
                                              objStreamerLTPStructResp.SubLTPDetails[count].TotSellQty.ToString(),
                                              objStreamerLTPStructResp.SubLTPDetails[count].TrdInd.ToString(),
                                              objStreamerLTPStructResp.SubLTPDetails[count].NetPriceChg.ToString()
                                              );
                                        
                                    }
                                }
                            }

                            else if (objStreamerLTPStructResp.IntRespHeader.Segment.ToString() == "C")
                            {
                                // Segment "C" uses the same lookup but with the 'C' flag, and
                                // sends the result through FdispCDX_result instead of
                                // Fdisp_result.
                                string strMarketWatchQuery = "SELECT SEM_EXCH_SECURITY_ID FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + objStreamerLTPStructResp.SubLTPDetails[count].SecurityId.Trim().Replace("'", "''") + "' AND SEM_EXM_EXCH_ID = '" + objStreamerLTPStructResp.SubLTPDetails[count].exchid.Trim().Replace("'", "''") + "' AND SEM_DERIVATIVE_FLG = 'C'";
                                // As for "E", an empty result means this record updates no window.
                                DataTable dtMarketWatch = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strMarketWatchQuery);

                                if (dtMarketWatch.Rows.Count > 0)
                                {

                                    // Every window in the collection receives the update, not just
                                    // the active one. The cast requires each stored form to be a
                                    // frmMarketWatch.
                                    foreach (KeyValuePair<string, Form> pair in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                                    {
                                        //Update the values
                                        ((frmMarketWatch)pair.Value).mwControl1.FdispCDX_result(gsarr, gsarrCounter, LineNo,
                                            dtMarketWatch.Rows[0][0].ToString(),
                                            objStreamerLTPStructResp.SubLTPDetails[count].exchid.Trim(), objStreamerLTPStructResp.SubLTPDetails[count].MktType.Trim(),
                                            objStreamerLTPStructResp.SubLTPDetails[count].TotBuyQty.ToString(), objStreamerLTPStructResp.SubLTPDetails[count].TotSellQty.ToString(),
                                            objStreamerLTPStructResp.SubLTPDetails[count].TrdInd.ToString(),
                                             objStreamerLTPStructResp.SubLTPDetails[count].NetPriceChg.ToString());

                                    }
                                }

                            }
                            else
                            {
                                // Segment "F" needs no mapping lookup: the trimmed SecurityId goes
                                // straight to FdispCDX_result. Any segment other than E, C or F
                                // falls through to Fdisp_result below, also with the raw id.
                                if (objStreamerLTPStructResp.IntRespHeader.Segment.ToString() == "F")
                                {
                                    foreach (KeyValuePair<string, Form> pair in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                                    {
                                        //Update the values
                                        ((frmMarketWatch)pair.Value).mwControl1.FdispCDX_result(gsarr, gsarrCounter, LineNo,
                                            objStreamerLTPStructResp.SubLTPDetails[count].SecurityId.Trim(),
                                            objStreamerLTPStructResp.SubLTPDetails[count].exchid.Trim(), objStreamerLTPStructResp.SubLTPDetails[count].MktType.Trim(),
                                            objStreamerLTPStructResp.SubLTPDetails[count].TotBuyQty.ToString(), objStreamerLTPStructResp.SubLTPDetails[count].TotSellQty.ToString(),
                                            objStreamerLTPStructResp.SubLTPDetails[count].TrdInd.ToString(), objStreamerLTPStructResp.SubLTPDetails[count].NetPriceChg.ToString());


                                    }
                                }
                                else
                                {
                                    // This is the fallback for every segment value not matched
                                    // above.
                                    foreach (KeyValuePair<string, Form> pair in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                                    {
                                        //Update the values
                                        ((frmMarketWatch)pair.Value).mwControl1.Fdisp_result(gsarr, gsarrCounter, LineNo,
                                            objStreamerLTPStructResp.SubLTPDetails[count].SecurityId.Trim(),
                                            objStreamerLTPStructResp.SubLTPDetails[count].exchid.Trim(), objStreamerLTPStructResp.SubLTPDetails[count].MktType.Trim(),
                                            objStreamerLTPStructResp.SubLTPDetails[count].TotBuyQty.ToString(), objStreamerLTPStructResp.SubLTPDetails[count].TotSellQty.ToString(),
                                            objStreamerLTPStructResp.SubLTPDetails[count].TrdInd.ToString(), objStreamerLTPStructResp.SubLTPDetails[count].NetPriceChg.ToString());
                                    }
                                }

                            }

                        }

                    }
                }
            }
            catch (Exception objex)
            {
                // One failing record ends the whole packet, because the try wraps the loop. The
                // error is logged as critical in the TCP log.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TCPLOGS, "MDI",
                                         "mobjSocketLayer_TC_INT_STREAMER_BULK_MKT_WATCH_UPD_RESP_Received",
                                         objex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL,
                                         clsConstantsEnums.EnumRespOutputColor.BLUE,
                                         "", clsConstantsEnums.EnumRequestType.IN_NA);
            }
        }


        /// <summary>
        /// This function is used to fill the price information response values
        /// </summary>
        /// <param name="WatchMktTcp">structure of message type</param>
        /// <param name="count">current row being read</param>
        /// <param name="gsarrCounter">column number</param>
        /// <returns>array of values to update the price information</returns>
        private string[] FillArrayWithResponseValueforBulk(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_UPD_RESP WatchMktTcp, int count, out int gsarrCounter)
        {
            // The array has 100 slots, but only indexes 0 to 15 are written. Slots 11 and 12 are
            // stepped over and stay null, and the out counter ends at 16.
            string[] gsarr = new string[100];
            Int16 prec;
            // Prices for segments "F" and "C" are formatted with 4 decimals and all others with 2.
            // Only the Moneyformat calls use this precision; quantities and volume are plain
            // ToString.
            if (WatchMktTcp.IntRespHeader.Segment.ToString() == "F" || WatchMktTcp.IntRespHeader.Segment.ToString() == "C")
            {
                prec = 4;
            }
            else
            {
                prec = 2;
            }

            // A value's column is defined only by its slot position, so inserting or reordering
            // any slot shifts every value after it.
            gsarrCounter = 0;
            //BuyQty      
            gsarr[gsarrCounter] = WatchMktTcp.SubLTPDetails[count].buyqty.ToString();
            gsarrCounter = gsarrCounter + 1;
            //BuyPrice              
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubLTPDetails[count].BuyPrice.ToString(), prec);
            gsarrCounter = gsarrCounter + 1;

            //SellPrice
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubLTPDetails[count].SellPrice.ToString(), prec);
            gsarrCounter = gsarrCounter + 1;

            //SellQty            
            gsarr[gsarrCounter] = WatchMktTcp.SubLTPDetails[count].SellQty.ToString();
            gsarrCounter = gsarrCounter + 1;

            //High Price              
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubLTPDetails[count].HighPrice.ToString(), prec);
            gsarrCounter = gsarrCounter + 1;


            //LowPrice               
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubLTPDetails[count].LowPrice.ToString(), prec);
            gsarrCounter = gsarrCounter + 1;

            //LTP
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubLTPDetails[count].LastTrdPrice.ToString(),prec);
            gsarrCounter = gsarrCounter + 1;

            //ATP
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubLTPDetails[count].AvgTrdPrice.ToString(), prec);
            gsarrCounter = gsarrCounter + 1;

            //Previous Close            
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubLTPDetails[count].ClosingPrice.ToString(), prec);
            gsarrCounter = gsarrCounter + 1;

            //LastQty                                 
            gsarr[gsarrCounter] = WatchMktTcp.SubLTPDetails[count].LastTrdQty.ToString();
            gsarrCounter = gsarrCounter + 1;

            //TotVol                                      
            gsarr[gsarrCounter] = WatchMktTcp.SubLTPDetails[count].VolTrdToday.ToString();
            gsarrCounter = gsarrCounter + 1;

            // These two increments skip slots 11 and 12 without writing them, taking the counter
            // from 11 to 13.
            gsarrCounter = gsarrCounter + 1;

            gsarrCounter = gsarrCounter + 1;
       
            //open interest              
            gsarr[gsarrCounter] = WatchMktTcp.SubLTPDetails[count].open_intrest.ToString();
            // Open interest is written as a raw number, not money-formatted.
            gsarrCounter = gsarrCounter + 1;

            //FaceValue            
            gsarr[gsarrCounter] = "----";
            gsarrCounter = gsarrCounter + 1;

            //OpenPrice         
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubLTPDetails[count].OpenPrice.ToString(),prec);
            gsarrCounter = gsarrCounter + 1;
            // At this point gsarrCounter is 16: fifteen written slots plus the two skipped ones,
            // with indexes 0 to 15 in use.
            return gsarr;
        }


        /// <summary>
        /// This function is used to fill the price information response values
        /// </summary>
        /// <param name="WatchMktTcp">structure of message type</param>
        /// <param name="count">current row being read</param>
        /// <param name="gsarrCounter">column number</param>
        /// <returns>array of values to update the price information</returns>
        private string[] FillArrayWithResponseValueforBulkSpread(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_SPREAD_BULK_MKT_WATCH_LTP WatchMktTcp, int count, out int gsarrCounter)
        {
            // This mirrors the single-leg helper's 16-slot layout but reads the spread record's
            // difference fields. Slots with no spread equivalent are filled with empty strings
            // rather than left null.
            string[] gsarr = new string[100];
            gsarrCounter = 0;
            Int16 prec;

            // Precision is fixed at 2 here for every segment, unlike the single-leg helper, which
            // uses 4 for "F" and "C".
            prec = 2;
           
            //BuyQty      
            gsarr[gsarrCounter] = WatchMktTcp.SubBulkSpreadLTPDetails[count].buyqty.ToString();
            gsarrCounter = gsarrCounter + 1;
            //BuyPrice
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubBulkSpreadLTPDetails[count].BuyPriceDiff.ToString(),prec);
            gsarrCounter = gsarrCounter + 1;

            //SellPrice                  
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubBulkSpreadLTPDetails[count].SellPriceDiff.ToString(),prec);
            gsarrCounter = gsarrCounter + 1;

            //SellQty                 
            gsarr[gsarrCounter] = WatchMktTcp.SubBulkSpreadLTPDetails[count].SellQty.ToString();
            gsarrCounter = gsarrCounter + 1;

            //High Price
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubBulkSpreadLTPDetails[count].DayHighPriceDiff.ToString(), prec);
            gsarrCounter = gsarrCounter + 1;


            //LowPrice                    
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubBulkSpreadLTPDetails[count].DayLowPriceDiff.ToString(), prec);
            gsarrCounter = gsarrCounter + 1;

            //LTP
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubBulkSpreadLTPDetails[count].LastTradedPriceDiff.ToString(),prec);
            gsarrCounter = gsarrCounter + 1;

            //ATP
            gsarr[gsarrCounter] = string.Empty;
            gsarrCounter = gsarrCounter + 1;

            //Previous Close            
            gsarr[gsarrCounter] = string.Empty;
            gsarrCounter = gsarrCounter + 1;

            //LastQty                                 
            gsarr[gsarrCounter] = string.Empty;
            gsarrCounter = gsarrCounter + 1;

            //TotVol                                      
            gsarr[gsarrCounter] = WatchMktTcp.SubBulkSpreadLTPDetails[count].TradedVolume.ToString();
            // Slot 10 takes the traded volume of the spread, unformatted.
            gsarrCounter = gsarrCounter + 1;

            // Slots 11 and 12 are written as empty strings here, whereas the single-leg helper
            // leaves them null.
            gsarr[gsarrCounter] = string.Empty;
            gsarrCounter = gsarrCounter + 1;

            gsarr[gsarrCounter] = string.Empty;
            gsarrCounter = gsarrCounter + 1;

          
            //open interest              
            gsarr[gsarrCounter] = string.Empty;
            gsarrCounter = gsarrCounter + 1;

            //FaceValue            
            gsarr[gsarrCounter] = "----";
            gsarrCounter = gsarrCounter + 1;

            //OpenPrice  
            gsarr[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SubBulkSpreadLTPDetails[count].OpenPriceDifference.ToString(),prec);
            gsarrCounter = gsarrCounter + 1;
            return gsarr;
        }
        /// <summary>
        /// This procedure is used to publish the response sent by TCP server to the business layer in
        /// turn which is published to UI (Form to whom that packet intended to).
        /// </summary>
        /// <param name="data">TCP response list to parse.</param>      
        private void mobjSocketLayer_TC_INT_STREAMER_SPREAD_BULK_MKT_WATCH_UPD_RESP_Received(byte[] data)
        {
            // This uses the same UI-thread re-entry as the single-leg handler: Invoke runs the
            // method on the UI thread, and the return prevents a second pass.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_STREAMER_SPREAD_BULK_MKT_WATCH_UPD_RESP_Received), new object[] { data });
                return;
            }
            Form ActiveChildForm = clsMain.gobjFrmMdi.ActiveMdiChild;
            // This instance is overwritten by GetStructure before use.
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_SPREAD_BULK_MKT_WATCH_LTP objStreamerLTPStructResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_SPREAD_BULK_MKT_WATCH_LTP();

            string[] gsarr = new string[100];
            int gsarrCounter = 0;

            try
            {
                // The spread packet is decoded into its own layout and twiddled before NoOfRecords
                // is read.
                objStreamerLTPStructResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_SPREAD_BULK_MKT_WATCH_LTP>.GetStructure(data);
                objStreamerLTPStructResp.Twiddle();

                // Zero records skips the loop. Each pass indexes SubBulkSpreadLTPDetails[count],
                // with the same bound requirement as the single-leg handler.
                for (int count = 0; count != objStreamerLTPStructResp.NoOfRecords; count++)
                {
                    // Unlike the single-leg handler, no ErrorId is checked here. Also, the value
                    // array is built only when a market watch is active.
                    if (ActiveChildForm.GetType() == typeof(frmMarketWatch))
                    {
                        gsarr = FillArrayWithResponseValueforBulkSpread(objStreamerLTPStructResp, count, out gsarrCounter);
                        
                        int LineNo = clsVariables.gsLineNo;

                        // Only message code -1485 is applied to windows.
                        if (objStreamerLTPStructResp.IntRespHeader.MsgCode == -1485)
                        {
                            // The segment is tested inside the window loop, but it comes from the
                            // packet header, so every window takes the same branch for a given
                            // packet.
                            foreach (KeyValuePair<string, Form> pair in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                            {
                                //Update the values

                                if (objStreamerLTPStructResp.IntRespHeader.Segment.ToString() == "F")
                                {
                                    ((frmMarketWatch)pair.Value).mwControl1.FdispCDX_result(gsarr, gsarrCounter, LineNo,
                               objStreamerLTPStructResp.SubBulkSpreadLTPDetails[count].SecurityId1.Trim() + "-" + objStreamerLTPStructResp.SubBulkSpreadLTPDetails[count].SecurityId2.Trim(),
                               objStreamerLTPStructResp.SubBulkSpreadLTPDetails[count].exchid.Trim(), "SS",
                               objStreamerLTPStructResp.SubBulkSpreadLTPDetails[count].TotalBuyVol.ToString(), objStreamerLTPStructResp.SubBulkSpreadLTPDetails[count].TotalSellVol.ToString(),
                               string.Empty, "0");



                                }
                               else {
                                    ((frmMarketWatch)pair.Value).mwControl1.Fdisp_result(gsarr, gsarrCounter, LineNo,
                               objStreamerLTPStructResp.SubBulkSpreadLTPDetails[count].SecurityId1.Trim() + "-" + objStreamerLTPStructResp.SubBulkSpreadLTPDetails[count].SecurityId2.Trim(),
                               objStreamerLTPStructResp.SubBulkSpreadLTPDetails[count].exchid.Trim(), "SS",
                               objStreamerLTPStructResp.SubBulkSpreadLTPDetails[count].TotalBuyVol.ToString(), objStreamerLTPStructResp.SubBulkSpreadLTPDetails[count].TotalSellVol.ToString(),
                               string.Empty, "0");

                                }
                               
                            }
                        }
                    }

                }

            }
            catch (Exception objex)
            {
                // An exception stops the rest of the packet and is logged as critical in the TCP
                // log.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TCPLOGS, "MDI",
                                         "mobjSocketLayer_TC_INT_STREAMER_BULK_MKT_WATCH_UPD_RESP_Received",
                                         objex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL,
                                         clsConstantsEnums.EnumRespOutputColor.BLUE,
                                         "", clsConstantsEnums.EnumRequestType.IN_NA);
            }
        }
        


        ///<Summary>
        ///This  function is used to remove streammer scrips from sokcets while closing market watch   
        ///</Summary>
        /// <param name="strDir">The parms string</param>
        public void RemoveScripsfromMktWatch(String strDir)
        {
            // The snapshot is reassigned for each row by GetDetailsOfRow.
            MarketWatchSnapShot objMarketWatSnapShot = default(MarketWatchSnapShot);
            int iArrayCount = 0;
            string strSegment = string.Empty;
            // The form's streamer broadcast object is replaced with a new instance on every call,
            // and all removals below go through this fresh object.
            mobjStreamerBCast = new clsStreamerBCast();
            try
            {
                // The key is checked and looked up with the file name stripped of folder and
                // extension, so strDir may be a bare name or a full path.
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(Path.GetFileNameWithoutExtension(strDir)))
                {
                    // The shared token and symbol arrays and their counters are reset first. The
                    // counters passed by ref to MaxTokenArray_SendBulkReq therefore start from
                    // zero for this removal pass. If the name is not a key in the collection,
                    // nothing is reset or sent.
                    clsMain.gobjFrmMdi.initializeArrays();
                // The window is looked up by file name without folder or extension, so a path such
                // as one ending in Watch1.xml finds the entry keyed Watch1.
                gobjMarketWatch =(frmMarketWatch) clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[Path.GetFileNameWithoutExtension(strDir)];
                // The MDI's broadcast socket layer is attached to the window before any requests
                // are built for it.
                gobjMarketWatch.MobjBroadcastSocketLayer = mobjBcastSocketLayer;

                    // Every row from 0 to GetRowsCount() - 1 is visited; a window with no rows
                    // sends nothing.
                    for (iArrayCount = 0; iArrayCount <= gobjMarketWatch.mwControl1.GetRowsCount() - 1; iArrayCount++)
                {
                    objMarketWatSnapShot = gobjMarketWatch.mwControl1.GetDetailsOfRow(iArrayCount);
                    // Rows whose InstrumentType is null or empty are skipped entirely, so they
                    // send no request.
                    if (objMarketWatSnapShot.InstrumentType != null && objMarketWatSnapShot.InstrumentType.ToString() != "")
                    {
                        // The segment passed to every request below is looked up from the row's
                        // instrument type.
                        strSegment = clsBALCommon.gobjclsVariable.GetSegment[objMarketWatSnapShot.InstrumentType.ToString()];

                        // Names containing "-Contracts" or "-SpreadContracts" take the contracts
                        // path. Both tests are needed because "-SpreadContracts" does not contain
                        // the text "-Contracts".
                        if (!strDir.Contains("-Contracts") && !strDir.ToString().Contains("-SpreadContracts"))
                        {
                            // For an ordinary watch, the token is removed from the spacebar
                            // collection and the "U" request below is sent in every case.
                            mobjStreamerBCast.RemoveTokenFromSpacebarColl(objMarketWatSnapShot.ExchID.ToString(), strSegment, objMarketWatSnapShot.SecurityID);

                            

                            // "U" marks these as removal requests. The ref counters are shared
                            // clsVariables fields, so their values carry over from row to row
                            // within this pass.
                            MaxTokenArray_SendBulkReq(objMarketWatSnapShot.ExchID.ToString(), strSegment, objMarketWatSnapShot.MktType.ToString(), objMarketWatSnapShot.SecurityID.ToString(),
                                "U", ref clsVariables.liStreamerEqNSECnt, ref clsVariables.liStreamerDrvNSECnt,
                                ref clsVariables.liStreamerEqBSECnt, ref clsVariables.liStreamerDrvBSECnt,
                                objMarketWatSnapShot.SecurityName.ToString(), objMarketWatSnapShot.InstrumentType.ToString(),
                                ref clsVariables.liStreamerDrvSPREADCnt, ref clsVariables.liStreamerCDXNSECnt, ref clsVariables.liStreamerCDXSPREADCnt, ref clsVariables.liStreamerCDXUNDCnt);

                        }

                        else
                        {
                            // For contract watches, the "U" request is sent only when
                            // RemoveFromSpacebarCollforContracts returns true for the row.
                            if (mobjStreamerBCast.RemoveFromSpacebarCollforContracts(objMarketWatSnapShot.ExchID.ToString(), strSegment, objMarketWatSnapShot.SecurityID.ToString()))
                            {
                                MaxTokenArray_SendBulkReq(objMarketWatSnapShot.ExchID.ToString(), strSegment, objMarketWatSnapShot.MktType.ToString(), objMarketWatSnapShot.SecurityID.ToString(),
                                   "U", ref clsVariables.liStreamerEqNSECnt, ref clsVariables.liStreamerDrvNSECnt,
                                ref clsVariables.liStreamerEqBSECnt, ref clsVariables.liStreamerDrvBSECnt,
                                objMarketWatSnapShot.SecurityName.ToString(), objMarketWatSnapShot.InstrumentType.ToString(),
                                ref clsVariables.liStreamerDrvSPREADCnt, ref clsVariables.liStreamerCDXNSECnt, ref clsVariables.liStreamerCDXSPREADCnt, ref clsVariables.liStreamerCDXUNDCnt);
                            }
                        }
                    }
                }
            }
            }
            catch (Exception objex)
            {
                // Any exception ends the row loop, so later rows are not unsubscribed; the error
                // is logged as critical in the TCP log.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TCPLOGS, "MDI",
                                        "RemoveScripsfromMktWatch",
                                        objex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL,
                                        clsConstantsEnums.EnumRespOutputColor.BLUE,
                                        "", clsConstantsEnums.EnumRequestType.IN_NA);
            }
        }

        /// <summary>
        /// Creates fresh ten-slot token and symbol arrays, in both string and bulk-structure forms,
        /// and sets the listed streamer counters back to zero. Any entries collected before the
        /// call are discarded.
        /// </summary>
        public void initializeArrays() {
            clsVariables.StreamerEqNSETokenArr = new string[10];
            clsVariables.StreamerEqBSETokenArr = new string[10];
            clsVariables.StreamerDrvNSETokenArr = new string[10];
            clsVariables.StreamerDrvBSETokenArr = new string[10];
            clsVariables.StreamerDrvSPREADTokenArr = new string[10];
            clsVariables.StreamerCDXUNDTokenArr = new string[10];

            clsVariables.StreamerEqNSESymbolArr = new string[10];
            clsVariables.StreamerEqBSESymbolArr = new string[10];
            clsVariables.StreamerDrvNSESymbolArr = new string[10];
            clsVariables.StreamerDrvBSESymbolArr = new string[10];
            clsVariables.StreamerCDXUNDSymbolArr = new string[10];

            // These bulk arrays hold token structures and the arrays below hold symbol structures,
            // each sized to ten, matching the string arrays above.
            clsVariables.BulkStreamerEqNSETokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
            clsVariables.BulkStreamerEqBSETokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
            clsVariables.BulkStreamerDrvNSETokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
            clsVariables.BulkStreamerDrvBSETokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
            clsVariables.BulkStreamerDrvSPREADTokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
            clsVariables.BulkStreamerCDXUNDTokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
            clsVariables.BulkStreamerEqNSESymbolArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
            clsVariables.BulkStreamerEqBSESymbolArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
            clsVariables.BulkStreamerDrvNSESymbolArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
            clsVariables.BulkStreamerDrvBSESymbolArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
            clsVariables.BulkStreamerCDXUNDSymbolArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
            // These counters are the same fields passed by ref into MaxTokenArray_SendBulkReq, so
            // resetting them makes the next batch start at zero.
            clsVariables.liStreamerEqNSECnt = 0;
            clsVariables.liStreamerDrvNSECnt = 0;
            clsVariables.liStreamerCDXNSECnt = 0;
            clsVariables.liStreamerEqBSECnt = 0;
            clsVariables.liStreamerDrvBSECnt = 0;
            clsVariables.liStreamerDrvSPREADCnt = 0;
            clsVariables.liStreamerCDXUNDCnt = 0;
        }

        /// <summary>
        /// Replaces the four registration dictionaries with new empty ones, so any registrations
        /// they held before are dropped rather than cleared in place.
        /// </summary>
        public void initializeCollection()
        {
            clsVariables.Streamer_Token_RegUnReg_Coll = new Dictionary<string, int>();
            clsVariables.Streamer_MBP_RegUnReg_Coll = new Dictionary<string, int>();
            clsVariables.Streamer_SpaceBar_RegUnReg_Coll = new Dictionary<string, int>();
            clsVariables.Streamer_Buffer_RegUnReg_Coll = new Dictionary<string, int>();
        }
        #endregion


    }
}
