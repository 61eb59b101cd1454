/*
 * Handles exchange broadcasts and socket responses on the main MDI form and reflects them in the
 * database, shared session flags and on-screen controls. Each handler first checks InvokeRequired
 * and re-posts itself to the UI thread, so the real work runs there. The market-status handler
 * sets each market type's status in a book-type master table, raises session messages and sets the
 * static open-session flags. The session-change handler sets the BSE close flag, which it reads
 * together with the NSE close flag. The index handler repaints up to three status-strip index
 * slots; every handler logs its exceptions instead of rethrowing.
 */
using System;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    #region FrmMdi Class
    /// <summary>
    /// Summary description for frmMDI.    
    /// </summary> 
    public partial class frmMDI : System.Windows.Forms.Form
    {
        #region Handlers
        /// <summary>
        /// Takes an exchange market-status broadcast, writes each market type's status into the
        /// master table for the segment given by the message code, then refreshes the market-status
        /// window. The database writes and the flag changes both depend on the same message code,
        /// so one broadcast can do both.
        /// </summary>
        private void mobjBcastSocketLayer_OnUpdateIniBSEMarketStatusBcast(EXCH_MKT_STATUS_BCAST lobjStruct)
        {
            try
            {
                // The broadcast arrives on a socket thread, and the form's controls and the
                // blotter must only be touched on the UI thread.
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues this same handler on the UI thread with the same argument
                    // and returns at once, so the socket thread does not wait for the database
                    // work below.
                    this.BeginInvoke(new delegatemobjBcastSocketLayer_OnUpdateIniBSEMarketStatusBcast(mobjBcastSocketLayer_OnUpdateIniBSEMarketStatusBcast), new object[] { lobjStruct });
                    return;
                }
                // Doubles each single quote so the exchange id can sit inside a quoted SQL
                // literal; for example A'B becomes A''B.
                string strExchId = lobjStruct.sBcastHeader.ExchID.Trim().Replace("'", "''");
                string strQuery;
                string strMktType;
                System.Data.DataTable lobjDT;
                int intMktStatus;

                // Always reads exactly four sub-entries. If sEmssBcastSub holds fewer, the
                // indexing throws, the catch block logs it, and the remaining entries and the
                // market-status window refresh are skipped.
                for (int i = 0; i < 4; i++)
                {
                    // The status goes through a string into ConvertToShort and is kept as an int.
                    // Below, 1 and 2 pick the MF session text and 3 triggers the open-session
                    // handling.
                    intMktStatus = clsBALCommon.gobjclsFunction.ConvertToShort(lobjStruct.sEmssBcastSub[i].iMktStatus.ToString());
                    // The market type is trimmed and quote-escaped the same way as the exchange
                    // id, because both are used as SQL literals and the NL comparison further down
                    // depends on the trimmed text.
                    strMktType = clsBALCommon.gobjclsFunction.getString(lobjStruct.sEmssBcastSub[i].c_aMktType).Trim().Replace("'", "''");

                    // An entry with a blank market type is skipped entirely, so it gets no table
                    // update and no NL session handling.
                    if (strMktType != string.Empty)
                    {
                        // Codes 131 and 154 go to the derivatives table, but only when NSE or BSE
                        // derivatives are enabled; otherwise the broadcast changes no table here.
                        if (lobjStruct.sBcastHeader.MsgCode == Convert.ToInt16(131) || lobjStruct.sBcastHeader.MsgCode == Convert.ToInt16(154))
                        {
                            if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                            {
                                // Checks that a row for this market type and exchange exists
                                // before updating it. A broadcast for an unknown market type
                                // therefore changes nothing and inserts no row.
                                strQuery = "SELECT BTM_STATUS FROM DRV_BOOK_TYPE_MASTER  WHERE  BTM_EMM_MKT_TYPE ='" + strMktType.Trim() + "' and BTM_EMM_EXM_EXCH_ID ='" + strExchId.Trim() + "'";
                                lobjDT = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);
                                if (lobjDT != null && lobjDT.Rows.Count > 0)
                                {
                                    // The new status is written as a quoted string. With market
                                    // type NL, exchange NSE and status 3, the statement sets
                                    // BTM_STATUS='3' where the market type is NL and the exchange
                                    // id is NSE.
                                    strQuery = "update DRV_BOOK_TYPE_MASTER  set BTM_STATUS='" + intMktStatus.ToString() + "' where BTM_EMM_MKT_TYPE ='" + strMktType.Trim() + "' and BTM_EMM_EXM_EXCH_ID ='" + strExchId.Trim() + "'";
                                    clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);
                                }
                            }
                        }
                        else if (lobjStruct.sBcastHeader.MsgCode == Convert.ToInt16(161) || lobjStruct.sBcastHeader.MsgCode == Convert.ToInt16(153))
                        {
                            // Codes 161 and 153 update the equity table with no segment flag
                            // check, so this branch runs whenever such a broadcast carries a
                            // non-blank market type.
                            strQuery = "SELECT BTM_STATUS FROM EQUITY_BOOK_TYPE_MASTER  WHERE  BTM_EMM_MKT_TYPE ='" + strMktType.Trim() + "' and BTM_EMM_EXM_EXCH_ID ='" + strExchId.Trim() + "'";
                            lobjDT = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);
                            if (lobjDT != null && lobjDT.Rows.Count > 0)
                            {
                                strQuery = "update EQUITY_BOOK_TYPE_MASTER  set BTM_STATUS='" + intMktStatus.ToString() + "' where BTM_EMM_MKT_TYPE ='" + strMktType.Trim() + "' and BTM_EMM_EXM_EXCH_ID ='" + strExchId.Trim() + "'";
                                clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);
                            }
                        }
                        else if (lobjStruct.sBcastHeader.MsgCode == Convert.ToInt16(170))
                        {
                            if (clsVariables.gblnNSECdx)
                            {
                                // Code 170 updates the currency derivatives table, and only when
                                // NSE CDX is enabled.
                                strQuery = "SELECT BTM_STATUS FROM CDX_BOOK_TYPE_MASTER  WHERE  BTM_EMM_MKT_TYPE ='" + strMktType.Trim() + "' and BTM_EMM_EXM_EXCH_ID ='" + strExchId.Trim() + "'";
                                // This branch goes through CommonDatabaseQueryMasters instead of
                                // ExecuteReaderMasters. Its result is used without a null check,
                                // so a null return throws, and the catch block logs it and ends
                                // the loop.
                                var mobjDataTableCommon = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                                if (mobjDataTableCommon.Rows.Count > 0)
                                {
                                    strQuery = "update CDX_BOOK_TYPE_MASTER set BTM_STATUS='" + intMktStatus.ToString() + "' where BTM_EMM_MKT_TYPE ='" + strMktType.Trim() + "' and BTM_EMM_EXM_EXCH_ID ='" + strExchId.Trim() + "'";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                                }
                            }
                        }
                        else if (lobjStruct.sBcastHeader.MsgCode == Convert.ToInt16(167) || lobjStruct.sBcastHeader.MsgCode == Convert.ToInt16(168))
                        {
                            // Stays empty unless the status is 1 or 2, in which case the session
                            // message ends with an empty session name.
                            string strSession = string.Empty;
                            if (clsVariables.gblnNSEMF || clsVariables.gblnBSEMF)
                            {
                                // Codes 167 and 168 update the MF table, whose columns carry the
                                // MBTM prefix, and only when NSE or BSE MF is enabled.
                                strQuery = "SELECT MBTM_STATUS FROM MF_BOOK_TYPE_MASTER  WHERE  MBTM_EMM_MKT_TYPE ='" + strMktType.Trim() + "' and MBTM_EMM_EXM_EXCH_ID ='" + strExchId.Trim() + "'";
                                lobjDT = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);
                                if (lobjDT != null && lobjDT.Rows.Count > 0)
                                {
                                    strQuery = "update MF_BOOK_TYPE_MASTER  set MBTM_STATUS='" + intMktStatus.ToString() + "' where MBTM_EMM_MKT_TYPE ='" + strMktType.Trim() + "' and MBTM_EMM_EXM_EXCH_ID ='" + strExchId.Trim() + "'";
                                    clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);
                                }

                                // Maps the status to the session word used in the message: 1 gives
                                // OPEN, 2 gives CLOSED, and any other value leaves the text empty.
                                if (intMktStatus == 1) strSession = "OPEN"; else if (intMktStatus == 2) strSession = "CLOSED";
                                // The message code picks the exchange label. A 167 broadcast with
                                // status 1 sends "167; BSE MF Current Session :OPEN", and a 168
                                // broadcast sends the NSE MF form.
                                if (lobjStruct.sBcastHeader.MsgCode == Convert.ToInt16(167)) clsBALCommon.gobjclsSystemMessages.SendSystemMessage(Convert.ToInt16(167).ToString() + "; BSE MF Current Session :" + strSession);
                                else if (lobjStruct.sBcastHeader.MsgCode == Convert.ToInt16(168)) clsBALCommon.gobjclsSystemMessages.SendSystemMessage(Convert.ToInt16(168).ToString() + "; NSE MF Current Session :" + strSession);
                            }
                        }
                        // Runs after the table update for every non-blank entry, whatever the
                        // message code. Only the NL market type with status 3 under codes 161, 153
                        // or 154 has any effect.
                        if (strMktType == "NL")
                        {
                            // BSE equity NL open (code 161, status 3) sets the shared BSE
                            // open-session flag before the VWAP display is considered, so the flag
                            // is set even when the display conditions below fail.
                            if (lobjStruct.sBcastHeader.MsgCode == Convert.ToInt16(161) && intMktStatus == 3)
                            {
                                clsConstantsEnums.gbBseOpenSession = true;
                                if (clsVariables.gblnBSE && clsVariables.gstrAFI)
                                {
                                    // Only user types H and T get the VWAP start time on the
                                    // blotter, and only when the blotter form exists.
                                    if (clsVariables.gstrUserType == 'H'.ToString() || clsVariables.gstrUserType == 'T'.ToString())
                                    {
                                        if (clsMain.gobjFrmMdi.gobjfrmBlotter != null) clsMain.gobjFrmMdi.gobjfrmBlotter.DisplayVWAPStartTime("EQUITY");
                                    }
                                }
                            }
                            else if (lobjStruct.sBcastHeader.MsgCode == Convert.ToInt16(153) && intMktStatus == 3)
                            {
                                // NSE equity NL open (code 153, status 3) sets the NSE
                                // open-session flag, and the same display conditions follow as on
                                // the BSE branch.
                                clsConstantsEnums.gbNseOpenSession = true;
                                if (clsVariables.gblnNSE && clsVariables.gstrAFI)
                                {
                                    if (clsVariables.gstrUserType == 'H'.ToString() || clsVariables.gstrUserType == 'T'.ToString())
                                    {
                                        if (clsMain.gobjFrmMdi.gobjfrmBlotter != null) clsMain.gobjFrmMdi.gobjfrmBlotter.DisplayVWAPStartTime("EQUITY");
                                    }
                                }
                            }
                            else if (lobjStruct.sBcastHeader.MsgCode == Convert.ToInt16(154) && intMktStatus == 3)
                            {
                                // The NSE derivatives open (code 154) sets no session flag. It
                                // only shows the FUT VWAP start time, and only when NSE
                                // derivatives and the gstrAFI setting are enabled.
                                if (clsVariables.gblnNSEDrv && clsVariables.gstrAFI)
                                {
                                    if (clsVariables.gstrUserType == 'H'.ToString() || clsVariables.gstrUserType == 'T'.ToString())
                                    {
                                        if (clsMain.gobjFrmMdi.gobjfrmBlotter != null) clsMain.gobjFrmMdi.gobjfrmBlotter.DisplayVWAPStartTime("FUT");
                                    }
                                }
                            }
                        }
                    }
                }

                // Runs once, after all four entries are processed, and only while the
                // market-status window is open and visible, so a hidden window is not refreshed.
                if (gobjfrmMarketStatus != null && gobjfrmMarketStatus.Visible)
                {
                    gobjfrmMarketStatus.PopulateSpreadData();
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere above is logged at low criticality under the source name "MDI
                // Load" and is not rethrown, so the broadcast is dropped without a retry.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "MDI Load", "", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Handles the raw bytes of an OI error response: it converts them to a structure, logs it
        /// as a critical error, passes it to the blotter and then clears the reject-response flag.
        /// </summary>
        private void mobjSocketLayer_TC_INT_OI_ERROR_RESP_Receieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Unlike the broadcast handlers, this uses Invoke, so the socket thread blocks
                    // until the UI thread has finished handling the response.
                    this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_OI_ERROR_RESP_Receieved), new object[] { data });
                    return;
                }
                FIX_OI_RESP_ACK_REJ mobjFIX_OI_RESP_ACK_REJ;
                mobjFIX_OI_RESP_ACK_REJ = new FIX_OI_RESP_ACK_REJ();
                // The instance built on the line above is replaced by the structure that
                // StructureFactory builds from the received bytes.
                mobjFIX_OI_RESP_ACK_REJ = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<FIX_OI_RESP_ACK_REJ>.GetStructure(data);
                // Twiddle is called before the structure is logged or handed on, so the log text
                // and the blotter both see its state after that call.
                mobjFIX_OI_RESP_ACK_REJ.Twiddle();
                // Logged at high criticality in red with the whole structure turned into text. No
                // exception is passed, so the entry carries only that text.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, this.ToString(), "mobjSocketLayer_TC_INT_OI_RESP_ACCEPT_Receieved", null, clsBALCommon.gobjclsFunction.StructureToString(mobjFIX_OI_RESP_ACK_REJ), clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Critical);
                // gobjfrmBlotter is used without a null check. If it is null, the call throws, the
                // catch block logs it, and RejectResponse keeps its old value.
                gobjfrmBlotter.UpdateOIErrorAckResponse(mobjFIX_OI_RESP_ACK_REJ);
                // Cleared only after the blotter has taken the response, so an exception above
                // leaves the flag unchanged.
                clsBALCommon.gobjclsVariable.RejectResponse = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "MDI: mobjSocketLayer_TC_INT_OI_ERROR_RESP_Receieved", "", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }


        /// <summary>
        /// Handles a BSE session-change broadcast. It passes the session name to the order-entry
        /// form, sends a system message and, when the session is closing, sets the BSE close flag
        /// and may show the VWAP end time.
        /// </summary>
        private void mobjBcastSocketLayer_OnTC_SESSION_CHANGE_BCAST(INT_BSE_SESSION_CHANGE_BCAST lobjStruct)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new delegatemobjBcastSocketLayer_OnTC_SESSION_CHANGE_BCAST(mobjBcastSocketLayer_OnTC_SESSION_CHANGE_BCAST), new object[] { lobjStruct });
                    return;
                }
                // The order-entry form gets the session text only while it exists; the system
                // message below is sent either way.
                if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.SetSession(clsBALCommon.gobjclsFunction.getString(lobjStruct.CurSession));
                // The message starts with the broadcast's message code, then the session name, in
                // the code; text form used by the other system messages.
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(lobjStruct.bHeader.MsgCode.ToString() + ";BSE Current Session : " + clsBALCommon.gobjclsFunction.getString(lobjStruct.CurSession));
                // Case-insensitive prefix test: a session named Closing Session matches, but a
                // name with leading spaces does not, because the text is not trimmed.
                if (clsBALCommon.gobjclsFunction.getString(lobjStruct.CurSession).ToUpper().StartsWith("CLOSING"))
                {
                    // Set before the check below so that it records the BSE close even when the
                    // VWAP end time is not shown.
                    clsConstantsEnums.gbBseCloseSession = true;
                    // Needs the NSE close flag to be set as well. If the BSE close arrives while
                    // gbNseCloseSession is still false, this handler shows no end time.
                    if (clsVariables.gblnBSE && clsConstantsEnums.gbNseCloseSession && clsVariables.gstrAFI)
                    {
                        if (clsVariables.gstrUserType == 'H'.ToString() || clsVariables.gstrUserType == 'T'.ToString())
                        {
                            // Unlike the market-status handler, this blotter call has no null
                            // check. A missing blotter throws, and the exception is logged below.
                            clsMain.gobjFrmMdi.gobjfrmBlotter.DisplayVWAPEndTime("EQUITY");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "mobjBcastSocketLayer_OnTC_SESSION_CHANGE_BCAST", "", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Repaints up to three status-strip index slots, each paired with a combo box, from a
        /// multiple-index broadcast. Every slot whose combo text matches the broadcast index name
        /// is updated, so one broadcast can repaint several slots.
        /// </summary>
        private void mobjBcastSocketLayer_OnMULTIPLE_INDEX_BCAST_BcastArrival(MS_MULTIPLE_INDEX_BCAST MBO_MB_BCAST)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new delegateOnMULTIPLE_INDEX_BCAST_BcastArrival(mobjBcastSocketLayer_OnMULTIPLE_INDEX_BCAST_BcastArrival), new object[] { MBO_MB_BCAST });
                    return;
                }
                double gblTempClosingDiff;
                double gblTempIndexValue;

                // Both sides are upper-cased and the broadcast name is trimmed, so a padded name
                // still matches the first slot's combo text.
                if (tscbInquiry.Text.ToUpper() == clsBALCommon.gobjclsFunction.getString(MBO_MB_BCAST.IndexName).Trim().ToUpper())
                {
                    // INDIA VIX is shown to four decimals and every other index to two; the
                    // branches differ only in the precision they use.
                    if (tscbInquiry.Text.ToUpper() == "INDIA VIX")
                    {
                        // Formatting to four decimals and parsing back rounds the values before
                        // the sign test; for example, a difference of -0.00004 becomes 0 and is
                        // shown as unchanged.
                        gblTempClosingDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.ClosingDiff.ToString("f4"));
                        gblTempIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble((MBO_MB_BCAST.IndexValue).ToString("f4"));
                        //Do not change the value of (GBLTempClosingDiff)
                        if (gblTempClosingDiff < 0)
                        {
                            // A negative difference gives white text on red with a down arrow. An
                            // index of 15.2 with a difference of -0.5 shows as 15.2000(-0.5000).
                            tslIndex.BackColor = System.Drawing.Color.Red;
                            tslIndex.ForeColor = System.Drawing.Color.White;
                            tslIndex.Text = gblTempIndexValue.ToString("f4") + "(" + gblTempClosingDiff.ToString("f4") + ")";
                            tsbIndicator.Visible = true;
                            tsbIndicator.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                        else if (gblTempClosingDiff == 0)
                        {
                            // A zero difference after rounding shows a plain (0) suffix in black
                            // on white and hides the arrow instead of clearing its image.
                            tslIndex.BackColor = System.Drawing.Color.White;
                            tslIndex.ForeColor = System.Drawing.Color.Black;
                            tslIndex.Text = gblTempIndexValue.ToString("f4") + "(0)";
                            tsbIndicator.Visible = false;
                        }
                        else
                        {
                            // A positive difference gives white text on blue with the up arrow
                            // loaded from the resource manager for the current culture.
                            tslIndex.BackColor = System.Drawing.Color.Blue;
                            tslIndex.ForeColor = System.Drawing.Color.White;
                            tslIndex.Text = gblTempIndexValue.ToString("f4") + "(" + gblTempClosingDiff.ToString("f4") + ")";
                            tsbIndicator.Visible = true;
                            tsbIndicator.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                    }
                    else
                    {
                        // Rounds to two decimals before the sign test, so a difference of 0.004
                        // becomes 0 and takes the unchanged branch.
                        gblTempClosingDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.ClosingDiff.ToString("f2"));
                        gblTempIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString("f2"));
                        if (gblTempClosingDiff < 0)
                        {
                            tslIndex.BackColor = System.Drawing.Color.Red;
                            tslIndex.ForeColor = System.Drawing.Color.White;
                            // An index of 18000.456 with a difference of -12.3 shows as
                            // 18000.46(-12.30).
                            tslIndex.Text = gblTempIndexValue.ToString("f2") + "(" + gblTempClosingDiff.ToString("f2") + ")";
                            tsbIndicator.Visible = true;
                            tsbIndicator.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                        else if (gblTempClosingDiff == 0)
                        {
                            tslIndex.BackColor = System.Drawing.Color.White;
                            tslIndex.ForeColor = System.Drawing.Color.Black;
                            // After two-decimal rounding, 18000.456 with a tiny difference shows
                            // as 18000.46(0).
                            tslIndex.Text = gblTempIndexValue.ToString("f2") + "(0)";
                            tsbIndicator.Visible = false;
                        }
                        else
                        {
                            tslIndex.BackColor = System.Drawing.Color.Blue;
                            tslIndex.ForeColor = System.Drawing.Color.White;
                            tslIndex.Text = gblTempIndexValue.ToString("f2") + "(" + gblTempClosingDiff.ToString("f2") + ")";
                            tsbIndicator.Visible = true;
                            tsbIndicator.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                    }
                }

                // The second slot repeats the first slot's rules on tslIndex1 and tsbIndicator1,
                // and is tested even when the first slot already matched.
                if (tscbInquiry1.Text.ToUpper() == clsBALCommon.gobjclsFunction.getString(MBO_MB_BCAST.IndexName).Trim().ToUpper())
                {
                    // Four decimals apply when the second combo shows INDIA VIX.
                    if (tscbInquiry1.Text.ToUpper() == "INDIA VIX")
                    {
                        gblTempClosingDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.ClosingDiff.ToString("f4"));
                        gblTempIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString("f4"));
                        if (gblTempClosingDiff < 0)
                        {
                            tslIndex1.BackColor = System.Drawing.Color.Red;
                            tslIndex1.ForeColor = System.Drawing.Color.White;
                            tslIndex1.Text = gblTempIndexValue.ToString("f4") + "(" + gblTempClosingDiff.ToString("f4") + ")";
                            tsbIndicator1.Visible = true;
                            tsbIndicator1.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                        else if (gblTempClosingDiff == 0)
                        {
                            tslIndex1.BackColor = System.Drawing.Color.White;
                            tslIndex1.ForeColor = System.Drawing.Color.Black;
                            tslIndex1.Text = gblTempIndexValue.ToString("f4") + "(0)";
                            tsbIndicator1.Visible = false;
                        }
                        else
                        {
                            tslIndex1.BackColor = System.Drawing.Color.Blue;
                            tslIndex1.ForeColor = System.Drawing.Color.White;
                            tslIndex1.Text = gblTempIndexValue.ToString("f4") + "(" + gblTempClosingDiff.ToString("f4") + ")";
                            tsbIndicator1.Visible = true;
                            tsbIndicator1.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                    }
                    else
                    {
                        // The second slot's two-decimal path uses the same rounding and colour
                        // rules as the first.
                        gblTempClosingDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.ClosingDiff.ToString("f2"));
                        gblTempIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString("f2"));
                        if (gblTempClosingDiff < 0)
                        {
                            tslIndex1.BackColor = System.Drawing.Color.Red;
                            tslIndex1.ForeColor = System.Drawing.Color.White;
                            tslIndex1.Text = gblTempIndexValue.ToString("f2") + "(" + gblTempClosingDiff.ToString("f2") + ")";
                            tsbIndicator1.Visible = true;
                            tsbIndicator1.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                        else if (gblTempClosingDiff == 0)
                        {
                            tslIndex1.BackColor = System.Drawing.Color.White;
                            tslIndex1.ForeColor = System.Drawing.Color.Black;
                            tslIndex1.Text = gblTempIndexValue.ToString("f2") + "(0)";
                            tsbIndicator1.Visible = false;
                        }
                        else
                        {
                            tslIndex1.BackColor = System.Drawing.Color.Blue;
                            tslIndex1.ForeColor = System.Drawing.Color.White;
                            tslIndex1.Text = gblTempIndexValue.ToString("f2") + "(" + gblTempClosingDiff.ToString("f2") + ")";
                            tsbIndicator1.Visible = true;
                            tsbIndicator1.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                    }
                }

                // The third slot applies the same rules to tslIndex2 and tsbIndicator2.
                if (tscbInquiry2.Text.ToUpper() == clsBALCommon.gobjclsFunction.getString(MBO_MB_BCAST.IndexName).Trim().ToUpper())
                {
                    // Four decimals apply when the third combo shows INDIA VIX.
                    if (tscbInquiry2.Text.ToUpper() == "INDIA VIX")
                    {
                        gblTempClosingDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.ClosingDiff.ToString("f4"));
                        gblTempIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString("f4"));
                        //Do not change the value of (GBLTempClosingDiff)
                        if (gblTempClosingDiff < 0)
                        {
                            tslIndex2.BackColor = System.Drawing.Color.Red;
                            tslIndex2.ForeColor = System.Drawing.Color.White;
                            tslIndex2.Text = gblTempIndexValue.ToString("f4") + "(" + gblTempClosingDiff.ToString("f4") + ")";
                            tsbIndicator2.Visible = true;
                            tsbIndicator2.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                        else if (gblTempClosingDiff == 0)
                        {
                            tslIndex2.BackColor = System.Drawing.Color.White;
                            tslIndex2.ForeColor = System.Drawing.Color.Black;
                            tslIndex2.Text = gblTempIndexValue.ToString("f4") + "(0)";
                            tsbIndicator2.Visible = false;
                        }
                        else
                        {
                            tslIndex2.BackColor = System.Drawing.Color.Blue;
                            tslIndex2.ForeColor = System.Drawing.Color.White;
                            tslIndex2.Text = gblTempIndexValue.ToString("f4") + "(" + gblTempClosingDiff.ToString("f4") + ")";
                            tsbIndicator2.Visible = true;
                            tsbIndicator2.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                    }
                    else
                    {
                        // The third slot's two-decimal path rounds the values before choosing red,
                        // unchanged or blue.
                        gblTempClosingDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.ClosingDiff.ToString("f2"));
                        gblTempIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString("f2"));
                        if (gblTempClosingDiff < 0)
                        {
                            tslIndex2.BackColor = System.Drawing.Color.Red;
                            tslIndex2.ForeColor = System.Drawing.Color.White;
                            tslIndex2.Text = gblTempIndexValue.ToString("f2") + "(" + gblTempClosingDiff.ToString("f2") + ")";
                            tsbIndicator2.Visible = true;
                            tsbIndicator2.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                        else if (gblTempClosingDiff == 0)
                        {
                            tslIndex2.BackColor = System.Drawing.Color.White;
                            tslIndex2.ForeColor = System.Drawing.Color.Black;
                            tslIndex2.Text = gblTempIndexValue.ToString("f2") + "(0)";
                            tsbIndicator2.Visible = false;
                        }
                        else
                        {
                            tslIndex2.BackColor = System.Drawing.Color.Blue;
                            tslIndex2.ForeColor = System.Drawing.Color.White;
                            tslIndex2.Text = gblTempIndexValue.ToString("f2") + "(" + gblTempClosingDiff.ToString("f2") + ")";
                            tsbIndicator2.Visible = true;
                            tsbIndicator2.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                    }
                }

                // Unlike the three slot checks, the broadcast name is not trimmed here, so it
                // matches gsIndexMenuName only when the name carries no padding.
                if (clsVariables.gsIndexMenuName.ToUpper() == clsBALCommon.gobjclsFunction.getString(MBO_MB_BCAST.IndexName).ToUpper())
                {
                    if (clsVariables.gsIndexMenuName.ToUpper() == "INDIA VIX")
                    {
                        gblTempIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString());
                    }
                    else
                    {
                        gblTempIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the repaint is logged at low criticality and not rethrown, so
                // slots already repainted keep their new values and later slots stay as they were.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "mobjBcastSocketLayer_OnMULTIPLE_INDEX_BCAST_BcastArrival", "", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        #endregion
    }
    #endregion FrmMdi Class
    
}
