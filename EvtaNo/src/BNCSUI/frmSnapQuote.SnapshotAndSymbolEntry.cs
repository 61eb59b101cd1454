/*
 * Builds order snapshots from the snap-quote symbol entry controls, handles typing and selection
 * of a symbol, and wires the form to broadcast and socket events. GetSnapQuoteSnapshot reads the
 * exchange, instrument and symbol controls, validates the security into _TokenId and queries the
 * masters database for a quantity. Each key press in txtSymbol first drops the live subscriptions
 * held in msExchSecID (BSE) and msExchSecID2 (NSE), clears the grid and then re-validates. The
 * shared security-list form on the MDI parent is opened by ShowSecurityList and reports its choice
 * back through SetSecurityDataSent, which fills the entry controls. SubscribeEvents and
 * UnSubscribeEvents attach and detach the same set of handlers and are meant to be used as a pair.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using System.Text.RegularExpressions;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;


using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;


namespace EvtaNo.BNCSUI
{
    public partial class frmSnapQuote : Form
    {
        #region Public Functions

        /// <summary>
        /// Always returns an OrderSnapshot, even when the entry is rejected, so callers must check
        /// isValid before using it. Rejected snapshots carry only the fields filled before the
        /// rejection, and every other field is an empty string.
        /// </summary>
        public OrderSnapshot GetSnapQuoteSnapshot(out bool isValid)
        {
            OrderSnapshot objOrder = new OrderSnapshot();

            // Every field starts as an empty string rather than null, so fields that a branch
            // below never sets reach the caller as "".
            objOrder.allQuantity = string.Empty;
            objOrder.book = string.Empty;
            objOrder.buySell = string.Empty;
            objOrder.clientId = string.Empty;
            objOrder.custId = string.Empty;
            objOrder.DQQty = string.Empty;
            objOrder.DQQtyRem = string.Empty;
            objOrder.exch = string.Empty;
            objOrder.expDt = string.Empty;
            objOrder.instrument = string.Empty;
            objOrder.mktType = string.Empty;
            objOrder.mProt = string.Empty;
            objOrder.oc = string.Empty;
            objOrder.OINo = string.Empty;
            objOrder.opt = string.Empty;
            objOrder.ordType = string.Empty;
            objOrder.price = string.Empty;
            objOrder.price1 = string.Empty;
            objOrder.proCli = string.Empty;
            objOrder.product = string.Empty;
            objOrder.productID = string.Empty;
            objOrder.quantity = string.Empty;
            objOrder.remark = string.Empty;
            objOrder.securityId = string.Empty;
            objOrder.settType = string.Empty;
            objOrder.side = string.Empty;
            objOrder.strPrice = string.Empty;
            objOrder.symbol = string.Empty;
            objOrder.trgPrice = string.Empty;
            objOrder.uv = string.Empty;
            // Starts as true and becomes false only through the explicit rejections below. A
            // thrown exception does not change it.
            isValid = true;

            try
            {

                // Operator users without gblnOperatorClient are rejected before any control is
                // read, so the caller gets the all-empty snapshot.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString() && clsVariables.gblnOperatorClient == false)
                {
                    isValid = false;
                    return objOrder;
                }

                // A gstrBuySell of "N" rejects the request the same way, with all fields still
                // empty.
                if (clsVariables.gstrBuySell == "N")
                {
                    isValid = false;
                    return objOrder;
                }

                // Non-equity branch. The test trims and upper-cases the text, so " equity " counts
                // as equity here.
                if (cboInstrument.Text.Trim().ToUpper() != "EQUITY")
                {
                    // This extra rejection applies only to non-equity instruments: an operator
                    // user whose gstrOWSClientType is "CC".
                    if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString() && clsVariables.gstrOWSClientType == "CC")
                    {
                        isValid = false;
                        return objOrder;
                    }

                    objOrder.OINo = "0";



                    // In the non-equity path "ALL" is resolved to a fixed exchange: cboExch "ALL"
                    // gives exch "NSE", and anything else is copied trimmed.
                    if (cboExch.Text.Trim() == "ALL")
                    {
                        objOrder.exch = "NSE";
                    }
                    else
                    {
                        objOrder.exch = cboExch.Text.Trim();
                    }
                    objOrder.mktType = cbomkt.Text.Trim();
                    objOrder.instrument = cboInstrument.Text.Trim();
                    objOrder.opt = cboOpt.Text.Trim();
                    // Takes the date picker's displayed text, so its format follows the picker's
                    // CustomFormat at the time of the call, for example "dd MMM yyyy" after
                    // SetSecurityDataSent has run.
                    objOrder.expDt = dtpExpiryDate.Text.ToString();
                    objOrder.securityId = txtSymbol.Text.Trim();
                    objOrder.strPrice = txtStrPrice.Text.Trim();
                    objOrder.OINo = (0).ToString();

                    // The shared validator fills _TokenId through ref. It receives the raw cboExch
                    // text, which may still be "ALL" even though exch was resolved to NSE above.
                    // On failure the snapshot keeps its identifying fields, but quantity stays
                    // empty and isValid is false.
                    if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSymbol.Text.Trim(), cboInstrument.Text, dtpExpiryDate.Text, cboOpt.Text, txtStrPrice.Text, cboExch.Text.Trim(),ref _TokenId))
                    {
                        if (cboInstrument.Text == "EQUITY")
                        {
                            lblErrormsg.Text = string.Empty;
                            isValid = false;
                        }
                        else
                        {
                            lblErrormsg.Text = string.Empty;
                            isValid = false;
                        }

                    }
                    else
                    {
                        lblErrormsg.Text = string.Empty;
                        // Quantity is looked up only when validation produced a token. Both
                        // queries pass values through EscapeSqlValue before concatenation.
                        if (_TokenId != string.Empty)
                        {
                            lstrQuery = string.Empty;
                            // This query only confirms that the token has an exchange mapping for
                            // the selected exchange. Its result table is overwritten by the lot
                            // query that follows.
                            lstrQuery = "select sem_exch_security_id from Security_Exch_map where SEM_SMST_SECURITY_ID like '" + EscapeSqlValue(_TokenId) + "' and  (SEM_EXM_EXCH_ID) = '" + EscapeSqlValue(cboExch.Text.Trim()) + "' ";
                            dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                            if (dtTble != null && dtTble.Rows.Count > 0)
                            {
                                lstrQuery = string.Empty;
                                // The lot query filters on the token alone, not on the exchange,
                                // and uses the first row returned.
                                lstrQuery = "select MKT_LOT from security_exch_map where sem_smst_security_id = '" + EscapeSqlValue(_TokenId) + "'";
                                dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                                // Quantity is filled only when UserOrdQty is non-zero. A MKT_LOT
                                // of "50" gives quantity "50", and a blank MKT_LOT gives "1". With
                                // UserOrdQty 0 the quantity stays empty.
                                if (clsBALCommon.gobjclsVariable.UserOrdQty != 0 && dtTble != null && dtTble.Rows.Count > 0)
                                {
                                    if (dtTble.Rows[0]["MKT_LOT"].ToString() == string.Empty)
                                        objOrder.quantity = "1";
                                    else
                                        objOrder.quantity = dtTble.Rows[0]["MKT_LOT"].ToString();


                                }
                            }
                        }

                    }
                }
                else
                {
                    // Equity branch: unlike the non-equity path, it never sets opt, expDt or
                    // strPrice, so they stay empty.
                    objOrder.OINo = "0";
                    if (cboExch.Text.Trim() == "ALL")
                    {
                        // With "ALL" the exchange is read from column 0 of the grid's active row.
                        // If that cell is blank, exch stays empty.
                        if (fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 0].Text.Trim() != string.Empty)
                        {
                            objOrder.exch = fpSnapQuote_Sheet1.Cells[fpSnapQuote_Sheet1.ActiveRowIndex, 0].Text.Trim();
                        }
                    }
                    else
                    {
                        objOrder.exch = cboExch.Text.Trim();
                    }
                    // Uses the form's own ValidateSecurity rather than the shared one. A failure
                    // marks the snapshot invalid but does not return, so the fields below and the
                    // quantity lookup still run with whatever value the ref call left in _TokenId.
                    if (!this.ValidateSecurity(txtSymbol.Text.Trim(), cboInstrument.Text, dtpExpiryDate.Text, cboOpt.Text, txtStrPrice.Text, cboExch.Text.Trim(),ref _TokenId))
                    {
                        // The label is touched only when a symbol was typed. Either way it ends up
                        // empty.
                        if (txtSymbol.Text.Trim() != string.Empty)
                        {
                            if (cboInstrument.Text == "EQUITY")
                            {
                                lblErrormsg.Text = string.Empty;
                            }
                            else
                            {
                                lblErrormsg.Text = string.Empty;
                            }
                        }
                        isValid = false;

                    }
                    
                    objOrder.mktType = cbomkt.Text.Trim();
                    objOrder.instrument = cboInstrument.Text.Trim();
                    objOrder.securityId = txtSymbol.Text.Trim();
                    objOrder.OINo = (0).ToString();
                    // The same exchange-mapping check as the non-equity path, but no lot size is
                    // read.
                    if (_TokenId != string.Empty)
                    {
                        lstrQuery = string.Empty;
                        lstrQuery = "select sem_exch_security_id from Security_Exch_map where SEM_SMST_SECURITY_ID like '" + EscapeSqlValue(_TokenId) + "' and  (SEM_EXM_EXCH_ID) = '" + EscapeSqlValue(cboExch.Text.Trim()) + "' ";
                        dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQuery);
                        if (dtTble != null && dtTble.Rows.Count > 0)
                        {
                            // For equity, a mapped token with non-zero UserOrdQty always gives a
                            // quantity of "1".
                            if (clsBALCommon.gobjclsVariable.UserOrdQty != 0)
                            {
                                objOrder.quantity = "1";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_CLS_EXCEPTION, "FrmBlotter-GetOrderSnapShot", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.LIGHTBLUE, string.Empty, clsConstantsEnums.EnumRequestType.RT_INFORMATION);
            }

            return objOrder;
        }

        #endregion

        #region "Private Method"

        /// <summary>
        /// Doubles every single quote so the value stays inside a quoted SQL literal; for example
        /// O'NEIL becomes O''NEIL. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Attaches the numeric key filter to the strike-price box, seven broadcast-layer handlers
        /// and the snap-response handler. Each call adds another copy of every handler, so calling
        /// it twice without UnSubscribeEvents would make each event fire its handler twice.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                txtStrPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);

                mobjBroadCastSocket.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
                mobjBroadCastSocket.OnMKTWatchBcastArrival += new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadCastSocket_OnMKTBcastArrival);
                mobjBroadCastSocket.OnMKTWatchBSEBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MKTPIC_BCAST_EventHandler(mobjBroadcastSocket_OnMKT_BSE_PIC_BcastArrival);
                mobjBroadCastSocket.UpdateMktWatchFromMBPDRVBSE += new clsBcastHandlerLayer.TC_INT_DRV_BSE_MARKET_PIC_BROADCAST_EventHandler(mobjBroadCastSocket_UpdateMktWatchFromMBPDRVBSE);

                mobjBroadCastSocket.OnMBO_MBP_BcastArrival += new clsBcastHandlerLayer.DRV_TC_MBO_MBP_UPDATE_BCAST_EventHandler(mobjBroadCastSocket_OnMBO_MBP_BcastArrival);
                mobjBroadCastSocket.OnMKTPICBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
                mobjBroadCastSocket.UpdateHMapSQuotefromMktWatch += new clsBcastHandlerLayer.TC_MKTWATCH_BCAST_EventHandler(mobjBroadCastSocket_UpdateHMapSQuotefromMktWatch);

                mobjSocketLayer.TC_INT_MKT_SNAP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MKT_SNAP_RESP);
            }
            catch (Exception ex)
            {

                // If one attachment throws, the ones after it are skipped and only the log entry
                // records it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_CLS_EXCEPTION, string.Empty, " SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.LIGHTBLUE, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.RT_INFORMATION);
            }
        }

        /// <summary>
        /// Mirrors SubscribeEvents. Detaching with a newly built delegate works because C#
        /// delegates compare equal on the same target and method. Each -= removes one attached
        /// copy, and removing a handler that is not attached does nothing.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {

                txtStrPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);

                mobjBroadCastSocket.OnMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
                mobjBroadCastSocket.OnMKTWatchBcastArrival -= new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadCastSocket_OnMKTBcastArrival);
                mobjBroadCastSocket.OnMKTWatchBSEBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MKTPIC_BCAST_EventHandler(mobjBroadcastSocket_OnMKT_BSE_PIC_BcastArrival);
                mobjBroadCastSocket.UpdateMktWatchFromMBPDRVBSE -= new clsBcastHandlerLayer.TC_INT_DRV_BSE_MARKET_PIC_BROADCAST_EventHandler(mobjBroadCastSocket_UpdateMktWatchFromMBPDRVBSE);

                mobjBroadCastSocket.OnMBO_MBP_BcastArrival -= new clsBcastHandlerLayer.DRV_TC_MBO_MBP_UPDATE_BCAST_EventHandler(mobjBroadCastSocket_OnMBO_MBP_BcastArrival);
                mobjBroadCastSocket.OnMKTPICBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
                mobjBroadCastSocket.UpdateHMapSQuotefromMktWatch -= new clsBcastHandlerLayer.TC_MKTWATCH_BCAST_EventHandler(mobjBroadCastSocket_UpdateHMapSQuotefromMktWatch);
                mobjSocketLayer.TC_INT_MKT_SNAP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MKT_SNAP_RESP);
                
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_CLS_EXCEPTION, string.Empty, " UnSubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.LIGHTBLUE, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.RT_INFORMATION);
            }
        }

        /// <summary>
        /// Clears the error label on every key, then opens the security list for Shift+F7 or the
        /// Down arrow.
        /// </summary>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            lblErrormsg.Text = string.Empty;

            try
            {
                if (e.Shift == true && (e.KeyCode == Keys.F7))
                {
                    this.ShowSecurityList();
                }
                if (e.KeyCode == Keys.Down)
                {
                    this.ShowSecurityList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_CLS_EXCEPTION, "frmSnapQuote", "frmSnapQuote_txtSymbol_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.LIGHTBLUE, string.Empty, clsConstantsEnums.EnumRequestType.RT_INFORMATION);
            }
        }

        /// <summary>
        /// Runs on every character typed into the symbol box, including rejected ones. It first
        /// drops the subscriptions for the previously shown security, then clears the grid, filters
        /// the key and re-validates. A new streamer helper is created on each press.
        /// </summary>
        private void txtSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            int intRetValue = 0;
            mobjStreamerBCast = new clsStreamerBCast();
            byte[] g_byteStreamBuffer = null;
            try
            {
                // "ALL" drops both the BSE token in msExchSecID and the NSE token in msExchSecID2.
                if (cboExch.Text.Trim() == "ALL")
                {
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());

                        // Streamer unregistration happens only in BCAST_RR or BCAST_STREAMER mode.
                        // If the pending register/unregister buffer has entries, the token is
                        // removed from that buffer; otherwise it is removed from the streamer
                        // collection.
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BCAST_RR || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BCAST_STREAMER)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                // The segment passed to the streamer is looked up in GetSegment
                                // with msInstId.
                                intRetValue = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID); // Streamer called to Unregister The Tokken
                            }
                            else
                            {
                                intRetValue = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID); // Streamer called to Unregister The Tokken
                            }

                            // Only a return value of 0 from the removal leads to a "U" request
                            // being built and sent through the MDI form. Any other value sends
                            // nothing.
                            if (intRetValue == 0)
                            {
                                g_byteStreamBuffer = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U"); // Streamer called to Unregister The Tokken
                                clsMain.gobjFrmMdi.SendDataToStreamer(g_byteStreamBuffer);  // Send data to streamer
                            }

                        }

                    }

                    // Cleared whether or not a token was held, so the next key press skips the BSE
                    // removal.
                    msExchSecID = "";

                    if (msExchSecID2 != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                        // Streamer called to Unregister The Tokken
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BCAST_RR || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BCAST_STREAMER)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                intRetValue = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2); // Streamer called to Unregister The Tokken
                            }
                            else
                            {
                                intRetValue = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2); // Streamer called to Unregister The Tokken
                            }

                            if (intRetValue == 0)
                            {
                                // For NSE, a msMktType of "SS" sends the spread variant of the
                                // unregister request instead of the plain one.
                                if (msMktType != "SS")
                                {
                                    g_byteStreamBuffer = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U"); // Streamer called to Unregister The Tokken
                                    clsMain.gobjFrmMdi.SendDataToStreamer(g_byteStreamBuffer);  // Send data to streamer
                                }
                                else
                                {
                                    g_byteStreamBuffer = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U"); // Streamer called to Unregister The Tokken
                                    clsMain.gobjFrmMdi.SendDataToStreamer(g_byteStreamBuffer);  // Send data to streamer
                                }

                            }

                        }
                    }

                    msExchSecID2 = "";
                }
                else if (cboExch.Text.Trim() == "BSE")
                {
                    if (msExchSecID != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, cboInstrument.Text.Trim());

                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BCAST_RR || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BCAST_STREAMER)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                intRetValue = mobjStreamerBCast.RemovefromBufferColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID); // Streamer called to Unregister The Tokken
                            }
                            else
                            {
                                intRetValue = mobjStreamerBCast.RemoveTokenFromStreamerColl("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID); // Streamer called to Unregister The Tokken
                            }

                            if (intRetValue == 0)
                            {
                                g_byteStreamBuffer = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID, "U"); // Streamer called to Unregister The Tokken
                                clsMain.gobjFrmMdi.SendDataToStreamer(g_byteStreamBuffer);  // Send data to streamer
                            }

                        }

                    }

                    msExchSecID = "";
                }
                else if (cboExch.Text.Trim() == "NSE")
                {
                    if (msExchSecID2 != "")
                    {
                        mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, cboInstrument.Text.Trim());
                        // Streamer called to Unregister The Tokken
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BCAST_RR || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BCAST_STREAMER)
                        {
                            if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                            {
                                intRetValue = mobjStreamerBCast.RemovefromBufferColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2); // Streamer called to Unregister The Tokken
                            }
                            else
                            {
                                intRetValue = mobjStreamerBCast.RemoveTokenFromStreamerColl("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2); // Streamer called to Unregister The Tokken
                            }

                            if (intRetValue == 0)
                            {
                                if (msMktType != "SS")
                                {
                                    g_byteStreamBuffer = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U"); // Streamer called to Unregister The Tokken
                                    clsMain.gobjFrmMdi.SendDataToStreamer(g_byteStreamBuffer);  // Send data to streamer
                                }
                                else
                                {
                                    g_byteStreamBuffer = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", clsBALCommon.gobjclsVariable.GetSegment[msInstId], msExchSecID2, "U"); // Streamer called to Unregister The Tokken
                                    clsMain.gobjFrmMdi.SendDataToStreamer(g_byteStreamBuffer);  // Send data to streamer
                                }

                            }
                            // Here the reset happens only inside the streamer-mode block. In other
                            // broadcast modes msExchSecID2 keeps its value, so
                            // RemoveTokenIdFromBcast is called for it again on the next key press.
                            msExchSecID2 = "";
                        }
                    }
                }


                // Empties the grid and then restores rowCount blank rows, so the sheet keeps its
                // fixed size without the old quotes.
                fpSnapQuote_Sheet1.Rows.Clear();
                fpSnapQuote_Sheet1.Rows.Count = rowCount;
              
                lblErrormsg.Text = string.Empty;

                // Accepts letters, digits, '&' and backspace; anything else, such as '-', is
                // marked handled and never reaches the textbox.
                if (Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9&\b]"))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
                // KeyPress fires before the character is added, so this validates the text without
                // the key just pressed. Typing "AB" validates "A". The visible effects are the ref
                // update of _TokenId and an empty label.
                if (!this.ValidateSecurity(txtSymbol.Text.Trim(), cboInstrument.Text, dtpExpiryDate.Text, cboOpt.Text, txtStrPrice.Text, cboExch.Text.Trim(),ref _TokenId))
                {
                    lblErrormsg.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_CLS_EXCEPTION, "frmSnapQuote", "frmSnapQuote_txtSymbol_KeyPress", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.LIGHTBLUE, string.Empty, clsConstantsEnums.EnumRequestType.RT_INFORMATION);
            }
        }

        private void txtSymbol_DoubleClick(object sender, EventArgs e)
        {
            try
            {
              
                // Clears the error label, then opens the same security list that the keyboard
                // shortcuts open.
                lblErrormsg.Text = string.Empty;
               
                this.ShowSecurityList();
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_CLS_EXCEPTION, "frmSnapQuote", "frmSnapQuote_txtSymbol_DoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.LIGHTBLUE, string.Empty, clsConstantsEnums.EnumRequestType.RT_INFORMATION);
            }
        }

        /// <summary>
        /// The security list is a single instance held on the MDI form. It is created on first use
        /// with the MDI form as owner and reused, hidden, afterwards. Each call attaches
        /// SetSecurityDataSent again, and the callback detaches one copy after a selection.
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    // The list echoes enumForm back in its callback, which is how
                    // SetSecurityDataSent recognises a selection made for this form.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmsnapquote;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);

                    // The list starts from the current exchange, symbol and instrument, so a
                    // partly typed symbol is carried over.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    if (cboInstrument.Text.ToString()!= "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    // On reuse, enumForm is set again because another form may have claimed the
                    // shared list since the last call.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmsnapquote;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    // Only the reuse path calls LoadForm after Show, so the existing list is
                    // refreshed with the new exchange, symbol and instrument.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_CLS_EXCEPTION, "frmSnapQuote", "frmSnapQuote_ShowSecurityList", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.LIGHTBLUE, string.Empty, clsConstantsEnums.EnumRequestType.RT_INFORMATION);
            }
        }

        /// <summary>
        /// to set the datas in the texbox which are selected in the from securitylist frm
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // The list is shared, so callbacks raised for other forms are ignored.
                if (penumForm == clsConstantsEnums.EnumForms.frmsnapquote)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                    {
                        cboExch.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                        txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                        // Strike, option and expiry are copied only when the current instrument is
                        // not equity. A strike of "0" leaves the strike box empty and does not
                        // copy the option type.
                        if (cboInstrument.Text != "EQUITY")
                        {
                            if (clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice == "0")
                            {
                                txtStrPrice.Text = string.Empty;
                            }
                            else
                            {
                                txtStrPrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                                cboOpt.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType.Trim();
                            }
                            // The format is set before the text is assigned, so the expiry is
                            // shown as "dd MMM yyyy". GetSnapQuoteSnapshot later reads the date in
                            // that form.
                            dtpExpiryDate.CustomFormat = "dd MMM yyyy";
                            dtpExpiryDate.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();

                        }
                        // Detaches this callback and hides the list, keeping the instance for the
                        // next ShowSecurityList, which attaches the callback again.
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                        
                    }
                    // Runs for every callback meant for this form, even when the list reference is
                    // null.
                    cboOpt.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_CLS_EXCEPTION, "frmSnapQuote", "frmSnapQuote_SetSecurityDataSent", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_HIGH, clsConstantsEnums.EnumRespOutputColor.LIGHTBLUE, string.Empty, clsConstantsEnums.EnumRequestType.RT_INFORMATION);
            }
        }

        /// <summary>
        /// Removes only the broadcast-layer registrations for the held BSE and NSE tokens, passing
        /// msInstId as the instrument. Unlike the key-press path, it sends no streamer unregister
        /// request and leaves msExchSecID and msExchSecID2 unchanged.
        /// </summary>
        private void UnSubscribeBcastEvents()
        {

            try
            {

                if (!string.IsNullOrEmpty(msExchSecID))
                {

                    mobjBroadCastSocket.RemoveTokenIdFromBcast("BSE", msExchSecID, msInstId);
                }


                if (!string.IsNullOrEmpty(msExchSecID2))
                {

                    mobjBroadCastSocket.RemoveTokenIdFromBcast("NSE", msExchSecID2, msInstId);
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged at medium rather than high criticality and are not
                // rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_CLS_EXCEPTION, "frmSnapQuote", "UnSubscribeBcastEvents", ex, "", clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.LIGHTBLUE, "", clsConstantsEnums.EnumRequestType.RT_INFORMATION);
            }

        }

        #endregion
    }
}
