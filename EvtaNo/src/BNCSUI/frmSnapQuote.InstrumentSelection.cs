/*
 * Handles the snap-quote form's response to a change of instrument or market. Both handlers drop
 * the live-feed subscription of the previously shown security and blank the quote grid. The
 * instrument handler also resets the entry fields and enables only the inputs the new instrument
 * kind uses. The previous security is described by shared form state (msExchId, msExchSecID,
 * msExchSecID2, msInstId, msMktType), which must still hold the old values when a handler runs;
 * the token fields are emptied only after unsubscribing. Unsubscription goes to the broadcast
 * socket and, in streamer modes, to the streamer collections, followed by a "U" packet sent
 * through the MDI form.
 */
using RaldeVia.MiraVex;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;


namespace EvtaNo.BNCSUI
{
    public partial class frmSnapQuote : Form
    {
        /// <summary>
        /// Runs when the instrument combo changes. It clears the entry fields, switches input
        /// enablement by instrument kind, drops the old security's feeds using the state left from
        /// the previous selection, and then resets that state and the grid. Any exception is logged
        /// and swallowed. A failure partway through therefore leaves msExchSecID, msExchSecID2 and
        /// _TokenId holding their old values.
        /// </summary>
        private void cboInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrormsg.Text = string.Empty;
            dtpExpiryDate.Format = DateTimePickerFormat.Custom;
            // A single-space custom format makes the picker show blank instead of a date until a
            // real format is set again.
            dtpExpiryDate.CustomFormat = " ";
            txtSymbol.Text = string.Empty;
            txtStrPrice.Text = string.Empty;
            dtpExpiryDate.Text = string.Empty;
            // DataSource is cleared before Items.Clear because a WinForms ComboBox does not allow
            // its Items to be modified while it is data-bound.
            cboOpt.DataSource = null;
            cboOpt.Items.Clear();
            int status = 0;
            // A fresh streamer helper replaces the field on every change, and all of the removal
            // and request calls below go through this instance.
            mobjStreamerBCast = new clsStreamerBCast();
            byte[] objByteArr = null;
            try
            {
                // EQUITY disables strike, option type and expiry. A futures instrument enables
                // only expiry. An options instrument enables all three and fills the option-type
                // list. An instrument found in none of these keeps whatever enablement the
                // previous selection left.
                if (cboInstrument.Text.Trim() == "EQUITY")
                {
                    lblStrPrice.Enabled = false;
                    txtStrPrice.Enabled = false;
                    lblOpt.Enabled = false;
                    cboOpt.Enabled = false;
                    lblExpDate.Enabled = false;
                    dtpExpiryDate.Enabled = false;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text.Trim()] == true)
                {
                    lblStrPrice.Enabled = false;
                    txtStrPrice.Enabled = false;
                    lblOpt.Enabled = false;
                    cboOpt.Enabled = false;
                    lblExpDate.Enabled = true;
                    dtpExpiryDate.Enabled = true;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text.Trim()] == true)
                {
                    lblStrPrice.Enabled = true;
                    txtStrPrice.Enabled = true;
                    lblOpt.Enabled = true;
                    cboOpt.Enabled = true;
                    lblExpDate.Enabled = true;
                    dtpExpiryDate.Enabled = true;
                    // Only the options branch loads option types; for every other instrument
                    // cboOpt stays empty after the clearing above.
                    PopulateOptionType();
                }
                // Unsubscription is keyed on the exchange of the previously shown security. ALL
                // means it was subscribed on both BSE (token msExchSecID) and NSE (token
                // msExchSecID2), so both are removed. The BSE, NSE and MCX branches each handle
                // one token.
                if (msExchId == "ALL")
                {
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                        // The streamer is touched only when the registry broadcast mode is
                        // StreamerOnly or Both; in any other mode the socket removal is the whole
                        // unsubscription.
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Both)
                        {
                            // If the pending register/unregister buffer holds any entries, the
                            // token is removed from that buffer; otherwise it is removed from the
                            // live streamer collection. Either call returns the status tested
                            // next.
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                                status = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            else
                                status = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            // Only a zero status leads to an unregister request ("U") being built
                            // and sent through the MDI form; any other status sends nothing to the
                            // streamer.
                            if (status == 0)
                            {
                                objByteArr = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                            }
                        }
                    }
                    // The NSE socket removal runs whether or not msExchSecID2 is set, but the
                    // streamer part below requires a non-empty token.
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                    if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Both) && msExchSecID2 != "")
                    {
                        if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            status = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                        else
                            status = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                        if (status == 0)
                        {
                            // Market type "SS" uses the spread form of the unregister request, and
                            // every other market type uses the plain form. The BSE paths have no
                            // such split and always send the plain form.
                            if (msMktType != "SS")
                            {
                                objByteArr = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                            }
                            else
                            {
                                objByteArr = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                            }
                        }
                    }
                }
                else if (msExchId == "BSE")
                {
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Both)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                                status = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            else
                                status = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            if (status == 0)
                            {
                                objByteArr = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                            }
                        }
                    }
                }
                else if (msExchId == "NSE")
                {
                    // In this NSE-only branch the socket removal runs before the token is checked.
                    // This differs from the market handler's NSE branch, which checks msExchSecID2
                    // first.
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Both)
                    {
                        if (msExchSecID2 != "")
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                                status = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            else
                                status = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            if (status == 0)
                            {
                                if (msMktType != "SS")
                                {
                                    objByteArr = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                                }
                                else
                                {
                                    objByteArr = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                                }
                            }
                        }
                    }
                }
                else if (msExchId == "MCX")
                {
                    // MCX reads its token from msExchSecID2, the same field NSE uses, and does
                    // nothing at all when that field is empty.
                    if (msExchSecID2 != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("MCX", msExchSecID2, cboInstrument.Text.Trim());
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Both)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                                status = mobjStreamerBCast.RemovefromBufferColl("MCX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            else
                                status = mobjStreamerBCast.RemoveTokenFromStreamerColl("MCX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            if (status == 0)
                            {
                                if (msMktType != "SS")
                                {
                                    objByteArr = mobjStreamerBCast.StreamerRegUnRegRequest("MCX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                                }
                                else
                                {
                                    objByteArr = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("MCX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                                }
                            }
                        }
                    }
                }
                // These fields are cleared only after the branches above, because every branch
                // reads them. The next selection then starts with no token considered subscribed.
                msExchSecID = string.Empty;
                msExchSecID2 = string.Empty;
                _TokenId = string.Empty;
                // Clearing removes the rows and their contents; restoring rowCount gives back an
                // empty grid of the usual height.
                fpSnapQuote_Sheet1.Rows.Clear();
                fpSnapQuote_Sheet1.Rows.Count = rowCount;
            }
            catch (Exception ex)

            {
                // The error is written to the log with its severity and colour; nothing is shown
                // to the user here, so lblErrormsg stays blank.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ToLogAll, "frmSnapQuote", "frmSnapQuote_cboInst_SelectedIndexChanged",
                    ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.GenerateLog);
            }
        }

        /// <summary>
        /// Fills cboOpt from the first column of the table returned by PopulateOptionTypeDatatable.
        /// It then selects either the first entry or the user's stored option type.
        /// </summary>
        private void PopulateOptionType()
        {
            try
            {
                // The list is cleared here as well, so repeated calls replace its entries instead
                // of appending to them.
                cboOpt.Items.Clear();
                System.Data.DataTable dtSeries = clsBALCommon.gobjclsFunction.PopulateOptionTypeDatatable();
                
                // A null or empty table adds nothing, and the selection step below then finds no
                // items to select unless a stored preference is applied through Text.
                if (dtSeries != null)
                {
                    if (dtSeries.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtSeries.Rows.Count; i++)
                        {
                            // The values "XX", "CA", a single space and the empty string are
                            // skipped, and every other first-column value is added unchanged.
                            // Example: rows A, XX, B, " " give two items, A and B, in that order.
                            if (!dtSeries.Rows[i][0].Equals("XX") && !dtSeries.Rows[i][0].Equals("CA") && !dtSeries.Rows[i][0].Equals(" ") && !dtSeries.Rows[i][0].Equals(string.Empty))
                                cboOpt.Items.Add(dtSeries.Rows[i][0]);
                        }
                        // If every row was filtered out, setting index 0 on an empty list throws,
                        // and the catch below logs it. In that case the stored-preference step
                        // does not run.
                        cboOpt.SelectedIndex = 0;
                    }
                }
                // With no stored preference, the first item is selected if any exist. Otherwise
                // the stored UserOptionType is assigned through Text, which replaces the index
                // chosen above.
                if (clsBALCommon.gobjclsVariable.UserOptionType == string.Empty)
                {
                    if (cboOpt.Items.Count > 0)
                        cboOpt.SelectedIndex = 0;
                }
                else
                {
                    cboOpt.Text = clsBALCommon.gobjclsVariable.UserOptionType;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller goes on with whatever items
                // were added before the exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ToLogAll, "frmSnapQuote_PopulateOptionType", string.Empty,
                  ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.GenerateLog);
            }
        }

        /// <summary>
        /// On a market change, the previous security's feeds are unsubscribed and the grid is
        /// reset, but the entry fields stay as they are. Like the instrument handler, this one
        /// has an MCX branch.
        /// </summary>
        private void cbomkt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The status stays 0 unless a removal call below returns otherwise, and it is reused
            // across the BSE and NSE steps of the ALL branch.
            int status = 0;
            // As in the instrument handler, a new streamer helper instance serves all calls made
            // during this change.
            mobjStreamerBCast = new clsStreamerBCast();
            byte[] objByteArr = null;
            try
            {
                // These branches mirror the instrument handler and read the same previous-security
                // fields. They must run before those fields are emptied at the end, or the old
                // tokens could not be unsubscribed.
                if (msExchId == "ALL")
                {
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                        // The same mode gate applies: the streamer is contacted only in
                        // StreamerOnly or Both mode.
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Both)
                        {
                            // The buffer is used when it has pending entries, otherwise the live
                            // streamer collection; only a zero status from either one triggers the
                            // "U" request.
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                                status = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            else
                                status = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            if (status == 0)
                            {
                                objByteArr = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                            }
                        }
                    }
                    // In the ALL branch the NSE socket removal is made even when msExchSecID2 is
                    // empty, while the streamer step checks the token first.
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                    if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Both) && msExchSecID2 != "")
                    {
                        if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            status = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                        else
                            status = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                        if (status == 0)
                        {
                            // A spread request is sent for market type "SS" and a plain request
                            // otherwise, matching the instrument handler.
                            if (msMktType != "SS")
                            {
                                objByteArr = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                            }
                            else
                            {
                                objByteArr = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                            }
                        }
                    }
                }
                else if (msExchId == "BSE")
                {
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Both)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                                status = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            else
                                status = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            if (status == 0)
                            {
                                objByteArr = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                            }
                        }
                    }
                }
                else if (msExchId == "NSE")
                {
                    // Unlike the instrument handler's NSE branch, this NSE branch skips the socket
                    // removal as well when msExchSecID2 is empty.
                    if (msExchSecID2 != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Both)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                                status = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            else
                                status = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            if (status == 0)
                            {
                                if (msMktType != "SS")
                                {
                                    objByteArr = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                                }
                                else
                                {
                                    objByteArr = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                                }
                            }
                        }
                    }
                }
                else if (msExchId == "MCX")
                {
                    // MCX again uses msExchSecID2 as its token and applies the same "SS" spread
                    // split as NSE.
                    if (msExchSecID2 != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("MCX", msExchSecID2, cboInstrument.Text.Trim());
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Both)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                                status = mobjStreamerBCast.RemovefromBufferColl("MCX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            else
                                status = mobjStreamerBCast.RemoveTokenFromStreamerColl("MCX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            if (status == 0)
                            {
                                if (msMktType != "SS")
                                {
                                    objByteArr = mobjStreamerBCast.StreamerRegUnRegRequest("MCX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                                }
                                else
                                {
                                    objByteArr = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("MCX", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(objByteArr);
                                }
                            }
                        }
                    }
                }
                // After this reset, a later instrument or market change finds empty tokens and
                // skips every streamer unregister.
                msExchSecID = string.Empty;
                msExchSecID2 = string.Empty;
                _TokenId = string.Empty;
                // The grid is emptied and restored to rowCount blank rows, so no quote from the
                // previous security remains visible.
                fpSnapQuote_Sheet1.Rows.Clear();
                fpSnapQuote_Sheet1.Rows.Count = rowCount;
            }
            catch (Exception ex)
            {
                // The error is logged with an empty form name, this method's name and the current
                // time. Because the exception is swallowed, a failure before the reset leaves the
                // old token fields in place.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ToLogAll, string.Empty, "frmSnapQuotecbomkt_SelectedIndexChanged",
                    ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.GenerateLog);
            }
        }
    }
}
