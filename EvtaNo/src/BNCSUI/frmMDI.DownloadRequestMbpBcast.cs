/*
 * Turns queued download-table rows into request packets, and checks incoming market broadcasts
 * against the user's price and quantity alerts. RequestToDownload filters
 * mclsUpdate.gdtDownloadFiles to FILE and TCP rows and builds one request per row. It marks each
 * request REQUESTED through UpdateDownloadStatus before sending it. The two broadcast handlers
 * move themselves onto the UI thread, match each broadcast record to alerts by token and exchange,
 * and raise a popup when a threshold is crossed. SendDataToStreamer forwards bytes on the
 * selective broadcast socket only while that socket is connected.
 */
namespace EvtaNo.BNCSUI
{
    #region References

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Windows.Forms;

    using RaldeVia.MiraVex;
    using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
    using static RaldeVia.MiraVex.clsUpdate;

    #endregion

    public partial class frmMDI : Form
    {
        #region Private DataMember
        /// <summary>
        /// Holds gdtDownloadFiles, the table RequestToDownload reads its rows from; it must be
        /// assigned before a download is requested.
        /// </summary>
        public clsUpdate mclsUpdate = null;

        #endregion
        #region Public DataMember
         /// <summary>
         /// Its Enabled state gates both broadcast handlers: when the menu item is disabled, no
         /// alert is evaluated, whatever alerts are loaded.
         /// </summary>
         private ToolStripMenuItem mnuAlerts;
        #endregion

        /// <summary>
        /// A null array is ignored without logging; any other array is sent only when the selective
        /// socket reports Connected.
        /// </summary>
        public void SendDataToStreamer(byte[] pbyte)
        {
            if (pbyte != null)
            {
                // The state is read at the moment of sending, so packets that arrive while the
                // socket is down are not queued or retried.
                if (this.mobjSelectiveBcast.mobjSelectiveSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Connected)
                {
                    this.mobjSelectiveBcast.SendData(pbyte);
                }
                else
                {
                    // The packet is dropped here; only this log line records that it was not sent.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "isConnectionLost is False", "Streamer connection  Closed");
                }
            }
        }

        /// <summary>
        /// An empty name requests every FILE and TCP row; a table name limits the loop to rows
        /// whose Table column equals it. For each row it clears any algo table, builds a request
        /// suited to the row's mode and code, marks it REQUESTED and sends it.
        /// </summary>
        private void RequestToDownload(string pstrTableName)
        {
            byte[] arrbyte = null;
            string strWhere = string.Empty;
            // These two calls sit outside the try block, so an exception from either one reaches
            // the caller instead of being logged here.
            InitializeTcpDownloads();
            clsBALCommon.gobjclsLogin.LogonStatusMessages(clsLogin.EnumLogonStaus.DOWNLOAD_STARTED, string.Empty);
            try
            {
                // A null name passes this check, and the ?? below turns it into a filter on an
                // empty Table value.
                if (pstrTableName != string.Empty)
                {
                    // Single quotes are doubled so the name stays one string literal in the
                    // DataTable.Select expression. For example, a name containing O'X becomes
                    // Table='O''X'.
                    strWhere = " AND Table='" + (pstrTableName ?? string.Empty).Replace("'", "''") + "'";
                }

                // The batch file is created once, before any request is built, rather than once
                // per row.
                clsBALCommon.gobjclsLogin.CreateBulkInsertbatFile();
               
                // The filter string is the mode list followed by the optional table clause. With
                // "ALGO_TRADE" it reads FTPMode in ('FILE', 'TCP')  AND Table='ALGO_TRADE'.
                foreach (DataRow drow in mclsUpdate.gdtDownloadFiles.Select("FTPMode in ('FILE', 'TCP') " + strWhere))
                {
                    // The three algo tables are flushed and their downloaded flags set to false
                    // before their request goes out, so data for them is loaded into an empty
                    // table. Other table names skip this step.
                    switch (drow["Table"].ToString())
                    {
                        case "ALGO_ORDER_PARENT":
                            clsBALCommon.gobjclsFunction.FlushTable("ALGO_ORDER_PARENT");
                            clsBALCommon.gobjclsVariable.AlgoOrdersParentDownloaded = false;
                            break;
                        case "ALGO_ORDER_CHILD":
                            clsBALCommon.gobjclsFunction.FlushTable("ALGO_ORDER_CHILD");
                            clsBALCommon.gobjclsVariable.AlgoOrdersChildDownloaded = false;
                            break;
                        case "ALGO_TRADE":
                            clsBALCommon.gobjclsFunction.FlushTable("ALGO_TRADE");
                            clsBALCommon.gobjclsVariable.AlgoTradesDownloaded = false;
                            break;
                    }
                    if (drow["FTPMode"].ToString() == "FILE")
                    {
                        // These four codes are also the four cases in UpdateDownloadStatus that
                        // set the File*Ord* status fields, so both places must list the same
                        // codes.
                        if (drow["Value"].ToString() == "-8965" || drow["Value"].ToString() == "-8967" || drow["Value"].ToString() == "-8969" || drow["Value"].ToString() == "-8661")
                        {
                            arrbyte = clsBALCommon.gobjclsFunction.DownloadTCPFileRequest(clsBALCommon.gobjclsLogin.UserId.ToString(), clsBALCommon.gobjclsLogin.UserType.ToString(), drow["Table"].ToString(), drow["Value"].ToString(), drow["Mode"].ToString(), 0, 0, drow["NSE"].ToString(), drow["NSEDrv"].ToString(), drow["BSE"].ToString(), drow["BSEDrv"].ToString(), drow["NSECDX"].ToString(), drow["BSECDX"].ToString(), drow["MCX"].ToString(), drow["NCDEX"].ToString(), drow["IsNecessary"].ToString(), drow["HTable"].ToString(), drow["DateCheck"].ToString());
                        }
                        else
                        {
                            // Every other FILE row uses the plain file request builder, with the
                            // same argument order as the TCP builders.
                            arrbyte = clsBALCommon.gobjclsFunction.DownloadFileRequest(clsBALCommon.gobjclsLogin.UserId.ToString(), clsBALCommon.gobjclsLogin.UserType.ToString(), drow["Table"].ToString(), drow["Value"].ToString(), drow["Mode"].ToString(), 0, 0, drow["NSE"].ToString(), drow["NSEDrv"].ToString(), drow["BSE"].ToString(), drow["BSEDrv"].ToString(), drow["NSECDX"].ToString(), drow["BSECDX"].ToString(), drow["MCX"].ToString(), drow["NCDEX"].ToString(), drow["IsNecessary"].ToString(), drow["HTable"].ToString(), drow["DateCheck"].ToString());
                        }
                    }
                    else if (drow["FTPMode"].ToString() == "TCP")
                    {
                        // The two zeros sit in the same argument positions in all three builders.
                        arrbyte = clsBALCommon.gobjclsFunction.DownLoadTCPRequest(clsBALCommon.gobjclsLogin.UserId.ToString(), clsBALCommon.gobjclsLogin.UserType.ToString(), drow["Table"].ToString(), drow["Value"].ToString(), drow["Mode"].ToString(), 0, 0, drow["NSE"].ToString(), drow["NSEDrv"].ToString(), drow["BSE"].ToString(), drow["BSEDrv"].ToString(), drow["NSECDX"].ToString(), drow["BSECDX"].ToString(), drow["MCX"].ToString(), drow["NCDEX"].ToString(), drow["IsNecessary"].ToString(), drow["HTable"].ToString(), drow["DateCheck"].ToString());
                    }

                    // A null result means the row is neither marked nor sent, and its status field
                    // keeps its earlier value.
                    if (arrbyte != null)
                    {
                        // bool.Parse accepts only "True" or "False", ignoring case and surrounding
                        // spaces. Any other exchange column value throws into the catch below,
                        // which ends the loop, so later rows are not requested.
                        UpdateDownloadStatus(drow["Value"].ToString(), bool.Parse(drow["NSE"].ToString()), bool.Parse(drow["NSEDrv"].ToString()), bool.Parse(drow["BSE"].ToString()), bool.Parse(drow["BSEDrv"].ToString()), bool.Parse(drow["NSECDX"].ToString()), bool.Parse(drow["BSECDX"].ToString()), bool.Parse(drow["MCX"].ToString()), bool.Parse(drow["NCDEX"].ToString()), DownladStatus.REQUESTED);
                        SendDataToOrs(arrbyte);
                    }

                    // Clearing the buffer keeps one row's request from being sent again for a
                    // later row that matches neither mode string exactly.
                    arrbyte = null;
                }

            }
            catch (Exception ex)
            {
                // A failure on any row is logged here and the remaining rows are skipped; nothing
                // already sent is undone.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GENERAL, ex);
            }
        }

        /// <summary>
        /// Maps a request code to the form-level status fields and writes dnStatus into those whose
        /// exchange flags are set. A code not listed here changes nothing.
        /// </summary>
        private void UpdateDownloadStatus(string transcode, bool Nse, bool NseDrv, bool Bse, bool BseDrv, bool NseCdx, bool BseCdx, bool McxCmd, bool NcdexCmd, DownladStatus dnStatus)
        {
            // Codes in the -88xx, -22xx and -89xx groups depend on the exchange flags. -6995,
            // -2403 and -2400 set their field whatever the flags are.
            switch (transcode)
            {
                case "-6995":
                    mblnTrdAllocDnload = dnStatus;
                    break;
                // Paired case labels share one body, so both codes update the same derivative
                // order fields.
                case "-8852":
                case "-8844":
                    if (NseDrv) { mblnNseDrvOrdFTPDone = dnStatus; }
                    if (BseDrv) { mblnBseDrvOrdFTPDone = dnStatus; }
                    break;
                case "-2233":
                    if (NseDrv) { mblnNseDrvExcsDone = dnStatus; }
                    if (BseDrv) { mblnBseDrvExcsDone = dnStatus; }
                    break;
                case "-8854":
                case "-8848":
                    if (Nse) { mblnNseEqOrdFTPDone = dnStatus; }
                    if (Bse) { mblnBseEqOrdFTPDone = dnStatus; }
                    break;
                // These cases need both exchanges of a segment. With Nse true and Bse false, code
                // -2286 leaves mblnEqOIDone unchanged; it still sets mblnDrvOIDone when NseDrv and
                // BseDrv are both true.
                case "-2286":
                    if (Nse && Bse) { mblnEqOIDone = dnStatus; }
                    if (NseDrv && BseDrv) { mblnDrvOIDone = dnStatus; }
                    break;
                case "-2293":
                    if (Nse && Bse) { mblnEqOIJnDone = dnStatus; }
                    if (NseDrv && BseDrv) { mblnDrvOIJnDone = dnStatus; }
                    break;
                case "-2322":
                    if (Nse && Bse) { mblnEqBskOrdBook = dnStatus; }
                    break;
                case "-2325":
                    if (NseDrv && BseDrv) { mblnDrvBskOrdBook = dnStatus; }
                    break;
                case "-2328":
                    if (Nse && Bse) { mblnEqBskMst = dnStatus; }
                    break;
                case "-2331":
                    if (NseDrv && BseDrv) { mblnDrvBskMst = dnStatus; }
                    break;
                case "-2334":
                    if (Nse && Bse) { mblnEqBskDtls = dnStatus; }
                    break;
                case "-2337":
                    if (NseDrv && BseDrv) { mblnDrvBskDtls = dnStatus; }
                    break;
                case "-2829":
                    if (Nse && Bse) { mblnVWAPEqOIDone = dnStatus; }
                    if (NseDrv && BseDrv) { mblnVWAPDrvOIDone = dnStatus; }
                    break;
                case "-2403":
                    mblnSystemMsgDone = dnStatus;
                    break;
                case "-2400":
                    mblnDontKnowMsgDone = dnStatus;
                    break;
                case "-2665":
                    if (NseCdx) { mblnNseCDXOrdFTPDone = dnStatus; }
                    if (BseCdx) { mblnBseCDXOrdFTPDone = dnStatus; }
                    break;
                // The -89xx cases set each exchange's field on its own, so a row with only Nse
                // true updates mblnNseFileEqOrdDone and leaves the BSE field as it was.
                case "-8965":
                    if (Nse) { mblnNseFileEqOrdDone = dnStatus; }
                    if (Bse) { mblnBseFileEqOrdDone = dnStatus; }
                    break;
                case "-8967":
                    if (NseDrv) { mblnNseFileDrvOrdDone = dnStatus; }
                    if (BseDrv) { mblnBseFileDrvOrdDone = dnStatus; }
                    break;
                case "-8969":
                    if (NseCdx) { mblnNseFileCdxOrdDone = dnStatus; }
                    if (BseCdx) { mblnBseFileCdxOrdDone = dnStatus; }
                    break;
                // McxCmd and NcdexCmd come from the MCX and NCDEX columns, read by position in
                // RequestToDownload's call.
                case "-8661":
                    if (McxCmd) { mblnMcxFileCmdOrdDone = dnStatus; }
                    if (NcdexCmd) { mblnNCdexFileCmdOrdDone = dnStatus; }
                    break;
            }
        }

        #region MKT PIC datas - BSE
        /// <summary>
        /// Runs on each BSE market-picture broadcast. Every loaded alert is tested against every
        /// record in the packet, so the work grows with alerts times records.
        /// </summary>
        private void mobjBcastSocketLayer_OnMKTPICBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE pTrade_Structure)
        {
            try
            {
                // When called from the socket thread, the call is posted to the UI thread and
                // returns at once. The posted call runs this method again where InvokeRequired is
                // false.
                if (InvokeRequired)
                {
                    this.BeginInvoke(new PopulateRespBSE(mobjBcastSocketLayer_OnMKTPICBcastArrival), new object[] { pTrade_Structure });
                    return;
                }
                string id = string.Empty;
                Double convltp = 0;
                string insty = "";
                // Returns before enumerating when alerts are switched off or the dictionary is
                // empty.
                if (mnuAlerts.Enabled && gobjdicUserAlerts.Count > 0)
                {
                    IDictionaryEnumerator myEnumerator = null;
                    myEnumerator = gobjdicUserAlerts.GetEnumerator();
                    while (myEnumerator.MoveNext())
                    {
                        clsUserAlert objUserAlert = null;
                        objUserAlert = (clsUserAlert)myEnumerator.Value;
                            // Only the first NoOfRecords entries of MboMbpData are read.
                            for (int pos = 0; pos < pTrade_Structure.NoOfRecords; pos++)
                            {
                                // A record matches when its trimmed token text equals the alert's
                                // trimmed SecurityID and the header's trimmed ExchID equals
                                // ExchangeName. ExchangeName itself is not trimmed.
                                if (pTrade_Structure.MboMbpData[pos].Token_Id.ToString().Trim().Equals(objUserAlert.SecurityID.ToString().Trim()) && pTrade_Structure.bHeader.ExchID.Trim().Equals(objUserAlert.ExchangeName.ToString()))
                                {
                                    // insty is the key given to GetDecimalFormat for every later
                                    // rounding step. FUTCUR and OPTCUR alerts also pass their LTP
                                    // through Moneyformat with the currency decimal setting; all
                                    // other alerts use the raw LTP.
                                    if (objUserAlert.InstrumentName == "FUTCUR" || objUserAlert.InstrumentName == "OPTCUR")
                                    {
                                        insty = "4";
                                        convltp = Convert.ToDouble(clsBALCommon.gobjclsFunction.Moneyformat(pTrade_Structure.MboMbpData[pos].LastTradedPrice.ToString(), clsVariables.DecimalSettingforCdx));
                                    }
                                    else
                                    {
                                        insty = "2";
                                        convltp = Convert.ToDouble(pTrade_Structure.MboMbpData[pos].LastTradedPrice.ToString());
                                    }
                                    clsConstantsEnums.DeltaTypeValue DelVal = objUserAlert.DeltaTypeValue;
                                    // Each threshold is formatted with that key in the invariant
                                    // culture and parsed back, so it compares at that precision.
                                    // For example, a two-decimal format turns 101.456 into 101.46.
                                    double refprice = Convert.ToDouble(objUserAlert.ReferencePrice.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(Convert.ToInt32(insty)), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                                    double increment = Convert.ToDouble(objUserAlert.Increment.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(Convert.ToInt32(insty)), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                                    double decrement = Convert.ToDouble(objUserAlert.Decrement.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(Convert.ToInt32(insty)), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmMDI", "mobjBcastSocketLayer_OnMKTPICBcastArrival : " + "Ref price:" + refprice.ToString() + " Increment:" + increment.ToString() + " Decrement:" + decrement.ToString() +
                                        " LTP:" + pTrade_Structure.MboMbpData[pos].LastTradedPrice.ToString() + " LTP converted" + convltp.ToString() + " SecID-" + objUserAlert.SecurityID.ToString());

                                    // Each alert type reads a different broadcast field. TTQ and
                                    // PTQ both read VolTradedToday, and an AlertType with no case
                                    // here never sets id.
                                    switch (objUserAlert.AlertType)
                                    {
                                        //LIVE TRADED PRICE
                                        case clsConstantsEnums.AlertType.LTP:
                                            // An alert fires if either the INCREMENT test against
                                            // increment or the DECREMENT test against decrement
                                            // holds. Both tests use the same reference price and
                                            // delta type.
                                            if (AlertCalculator(clsConstantsEnums.DeltaType.INCREMENT, DelVal, refprice, increment, convltp) || AlertCalculator(clsConstantsEnums.DeltaType.DECREMENT, DelVal, refprice, decrement, convltp))
                                            {
                                                id = objUserAlert.ID;
                                                objUserAlert.LTP = clsBALCommon.gobjclsFunction.ConvertToDouble(convltp.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(Convert.ToInt32(insty))));
                                            }
                                            break;
                                        //PREVIOUS TRADED PRICE
                                        case clsConstantsEnums.AlertType.PTP:
                                            // PTP compares the raw LastTradedPrice, without the
                                            // currency Moneyformat step that LTP uses.
                                            if (AlertCalculator(clsConstantsEnums.DeltaType.INCREMENT, DelVal, refprice, increment, Convert.ToDouble(pTrade_Structure.MboMbpData[pos].LastTradedPrice)) || AlertCalculator(clsConstantsEnums.DeltaType.DECREMENT, DelVal, refprice, decrement, Convert.ToDouble(pTrade_Structure.MboMbpData[pos].LastTradedPrice)))
                                            {
                                                id = objUserAlert.ID;
                                                // On a hit, PTP stores the rounded reference price,
                                                // not the broadcast value.
                                                objUserAlert.PTP = Convert.ToDouble(objUserAlert.ReferencePrice.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(Convert.ToInt32(insty)), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                                            }
                                            break;
                                        //LAST TRADED QUANTITY
                                        case clsConstantsEnums.AlertType.LTQ:
                                            // LTQ is tested against the same reference price field
                                            // as the price alerts.
                                            if (AlertCalculator(clsConstantsEnums.DeltaType.INCREMENT, DelVal, refprice, increment, Convert.ToDouble(pTrade_Structure.MboMbpData[pos].LastTradedQty)) || AlertCalculator(clsConstantsEnums.DeltaType.DECREMENT, DelVal, refprice, decrement, Convert.ToDouble(pTrade_Structure.MboMbpData[pos].LastTradedQty)))
                                            {
                                                id = objUserAlert.ID;
                                                objUserAlert.LTQ = Convert.ToDouble(pTrade_Structure.MboMbpData[pos].LastTradedQty);
                                            }
                                            break;
                                        //TOTAL TRADED QUANTITY
                                        case clsConstantsEnums.AlertType.TTQ:
                                            // Volume is passed to AlertCalculator without a
                                            // Convert call.
                                            if (AlertCalculator(clsConstantsEnums.DeltaType.INCREMENT, DelVal, refprice, increment, pTrade_Structure.MboMbpData[pos].VolTradedToday) || AlertCalculator(clsConstantsEnums.DeltaType.DECREMENT, DelVal, refprice, decrement, pTrade_Structure.MboMbpData[pos].VolTradedToday))
                                            {
                                                id = objUserAlert.ID;
                                                objUserAlert.TTQ = pTrade_Structure.MboMbpData[pos].VolTradedToday;
                                            }
                                            break;
                                        //PREVIOUS TOTAL TRADED QUANTITY
                                        case clsConstantsEnums.AlertType.PTQ:
                                            // PTQ uses the same field and tests as TTQ; only the
                                            // alert property it writes differs.
                                            if (AlertCalculator(clsConstantsEnums.DeltaType.INCREMENT, DelVal, refprice, increment, pTrade_Structure.MboMbpData[pos].VolTradedToday) || AlertCalculator(clsConstantsEnums.DeltaType.DECREMENT, DelVal, refprice, decrement, pTrade_Structure.MboMbpData[pos].VolTradedToday))
                                            {
                                                id = objUserAlert.ID;
                                                objUserAlert.PTQ = pTrade_Structure.MboMbpData[pos].VolTradedToday;
                                            }
                                            break;
                                    }
                                    // id is declared once per call, before the alert loop, and is
                                    // not cleared between alerts or records.
                                    if (id != string.Empty)
                                    {
                                        PopupAlert(id);
                                        // Only this BSE handler refreshes the alert query window,
                                        // and only while that window exists.
                                        if (gobjfrmAlertQuery != null)
                                        {
                                            RefreshAlert();
                                        }
                                    }
                                }
                            }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the rest of this packet's alerts and records; it is logged
                // and nothing is thrown to the socket layer.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GENERAL, ex);
            }
        }
        #endregion

        #region MBP datas - NSE
        /// <summary>
        /// Runs on each NSE MBP broadcast with the same matching and threshold logic as the BSE
        /// handler, but takes the INT_MBP_BCAST layout and uses the PopulateResp delegate.
        /// </summary>
        private void mobjBcastSocketLayer_OnMBPBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST pTrade_Structure)
        {
            try
            {
                // BeginInvoke posts the call and returns at once, so the socket thread does not
                // wait for the alert checks.
                if (InvokeRequired)
                {
                    this.BeginInvoke(new PopulateResp(mobjBcastSocketLayer_OnMBPBcastArrival), new object[] { pTrade_Structure });
                    return;
                }
                string id = string.Empty;
                Double convltp = 0;
                string insty = "";
                // The same gate applies as in the BSE handler: a disabled menu item or no alerts
                // means no work.
                if (mnuAlerts.Enabled && gobjdicUserAlerts.Count > 0)
                {
                    IDictionaryEnumerator myEnumerator = null;
                    myEnumerator = gobjdicUserAlerts.GetEnumerator();
                    while (myEnumerator.MoveNext())
                    {
                        clsUserAlert objUserAlert = null;
                        objUserAlert = (clsUserAlert)myEnumerator.Value;
                            for (int pos = 0; pos < pTrade_Structure.NoOfRecords; pos++)
                            {
                                // Matching uses the trimmed token and exchange IDs, exactly as in
                                // the BSE handler.
                                if (pTrade_Structure.MboMbpData[pos].Token_Id.ToString().Trim().Equals(objUserAlert.SecurityID.ToString().Trim()) && pTrade_Structure.bHeader.ExchID.Trim().Equals(objUserAlert.ExchangeName.ToString()))
                                {
                                    if (objUserAlert.InstrumentName == "FUTCUR" || objUserAlert.InstrumentName == "OPTCUR")
                                    {
                                        insty = "4";
                                        convltp = Convert.ToDouble(clsBALCommon.gobjclsFunction.Moneyformat(pTrade_Structure.MboMbpData[pos].LastTradedPrice.ToString(), clsVariables.DecimalSettingforCdx));
                                    }
                                    else
                                    {
                                        insty = "2";
                                        convltp = Convert.ToDouble(pTrade_Structure.MboMbpData[pos].LastTradedPrice.ToString());
                                    }
                                    clsConstantsEnums.DeltaTypeValue DelVal = objUserAlert.DeltaTypeValue;
                                    double refprice = Convert.ToDouble(objUserAlert.ReferencePrice.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(Convert.ToInt32(insty)), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                                    double increment = Convert.ToDouble(objUserAlert.Increment.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(Convert.ToInt32(insty)), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                                    double decrement = Convert.ToDouble(objUserAlert.Decrement.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(Convert.ToInt32(insty)), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmMDI", "mobjBcastSocketLayer_OnMKTPICBcastArrival : " + "Ref price:" + refprice.ToString() + " Increment:" + increment.ToString() + " Decrement:" + decrement.ToString() +
                                        " LTP:" + pTrade_Structure.MboMbpData[pos].LastTradedPrice.ToString() + " LTP converted" + convltp.ToString() + " SecID-" + objUserAlert.SecurityID.ToString());
                                    // Each case reads the same broadcast field and updates the
                                    // same alert property as its BSE counterpart.
                                    switch (objUserAlert.AlertType)
                                    {
                                        //LIVE TRADED PRICE
                                        case clsConstantsEnums.AlertType.LTP:
                                            if (AlertCalculator(clsConstantsEnums.DeltaType.INCREMENT, DelVal, refprice, increment, convltp) || AlertCalculator(clsConstantsEnums.DeltaType.DECREMENT, DelVal, refprice, decrement, convltp))
                                            {
                                                id = objUserAlert.ID;
                                                objUserAlert.LTP = clsBALCommon.gobjclsFunction.ConvertToDouble(convltp.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(Convert.ToInt32(insty))));
                                            }
                                            break;
                                        //PREVIOUS TRADED PRICE
                                        case clsConstantsEnums.AlertType.PTP:
                                            if (AlertCalculator(clsConstantsEnums.DeltaType.INCREMENT, DelVal, refprice, increment, Convert.ToDouble(pTrade_Structure.MboMbpData[pos].LastTradedPrice)) || AlertCalculator(clsConstantsEnums.DeltaType.DECREMENT, DelVal, refprice, decrement, Convert.ToDouble(pTrade_Structure.MboMbpData[pos].LastTradedPrice)))
                                            {
                                                id = objUserAlert.ID;
                                                objUserAlert.PTP = Convert.ToDouble(objUserAlert.ReferencePrice.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(Convert.ToInt32(insty)), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                                            }
                                            break;
                                        //LAST TRADED QUANTITY
                                        case clsConstantsEnums.AlertType.LTQ:
                                            if (AlertCalculator(clsConstantsEnums.DeltaType.INCREMENT, DelVal, refprice, increment, Convert.ToDouble(pTrade_Structure.MboMbpData[pos].LastTradedQty)) || AlertCalculator(clsConstantsEnums.DeltaType.DECREMENT, DelVal, refprice, decrement, Convert.ToDouble(pTrade_Structure.MboMbpData[pos].LastTradedQty)))
                                            {
                                                id = objUserAlert.ID;
                                                objUserAlert.LTQ = Convert.ToDouble(pTrade_Structure.MboMbpData[pos].LastTradedQty);
                                            }
                                            break;
                                        //TOTAL TRADED QUANTITY
                                        case clsConstantsEnums.AlertType.TTQ:
                                            if (AlertCalculator(clsConstantsEnums.DeltaType.INCREMENT, DelVal, refprice, increment, pTrade_Structure.MboMbpData[pos].VolTradedToday) || AlertCalculator(clsConstantsEnums.DeltaType.DECREMENT, DelVal, refprice, decrement, pTrade_Structure.MboMbpData[pos].VolTradedToday))
                                            {
                                                id = objUserAlert.ID;
                                                objUserAlert.TTQ = pTrade_Structure.MboMbpData[pos].VolTradedToday;
                                            }
                                            break;
                                        //PREVIOUS TOTAL TRADED QUANTITY
                                        case clsConstantsEnums.AlertType.PTQ:
                                            if (AlertCalculator(clsConstantsEnums.DeltaType.INCREMENT, DelVal, refprice, increment, pTrade_Structure.MboMbpData[pos].VolTradedToday) || AlertCalculator(clsConstantsEnums.DeltaType.DECREMENT, DelVal, refprice, decrement, pTrade_Structure.MboMbpData[pos].VolTradedToday))
                                            {
                                                id = objUserAlert.ID;
                                                objUserAlert.PTQ = pTrade_Structure.MboMbpData[pos].VolTradedToday;
                                            }
                                            break;
                                    }
                                    // Unlike the BSE handler, this one shows the popup only and
                                    // does not refresh the alert query window.
                                    if (id != string.Empty)
                                    {
                                        PopupAlert(id);
                                    }
                                }
                            }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the alert loop is logged and the rest of the packet is
                // skipped.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GENERAL, ex);
            }
        }
        #endregion
    }
}
