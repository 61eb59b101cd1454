/*
 * Keeps the net position grid's mark-to-market figures in step with incoming last traded prices,
 * and handles the grid's query, display and selection events. Socket LTP responses reach
 * mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP, which moves them to the UI thread, and
 * CalculateM2MnetPosition stores them in dictM2MLtpValuesNetPos. RefreshM2MRealTime then compares
 * each row's current price with the one GetOldLTP reads from dictOLDM2MLtpValuesNetPos and adds
 * the M2M change into the gross M2M box. It finally copies the price stored under its key into the
 * old dictionary. ManualDoWork runs the net position queries on the shared mobjQuery and then
 * calls ManualRunWorkerCompleted, which shows the form and fills the grids. The click, enter and
 * selection handlers set the buy, sell and net position flags that btnOrdModify_Click reads to
 * pick a sheet and an order mode.
 */
using System;
using RaldeVia.MiraVex;

using FarPoint.Win.Spread.CellType;
using System.Text;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmNetPosition : System.Windows.Forms.Form
    {
        /// <summary>
        /// Receives a raw LTP response buffer, possibly on a non-UI thread, and re-enters itself
        /// through Invoke before touching the form. Only responses that pass the sequence check are
        /// counted in noOfResreceivedInM2M and passed to CalculateM2MnetPosition.
        /// </summary>
        private void mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP(byte[] data)
        {
            try
            {

                // Invoke is synchronous, so the socket thread waits while the UI thread runs this
                // same method with the same buffer. The outer call then returns without parsing
                // the buffer a second time.
                if (this.InvokeRequired)
                {
                    // A disposed form can no longer marshal calls, so the response is dropped
                    // instead of being invoked.
                    if (this != null && this.IsDisposed) return;
                    Invoke(new ORSResp(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP), new Object[] { data });
                    return;
                }
                var grMULTI_SEC_LTP_RESP = new InteractiveStructure.MULTI_SEC_LTP_RESP();

                // The byte buffer is mapped onto the MULTI_SEC_LTP_RESP layout, and Twiddle is
                // called on the result before any of its fields are read.
                grMULTI_SEC_LTP_RESP = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.MULTI_SEC_LTP_RESP>.GetStructure(data);
                grMULTI_SEC_LTP_RESP.Twiddle();

                // Responses whose header sequence number is not 1001 are ignored and are not
                // counted.
                if (grMULTI_SEC_LTP_RESP.IntRespHeader.SeqNo != 1001)
                    return;

                // The counter rises before the prices are stored, so a response still counts even
                // if storing it then fails and is logged.
                noOfResreceivedInM2M += 1;
                this.CalculateM2MnetPosition(grMULTI_SEC_LTP_RESP);





            }
            catch (Exception exc)
            {
                // Any parse or storage failure is logged and swallowed, so one bad buffer does not
                // stop later responses from being handled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ALL, "frmNetPosition", "frmOrderEntry_mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP", exc, "", clsConstantsEnums.EnumCriticality.CRITICALITYYY_LOW, clsConstantsEnums.EnumRespOutputColor.EXCEPTION_OUTPUT, "", clsConstantsEnums.EnumRequestType.DATABASE);
            }
        }

        /// <summary>
        /// Stores prices only: each record's last traded price goes into dictM2MLtpValuesNetPos
        /// under the exchange id, segment and security id joined with no separator.
        /// RefreshM2MRealTime looks prices up with "NSE" or "BSE", plus the segment mapped from the
        /// grid, plus the security id. Both sides must produce the same text, or a price is never
        /// found.
        /// </summary>
        public void CalculateM2MnetPosition(InteractiveStructure.MULTI_SEC_LTP_RESP ltpResp)
        {
            try
            {
                // The loop trusts NoOfRecords. A count of zero stores nothing. A count larger than
                // SecResponseInfo throws, and the catch ends the loop while keeping the prices
                // already stored.
                string[] secId = new string[ltpResp.NoOfRecords];
                string[] mktType = new string[ltpResp.NoOfRecords];
                string excgId = clsBALCommon.gobjclsFunction.getString(ltpResp.IntRespHeader.ExcgId);
                string Segment = ltpResp.IntRespHeader.Segment.ToString();
                //Maintaining a dictionary to save the LTP values for the securities, so that we can take the values for m2m calculation
                for (int counter = 0; counter < ltpResp.NoOfRecords; counter++)
                {
                    secId[counter] = clsBALCommon.gobjclsFunction.getString(ltpResp.SecResponseInfo[counter].SecurityId);
                    mktType[counter] = clsBALCommon.gobjclsFunction.getString(ltpResp.SecResponseInfo[counter].MktType);
                    string keyString = string.Empty;


                    // Each part is trimmed before joining. For example, exchange "NSE", segment
                    // "1" and security "22" give the key "NSE122".
                    keyString = excgId.Trim() + Segment.Trim() + secId[counter].Trim();
                    // An existing key is removed and added again, so the newest price always wins.
                    // If a security appears twice in one response, the last record's price is
                    // kept.
                    if (!dictM2MLtpValuesNetPos.ContainsKey(keyString))
                    {
                        dictM2MLtpValuesNetPos.Add(keyString, ltpResp.SecResponseInfo[counter].LastTradedPrice);
                    }
                    else
                    {
                        dictM2MLtpValuesNetPos.Remove(keyString);
                        dictM2MLtpValuesNetPos.Add(keyString, ltpResp.SecResponseInfo[counter].LastTradedPrice);
                    }
                }

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ALL, "frmNetPosition", "CalculateM2MnetPosition", exc, "", clsConstantsEnums.EnumCriticality.CRITICALITYYY_LOW, clsConstantsEnums.EnumRespOutputColor.EXCEPTION_OUTPUT, "", clsConstantsEnums.EnumRequestType.DATABASE);
            }
        }



        /// <summary>
        /// Takes KeyString, looks up the grid row indices that SecList holds for it, and for each
        /// row picks a current price and compares it with the previous one. On a change it updates
        /// the row's LTP cell and adds the row's M2M change to the gross M2M box. If KeyString is
        /// not in SecList, nothing changes, including the old-price dictionary.
        /// </summary>
        public void RefreshM2MRealTime(string KeyString)
        {
            // On every changed row the total is reloaded from the gross box text, so that text is
            // the running total across rows and across calls.
            double currenttotalMTM = 0.0;
            // One builder collects entries for all rows of a call and is written out after each
            // updated row, so each write repeats the entries of earlier rows.
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendLine("Time of starting: " + System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss:fffffff"));
                System.Collections.Generic.List<int> securityList = new System.Collections.Generic.List<int>();
                if (this.SecList.TryGetValue(KeyString, out securityList))
                {
                    foreach (int i in securityList)
                    {
                        double nseLtp = 0.0;
                        double bseLtp = 0.0;
                        double tempLTP = 0.0;
                        double tickDifference = 0.0;
                        double newLtp = 0.0;
                        double ltp = 0.0;
                        double oldltp = 0.0;
                        string tempKeyString = string.Empty;
                        string withoutSegmentKeyStr = string.Empty;
                        string withSegmentKeyStr = string.Empty;
                        // Keys pair the exchange prefix with the segment mapped from column 4 and
                        // the security id from column 3, in the same layout
                        // CalculateM2MnetPosition stores.
                        string keyString = "NSE" + clsBALCommon.gobjclsVariable.GetSegment[this.fpNetPosition_Sheet1.Cells[i, 4].Text] + this.fpNetPosition_Sheet1.Cells[i, 3].Text;
                        // If this cell's Value is null, ToString throws, and the outer catch ends
                        // the refresh for all remaining rows.
                        double multiplier = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_MUL_FACTOR].Value.ToString());
                        keyString = "NSE" + clsBALCommon.gobjclsVariable.GetSegment[this.fpNetPosition_Sheet1.Cells[i, 4].Text] + this.fpNetPosition_Sheet1.Cells[i, 3].Text;
                        // An exchange with no stored price leaves its price at 0, which the
                        // selection below treats as having no price.
                        if (dictM2MLtpValuesNetPos.ContainsKey(keyString))
                        {
                            nseLtp = clsBALCommon.gobjclsFunction.ConvertToDouble(this.dictM2MLtpValuesNetPos[keyString].ToString());
                            log.AppendLine(keyString + " NSELTP : " + nseLtp.ToString());
                            withoutSegmentKeyStr = keyString;

                        }

                        keyString = "BSE" + clsBALCommon.gobjclsVariable.GetSegment[this.fpNetPosition_Sheet1.Cells[i, 4].Text] + this.fpNetPosition_Sheet1.Cells[i, 3].Text;
                        if (dictM2MLtpValuesNetPos.ContainsKey(keyString))
                        {
                            bseLtp = clsBALCommon.gobjclsFunction.ConvertToDouble(this.dictM2MLtpValuesNetPos[keyString].ToString());
                            log.AppendLine(keyString + " BSELTP : " + bseLtp.ToString());
                            withSegmentKeyStr = keyString;

                        }
                        tempKeyString = withoutSegmentKeyStr + "|" + withSegmentKeyStr;
                        // When both exchanges have a nonzero price, the smaller one is used. When
                        // one is zero, the branches below fall back to the other. Example: NSE 0,
                        // BSE 101.5 and net quantity 10 give Min 0; the quantity is 10, so 0 <
                        // 101.5 and the NSE price is zero, which yields 101.5. When both are zero
                        // the price stays 0, because neither else-if matches.
                        tempLTP = Math.Min(nseLtp, bseLtp);
                        if (tempLTP == 0)
                        {
                            // The sign of the net quantity decides which comparison runs. For
                            // non-negative prices, both branches pick whichever price is nonzero.
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text) >= 0)
                            {
                                if (nseLtp < bseLtp)
                                {
                                    if (nseLtp != 0)
                                        tempLTP = nseLtp;
                                    else
                                        tempLTP = bseLtp;
                                }
                                else if (bseLtp < nseLtp)
                                {
                                    if (bseLtp != 0)
                                        tempLTP = bseLtp;
                                    else
                                        tempLTP = nseLtp;
                                }
                            }
                            else
                            {
                                if (nseLtp > bseLtp)
                                {
                                    if (nseLtp != 0)
                                        tempLTP = nseLtp;
                                    else
                                        tempLTP = bseLtp;
                                }
                                else if (bseLtp > nseLtp)
                                {
                                    if (bseLtp != 0)
                                        tempLTP = bseLtp;
                                    else
                                        tempLTP = nseLtp;
                                }
                            }


                        }
                        // The previous price is chosen by the same rule from the old dictionary.
                        // It is 0 when nothing is stored there, so the first refresh of a row
                        // counts as a change whenever a current price exists.
                        oldltp = this.GetOldLTP(i);
                        ltp = tempLTP;
                        tickDifference = ltp - oldltp;
                        newLtp = oldltp + tickDifference;
                        // Rows whose price has not moved are skipped entirely, leaving their LTP
                        // cell and the gross total untouched.
                        if (tickDifference != 0)
                        {
                            double currentM2m = 0;
                            double oldM2m = 0;
                            // Commas are not removed here, so how the formatted gross text parses
                            // depends on ConvertToDouble.
                            currenttotalMTM = clsBALCommon.gobjclsFunction.ConvertToDouble(txtGrossM2M.Text);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ALL, "RefreshM2MRealTime -dictM2MLtpValuesNetPos-contains " + tempKeyString, string.Empty, null, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITYYY_LOW, clsConstantsEnums.EnumRespOutputColor.EXCEPTION_OUTPUT, string.Empty, clsConstantsEnums.EnumRequestType.DATABASE);
                            // The row is updated only when column 9 differs from the sell value
                            // column. When they are equal, the price cell and the gross total are
                            // left alone.
                            if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpNetPosition_Sheet1.Cells[i, 9].Text) != clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Text))
                            {
                                // An M2M change is computed only for a positive price and a
                                // nonzero net quantity. Otherwise only the log is written, and
                                // currentM2m stays 0 when it is added below.
                                if ((newLtp > 0) && (clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text) != 0))
                                {
                                    oldM2m = clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_M2M].Text);
                                    // The change equals price times net quantity times multiplier,
                                    // minus column 16, minus the M2M shown in the cell. Example:
                                    // price 102, quantity 50, multiplier 1, column 16 at 5000 and
                                    // cell M2M 50 give 5100 − 5000 − 50 = 50, which is added to
                                    // the gross.
                                    currentM2m = clsBALCommon.gobjclsFunction.ConvertToDouble(((newLtp * (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text) * multiplier)) - clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpNetPosition_Sheet1.Cells[i, 16].Text)).ToString()) - oldM2m;
                                    log.AppendLine("LTP : " + newLtp.ToString());

                                }
                                else
                                {
                                    log.AppendLine("LTP : " + newLtp.ToString());
                                    log.AppendLine("frmNetPosition_mnCOL_NET_NETQTY : " + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text).ToString());
                                }

                                // With the remote flag set, the price is written into the BOOK_NO
                                // column rather than the LTP column.
                                if (clsVariables.gbRemoteFlag)
                                {
                                    this.fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BOOK_NO].Text = ltp.ToString();
                                }
                                else
                                {
                                    this.fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_LTP].Text = ltp.ToString();
                                }
                                currenttotalMTM += currentM2m;
                                // The row's M2M cell is logged as it stands, with commas stripped
                                // before conversion.
                                log.AppendLine(System.Environment.NewLine + "M2M for keystring: " + tempKeyString + " is: " + clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_M2M].Text.Trim().Replace(",", string.Empty)));
                                log.AppendLine(" Gross M2M: " + currenttotalMTM);
                                // The gross is formatted to UserDeimalPrcNetPosition decimals. It
                                // shows blue for zero or above and red below zero.
                                this.txtGrossM2M.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(currenttotalMTM), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                if (currenttotalMTM >= 0)
                                    this.txtGrossM2M.ForeColor = System.Drawing.Color.Blue;
                                else if (currenttotalMTM < 0)
                                    this.txtGrossM2M.ForeColor = System.Drawing.Color.Red;
                                log.AppendLine(System.Environment.NewLine + "Set the value of the text box as " + txtGrossM2M.Text);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ALL, "frmNetPosition:RefreshM2MRealTime", log.ToString());

                            }

                        }
                    }
                    // After all rows, the price held in dictM2MLtpValuesNetPos under KeyString
                    // itself is copied into the old dictionary, replacing any entry there. If no
                    // current price exists under KeyString, the old entry is left as it was.
                    // GetOldLTP reads this dictionary on the next refresh.
                    if (dictOLDM2MLtpValuesNetPos.ContainsKey(KeyString))
                    {
                        if (dictM2MLtpValuesNetPos.ContainsKey(KeyString))
                        {
                            double tempOldLTP = this.dictM2MLtpValuesNetPos[KeyString];
                            dictOLDM2MLtpValuesNetPos.Remove(KeyString);
                            dictOLDM2MLtpValuesNetPos.Add(KeyString, tempOldLTP);
                        }
                    }
                    else
                    {
                        if (dictM2MLtpValuesNetPos.ContainsKey(KeyString))
                        {
                            double tempOldLTP = this.dictM2MLtpValuesNetPos[KeyString];
                            dictOLDM2MLtpValuesNetPos.Add(KeyString, tempOldLTP);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ALL, "frmNetPosition", "CalculateM2MnetPosition", exc, "", clsConstantsEnums.EnumCriticality.CRITICALITYYY_LOW, clsConstantsEnums.EnumRespOutputColor.EXCEPTION_OUTPUT, "", clsConstantsEnums.EnumRequestType.DATABASE);
            }
        }

        /// <summary>
        /// Applies the same NSE/BSE selection as RefreshM2MRealTime, but to
        /// dictOLDM2MLtpValuesNetPos for grid row count. It returns 0 when neither exchange has an
        /// entry. On an exception it returns whatever value had been reached.
        /// </summary>
        private double GetOldLTP(int count)
        {
            double nseLtp = 0.0;
            double bseLtp = 0.0;
            double tempLTP = 0.0;
            string keyString = string.Empty;
            string tempKeyString = string.Empty;
            string withoutSegmentKeyStr = string.Empty;
            string withSegmentKeyStr = string.Empty;
            StringBuilder log = new StringBuilder();
            try
            {
                keyString = "NSE" + clsBALCommon.gobjclsVariable.GetSegment[fpNetPosition_Sheet1.Cells[count, 4].Text] + fpNetPosition_Sheet1.Cells[count, 3].Text;
                if (dictOLDM2MLtpValuesNetPos.ContainsKey(keyString))
                {
                    nseLtp = clsBALCommon.gobjclsFunction.ConvertToDouble(this.dictOLDM2MLtpValuesNetPos[keyString].ToString());
                    log.AppendLine(keyString + " NSELTP : " + nseLtp.ToString());
                    withoutSegmentKeyStr = keyString;

                }

                keyString = "BSE" + clsBALCommon.gobjclsVariable.GetSegment[fpNetPosition_Sheet1.Cells[count, 4].Text] + fpNetPosition_Sheet1.Cells[count, 3].Text;
                if (dictOLDM2MLtpValuesNetPos.ContainsKey(keyString))
                {
                    bseLtp = clsBALCommon.gobjclsFunction.ConvertToDouble(this.dictOLDM2MLtpValuesNetPos[keyString].ToString());
                    log.AppendLine(keyString + " BSELTP : " + bseLtp.ToString());
                    withSegmentKeyStr = keyString;

                }
                tempKeyString = withoutSegmentKeyStr + "|" + withSegmentKeyStr;
                tempLTP = Math.Min(nseLtp, bseLtp);
                if (tempLTP == 0)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[count, frmNetPosition_mnCOL_NET_NETQTY].Text) >= 0)
                    {
                        if (nseLtp < bseLtp)
                        {
                            if (nseLtp != 0)
                                tempLTP = nseLtp;
                            else
                                tempLTP = bseLtp;
                        }
                        else if (bseLtp < nseLtp)
                        {
                            if (bseLtp != 0)
                                tempLTP = bseLtp;
                            else
                                tempLTP = nseLtp;
                        }
                    }
                    else
                    {
                        if (nseLtp > bseLtp)
                        {
                            if (nseLtp != 0)
                                tempLTP = nseLtp;
                            else
                                tempLTP = bseLtp;
                        }
                        else if (bseLtp > nseLtp)
                        {
                            if (bseLtp != 0)
                                tempLTP = bseLtp;
                            else
                                tempLTP = nseLtp;
                        }
                    }
                }
                // The log title carries the current time, so each call writes a separate entry
                // even when the log text is empty.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ALL, "frmNetPosition GetOldLTP" + System.DateTime.Now.ToString(), log.ToString());
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ALL, "frmNetPosition GetOldLTP", log.ToString(), excp, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITYYY_LOW, clsConstantsEnums.EnumRespOutputColor.EXCEPTION_OUTPUT, string.Empty, clsConstantsEnums.EnumRequestType.DATABASE);
            }
            return tempLTP;
        }

        private void bwNetPositionLtp_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }

        private void bwNetPositionLtp_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

        }


        /// <summary>
        /// Stores the passed query object in the shared mobjQuery field, so
        /// ManualRunWorkerCompleted and later handlers read the same object. Everything runs on the
        /// caller's thread, ending with a direct call to ManualRunWorkerCompleted.
        /// </summary>
        private void ManualDoWork(ref clsClientQueries mobjquery)
        {
            try
            {
                mobjQuery = mobjquery;
                // A non-empty SortingList replaces the query's sort list; an empty one keeps
                // whatever the query already had.
                if (SortingList != string.Empty)
                {
                    this.mobjQuery.sortlist = SortingList;
                }
                // The global query kind is set before the part queries run.
                clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.SELLAVGPRICE;
                // "ALL" runs all three part queries, "D" and "F" each add one of the two extra
                // parts, and any other segment runs only the base part.
                if (mobjQuery.Segment == "ALL")
                {
                    this.mobjQuery.GetPartQueriesNetPosition();
                    this.mobjQuery.GetPartQueriesNetPositionDeriavative();
                    this.mobjQuery.GetPartQueriesNetPositionCurrency();
                }
                else if (mobjQuery.Segment == "D")
                {
                    this.mobjQuery.GetPartQueriesNetPosition();
                    this.mobjQuery.GetPartQueriesNetPositionDeriavative();
                }
                else if (mobjQuery.Segment == "F")
                {
                    this.mobjQuery.GetPartQueriesNetPosition();
                    this.mobjQuery.GetPartQueriesNetPositionCurrency();
                }
                else
                {
                    this.mobjQuery.GetPartQueriesNetPosition();
                }
                // The results step runs after the part queries and the OI reference call, then the
                // grids are filled.
                this.mobjQuery.getOIRefId();
                this.mobjQuery.ShowResultsNetPosition();
                ManualRunWorkerCompleted();
            }
            catch (Exception exex)
            {
                // On failure the error is logged and ManualRunWorkerCompleted is skipped, so the
                // panel and grid keep whatever enabled state they had.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ALL, "frmNetPosition ManualDoWork", "ManualDoWork", exex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITYYY_LOW, clsConstantsEnums.EnumRespOutputColor.EXCEPTION_OUTPUT, string.Empty, clsConstantsEnums.EnumRequestType.DATABASE);
            }

        }
        /// <summary>
        /// Re-enables the net position panel and grid, then fills them from mobjQuery.dtNetPos. An
        /// empty table ends early with a message and leaves the form unshown.
        /// </summary>
        private void ManualRunWorkerCompleted()
        {
            try
            {
                pnlNetPosition.Enabled = true;
                this.fpNetPosition.Enabled = true;
                // Automatic column sizing, automatic cell types and column dragging are turned off
                // on all three grids, so the data loaded below does not change their set-up
                // layout.
                fpNetPosition_Sheet1.DataAutoSizeColumns = false;
                fpNetPosition_Sheet1.DataAutoCellTypes = false;
                fpNetPosition.AllowColumnMove = false;
                fpBuySpread_Sheet1.DataAutoSizeColumns = false;
                fpSellSpread_Sheet1.DataAutoSizeColumns = false;
                fpBuySpread_Sheet1.DataAutoCellTypes = false;
                fpSellSpread_Sheet1.DataAutoCellTypes = false;
                fpBuySpread.AllowColumnMove = false;
                fpSellSpread.AllowColumnMove = false;

                // With no rows, the message goes to the client query form when it is open, and to
                // this form's label otherwise.
                if (mobjQuery.dtNetPos.Rows.Count == 0)
                {
                    bool b = false;
                    if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                    {
                        clsMain.gobjFrmMdi._objfrmClientQuery.ShowPartQryResult(b, clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"));
                        if (clsMain.gobjFrmMdi._objfrmClientQuery != null) clsMain.gobjFrmMdi._objfrmClientQuery.Focus();
                    }
                    else
                    {
                        lblErrorMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG");
                        if (clsMain.gobjFrmMdi._objfrmClientQuery != null) clsMain.gobjFrmMdi._objfrmClientQuery.Focus();
                    }
                    return;
                }

                // Under the AFI flag, column headers are relabelled according to the ProCli
                // selection.
                if (clsVariables.gstrAFI)
                {
                    if (mobjQuery.ProCli == "CLI-PRO")
                    {
                        fpNetPosition_Sheet1.Columns[1].Label = "BookId";
                        fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].Label = "Cli Id";
                    }
                    if (mobjQuery.ProCli == "CLI" || mobjQuery.ProCli == "FI")
                    {
                        fpNetPosition_Sheet1.Columns[1].Label = "Cli Id";

                        fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].Label = "ExchClientId";
                    }
                    // For "ALL", the M2M column is hidden.
                    if (mobjQuery.ProCli == "ALL")
                    {
                        fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_M2M].Visible = false;
                    }
                }
                // The form is shown owned by the MDI form, kept off the taskbar and centred on its
                // parent. The client query form is then closed.
                clsMain.gobjFrmMdi.gobjfrmNetPosition.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmNetPosition.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmNetPosition.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                clsMain.gobjFrmMdi.gobjfrmNetPosition.Show();
                if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                {
                    clsMain.gobjFrmMdi._objfrmClientQuery.Close();
                }
                // The IsBusy check matters because RunWorkerAsync throws InvalidOperationException
                // when the worker is already running.
                if (!bwNetPositionLtp.IsBusy)
                {
                    bwNetPositionLtp.RunWorkerAsync(mobjQuery.dtNetPos);
                }
                // The spread is populated before the formulae and the caption, which all read the
                // same table.
                PopulateSpread(mobjQuery.dtNetPos);
                PopulateFormulae(mobjQuery.dtNetPos);
                DisplayFormCaption();
                this.Focus();
                fpNetPosition.Focus();
            }
            catch (Exception exex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ALL, "ManualRunWorkerCompleted", "ManualRunWorkerCompleted", exex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITYYY_LOW, clsConstantsEnums.EnumRespOutputColor.EXCEPTION_OUTPUT, string.Empty, clsConstantsEnums.EnumRequestType.DATABASE);
            }
        }

        /// <summary>
        /// Clicking the buy grid makes it the only selected grid and sheet, and hides View Details.
        /// btnOrdModify_Click reads these flags.
        /// </summary>
        private void fpBuySpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            this.buyGridSelected = true;
            sellGridSelected = false;
            netpositionGridSelected = false;
            buySheetSelected = true;
            sellSheetSelected = false;
            btnViewDetails.Visible = false;
            btnViewDetails.Enabled = false;
        }

        /// <summary>
        /// Mirrors the buy-grid click for the sell grid.
        /// </summary>
        private void fpSellSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            this.buyGridSelected = false;
            this.sellGridSelected = true;
            netpositionGridSelected = false;
            this.buySheetSelected = false;
            this.sellSheetSelected = true;
            btnViewDetails.Visible = false;
            btnViewDetails.Enabled = false;
        }

        /// <summary>
        /// Selects the net position grid and clears the buy and sell flags, but leaves the sheet
        /// flags as they were.
        /// </summary>
        private void fpNetPosition_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            this.buyGridSelected = false;
            this.sellGridSelected = false;
            netpositionGridSelected = true;
            // A null column 4 value leaves the View Details button in its current state.
            if (fpNetPosition_Sheet1.Cells[e.Row, 4].Value != null)
            {
                // View Details is offered only for rows whose column 4 value is "EQUITY".
                if (fpNetPosition_Sheet1.Cells[e.Row, 4].Value.ToString() == "EQUITY")
                {
                    this.btnViewDetails.Visible = true;
                    this.btnViewDetails.Enabled = true;
                }
                else
                {
                    btnViewDetails.Visible = false;
                    btnViewDetails.Enabled = false;
                }
            }
        }

        private void fpNetPosition_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            // Uses the first row of the new selection range. The rule is the same as on click:
            // "EQUITY" shows View Details, other values hide it, and null leaves it unchanged.
            if (fpNetPosition_Sheet1.Cells[e.Range.Row, 4].Value != null)
            {
                if (fpNetPosition_Sheet1.Cells[e.Range.Row, 4].Value.ToString() == "EQUITY")
                {
                    this.btnViewDetails.Visible = true;
                    this.btnViewDetails.Enabled = true;
                }
                else
                {
                    btnViewDetails.Visible = false;
                    btnViewDetails.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Focus entering a grid sets the same flags as a click but does not change the View
        /// Details button.
        /// </summary>
        private void fpBuySpread_Enter(object sender, EventArgs e)
        {
            this.buyGridSelected = true;
            this.sellGridSelected = false;
            netpositionGridSelected = false;
            this.buySheetSelected = true;
            this.sellSheetSelected = false;
        }

        private void fpSellSpread_Enter(object sender, EventArgs e)
        {
            this.buyGridSelected = false;
            this.sellGridSelected = true;
            netpositionGridSelected = false;
            this.buySheetSelected = false;
            this.sellSheetSelected = true;
        }

        /// <summary>
        /// A selection change on the buy or sell grid is handled as focus entering that grid.
        /// </summary>
        private void fpBuySpread_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            fpBuySpread_Enter(sender, e);
        }

        private void fpSellSpread_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            fpSellSpread_Enter(sender, e);
        }

        /// <summary>
        /// The Query button shows as pressed while the mouse is held on it.
        /// </summary>
        private void btnQuery_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btnQuery.BackColor = System.Drawing.SystemColors.ControlDark;
        }

        /// <summary>
        /// On release the button returns to a fixed light grey rather than to its pressed colour.
        /// </summary>
        private void btnQuery_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            btnQuery.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
        }

        /// <summary>
        /// Hovering over the form clears any error message shown in the label.
        /// </summary>
        private void frmNetPosition_MouseHover(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
        }

        /// <summary>
        /// Same flags as a net position click, without the EQUITY check on the button.
        /// </summary>
        private void fpNetPosition_Enter(object sender, EventArgs e)
        {
            this.buyGridSelected = false;
            this.sellGridSelected = false;
            netpositionGridSelected = true;
        }

        /// <summary>
        /// Sets the global buy/sell modify flags from the selected grid, then opens a modify order
        /// for that grid's active sheet. When the net position grid is selected, no branch runs and
        /// no order is opened.
        /// </summary>
        private void btnOrdModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (buyGridSelected)
                {
                    clsVariables.gbModCanBuy = true;
                    clsVariables.gbModCanSELL = false;
                }
                else if (sellGridSelected)
                {
                    clsVariables.gbModCanBuy = false;
                    clsVariables.gbModCanSELL = true;
                }
                // Spread pending orders take priority: with that flag on, the spread order path is
                // used instead of the normal order path.
                if ((clsBALCommon.gobjclsVariable.IsSpreadPendingOrders) && (buyGridSelected))
                {
                    PopulateSpreadOrder(clsConstantsEnums.EnumOrderMode.MODIFIED, fpBuySpread.ActiveSheet);
                }
                else if ((clsBALCommon.gobjclsVariable.IsSpreadPendingOrders) && (sellGridSelected))
                {
                    PopulateSpreadOrder(clsConstantsEnums.EnumOrderMode.MODIFIED, fpSellSpread.ActiveSheet);
                }
                else if (buyGridSelected)
                {
                    PopulateOrder(clsConstantsEnums.EnumOrderMode.MODIFIED, fpBuySpread.ActiveSheet, ModifyCancel.Modify);
                }
                else if (sellGridSelected)
                {
                    PopulateOrder(clsConstantsEnums.EnumOrderMode.MODIFIED, fpSellSpread.ActiveSheet, ModifyCancel.Modify);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ALL, "frmNetPosition", "btnOrdModify_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITYYY_LOW, clsConstantsEnums.EnumRespOutputColor.EXCEPTION_OUTPUT, string.Empty, clsConstantsEnums.EnumRequestType.DATABASE);
            }
        }

        /// <summary>
        /// Returns true only when the spread query reports the order as open. Any other status
        /// returns false.
        /// </summary>
        private bool CheckPreviousStatusForModCancelSpread(double orderNO, string segment)
        {
            try
            {
                int graOrdStatus = mobjQuerySpread.GetOrdStatus(orderNO, segment);
                if (graOrdStatus == (int)clsConstantsEnums.EnumResultsOrderStatus.OpenOrder)
                    return true;
                else
                    return false;
            }
            catch (Exception exc)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ALL, "frmNetPosition", "frmNetPosition-CheckPreviousStatusForModCancelSpread", exc, "", clsConstantsEnums.EnumCriticality.CRITICALITYYY_LOW, clsConstantsEnums.EnumRespOutputColor.EXCEPTION_OUTPUT, "", clsConstantsEnums.EnumRequestType.DATABASE);
            }
            // When the status lookup throws, the error is logged and the method returns true.
            return true;
        }
    }
}
