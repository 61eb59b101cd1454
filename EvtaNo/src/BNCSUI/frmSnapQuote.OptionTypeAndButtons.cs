/*
 * Handles the snap quote form's option-type change and its OK and Cancel buttons, moving the
 * form's live quote subscription from one security to another. The OK handler validates the entry
 * and maps the security to its BSE code (msExchSecID) and NSE code (msExchSecID2). It then loads
 * the previous closing prices and records msExchId, msInstId and msMktType. Finally it registers
 * the codes with the broadcast socket and, in Socket or Streamer mode, with the streamer
 * collections, sending an "R" request where needed. Changing the option later reads those recorded
 * fields to undo the subscription with "U" requests, then clears the codes and the grid, so it
 * relies on an earlier OK having set them.
 */
#region Using

using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmSnapQuote : Form
    {
        #region Private Methods

        /// <summary>
        /// Unsubscribes whatever the last OK click subscribed, because the displayed quote no
        /// longer matches the new option type. It branches on msExchId rather than the current
        /// exchange combo, so it acts on the exchanges that were actually subscribed even if the
        /// user has since changed the combo. The segment passed to the streamer comes from
        /// msInstId, the instrument saved at OK time, and not from the current instrument combo.
        /// </summary>
        private void cboOpt_SelectedIndexChanged(object sender, EventArgs e)
        {
            int lintRet=0;
            // A fresh clsStreamerBCast is created on each call; the collections it edits are the
            // shared clsVariables ones, not members of this instance.
            mobjStreamerBCast = new clsStreamerBCast();
            byte[] bBytArray = null;

            try
            {


                // "ALL" means both exchanges were subscribed, so both the BSE code (msExchSecID)
                // and the NSE code (msExchSecID2) are released here.
                if (msExchId == "ALL")
                {
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());


                        // The streamer bookkeeping and the "U" request apply only in Socket or
                        // Streamer broadcast mode; in other modes the broadcast-socket removal
                        // above is the whole unsubscribe.
                        if (clsVariables.RegistryBCastMode == EnumBCastMode.Socket || clsVariables.RegistryBCastMode == EnumBCastMode.Streamer)
                        {
                            // While the shared buffer collection holds any entries, the token is
                            // taken out of that buffer; otherwise it comes out of the main
                            // streamer collection. This mirrors the OK handler, which moves tokens
                            // into the buffer once the subscription count passes the allowed
                            // limit.
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                lintRet = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }
                            else
                            {
                                lintRet = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }
                            // The "U" (unregister) request goes to the streamer only when the
                            // removal call returns 0. Any other result skips the network message,
                            // and only the local collections are updated.
                            if (lintRet == 0)
                            {
                                bBytArray = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(bBytArray);
                            }

                        }
                    }



                    // The NSE removal has no empty-code guard, unlike the BSE block, but its
                    // streamer step below does check that msExchSecID2 is non-empty.
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                    if ((clsVariables.RegistryBCastMode == EnumBCastMode.Socket || clsVariables.RegistryBCastMode == EnumBCastMode.Streamer) && msExchSecID2 != "")
                    {
                        if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                        {
                            lintRet = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                        }
                        else
                        {
                            lintRet = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                        }
                        if (lintRet == 0)
                        {
                            // Market type "SS" uses the spread form of the unregister request,
                            // matching the spread registration that OK sends when cbomkt shows
                            // "SS"; any other type uses the plain request.
                            if (msMktType != "SS")
                            {
                                bBytArray = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(bBytArray);
                            }
                            else
                            {
                                bBytArray = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(bBytArray);
                            }
                        }

                    }
                }
                else if (msExchId == "BSE")
                {

                    // Same BSE-only unsubscribe as in the ALL branch: broadcast-socket removal,
                    // then streamer removal from the buffer or the main collection, then a "U"
                    // request when the removal returns 0.
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());


                        if (clsVariables.RegistryBCastMode == EnumBCastMode.Socket || clsVariables.RegistryBCastMode == EnumBCastMode.Streamer)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                lintRet = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }
                            else
                            {
                                lintRet = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID);
                            }
                            if (lintRet == 0)
                            {
                                bBytArray = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(bBytArray);
                            }

                        }
                    }


                }
                else if (msExchId == "NSE")
                {

                    // NSE-only unsubscribe. The broadcast-socket removal runs even with an empty
                    // code, while the streamer step needs a non-empty msExchSecID2 and again
                    // chooses the spread request for "SS".
                    mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                    if (clsVariables.RegistryBCastMode == EnumBCastMode.Socket || clsVariables.RegistryBCastMode == EnumBCastMode.Streamer)
                    {
                        if (msExchSecID2 != "")
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                lintRet = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }
                            else
                            {
                                lintRet = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2);
                            }
                            if (lintRet == 0)
                            {
                                if (msMktType != "SS")
                                {
                                    bBytArray = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bBytArray);
                                }
                                else
                                {
                                    bBytArray = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bBytArray);
                                }
                            }

                        }
                    }


                }

                // Clearing both exchange codes and the token means the next OK click must resolve
                // them again from the database. Until then, a second option change sends empty
                // codes to the socket removal and skips the streamer steps guarded by non-empty
                // checks.
                msExchSecID = string.Empty;
                msExchSecID2 = string.Empty; 
                _TokenId = string.Empty;
                // Rows.Clear empties the quote grid, and resetting Rows.Count to rowCount gives
                // the sheet back its fixed number of blank rows for the next quote.
                fpSnapQuote_Sheet1.Rows.Clear();
                fpSnapQuote_Sheet1.Rows.Count = rowCount;
            }
            catch (Exception lobjError)
            {
                // Any failure in the unsubscribe sequence is logged as Critical and swallowed, so
                // the form stays open. The IDs and grid are left as they were if the exception
                // fired before the reset block.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.clsFile, string.Empty, this.Name + " frmsnapquote_cboOpt_SelectedIndexChanged", lobjError, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Black, DateTime.Now.ToString(), EnumRequestType.No_Request);
            }
        }


        /// <summary>
        /// Cancel only delegates to CloseForm; any error from it is logged as Critical and
        /// swallowed instead of reaching the user.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                CloseForm();

            }
            catch (Exception lobjError)
            {

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.clsFile, string.Empty, this.Name + " frmsnapquote_btnClose_Click", lobjError, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Black, DateTime.Now.ToString(), EnumRequestType.No_Request);
            }

        }

        /// <summary>
        /// Subscribes the form to the security described by the symbol, instrument, expiry, option,
        /// strike and exchange controls. It runs in stages: validate and obtain the token, map it
        /// to exchange codes, load previous closes, save the state that cboOpt_SelectedIndexChanged
        /// later reads, then register for market data. A validation failure or the
        /// subscription-limit message returns early, and in both cases none of the registration
        /// requests are sent.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {

                int lretBSE = 0;
                int lretNSE = 0;
                string strSingleInstrType = string.Empty;
                int TotalTokenCount=0;
                // Both return codes start at 0, so in the single-exchange paths the exchange that
                // is not chosen never passes an "== 1" check.
                mobjStreamerBCast = new clsStreamerBCast();

                // _TokenId is cleared before ValidateSecurity fills it by reference, so a failed
                // validation cannot leave the previous security's token in place.
                _TokenId = string.Empty;

                byte[] bBytArray = null;
                // On failure the user sees the message, focus returns to the symbol box, and
                // nothing is queried or subscribed.
                if (!ValidateSecurity(txtSymbol.Text.Trim(), cboInstrument.Text, dtpExpiryDate.Text, cboOpt.Text, txtStrPrice.Text, cboExch.Text.Trim(), ref _TokenId))
                {
                    lblErrormsg.Text = "Invaid Security ID";

                    txtSymbol.Focus();
                    return;
                }

                // constexchId records the chosen exchange only for the three known values; any
                // other combo text leaves its previous value.
                if (cboExch.Text.Trim() == "NSE")
                {
                    constexchId = "NSE";
                }
                else if (cboExch.Text.Trim() == "BSE")
                {
                    constexchId = "BSE";
                }
                else if (cboExch.Text.Trim() == "ALL")
                {
                    constexchId = "ALL";
                }

                // Single quotes are doubled so that the token and exchange text can sit inside the
                // quoted literals of the SQL strings built below; a token such as A'B becomes
                // A''B. A null token becomes an empty string.
                string lsTokenId = (_TokenId ?? string.Empty).Replace("'", "''");
                string lsExchId = cboExch.Text.Trim().Replace("'", "''");

                // SECURITY_EXCH_MAP gives one row per exchange on which the security is listed,
                // pairing the exchange ID (BSE or NSE) with that exchange's own security code.
                lstrQuery = "SELECT SEM_EXCH_SECURITY_ID, SEM_EXM_EXCH_ID FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + lsTokenId + "' ";
                dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                if (dtTble != null && dtTble.Rows.Count > 0)
                {
                    // Every pass of the loop reads rows 0 and 1 by fixed index. So whatever the
                    // row count, the codes set are those from the first two rows: BSE codes go to
                    // msExchSecID and NSE codes go to msExchSecID2.
                    for (int lintCnt = 0; lintCnt < dtTble.Rows.Count; lintCnt++)
                    {
                        // A row whose exchange ID is neither "BSE" nor "NSE" sets neither code.
                        if (dtTble.Rows[0]["SEM_EXM_EXCH_ID"].ToString() == "BSE" )
                        {
                            //BSE
                            msExchSecID = dtTble.Rows[0]["SEM_EXCH_SECURITY_ID"].ToString();
                        }
                        else if (dtTble.Rows[0]["SEM_EXM_EXCH_ID"].ToString() == "NSE")
                        {
                            //NSE
                            msExchSecID2 = dtTble.Rows[0]["SEM_EXCH_SECURITY_ID"].ToString();
                        }
                        // A second row, when present, fills whichever code the first row did not.
                        // For example, first row NSE/100 and second row BSE/200 gives msExchSecID2
                        // = 100 and msExchSecID = 200.
                        if (dtTble.Rows.Count > 1)
                        {
                            if (dtTble.Rows[1]["SEM_EXCH_SECURITY_ID"].ToString() != null)
                            {
                                if (dtTble.Rows[1]["SEM_EXM_EXCH_ID"].ToString() == "BSE" )
                                {
                                    //BSE
                                    msExchSecID =dtTble.Rows[1]["SEM_EXCH_SECURITY_ID"].ToString();                                   
                                }
                                else if (dtTble.Rows[1]["SEM_EXM_EXCH_ID"].ToString() == "NSE" )
                                {
                                    //NSE
                                    msExchSecID2 = dtTble.Rows[1]["SEM_EXCH_SECURITY_ID"].ToString();
                                }

                            }
                        }
                    }
                }
                #region Snapquote
                // Both previous closes are reset to 0, so an exchange with no bhavcopy row keeps a
                // close of 0 rather than the last security's value.
                mdNsePrevClose = 0;
                mdBsePrevClose = 0;

                // For "ALL" both closes are read from equ_bhavcopy, whatever the instrument's
                // segment. Each query keeps only the row whose bc_date equals the latest date
                // stored for that security and exchange.
                if (cboExch.Text.Trim() == "ALL")
                {
                    lstrQuery = string.Empty;
                    lstrQuery = "select b.BC_CLOSING_PRICE from equ_bhavcopy b where b.bc_sem_smst_security_id = '" + lsTokenId + "' and b.bc_exch_id = 'NSE'  and b.bc_date =(select Max(bc.bc_date) from equ_bhavcopy bc where bc.bc_sem_smst_security_id = '" + lsTokenId + "' and bc.bc_exch_id = 'NSE'  )";
                    dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                    if (dtTble != null && dtTble.Rows.Count > 0)
                    {
                        mdNsePrevClose = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTble.Rows[0]["BC_CLOSING_PRICE"].ToString());
                    }
                    lstrQuery = string.Empty;
                    lstrQuery = "select b.BC_CLOSING_PRICE from equ_bhavcopy b where b.bc_sem_smst_security_id = '" + lsTokenId + "' and b.bc_exch_id = 'BSE'  and b.bc_date =(select Max(bc.bc_date) from equ_bhavcopy bc where bc.bc_sem_smst_security_id = '" + lsTokenId + "' and bc.bc_exch_id = 'BSE'  )";
                    dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                    if (dtTble != null && dtTble.Rows.Count > 0)
                    {
                        mdBsePrevClose = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTble.Rows[0]["BC_CLOSING_PRICE"].ToString());
                    }
                }
                else if(clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()]=="E")
                {
                    // Segment "E" reads the equity bhavcopy for the single chosen exchange. The
                    // result goes to the NSE close when the combo shows "NSE" and to the BSE close
                    // otherwise.
                    lstrQuery = string.Empty;
                    lstrQuery = "select b.BC_CLOSING_PRICE from equ_bhavcopy b where b.bc_sem_smst_security_id = '" + lsTokenId + "' and b.bc_exch_id = '" + lsExchId + "'  and b.bc_date =(select Max(bc.bc_date) from equ_bhavcopy bc where bc.bc_sem_smst_security_id = '" + lsTokenId + "' and bc.bc_exch_id = '" + lsExchId + "'  )";
                    dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                    if (dtTble != null && dtTble.Rows.Count > 0)
                    {
                        if (cboExch.Text.Trim() == "NSE")
                        {
                            mdNsePrevClose = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTble.Rows[0]["BC_CLOSING_PRICE"].ToString());
                        }
                        else
                        {
                            mdBsePrevClose = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTble.Rows[0]["BC_CLOSING_PRICE"].ToString());
                        }
                    }
                }
                else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()] == "D")
                {
                    // Segment "D" uses the same latest-date query against drv_bhavcopy.
                    lstrQuery = string.Empty;
                    lstrQuery = "select b.BC_CLOSING_PRICE from drv_bhavcopy b where b.bc_sem_smst_security_id = '" + lsTokenId + "' and b.bc_exch_id = '" + lsExchId + "'  and b.bc_date =(select Max(bc.bc_date) from drv_bhavcopy bc where bc.bc_sem_smst_security_id = '" + lsTokenId + "' and bc.bc_exch_id = '" + lsExchId + "'  )";
                    dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                    if (dtTble != null && dtTble.Rows.Count > 0)
                    {
                        if (cboExch.Text.Trim() == "NSE")
                        {
                            mdNsePrevClose = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTble.Rows[0]["BC_CLOSING_PRICE"].ToString());
                        }
                        else
                        {
                            mdBsePrevClose = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTble.Rows[0]["BC_CLOSING_PRICE"].ToString());
                        }
                    }
                }
                else if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()] == "F")
                {
                    // Segment "F" uses the same latest-date query against cdx_bhav_copy. A segment
                    // other than E, D or F loads no close at all, and both values stay 0.
                    lstrQuery = string.Empty;
                    lstrQuery = "select b.BC_CLOSING_PRICE from cdx_bhav_copy b where b.bc_sem_smst_security_id = '" + lsTokenId + "' and b.bc_exch_id = '" + lsExchId + "'  and b.bc_date =(select Max(bc.bc_date) from cdx_bhav_copy bc where bc.bc_sem_smst_security_id = '" + lsTokenId + "' and bc.bc_exch_id = '" + lsExchId + "'  )";
                    dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                    if (dtTble != null && dtTble.Rows.Count > 0)
                    {
                        if (cboExch.Text.Trim() == "NSE")
                        {
                            mdNsePrevClose = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTble.Rows[0]["BC_CLOSING_PRICE"].ToString());
                        }
                        else
                        {
                            mdBsePrevClose = clsBALCommon.gobjclsFunction.ConvertToDouble(dtTble.Rows[0]["BC_CLOSING_PRICE"].ToString());
                        }
                    }
                }


                // These three fields are saved before any registration, so a later option change
                // unsubscribes using this exchange, instrument and market type even if the combos
                // are edited afterwards.
                msExchId = cboExch.Text.Trim();
                msInstId = cboInstrument.Text.Trim();
                msMktType = cbomkt.Text.Trim();
                #endregion Snapquote

                // For "ALL", both the NSE and the BSE code are added to the broadcast socket, each
                // after its own SendExchId call.
                if (cboExch.Text.Trim() == "ALL")
                {
                    SendExchId("NSE");
                    // ExchId2 is emptied first, so the comparison passes only when msExchSecID2 is
                    // non-empty; an empty NSE code is not added to the broadcast socket.
                    ExchId2 = string.Empty;
                    if (ExchId2 != msExchSecID2)
                    {
                        mobjBroadCastSocket.AddTokenIdToBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                        ExchId2 = msExchSecID2;
                    }
                    SendExchId("BSE");

                    // Same pattern for BSE: exchid is cleared, so only a non-empty msExchSecID is
                    // added.
                    exchid = string.Empty;
                    if (exchid != msExchSecID)
                    {
                        mobjBroadCastSocket.AddTokenIdToBcast("BSE", msExchSecID, cboInstrument.Text.Trim());
                        exchid = msExchSecID;
                    }
                    // Streamer registration happens only in Socket or Streamer mode, and both
                    // tokens are added before the limit is checked.
                    if (clsVariables.RegistryBCastMode == EnumBCastMode.Socket || clsVariables.RegistryBCastMode == EnumBCastMode.Streamer)
                    {
                        strSingleInstrType = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()];

                        // A return of 1 from AddTokenToStreamerColl is the condition for going on
                        // to the limit check and then the "R" request; any other value skips both
                        // for that exchange.
                        lretNSE = mobjStreamerBCast.AddTokenToStreamerColl("NSE", strSingleInstrType, msExchSecID2);
                        lretBSE = mobjStreamerBCast.AddTokenToStreamerColl("BSE", strSingleInstrType, msExchSecID);
                        // The count is the sum of the token and MBP collections, taken after the
                        // add, so it already includes the tokens just added.
                        TotalTokenCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

                        // With SecuritiesAllowed 100, a total of 111 or more shows the limit
                        // message, takes both tokens back out and returns. A total of 101 to 109
                        // moves both tokens out of the main collection into the buffer collection
                        // instead.
                        if (lretNSE == 1 || lretBSE == 1)
                        {
                            if (TotalTokenCount > clsVariables.SecuritiesAllowed + 10)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed + " has exhausted. Please unsubscribe (delete from market watch) some scrips to add new scrips..", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                lretNSE = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", strSingleInstrType, msExchSecID2);
                                lretBSE = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", strSingleInstrType, msExchSecID);
                                return;
                            }
                            else if ((TotalTokenCount > clsVariables.SecuritiesAllowed) && (TotalTokenCount < clsVariables.SecuritiesAllowed + 10))
                            {
                                // After the buffer move, lretNSE and lretBSE hold the
                                // AddtoBufferColl results, and those results decide whether the
                                // registration requests below are sent.
                                lretNSE = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", strSingleInstrType, msExchSecID2);
                                lretBSE = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", strSingleInstrType, msExchSecID);
                                lretNSE = mobjStreamerBCast.AddtoBufferColl("NSE", strSingleInstrType, msExchSecID2);
                                lretBSE = mobjStreamerBCast.AddtoBufferColl("BSE", strSingleInstrType, msExchSecID);
                            }
                        }
                        // The NSE registration uses the spread request when the market combo reads
                        // "SS", matching the spread unregister chosen from msMktType on an option
                        // change.
                        if (lretNSE == 1)
                        {
                            if (cbomkt.Text == "SS")
                            {
                                bBytArray = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", strSingleInstrType, msExchSecID2, "R");
                                clsMain.gobjFrmMdi.SendDataToStreamer(bBytArray);
                            }
                            else
                            {
                                bBytArray = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", strSingleInstrType, msExchSecID2, "R");
                                clsMain.gobjFrmMdi.SendDataToStreamer(bBytArray);
                            }

                        }
                        // BSE always uses the plain registration request; there is no spread form
                        // on this path.
                        if (lretBSE == 1)
                        {
                            bBytArray = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", strSingleInstrType, msExchSecID, "R");
                            clsMain.gobjFrmMdi.SendDataToStreamer(bBytArray);
                        }
                    }
                }
                else
                {


                    // Single-exchange path: SendExchId gets the chosen exchange, then only that
                    // exchange's code is registered.
                    SendExchId(cboExch.Text.Trim());

                    if (cboExch.Text.Trim() == "BSE")
                    {
                        // Clearing exchid makes this block run only for a non-empty BSE code, so
                        // an empty code skips both the socket add and the streamer registration.
                        exchid = string.Empty;
                        if (exchid != msExchSecID)
                        {
                            exchid = msExchSecID;
                            mobjBroadCastSocket.AddTokenIdToBcast(cboExch.Text.Trim(), msExchSecID, cboInstrument.Text.Trim());
                            if (clsVariables.RegistryBCastMode == EnumBCastMode.Socket || clsVariables.RegistryBCastMode == EnumBCastMode.Streamer)
                            {
                                strSingleInstrType = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()];
                                lretBSE = mobjStreamerBCast.AddTokenToStreamerColl("BSE", strSingleInstrType, msExchSecID);
                                TotalTokenCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

                                // Same limit rule as the ALL path, applied to the BSE token alone:
                                // far over the limit removes the token and returns, slightly over
                                // moves it to the buffer.
                                if (lretBSE == 1)
                                {
                                    if (TotalTokenCount > clsVariables.SecuritiesAllowed + 10)
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed + " has exhausted. Please unsubscribe (delete from market watch) some scrips to add new scrips..", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        lretBSE = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", strSingleInstrType, msExchSecID);
                                        return;
                                    }
                                    else if ((TotalTokenCount > clsVariables.SecuritiesAllowed) && (TotalTokenCount < clsVariables.SecuritiesAllowed + 10))
                                    {
                                        lretBSE = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", strSingleInstrType, msExchSecID);
                                        lretBSE = mobjStreamerBCast.AddtoBufferColl("BSE", strSingleInstrType, msExchSecID);
                                    }
                                }
                                // The "R" request is sent only when the last collection call
                                // returned 1, whether that call was the add or the buffer move.
                                if (lretBSE == 1)
                                {
                                    bBytArray = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", strSingleInstrType, msExchSecID, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(bBytArray);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any exchange other than "BSE" lands here and is treated as NSE, using
                        // msExchSecID2 and an "NSE" streamer key, while the combo text is what
                        // goes to AddTokenIdToBcast.
                        ExchId2 = string.Empty;
                        if (ExchId2 != msExchSecID2)
                        {
                            ExchId2 =msExchSecID2;
                            mobjBroadCastSocket.AddTokenIdToBcast(cboExch.Text.Trim(), msExchSecID2, cboInstrument.Text.Trim());
                            if (clsVariables.RegistryBCastMode == EnumBCastMode.Socket || clsVariables.RegistryBCastMode == EnumBCastMode.Streamer)
                            {
                                strSingleInstrType = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()];

                                lretNSE = mobjStreamerBCast.AddTokenToStreamerColl("NSE", strSingleInstrType, msExchSecID2);
                                
                                TotalTokenCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

                                // NSE copy of the limit check. For example, with SecuritiesAllowed
                                // 50 and a total of 55, the token is moved to the buffer, and the
                                // registration below depends on the buffer call's result.
                                if (lretNSE == 1)
                                {
                                    if (TotalTokenCount > clsVariables.SecuritiesAllowed + 10)
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed + " has exhausted. Please unsubscribe (delete from market watch) some scrips to add new scrips..", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        lretNSE = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", strSingleInstrType, msExchSecID2);
                                        return;
                                    }
                                    else if ((TotalTokenCount > clsVariables.SecuritiesAllowed) && (TotalTokenCount < clsVariables.SecuritiesAllowed + 10))
                                    {
                                        lretNSE = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", strSingleInstrType, msExchSecID2);
                                        lretNSE = mobjStreamerBCast.AddtoBufferColl("NSE", strSingleInstrType, msExchSecID2);
                                    }
                                }

                                // As on the ALL path, "SS" in the market combo selects the spread
                                // registration request, and any other type gets the plain one.
                                if (lretNSE == 1)
                                {
                                    if (cbomkt.Text == "SS")
                                    {
                                        bBytArray = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", strSingleInstrType, msExchSecID2, "R");


                                        clsMain.gobjFrmMdi.SendDataToStreamer(bBytArray);
                                    }
                                    else
                                    {
                                        bBytArray = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", strSingleInstrType, msExchSecID2, "R");


                                        clsMain.gobjFrmMdi.SendDataToStreamer(bBytArray);
                                    }
                                }
                            }
                        }


                    }
                }
            }
            catch (Exception lobjError)
            {
                // Errors anywhere in the OK sequence are logged as Fatal and swallowed. A failure
                // partway through can leave some registrations sent and others not.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.clsFile, "frmSnapQuote_BtnOk_Click", string.Empty, lobjError, string.Empty, EnumCriticality.Fatal, EnumRespOutputColor.Black, string.Empty, EnumRequestType.No_Request);
            }
        }

        #endregion Private Methods
    }
}
