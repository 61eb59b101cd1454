/*
 * Turns the active row of the net position grids into order and subscription actions, and drives
 * this form's auto refresh. GetOrderSnapShot reads the selected row into an OrderSnapshot and also
 * fills the shared order object of the equity or derivative order entry form. UpdateSelForm runs
 * when a refresh notification arrives and raises the isAutoRefreshOn flag. tmrAutoRefresh_Tick
 * reads that flag every two seconds and clears it, so bursts of notifications become at most one
 * refresh per tick. SubscribeToBcastToken, UnSubscribeBcastEvents and UnsubifSubbed keep
 * lstSentBcastSubToken in step with the broadcast feed, which is reached through the streamer or
 * the integrated socket layer depending on the registry mode.
 */
namespace EvtaNo.BNCSUI
{
    using RaldeVia.MiraVex;
    using FarPoint.Win.Spread;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using static RaldeVia.MiraVex.clsConstantsEnums;

    public partial class frmNetPosition : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds a snapshot of the order in the sheet's active row and copies the same fields onto
        /// the order entry form's order. Every cell is read through a named column and
        /// Value.ToString(), so a missing column or a null cell throws. The catch only logs, and
        /// the caller then gets a partly filled snapshot and the order entry form is not written
        /// back.
        /// </summary>
        private OrderSnapshot GetOrderSnapShot(SheetView sheet)
        {
            clsOrderEntry myOrder;
            String price = "", symbol = "", book = "", DQQty = "";
            OrderSnapshot odMulti = new OrderSnapshot();

            try
            {
                // The raw price may be replaced with "MKT" further down. The ORD_MKT_FLG value
                // kept in book is only used by the BSE pre-open rule.
                price = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_PRICE"].Index].Value.ToString();
                symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_MKT_FLG"].Index].Value.ToString();
                double exchOrderNo = 0;
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out exchOrderNo);
                // From here on symbol holds the segment code looked up from the instrument name,
                // not a symbol. A name missing from GetSegment throws and ends the method in the
                // catch.
                symbol = clsBALCommon.gobjclsVariable.GetSegment[symbol.Trim().ToUpper()];
                // Segment "E" works on the equity order entry form's order and every other segment
                // works on the derivative form's order. The same choice is repeated at the end to
                // write the order back.
                if (symbol == "E")
                {
                    myOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else
                {
                    myOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }
                // The side comes from whichever grid is selected. If neither flag is set, buySell
                // stays unset and the order keeps its previous indicator.
                if (buyGridSelected == true)
                {
                    odMulti.buySell = "B";
                    myOrder.BuySellIndicator = 'B';
                }
                else if (sellGridSelected == true)
                {
                    odMulti.buySell = "S";
                    myOrder.BuySellIndicator = 'S';
                }

                odMulti.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                myOrder.Exchange = odMulti.exch;
                odMulti.book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                myOrder.BookType = odMulti.book;
                myOrder.Segment = symbol;
                // Open/close, expiry, strike, option type and cover flag only exist for non-equity
                // segments and stay unset for equity rows.
                if (symbol != "E")
                {
                    odMulti.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString();
                    odMulti.expDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXPIRY_DATE"].Index].Value.ToString();
                    odMulti.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["STRIKE_PRICE"].Index].Value.ToString();
                    odMulti.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
                    odMulti.uv = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString();
                }
                odMulti.instrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                myOrder.Instrument = odMulti.instrument;
                odMulti.securityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                myOrder.SecurityID = odMulti.securityId;
                odMulti.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                myOrder.Symbol = odMulti.symbol;
                odMulti.settType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Value.ToString();
                myOrder.SettType = (short)(clsBALCommon.gobjclsFunction.GetSettlementType(odMulti.settType));
                odMulti.quantity = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_REMAINING"].Index].Value.ToString();
                // The session is read from the order object as it is before this method runs. In
                // pre-open the disclosed quantity is always blanked.
                if ((myOrder.Session == "PreOpen"))
                {
                    odMulti.DQQty = "";
                }
                else
                {
                    string value = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_DQ_FLG_COL"].Index].Value.ToString();
                    DQQty = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_DISC"].Index].Value.ToString();
                    // A disclosed quantity is only sent when the DQ flag column is "1", and it is
                    // capped at the remaining quantity.
                    if (value == "1")
                    {
                        // Example: disclosed 500 and remaining 300 gives DQQty "300". Disclosed
                        // 100 and remaining 300 keeps "100".
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(DQQty) > clsBALCommon.gobjclsFunction.ConvertToInt(odMulti.quantity))
                        {
                            odMulti.DQQty = odMulti.quantity;
                        }
                        else
                        {
                            odMulti.DQQty = DQQty;
                        }
                    }
                    else
                    {
                        odMulti.DQQty = "";
                    }
                }

                // In BSE pre-open the price turns into "MKT" only when the book type is RL and
                // ORD_MKT_FLG is "1". Any other BSE case keeps the grid price.
                if (odMulti.exch == "BSE")
                {
                    if (clsBALCommon.gobjclsFunction.GetMktStatus(odMulti.exch, symbol, "NL") == "PreOpen")
                    {
                        // in BSE PreOpen we can only send RL order with MKT book
                        if ((odMulti.book == "RL") && (book == "1")) { price = "MKT"; } else { price = price; }
                    }
                }
                else if (odMulti.exch == "NSE")
                {
                    // On NSE a price that converts to 0 is sent as "MKT". For example "0.00"
                    // becomes "MKT" and "101.5" stays as it is.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(price) == 0) { price = "MKT"; } else { price = price; }
                }
                odMulti.price = price;
                odMulti.mProt = "0";
                odMulti.trgPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRIGGER_PRICE"].Index].Value.ToString();
                odMulti.ordType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDERTYPE_COL"].Index].Value.ToString();
                // Maps the grid's numeric validity codes to text: 1 is DAY, 2 is GTC and 3 is IOC.
                // 6 becomes SES only on BSE. Any other code, including 6 on other exchanges, is
                // left as the raw digit.
                if (odMulti.ordType == "1") { odMulti.ordType = "DAY"; } else if (odMulti.ordType == "2") { odMulti.ordType = "GTC"; } else if (odMulti.ordType == "3") { odMulti.ordType = "IOC"; } else if ((odMulti.ordType == "6") && (odMulti.exch == "BSE")) { odMulti.ordType = "SES"; } else { }
                odMulti.clientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();
                myOrder.ClientID = odMulti.clientId;
                odMulti.product = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString();
                odMulti.remark = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value.ToString();
                odMulti.OINo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString();
                odMulti.custId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SETTLER_COL"].Index].Value.ToString();
                odMulti.proCli = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRO_CLIENT_COL"].Index].Value.ToString();




                odMulti.Leg2Price = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_LEG2_PRICE"].Index].Value.ToString());
                odMulti.TrailPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRAIL_PRICE"].Index].Value.ToString());
                odMulti.TrailAmt = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRAIL_AMOUNT"].Index].Value.ToString());
                odMulti.BookProfit = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BOOK_PROFIT"].Index].Value.ToString());
                odMulti.ATOrderType = clsBALCommon.gobjclsFunction.ConvertToShort(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_AT_ORDER_TYPE"].Index].Value.ToString());
                odMulti.TrailingOrderRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_ORD_REFID"].Index].Value.ToString());
                // Only the first character of the flag is kept. An empty cell has no first
                // character, so the read throws and the method ends in the catch.
                odMulti.TrlAtMktFlag = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_AT_MKT_FLAG"].Index].Value.ToString().ToCharArray()[0];
                odMulti.SourceFlg = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SOURCE_FLAG_COL"].Index].Value.ToString();
                // Writes the filled order back to the same form chosen above, so the order entry
                // form sees the fields set here.
                if (symbol == "E")
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = myOrder;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = myOrder;
                }
            }
            catch (Exception ex)
            {
                // Reached on any read or lookup failure. The snapshot returned below holds
                // whatever fields were set before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetposition-GetOrderSnapShotD2C1", string.Empty, ex);
            }
            return odMulti;
        }

        /// <summary>
        /// Starts or stops the auto refresh timer from the user's setting. Only the value 1 turns
        /// it on; every other value stops it.
        /// </summary>
        public void EnableDisableTimer()
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {
                    tmrAutoRefresh.Enabled = true;
                    // Fixed two second period. tmrAutoRefresh_Tick refreshes at most once per
                    // period, whatever the number of notifications.
                    tmrAutoRefresh.Interval = 2000;
                   
                    tmrAutoRefresh.Start();
                }
                else
                {
                    tmrAutoRefresh.Enabled = false;
                    tmrAutoRefresh.Stop();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, this.GetType().Name, "EnableDisableTimer", ex);
            }
            return;
        }

        /// <summary>
        /// Polls the flag set by UpdateSelForm instead of refreshing on every notification.
        /// </summary>
        private void tmrAutoRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                // Clicking the refresh button runs the normal reload. Focus then goes back through
                // the MDI form.
                if (isAutoRefreshOn == true)
                {
                    btnRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                    // Cleared after the refresh, so a new notification must arrive before the next
                    // tick refreshes again.
                    isAutoRefreshOn = false;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetPosition_tmrAutoRefresh_Tick", string.Empty, ex);
            }
        }

        /// <summary>
        /// To implement auto refresh based on NET,GROSS,OPEN
        /// </summary>
        /// <param name="autoRefresh"></param>
        public void UpdateSelForm(clsConstantsEnums.AutoRefreshParameters autoRefresh)
        {
            try
            {
                // Notifications can come from a non-UI thread. Invoke re-runs this method on the
                // form's thread and blocks until it finishes, so the flag is only touched on the
                // UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateSelOrders(UpdateSelForm), new object[] { autoRefresh });
                }
                else
                {
                    // Notifications are ignored unless auto refresh is enabled, which is the same
                    // setting EnableDisableTimer checks.
                    if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                    {
                        // When the form has an active query, the notification is matched against
                        // that query's filters.
                        if (mobjQuery != null)
                        {
                            string securityId = string.Empty;
                            // Equity queries are matched on Symbol and other segments on
                            // SecurityID, because the notification's SecurityId is compared
                            // against one or the other.
                            if (autoRefresh.Segment == "E")
                            {
                                securityId = mobjQuery.Symbol;
                            }
                            else
                            {
                                securityId = mobjQuery.SecurityID;
                            }
                            // An empty query value, or "ALL" for exchange and segment, acts as a
                            // wildcard. Example: a query with no client, exchange "ALL" and
                            // segment "D" matches a D notification for any client on any exchange,
                            // as long as the security matches.
                            if (((autoRefresh.SecurityId == securityId || string.IsNullOrEmpty(securityId)))
                                &&
                                ((autoRefresh.Client == mobjQuery.ClientID || string.IsNullOrEmpty(mobjQuery.ClientID)))
                                &&
                                ((autoRefresh.Exch == mobjQuery.Exchange || mobjQuery.Exchange == "ALL"))
                                &&
                                ((autoRefresh.Segment == mobjQuery.Segment || mobjQuery.Segment == "ALL")))
                            {
                                isAutoRefreshOn = true;
                            }

                        }
                        else
                        {
                            // Without a query, the global auto refresh filter is used instead. Its
                            // Segment holds an instrument name such as EQU or FUTSTK rather than a
                            // segment code.
                            clsConstantsEnums.AutoRefreshParameters autoordRefreshTrd = clsBALCommon.gobjclsVariable.autoRef;

                            // Empty security or client, or exchange "ALL", in the global filter
                            // acts as a wildcard, in the same way as for the query.
                            if (((autoordRefreshTrd.SecurityId == autoRefresh.SecurityId) || string.IsNullOrEmpty(autoordRefreshTrd.SecurityId))
                                &&
                                ((autoordRefreshTrd.Client == autoRefresh.Client) || string.IsNullOrEmpty(autoordRefreshTrd.Client))
                                &&
                                ((autoordRefreshTrd.Exch == autoRefresh.Exch) || (autoordRefreshTrd.Exch == "ALL")))
                            {
                                // Segment "E" matches only the EQU instrument filter.
                                if (autoRefresh.Segment.Equals("E"))
                                {
                                    if ("EQU".Equals(autoordRefreshTrd.Segment))
                                    {
                                        isAutoRefreshOn = true;
                                    }
                                }
                                else if (autoRefresh.Segment.Equals("D"))
                                {
                                    // Segment "D" matches any of the five listed futures and
                                    // options instrument names.
                                    if ("FUTIDX".Equals(autoordRefreshTrd.Segment)
                                        || "FUTIVX".Equals(autoordRefreshTrd.Segment)
                                        || "FUTSTK".Equals(autoordRefreshTrd.Segment)
                                        || "OPTIDX".Equals(autoordRefreshTrd.Segment)
                                        || "OPTSTK".Equals(autoordRefreshTrd.Segment))
                                    {
                                        isAutoRefreshOn = true;
                                    }
                                }
                            }
                            isAutoRefreshOn = true;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetPosition:UpdateForm", string.Empty, Ex);
            }
        }

        /// <summary>
        /// Opens the net position details for the active row, or brings an open details window to
        /// the front.
        /// </summary>
        private void btnViewDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before the query is filled, so it holds even if a later step throws.
                clsBALCommon.gobjclsVariable.ViewDetails = true;
                if (mobjQuery == null)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetPosition : btnViewDetails_Click", "mobjQuery is null!");
                    mobjQuery = new clsClientQueries();
                }
                // Columns are taken by position, not by name: 4 is instrument, 1 is client, 2 is
                // product and 3 is security. Reordering the grid's columns changes what is sent.
                mobjQuery.Instrument = fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 4].Value.ToString();
                mobjQuery.NetPosClientID = fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 1].Value.ToString();
                mobjQuery.NetPosProductID = fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 2].Value.ToString();
                mobjQuery.NetPosSecurityID = fpNetPosition_Sheet1.Cells[fpNetPosition_Sheet1.ActiveRowIndex, 3].Value.ToString();
                // The pending orders' load left its own sort list on the query; the details sort as the book does.
                if (SortingList != string.Empty)
                {
                    mobjQuery.sortlist = SortingList;
                }

                // Only one details window exists at a time. A new one is created only when none
                // exists or the old one has been disposed. It gets this form's socket,
                // subscription list, broadcast layer and LTP dictionary.
                if (clsMain.gobjFrmMdi.gobjfrmViewNetPositionDetails == null || clsMain.gobjFrmMdi.gobjfrmViewNetPositionDetails.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmViewNetPositionDetails = new frmViewNetPositionDetails(mobjQuery, mobjSocket, this.BCastNetPosSubList, this.MobjBroadcastSocketLayer, dictM2MLtpValuesNetPos);
                    clsMain.gobjFrmMdi.gobjfrmViewNetPositionDetails.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmViewNetPositionDetails.Focus();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetPosition", "btnViewDetails_Click", ex, string.Empty, EnumCriticality.Low, EnumRespOutputColor.Transparent, "As per exception");
            }
        }

        /// <summary>
        /// UnSubscribe to Broadcast
        /// </summary>
        /// <param name="ExchID"></param>
        /// <param name="TokenID"></param>
        /// <param name="Inst"></param>
        /// <param name="MktType"></param>
        private void UnSubscribeBcastEvents(string ExchID, string TokenID, string Inst ,string MktType)
        {
            try
            {
                // An empty token means nothing was subscribed, so no request is sent.
                if (TokenID != "")
                {
                    // Both stand-alone modes go through the streamer. Every other mode, Integrated
                    // included, removes the token from the broadcast socket layer.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StandAloneIntegrated || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StandAlone)
                    {
                        // A new streamer helper is created on each call and replaces the form's
                        // field. The helper only builds the byte request, and the MDI form sends
                        // it.
                        mobjStreamerBCast = new clsStreamerBCast();
                        byte[] sendData = null;
                        sendData = mobjStreamerBCast.UnRegTokenIdFromStreamer(ExchID, TokenID, Inst, MktType);
                        clsMain.gobjFrmMdi.SendDataToStreamer(sendData);
                    }
                    else
                    {
                        // The market type is not passed on this path; only exchange, token and
                        // instrument are.
                        MobjBroadcastSocketLayer.RemoveTokenIdFromBcast(ExchID, TokenID, Inst);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetPosition", "UnSubscribeBcastEvents", ex, "", EnumCriticality.Medium, EnumRespOutputColor.Transparent, "");
            }
        }

        /// <summary>
        /// To process subscription requests for NetPos spreads
        /// </summary>
        /// <param name="Key">Format : <ExchCode><Token Code></param>
        public void SubscribeToBcastToken(string Key, DataTable lobjDT, string IntSecID)
        {
            // Subscribes one net position token to broadcast and records its key, so repeated
            // calls for the same key send nothing.
            string segment = string.Empty;
            mobjStreamerBCast = new clsStreamerBCast();
            byte[] sendData = null;
            string scriptId = string.Empty;

            // Key layout: 3 exchange characters, then 6 instrument characters, then the token.
            // Example: "NSEOPTIDX12345" gives exchange "NSE", instrument "OPTIDX" and token
            // "12345". This slicing runs before the try, so a key shorter than 9 characters throws
            // to the caller.
            string TokenExch = Key.Substring(0, 3);// first 3 characters represent exch

            //get token ID from Key string (Exch Code in first 3 char)
            string Inst = Key.Substring(3, 6);
            string TokenID = Key.Substring(9);

            string ExchSecID = string.Empty;
            try
            {

                // A key recorded by an earlier call returns here. UnsubifSubbed removes keys,
                // which allows them to be sent again.
                if (lstSentBcastSubToken.Contains(Key))
                {
                    // already sent, no point sending request again
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetPosition", "SubscribeToBcastToken - Token Keystring : " + Key + " is already requested for subscription, returning...");
                    return;
                }

                string instName = string.Empty;

                // The instrument column name depends on the mode: "instrument" when remote and
                // "instrument_name" otherwise. If no row matches the security id, indexing [0]
                // throws, the catch logs it, and the key is not recorded, so a later call will
                // retry.
                if (clsBALCommon.gobjclsVariable.isRemote)
                {
                    instName = lobjDT.Select("ord_sem_smst_security_id = '" + IntSecID + "'")[0]["instrument"].ToString();
                }
                else
                {
                    instName = lobjDT.Select("ord_sem_smst_security_id = '" + IntSecID + "'")[0]["instrument_name"].ToString();
                }


                // send space request is placed above all the subscription actions. 

                string exchangeComp = Key.Substring(0, 3);
                // SEM_MAIN_bindingSource is the dataset available as a new mem table : gdtSEMMaster
                DataRow[] myRow = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + IntSecID + "' AND SEM_EXM_EXCH_ID = '" + exchangeComp + "'");
                string selSecurityId = string.Empty;

                // With no master row for this security and exchange, the exchange security id
                // stays empty. SendSpaceRequest uses this value only for derivatives.
                if (myRow.Length != 0)
                {
                    selSecurityId = myRow[0]["SEM_EXCH_SECURITY_ID"].ToString();
                }

                // The market watch request is sent before any broadcast subscription and in every
                // mode, always with market type "NL".
                SendSpaceRequest(instName, IntSecID, "NL", exchangeComp, selSecurityId);
                // Integrated mode only adds the token to the socket layer. It does not check the
                // securities limit below and sends no streamer requests.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Integrated)
                {
                    // Add same subscription to Integrated Logic
                    MobjBroadcastSocketLayer.AddTokenIdToBcast(TokenExch, TokenID, Inst);
                }
                else if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StandAlone || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StandAloneIntegrated)
                {
                    // Any earlier streamer registration for this token is removed first, using the
                    // form's current market type.
                    UnSubscribeBcastEvents(TokenExch, TokenID, Inst, lsMarketType);
                    segment = clsBALCommon.gobjclsVariable.GetSegment[Inst];

                    // mstrSelExch is a form field, so this call leaves it set to the exchange of
                    // the last subscribed token.
                    mstrSelExch = TokenExch;  // selected exchange is the exch to be subscribed // this may not always be a new exchange
                    scriptId = TokenID;

                    // It is imperative that while subscribing to script based, the scripts that are already subscribed by user are unsubscribed. 
                    if (this.BCastNetPosSubList.Count <= clsVariables.SecuritiesAllowedNETOPENpos)
                    {
                        if (ExchSecID == "SS")
                        {
                            sendData = mobjStreamerBCast.StreamerSPREADMBPRegUnRegRequest(mstrSelExch, segment, scriptId, "U");
                            clsMain.gobjFrmMdi.SendDataToStreamer(sendData);
                        }
                        else
                        {
                            //Unsub required  for certain dummy Trds subscribed in Broadcast data service
                            sendData = mobjStreamerBCast.StreamerRegUnRegRequest(mstrSelExch, segment, scriptId, "U");
                            clsMain.gobjFrmMdi.SendDataToStreamer(sendData);
                        }

                        if (ExchSecID == "SS")
                        {
                            sendData = mobjStreamerBCast.StreamerSPREADMBPRegUnRegRequest(mstrSelExch, segment, scriptId, "R");
                            clsMain.gobjFrmMdi.SendDataToStreamer(sendData);
                        }
                        else
                        {
                            sendData = mobjStreamerBCast.StreamerRegUnRegRequest(mstrSelExch, segment, scriptId, "R");
                            clsMain.gobjFrmMdi.SendDataToStreamer(sendData);
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetPosition", "SubscribeToBcastToken - Unable to send subscription since max no of securities for NET/OPEN position reached! MaxNoofSec for NET/OPEN position is : " + clsVariables.SecuritiesAllowedNETOPENpos.ToString(), null, System.String.Empty, EnumCriticality.Low, EnumRespOutputColor.Transparent, string.Empty, EnumRequestType.Response);
                    }
                }

                // The key is recorded whether or not the limit branch sent anything. A key refused
                // by the limit therefore also returns early on later calls.
                lstSentBcastSubToken.Add(Key);// add keys of subscribed tokens to list
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetPosition", "SubscribeToBcastToken", ex, "", EnumCriticality.Low, EnumRespOutputColor.Transparent, "");

            }
        }

        /// <summary>
        /// Unsubscribes every key in the net position subscription list and drops it from the sent
        /// list, so SubscribeToBcastToken can request it again later.
        /// </summary>
        private void UnsubifSubbed()
        {
            try
            {
                // Each key is split with the same 3/6/rest layout used in SubscribeToBcastToken.
                foreach (string key in BCastNetPosSubList)
                {
                    string TokenExch = key.Substring(0, 3);
                    string Inst = key.Substring(3, 6);
                    string TokenID = key.Substring(9);
                    UnSubscribeBcastEvents(TokenExch, TokenID, Inst, "NL");
                    // Removing the key from the sent list is what lets the dedup check in
                    // SubscribeToBcastToken pass for this token again.
                    lstSentBcastSubToken.Remove(key);
                    // to unsubscribe in case the market watch request is not sent (only sub request)
                    RemoveSpaceRequest(TokenExch, TokenID, "NL", Inst, TokenID);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetPosition UnsubifSubbed", string.Empty, ex);
            }
        }

        /// <summary>
        /// Logs the request and then starts a market watch feed for one security, taking the id and
        /// the feed type from the segment and market type.
        /// </summary>
        private void SendSpaceRequest(string inst, string security, string mktTyp, string exch, string secID)
        {
            string seg = string.Empty;
            string securityId = security;
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetPositions:SendSpaceRequest", string.Format("Inst: {0}, SecurityName: {1}, MktType: {2}, Exch: {3}, SecID: {4}", inst, security, mktTyp, exch, secID));

                // The segment comes from the instrument name. A name that is not in GetSegment
                // throws, and the catch logs it, so no watch is started.
                seg = clsBALCommon.gobjclsVariable.GetSegment[inst];
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetPositions:SendSpaceRequest", string.Format("Segment: {0}", seg));

                // Derivatives are watched by the exchange security id from the master table. Other
                // segments keep the id passed in as security. Example: segment "D" with secID
                // "45678" watches "45678".
                if ("D".Equals(seg))
                {
                    securityId = secID;
                }

                // Market type "SS" uses the spread market watch and every other type uses the
                // normal one. SubscribeToBcastToken always passes "NL".
                if (mktTyp != "SS")
                {
                    Start_MktWatch_Tcp(exch, securityId, mktTyp, inst);
                }
                else
                {
                    Start_SpreadMktWatch_Tcp(exch, securityId, mktTyp, inst);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Application, "frmNetPositions", "SendSpaceRequest", ex);
            }
        }

    }
}
