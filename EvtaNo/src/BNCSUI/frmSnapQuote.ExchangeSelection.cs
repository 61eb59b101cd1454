/*
 * Two handlers on the exchange combo reset the snap-quote grid for the newly picked exchange and
 * unsubscribe the security held in msExchId from live feeds. Each one sizes the FarPoint sheet to
 * two rows for ALL and one row otherwise, checks the combo text against the distinct EXCH_MASTER
 * ids, reloads the market-type list and clears the global gblnUNDCdx flag. By msExchId it then
 * removes msExchSecID (BSE) and msExchSecID2 (the other exchanges) from the broadcast socket. In
 * Auto or Streaming mode it also removes them from the streamer collections and sends a "U"
 * request when that removal returns 0. The index handler also clears the stored ids and token,
 * repopulates instruments and covers MCX and NCDEX, while the value handler does none of these.
 * Both finish by clearing and resizing the sheet, and they log exceptions instead of rethrowing
 * them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmSnapQuote : Form
    {
        #region ----- CBO EXCHANGE events -----

        /// <summary>
        /// Handles a change of the exchange combo's selected index. In order, it resets stored ids,
        /// sizes the grid, validates the choice, reloads the dependent combos, unsubscribes the
        /// exchange named by msExchId and resets the grid. All of it runs inside one try, so an
        /// exception part way skips every later step and is only logged.
        /// </summary>
        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Holds the return of the collection-removal call. An unregister request is built only
            // when it is 0, and each branch assigns it before testing it.
            int RegUnregResult = 0;
            // A new streamer helper replaces the form field on every call, so all removal and
            // request-building calls below go through this instance.
            mobjStreamerBCast = new clsStreamerBCast();
            // Receives the encoded request bytes that are handed to the MDI form's
            // SendDataToStreamer.
            byte[] bytcmd = null;

            try
            {
                // The previously stored security ids and token are blanked before the new exchange
                // is processed.
                msExchSecID = string.Empty;
                msExchSecID2 = string.Empty;
                _TokenId = string.Empty;

                // ALL gets two grid rows and a single exchange gets one. rowCount keeps that
                // number so it can be restored after the sheet is cleared at the end.
                if (cboExch.Text.Trim() == "ALL")
                {
                    fpSnapQuote_Sheet1.Rows.Count = 2;
                    rowCount = 2;
                }
                else
                {
                    fpSnapQuote_Sheet1.Rows.Count = 1;
                    rowCount = 1;
                }

                lsExch = cboExch.Text.Trim();

                // Stays false unless the master query returns rows. A specific exchange needs a
                // case-insensitive match on EXM_EXCH_ID, while ALL is accepted as soon as any row
                // exists. A null or empty table leaves even ALL invalid.
                bool ldivalidtoken = false;
                lstrQuery = "SELECT distinct EXM_EXCH_ID FROM EXCH_MASTER";

                dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);

                if (dtTble != null)
                {
                    if (dtTble.Rows.Count > 0)
                    {
                        // Trace with rows NSE, BSE: for "bse", row 0 sets the flag false, then row
                        // 1 matches and breaks with true. For "ALL" the first test can never pass,
                        // so every row sets true and the loop runs to the end. For "XYZ" every row
                        // sets false.
                        for (int i = 0; i < dtTble.Rows.Count; i++)
                        {
                            if (cboExch.Text.Trim().ToUpper() == dtTble.Rows[i]["EXM_EXCH_ID"].ToString().ToUpper()
                                && cboExch.Text.Trim().ToUpper() != "ALL")
                            {
                                ldivalidtoken = true;
                                break;
                            }
                            if (cboExch.Text.Trim().ToUpper() == "ALL")
                            {
                                ldivalidtoken = true;
                            }
                            else
                            {
                                ldivalidtoken = false;
                            }
                        }
                    }
                }

                // A failed check only writes the label. Execution continues, so combos are still
                // reloaded and feeds are still removed.
                if (!ldivalidtoken)
                {
                    lblErrormsg.Text = "Invalid Exchange";
                }

                // The market-type combo is emptied before PopulateMKTType fills it for the new
                // exchange.
                cbomkt.Items.Clear();
                PopulateMKTType();

                clsVariables.gblnUNDCdx = false;

                // PopulateInstrument takes the combo by ref as object, so it is first boxed into a
                // local. The ALL case passes an extra true to the same call.
                object obj = cboInstrument;

                if (cboExch.Text.Trim() == "ALL")
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrument(ref obj, cboExch.Text.Trim(), true);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrument(ref obj, cboExch.Text.Trim());
                }

                // Unsubscription keys on the msExchId field, which this handler does not set,
                // rather than on the new combo text. ALL removes both the BSE id (msExchSecID) and
                // the NSE id (msExchSecID2).
                if (msExchId == "ALL")
                {
                    //bse remove 
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                    // The streamer steps for BSE run only for a non-empty msExchSecID. The
                    // broadcast-socket removal above runs regardless.
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());

                        // Streamer collections and requests apply only in Auto or Streaming
                        // broadcast mode. In any other mode, processing stops after the socket
                        // removal.
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Auto || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streaming)
                        {
                            // When the shared clsVariables buffer collection holds entries, the
                            // token is removed from that buffer. Otherwise it is removed from the
                            // streamer collection.
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                RegUnregResult = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }
                            else
                            {
                                RegUnregResult = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }

                            // Only a removal result of 0 leads to an unregister ("U") request for
                            // the BSE token, sent to the streamer through the MDI form.
                            if (RegUnregResult == 0)
                            {
                                bytcmd = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                            }
                        }
                    }

                    //NSE remove
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                    // The NSE half checks the mode before the id, the reverse of the BSE half. The
                    // effect is the same: both must hold.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Auto || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streaming)
                    {
                        if (msExchSecID2 != "")
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                RegUnregResult = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }
                            else
                            {
                                RegUnregResult = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }

                            if (RegUnregResult == 0)
                            {
                                // Market type "SS" builds the request with the SPREAD variant, and
                                // every other type uses the plain request. Both pass "U".
                                if (msMktType != "SS")
                                {
                                    bytcmd = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                                }
                                else
                                {
                                    bytcmd = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                                }
                            }
                        }
                    }
                }
                else if (msExchId == "BSE")
                {
                    //bse remove 
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                    // Same BSE removal as in the ALL branch, applied when msExchId is BSE alone.
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());

                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Auto || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streaming)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                RegUnregResult = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }
                            else
                            {
                                RegUnregResult = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }

                            if (RegUnregResult == 0)
                            {
                                bytcmd = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                            }
                        }
                    }
                }
                else if (msExchId == "NSE")
                {
                    //NSE remove
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                    // Same NSE removal as in the ALL branch, applied when msExchId is NSE alone.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Auto || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streaming)
                    {
                        if (msExchSecID2 != "")
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                RegUnregResult = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }
                            else
                            {
                                RegUnregResult = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }

                            if (RegUnregResult == 0)
                            {
                                if (msMktType != "SS")
                                {
                                    bytcmd = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                                }
                                else
                                {
                                    bytcmd = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                                }
                            }
                        }
                    }
                }
                else if (msExchId == "MCX")
                {
                    //MCX remove
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("MCX", msExchSecID2, cboInstrument.Text.Trim());
                    // MCX follows the NSE pattern and also takes its token from msExchSecID2,
                    // including the "SS" spread choice.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Auto || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streaming)
                    {
                        if (msExchSecID2 != "")
                        {

                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                RegUnregResult = mobjStreamerBCast.RemovefromBufferColl("MCX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }
                            else
                            {
                                RegUnregResult = mobjStreamerBCast.RemoveTokenFromStreamerColl("MCX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }

                            if (RegUnregResult == 0)
                            {
                                if (msMktType != "SS")
                                {
                                    bytcmd = mobjStreamerBCast.StreamerRegUnRegRequest("MCX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                                }
                                else
                                {
                                    bytcmd = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("MCX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                                }
                            }
                        }
                    }
                }
                else if (msExchId == "NCDEX")
                {
                    //NCDEX remove
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("NCDEX", msExchSecID2, cboInstrument.Text.Trim());
                    // NCDEX repeats the MCX pattern with its own exchange code. An msExchId value
                    // that matches none of these branches unsubscribes nothing.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Auto || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streaming)
                    {
                        if (msExchSecID2 != "")
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                RegUnregResult = mobjStreamerBCast.RemovefromBufferColl("NCDEX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }
                            else
                            {
                                RegUnregResult = mobjStreamerBCast.RemoveTokenFromStreamerColl("NCDEX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }

                            if (RegUnregResult == 0)
                            {
                                if (msMktType != "SS")
                                {
                                    bytcmd = mobjStreamerBCast.StreamerRegUnRegRequest("NCDEX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                                }
                                else
                                {
                                    bytcmd = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NCDEX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                                }
                            }
                        }
                    }
                }

                // Clearing drops every row, including any quote left from the previous exchange.
                // The count saved at the top (2 for ALL, 1 otherwise) then restores a blank layout
                // of the right size.
                fpSnapQuote_Sheet1.Rows.Clear();
                fpSnapQuote_Sheet1.Rows.Count = rowCount;
            }
            catch (Exception ex)
            {
                // Exceptions from the query, the populate calls or the feed removal are logged at
                // high criticality and swallowed, so the combo change itself never raises.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmSnapQuote", "frmSnapQuote_cboExch_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Runs the same sequence for the SelectedValueChanged event, with three differences. It
        /// does not clear msExchSecID, msExchSecID2 or _TokenId, and it does not repopulate the
        /// instrument combo. Its removal branches cover only ALL, BSE and NSE, so an msExchId of
        /// MCX or NCDEX unsubscribes nothing here.
        /// </summary>
        private void cboExch_SelectedValueChanged(object sender, EventArgs e)
        {
            int RegUnregResult = 0;
            // As in the index handler, the helper field is replaced with a new instance on each
            // call.
            mobjStreamerBCast = new clsStreamerBCast();
            byte[] bytcmd = null;

            try
            {
                // Grid sizing matches the index handler: two rows for ALL, one otherwise, with the
                // number kept in rowCount.
                if (cboExch.Text.Trim() == "ALL")
                {
                    fpSnapQuote_Sheet1.Rows.Count = 2;
                    rowCount = 2;
                }
                else
                {
                    fpSnapQuote_Sheet1.Rows.Count = 1;
                    rowCount = 1;
                }

                lsExch = cboExch.Text.Trim();

                // Same validation as the index handler: a specific exchange must match an
                // EXCH_MASTER row case-insensitively, and ALL passes whenever the table has rows.
                bool ldivalidtoken = false;
                lstrQuery = "SELECT distinct EXM_EXCH_ID FROM EXCH_MASTER";

                dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);

                if (dtTble != null)
                {
                    if (dtTble.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtTble.Rows.Count; i++)
                        {
                            if (cboExch.Text.Trim().ToUpper() == dtTble.Rows[i]["EXM_EXCH_ID"].ToString().ToUpper()
                                && cboExch.Text.Trim().ToUpper() != "ALL")
                            {
                                ldivalidtoken = true;
                                break;
                            }
                            if (cboExch.Text.Trim().ToUpper() == "ALL")
                            {
                                ldivalidtoken = true;
                            }
                            else
                            {
                                ldivalidtoken = false;
                            }
                        }
                    }
                }

                // An invalid exchange only sets the label, and the rest of the handler still runs.
                if (!ldivalidtoken)
                {
                    lblErrormsg.Text = "Invalid Exchange";
                }

                // Market types are rebuilt for the new exchange from an emptied combo. Instruments
                // are not reloaded in this handler.
                cbomkt.Items.Clear();
                PopulateMKTType();

                clsVariables.gblnUNDCdx = false;

                // Because this handler does not clear the ids, the non-empty checks below test
                // whatever msExchSecID and msExchSecID2 held on entry.
                if (msExchId == "ALL")
                {
                    //bse remove 
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());

                        // Streamer work happens only in Auto or Streaming broadcast mode.
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Auto || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streaming)
                        {
                            // A non-empty shared buffer collection routes the removal to the
                            // buffer. Otherwise the token is taken out of the streamer collection.
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                RegUnregResult = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }
                            else
                            {
                                RegUnregResult = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }

                            // A result of 0 is the only case that produces the BSE unregister
                            // request.
                            if (RegUnregResult == 0)
                            {
                                bytcmd = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                            }
                        }
                    }

                    //NSE remove
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                    // NSE removal requires both the streaming mode and a non-empty msExchSecID2.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Auto || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streaming)
                    {
                        if (msExchSecID2 != "")
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                RegUnregResult = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }
                            else
                            {
                                RegUnregResult = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }

                            if (RegUnregResult == 0)
                            {
                                // "SS" market type selects the SPREAD request builder, and all
                                // other types use the plain one.
                                if (msMktType != "SS")
                                {
                                    bytcmd = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                                }
                                else
                                {
                                    bytcmd = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                                }
                            }
                        }
                    }
                }
                else if (msExchId == "BSE")
                {
                    //bse remove 
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                    // Single-exchange BSE branch, identical in effect to the BSE half of ALL.
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());

                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Auto || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streaming)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                RegUnregResult = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }
                            else
                            {
                                RegUnregResult = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }

                            if (RegUnregResult == 0)
                            {
                                bytcmd = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                            }
                        }
                    }
                }
                else if (msExchId == "NSE")
                {
                    //NSE remove
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                    // Single-exchange NSE branch, identical in effect to the NSE half of ALL.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Auto || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streaming)
                    {
                        if (msExchSecID2 != "")
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                RegUnregResult = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }
                            else
                            {
                                RegUnregResult = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }

                            if (RegUnregResult == 0)
                            {
                                // As above, the request variant depends only on whether msMktType
                                // is "SS".
                                if (msMktType != "SS")
                                {
                                    bytcmd = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                                }
                                else
                                {
                                    bytcmd = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bytcmd);
                                }
                            }
                        }
                    }
                }

                // The sheet is emptied and then restored to the saved row count, 2 for ALL and 1
                // otherwise.
                fpSnapQuote_Sheet1.Rows.Clear();
                fpSnapQuote_Sheet1.Rows.Count = rowCount;
            }
            catch (Exception ex)
            {
                // Exceptions are logged at high criticality and not rethrown, and the steps after
                // the failure point are skipped.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmSnapQuote", "frmSnapQuote_cboExch_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        
        #endregion ----- CBO EXCHANGE  events END-----
    }
}
