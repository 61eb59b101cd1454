/*
 * Turns market broadcasts into user price and quantity alerts for the main MDI window, and manages
 * the three alert forms. Alerts come from the ALERT_PORTFOLIO table at load time or from
 * SetAlerts, and all of them are held in gobjdicUserAlerts under their alert ID. Each
 * market-by-price packet is moved onto the UI thread and matched against every alert by token and
 * exchange. The match is tested through AlertCalculator against the reference price plus an
 * increment or minus a decrement. A hit stores the triggering value on the alert and shows it
 * through PopupAlert and UpdateAlertRemarks. The Show* methods create, activate or close the
 * popup, set-alert and query forms, and reset their fields to null on unload, which other methods
 * check before calling into them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.MarketWatch;
using BroadcastStructures = RaldeVia.DrataVex.BcastLib.BroadcastStructures;


namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Variable Declaration
        /// <summary>
        /// Replaced with a new instance on every SetAlerts call; it holds the streamer token
        /// collection calls and builds the register request bytes for that call.
        /// </summary>
        clsStreamerBCast mobjStreamerBCast = null;

        /// <summary>
        /// Keyed by alert ID (ALTP_ID from the database, or clsUserAlert.ID for new alerts). The
        /// broadcast handler, PopupAlert, UpdateAlertRemarks and SetAlerts all read or change this
        /// one shared dictionary.
        /// </summary>
        public Dictionary<string, clsUserAlert> gobjdicUserAlerts = new Dictionary<string, clsUserAlert>();

        #endregion
        #region Properties


        #endregion

        #region ALERTS
        /// <summary>
        /// Each packet carries NoOfRecords entries in MboMbpData, and every alert is compared with
        /// every entry, so the work grows with alerts times records.
        /// </summary>
        private void mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival(BroadcastStructures.INT_MKT_BCAST MBP)
        {
            try
            {
                // Broadcasts arrive off the UI thread, and this handler touches forms. BeginInvoke
                // re-queues the same handler with the same packet on the UI thread without
                // waiting, and the return stops this call from processing the packet as well.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival), MBP);
                    return;
                }

                // Holds the ID of the alert whose condition fired; an empty value means nothing
                // has fired and no popup is shown.
                string lstrTokenID = string.Empty;
                double _TradedToday = 0;
                // Scanning is skipped entirely while the Alerts menu is disabled or no alert
                // exists.
                if (mnuAlerts.Enabled && gobjdicUserAlerts.Count > 0)
                {
                    IDictionaryEnumerator iDicEnum = null;
                    iDicEnum = gobjdicUserAlerts.GetEnumerator();
                    while (iDicEnum.MoveNext())
                    {
                        clsUserAlert objUserAlert = null;
                        objUserAlert = (clsUserAlert)iDicEnum.Value;

                        for (int j = 0; j < MBP.NoOfRecords; j++)
                        {
                            // Logs one line for every alert and record pair, including pairs that
                            // do not match.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BCAST, "frmMDI", "mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival" + MBP.MboMbpData[j].Token_Id.ToString().Trim() + "  " + objUserAlert.SecurityID.ToString().Trim());
                            // A match needs the broadcast token and the alert's SecurityID to
                            // agree as trimmed strings, and the trimmed header exchange ID to
                            // equal ExchangeName exactly.
                            if (MBP.MboMbpData[j].Token_Id.ToString().Trim() == objUserAlert.SecurityID.ToString().Trim() &&
                                MBP.bHeader.ExchID.Trim() == objUserAlert.ExchangeName.ToString())
                            {
                                int decimalFormat;
                                // Currency futures and options use 4 decimal places, and their LTP
                                // is first passed through Moneyformat with the CDX decimal
                                // setting. Every other instrument uses 2 places and the raw LTP.
                                if (objUserAlert.InstrumentName == "FUTCUR" || objUserAlert.InstrumentName == "OPTCUR")
                                {
                                    decimalFormat = 4;

                                    _TradedToday = Convert.ToDouble(clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData[j].LastTradedPrice.ToString(), clsVariables.DecimalSettingforCdx));
                                }
                                else
                                {
                                    decimalFormat = 2;

                                    _TradedToday = Convert.ToDouble(MBP.MboMbpData[j].LastTradedPrice.ToString());
                                }
                                clsConstantsEnums.DeltaTypeValue _DeltaValueType = objUserAlert.DeltaTypeValue;
                                // Reference, increment and decrement values are formatted with the
                                // format that GetDecimalFormat returns for decimalFormat, then
                                // parsed back. Invariant culture on both sides keeps the decimal
                                // separator consistent whatever the user's locale is.
                                double _AlertRefPrice = Convert.ToDouble(objUserAlert.ReferencePrice.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(decimalFormat), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                                double _AlertRefPriceDelta = Convert.ToDouble(objUserAlert.Increment.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(decimalFormat), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                                double _AlertRefPriceDeltaDec = Convert.ToDouble(objUserAlert.Decrement.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(decimalFormat), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                             
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BCAST, "frmMDI", "mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival : Ref price:" + _AlertRefPrice.ToString() + " Increment:" + _AlertRefPriceDelta.ToString() + " Decrement:" + _AlertRefPriceDeltaDec.ToString() + " LTP:" + MBP.MboMbpData[j].LastTradedPrice.ToString() + " LTP converted" + _TradedToday.ToString() + " SecID-" + objUserAlert.SecurityID.ToString());


                                // The alert type picks the broadcast value to test. LTP uses the
                                // converted _TradedToday, PTP uses the raw LastTradedPrice, LTQ
                                // uses LastTradedQty, and TTQ and PTQ both use VolTradedToday. In
                                // each case the increment side is tested first and the decrement
                                // side only if it fails.
                                switch (objUserAlert.AlertType)
                                {
                                    case clsConstantsEnums.AlertType.LTP:

                                        if (AlertCalculator(clsConstantsEnums.DeltaType.Increment, _DeltaValueType, _AlertRefPrice, _AlertRefPriceDelta, _TradedToday) || AlertCalculator(clsConstantsEnums.DeltaType.Decrement, _DeltaValueType, _AlertRefPrice, _AlertRefPriceDeltaDec, _TradedToday))
                                        {
                                            lstrTokenID = objUserAlert.ID;
                                            // The triggering price is stored re-rounded so that
                                            // UpdateAlertRemarks can write it into the remarks
                                            // text.
                                            objUserAlert.LTP = clsBALCommon.gobjclsFunction.ConvertToDouble(_TradedToday.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(decimalFormat)));
                                        }
                                        break;
                                    case clsConstantsEnums.AlertType.PTP:
                                        if (AlertCalculator(clsConstantsEnums.DeltaType.Increment, _DeltaValueType, _AlertRefPrice, _AlertRefPriceDelta, MBP.MboMbpData[j].LastTradedPrice) || AlertCalculator(clsConstantsEnums.DeltaType.Decrement, _DeltaValueType, _AlertRefPrice, _AlertRefPriceDeltaDec, MBP.MboMbpData[j].LastTradedPrice))
                                        {
                                            lstrTokenID = objUserAlert.ID;
                                            // For PTP the stored value is the rounded reference
                                            // price of the alert, not the broadcast price.
                                            objUserAlert.PTP = Convert.ToDouble(objUserAlert.ReferencePrice.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(decimalFormat), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                                        }
                                        break;

                                    case clsConstantsEnums.AlertType.LTQ:
                                        if (AlertCalculator(clsConstantsEnums.DeltaType.Increment, _DeltaValueType, _AlertRefPrice, _AlertRefPriceDelta, Convert.ToDouble(MBP.MboMbpData[j].LastTradedQty)) || AlertCalculator(clsConstantsEnums.DeltaType.Decrement, _DeltaValueType, _AlertRefPrice, _AlertRefPriceDeltaDec, Convert.ToDouble(MBP.MboMbpData[j].LastTradedQty)))
                                        {
                                            lstrTokenID = objUserAlert.ID;
                                            // The last traded quantity that met the threshold is
                                            // kept for the remarks.
                                            objUserAlert.LTQ = Convert.ToDouble(MBP.MboMbpData[j].LastTradedQty);
                                        }
                                        break;
                                    case clsConstantsEnums.AlertType.TTQ:
                                        if (AlertCalculator(clsConstantsEnums.DeltaType.Increment, _DeltaValueType, _AlertRefPrice, _AlertRefPriceDelta, MBP.MboMbpData[j].VolTradedToday) || AlertCalculator(clsConstantsEnums.DeltaType.Decrement, _DeltaValueType, _AlertRefPrice, _AlertRefPriceDeltaDec, MBP.MboMbpData[j].VolTradedToday))
                                        {
                                            lstrTokenID = objUserAlert.ID;
                                            // The day's traded volume that met the threshold is
                                            // kept for the remarks.
                                            objUserAlert.TTQ = MBP.MboMbpData[j].VolTradedToday;
                                        }
                                        break;
                                    case clsConstantsEnums.AlertType.PTQ:
                                        if (AlertCalculator(clsConstantsEnums.DeltaType.Increment, _DeltaValueType, _AlertRefPrice, _AlertRefPriceDelta, MBP.MboMbpData[j].VolTradedToday) || AlertCalculator(clsConstantsEnums.DeltaType.Decrement, _DeltaValueType, _AlertRefPrice, _AlertRefPriceDeltaDec, MBP.MboMbpData[j].VolTradedToday))
                                        {
                                            lstrTokenID = objUserAlert.ID;
                                            // PTQ keeps the same VolTradedToday value as TTQ.
                                            objUserAlert.PTQ = MBP.MboMbpData[j].VolTradedToday;
                                        }
                                        break;
                                }
                                // After a hit the popup is shown first, then the query grid is
                                // repopulated, but only while that form is open.
                                if (lstrTokenID != string.Empty)
                                {
                                    PopupAlert(lstrTokenID);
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
            catch (Exception objException)
            {

                // The catch sits outside both loops, so any exception logs under BCAST and ends
                // processing of the rest of this packet.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BCAST, objException);
            }
        }

        /// <summary>
        /// Returns true when the compared value reaches the threshold on the chosen side. The delta
        /// is an absolute amount when the type is Price, and a percentage of the reference for any
        /// other DeltaTypeValue. Example: reference 200 with delta 5 as Price gives 205 up and 195
        /// down, while as a percentage it gives 210 and 190; a value of 190.5 does not fire the
        /// decrement side.
        /// </summary>
        private bool AlertCalculator(clsConstantsEnums.DeltaType _lobjbDeltaType, clsConstantsEnums.DeltaTypeValue _lobjbDeltaValueType, double _lobjdblRefPrice, double _lobjdblDeltaPrice, double _lobjdblCompareAlertPrice)
        {
            try
            {
                double _lobjAlertPrice = 0;

                if (_lobjbDeltaType == clsConstantsEnums.DeltaType.Increment)
                {
                    if (_lobjbDeltaValueType == clsConstantsEnums.DeltaTypeValue.Price)
                    {
                        // A zero delta switches this side off. Without this return the threshold
                        // would equal the reference, and any value at or above it would fire.
                        if (_lobjdblDeltaPrice == 0)
                            return false;

                        _lobjAlertPrice = _lobjdblRefPrice + _lobjdblDeltaPrice;
                    }
                    else
                    {
                        if (_lobjdblDeltaPrice == 0)
                            return false;

                        _lobjAlertPrice = _lobjdblRefPrice + (_lobjdblRefPrice * _lobjdblDeltaPrice) / 100;
                    }
                    // The comparison is inclusive: with a threshold of 205, a value of exactly 205
                    // fires.
                    if (_lobjdblCompareAlertPrice >= _lobjAlertPrice)
                    {
                        return true;
                    }

                    return false;
                }
                else
                {
                    if (_lobjbDeltaValueType == clsConstantsEnums.DeltaTypeValue.Price)
                    {
                        if (_lobjdblDeltaPrice == 0)
                            return false;

                        _lobjAlertPrice = _lobjdblRefPrice - _lobjdblDeltaPrice;
                    }
                    else
                    {
                        if (_lobjdblDeltaPrice == 0)
                            return false;

                        _lobjAlertPrice = _lobjdblRefPrice - (_lobjdblRefPrice * _lobjdblDeltaPrice) / 100;
                    }


                    // Also inclusive on the downside: with a threshold of 195, a value of exactly
                    // 195 fires.
                    if (_lobjdblCompareAlertPrice <= _lobjAlertPrice)
                    {
                        return true;
                    }

                    return false;
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BCAST, objException);
                // Any exception counts as "not fired", so a faulty alert never pops up.
                return false;
            }
        }

        /// <summary>
        /// Creates the popup if needed and adds one grid row per alert. A non-repeating alert is
        /// deleted and removed from the query grid, and the popup is then brought to the front.
        /// </summary>
        private void PopupAlert(string _ID)
        {
            try
            {
                // The first trigger creates the popup; the IsAlertAdded call below needs
                // gobjfrmAlertPopup to be non-null.
                if (gobjfrmAlertPopup == null)
                {
                    ShowPopupAlert(EnumLoadUnload.Load);
                }

                // Stops the same alert from being listed again while later broadcasts keep meeting
                // its threshold.
                if (gobjfrmAlertPopup.IsAlertAdded(_ID)) return;
                string strUpdatedValue = string.Empty;
                // The remarks and the displayed value are worked out before the row is added, and
                // both read the alert's dictionary entry.
                string strRemarks = UpdateAlertRemarks(_ID, ref strUpdatedValue);
                gobjfrmAlertPopup.PopulateGrid(gobjdicUserAlerts[_ID], strRemarks, strUpdatedValue);

                // Exact, case-sensitive check; any RepeatAlert value other than "No" keeps the
                // alert active for later broadcasts.
                if (gobjdicUserAlerts[_ID].RepeatAlert == "No")
                {
                    DeleteAlert(_ID);
                    if (gobjfrmAlertQuery != null)
                        gobjfrmAlertQuery.RemoveRow(_ID);
                }
                // Column widths are reset after each new row, then the Load call activates the
                // already existing popup.
                gobjfrmAlertPopup.SetColWidth();
                ShowPopupAlert(EnumLoadUnload.Load);

            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BCAST, objException);
            }
        }

        /// <summary>
        /// Rewrites the alert's remarks so the value after the last colon becomes the value stored
        /// when the alert fired. That value is also returned through pstrUpdatedValue. On an
        /// exception the method returns an empty string and leaves the ref argument unchanged.
        /// </summary>
        private string UpdateAlertRemarks(string pstrUpdateID, ref string pstrUpdatedValue)
        {
            try
            {
                string lstrAlertValue = string.Empty;
                string lstrAlertRefvalue = string.Empty;
                string lstrRemarks = string.Empty;
                clsUserAlert objUserAlert = null;
                objUserAlert = gobjdicUserAlerts[pstrUpdateID];
                lstrRemarks = objUserAlert.Remarks;
                // Takes everything after the last colon; with no colon, LastIndexOf gives -1, so
                // the whole remarks text is taken. For "Price : 100" the result is " 100", leading
                // space included.
                lstrAlertValue = lstrRemarks.Substring(lstrRemarks.LastIndexOf(":", System.StringComparison.OrdinalIgnoreCase) + 1);

                // Picks the value saved by the broadcast handler for this alert type and writes it
                // in invariant culture, so it uses a dot decimal separator.
                switch (objUserAlert.AlertType)
                {
                    case clsConstantsEnums.AlertType.LTP:
                        lstrAlertRefvalue = objUserAlert.LTP.ToString(CultureInfo.InvariantCulture);
                        break;
                    case clsConstantsEnums.AlertType.PTP:
                        lstrAlertRefvalue = objUserAlert.PTP.ToString(CultureInfo.InvariantCulture);
                        break;
                    case clsConstantsEnums.AlertType.LTQ:
                        lstrAlertRefvalue = objUserAlert.LTQ.ToString(CultureInfo.InvariantCulture);
                        break;
                    case clsConstantsEnums.AlertType.TTQ:
                        lstrAlertRefvalue = objUserAlert.TTQ.ToString(CultureInfo.InvariantCulture);
                        break;
                    case clsConstantsEnums.AlertType.PTQ:
                        lstrAlertRefvalue = objUserAlert.PTQ.ToString(CultureInfo.InvariantCulture);
                        break;
                }

                // The remarks change only when they contain "Price :" or "Qty :"; other remarks
                // are returned unchanged.
                if (lstrRemarks.Contains("Price :") | lstrRemarks.Contains("Qty :"))
                {
                    if (lstrAlertValue.Trim() != String.Empty)
                    {
                        // Replace changes every occurrence of the old value text. Example: "Price
                        // : 100" with LTP 105.5 replaces " 100" and becomes "Price :105.5".
                        lstrRemarks = lstrRemarks.Replace(lstrAlertValue, lstrAlertRefvalue);
                    }
                    else
                    {
                        // With nothing after the colon, the value is appended: "Qty :" with LTQ
                        // 250 becomes "Qty :250".
                        lstrRemarks = lstrRemarks + lstrAlertRefvalue;
                    }
                }

                // The value is returned even when the remarks held neither marker.
                pstrUpdatedValue = lstrAlertRefvalue;
                return lstrRemarks;
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BCAST, objException);
                return string.Empty;
            }
        }

        /// <summary>
        /// Load creates the popup as an MDI child tied to the broadcast socket layer, or just
        /// activates it if it exists. Unload closes it and clears the field, so the next trigger
        /// creates a new one.
        /// </summary>
        public void ShowPopupAlert(EnumLoadUnload pEnumLoad)
        {
            try
            {

                switch (pEnumLoad)
                {
                    case EnumLoadUnload.Load:
                        if (gobjfrmAlertPopup == null)
                        {
                            gobjfrmAlertPopup = new frmAlertPopup(mobjBcastSocketLayer);
                            gobjfrmAlertPopup.MdiParent = this;
                            gobjfrmAlertPopup.Show();
                        }
                        else { gobjfrmAlertPopup.Activate(); }
                        break;

                    case EnumLoadUnload.Unload:

                        gobjfrmAlertPopup.Close();
                        gobjfrmAlertPopup = null;

                        break;

                }

            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BCAST, objException);
            }
        }

        /// <summary>
        /// Builds one clsUserAlert per row of ALERT_PORTFOLIO and adds it to gobjdicUserAlerts.
        /// </summary>
        private void LoadInitialAlerts()
        {
            try
            {
                string lstrSql = "Select * From ALERT_PORTFOLIO ";

                DataTable ldtAlertTable = clsBALCommon.gobjclsFunction.ExecuteReader(lstrSql);

                foreach (DataRow ldrRow in ldtAlertTable.Rows)
                {
                    clsUserAlert objUserAlert = new clsUserAlert();

                    // ALTP_ALERT_FLAG is mapped in pairs using exclusive bounds: 1–2 LTP, 3–4 PTP,
                    // 5–6 LTQ, 7–8 TTQ, 9–10 PTQ. For example, a flag of 4 passes > 2 and < 5 and
                    // becomes PTP. Any other flag leaves AlertType at its initial value.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_ALERT_FLAG"].ToString()) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_ALERT_FLAG"].ToString()) < 3)
                    {
                        objUserAlert.AlertType = clsConstantsEnums.AlertType.LTP;
                    }
                    else if (clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_ALERT_FLAG"].ToString()) > 2 && clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_ALERT_FLAG"].ToString()) < 5)
                    {
                        objUserAlert.AlertType = clsConstantsEnums.AlertType.PTP;
                    }
                    else if (clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_ALERT_FLAG"].ToString()) > 4 && clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_ALERT_FLAG"].ToString()) < 7)
                    {
                        objUserAlert.AlertType = clsConstantsEnums.AlertType.LTQ;
                    }
                    else if (clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_ALERT_FLAG"].ToString()) > 6 && clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_ALERT_FLAG"].ToString()) < 9)
                    {
                        objUserAlert.AlertType = clsConstantsEnums.AlertType.TTQ;
                    }
                    else if (clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_ALERT_FLAG"].ToString()) > 8 && clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_ALERT_FLAG"].ToString()) < 11)
                    {
                        objUserAlert.AlertType = clsConstantsEnums.AlertType.PTQ;
                    }
                    // Convert.ToInt32 throws on DBNull or text that is not a number; the catch
                    // then ends loading for all remaining rows.
                    objUserAlert.SecurityID = Convert.ToInt32(ldrRow["ALTP_SEM_EXCH_SECURITY_ID"]);
                    objUserAlert.InstrumentName = ldrRow["ALTP_INSTRUMENT_TYPE"].ToString();
                    objUserAlert.SecurityName = ldrRow["ALTP_SYMBOL_TYPE"].ToString();
                    objUserAlert.ExpiryDate = ldrRow["ALTP_EXPIRY_DATE"].ToString();
                    objUserAlert.StrikePrice = ldrRow["ALTP_STRIKE_PRICE"].ToString();
                    objUserAlert.OptionType = ldrRow["ALTP_OPTION_TYPE"].ToString();
                    objUserAlert.MarketType = ldrRow["ALTP_MKT_TYPE"].ToString();
                    objUserAlert.ExchangeName = ldrRow["ALTP_EXCH_ID"].ToString();
                    objUserAlert.ReferencePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_VALUE"].ToString());
                    objUserAlert.Increment = clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_INCREMENT_VAL"].ToString());
                    objUserAlert.Decrement = clsBALCommon.gobjclsFunction.ConvertToDouble(ldrRow["ALTP_DECREMENT_VAL"].ToString());
                    objUserAlert.Remarks = ldrRow["ALTP_REMARKS"].ToString();
                    // The raw flag is also kept as an int, separate from the AlertType derived
                    // above.
                    objUserAlert.GetIndexAlertFlag = clsBALCommon.gobjclsFunction.ConvertToInt(ldrRow["ALTP_ALERT_FLAG"].ToString());
                    objUserAlert.SecurityID = clsBALCommon.gobjclsFunction.ConvertToInt(ldrRow["ALTP_SEM_EXCH_SECURITY_ID"].ToString());
                    objUserAlert.ID = ldrRow["ALTP_ID"].ToString();
                    // Dictionary.Add throws on a duplicate ALTP_ID, and because the catch wraps
                    // the whole loop, rows after it are not loaded.
                    gobjdicUserAlerts.Add(objUserAlert.ID, objUserAlert);
                }

            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BCAST, objException);
            }
        }

        /// <summary>
        /// Saves a new or changed alert. An existing ID is either replaced (modify) or rejected
        /// with a message. A new alert is added to the dictionary and database and subscribed to
        /// broadcasts; in streamer modes it is also registered with the streamer within the
        /// subscription limit. Afterwards the query grid is updated and the set-alert form is
        /// closed.
        /// </summary>
        public void SetAlerts(clsUserAlert _lobjUserAlert, bool _ModifiedRecord, string _AlertId, string instrType)
        {
            string _lstrSegment = string.Empty;
            int _lintCount = 0;
            mobjStreamerBCast = new clsStreamerBCast();
            byte[] _lbytClientStreamer = null;

            try
            {
                if (gobjdicUserAlerts.ContainsKey(_AlertId))
                {
                    if (_ModifiedRecord)
                    {
                        gobjdicUserAlerts.Remove(_AlertId);
                        // The old key is removed, and the alert is then stored under its own ID,
                        // which may differ from _AlertId. The indexer overwrites any entry already
                        // under that ID.
                        gobjdicUserAlerts[_lobjUserAlert.ID] = _lobjUserAlert;
                        // The database row is updated using the old ID, _AlertId.
                        clsBALCommon.gobjclsUserAlert.UpdateSetAlerts(_lobjUserAlert, _AlertId);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("Msg_FrmMdimain_AlertAlreadyAdded_Message"),
               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    double lstrPrevClosePtpPrice = _lobjUserAlert.PTP; double lstrPrevClosePtqPrice = _lobjUserAlert.PTQ;
                    // Passing false asks ShowPrevClosePriceOrQty for the price and true for the
                    // quantity. TryParse writes 0 into the local when the text does not parse.
                    double.TryParse(ShowPrevClosePriceOrQty(_lobjUserAlert.SecurityName.ToString(CultureInfo.InvariantCulture), _lobjUserAlert.ExchangeName.ToString(CultureInfo.InvariantCulture), _lobjUserAlert.DrvContractSeriesId.ToString(CultureInfo.InvariantCulture), false, instrType).ToString(), out lstrPrevClosePtpPrice);
                    double.TryParse(ShowPrevClosePriceOrQty(_lobjUserAlert.SecurityName.ToString(CultureInfo.InvariantCulture), _lobjUserAlert.ExchangeName.ToString(CultureInfo.InvariantCulture), _lobjUserAlert.DrvContractSeriesId.ToString(CultureInfo.InvariantCulture), true, instrType).ToString(), out lstrPrevClosePtqPrice);
                    gobjdicUserAlerts.Add(_lobjUserAlert.ID, _lobjUserAlert);
                    clsBALCommon.gobjclsUserAlert.InsertSetAlerts(_lobjUserAlert);
                    // Subscribes the broadcast feed for the security's exchange and instrument, so
                    // the handler above starts receiving its records.
                    SubscribeBcast(_lobjUserAlert.ExchangeName, _lobjUserAlert.SecurityID.ToString(), _lobjUserAlert.InstrumentName);

                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerMBP
                        || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerOnly)
                    {
                        // The instrument name picks the segment that is used for the streamer
                        // collection and request.
                        _lstrSegment = clsBALCommon.gobjclsVariable.GetSegment[_lobjUserAlert.InstrumentName];

                        //add token to streamer collection with exchange and segment
                        if (mobjStreamerBCast.AddTokenToStreamerColl(_lobjUserAlert.ExchangeName, _lstrSegment, _lobjUserAlert.SecurityID.ToString()) == 1)
                        {
                            // Counts tokens across both streamer collections after this one was
                            // added. Example with SecuritiesAllowed at 100: 60 + 41 = 101 exceeds
                            // the limit, so the token is removed again and the method returns.
                            _lintCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                            if (_lintCount > clsVariables.SecuritiesAllowed)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed +
                                    " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                              mobjStreamerBCast.RemoveTokenFromStreamerColl(_lobjUserAlert.ExchangeName, _lstrSegment, _lobjUserAlert.SecurityID.ToString());
                                // This early return skips the query-grid update and leaves the
                                // set-alert form open.
                                return;
                            }
                            else
                            {
                                // Market type "SS" sends a spread register request; every other
                                // market type sends the ordinary request. Both pass "R".
                                if (_lobjUserAlert.MarketType.Trim() == "SS")
                                {
                                    _lbytClientStreamer = mobjStreamerBCast.StreamerSPREADRegUnRegRequest(_lobjUserAlert.ExchangeName, _lstrSegment, _lobjUserAlert.SecurityID.ToString(), "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(_lbytClientStreamer);
                                }
                                else
                                {
                                    _lbytClientStreamer = mobjStreamerBCast.StreamerRegUnRegRequest(_lobjUserAlert.ExchangeName, _lstrSegment, _lobjUserAlert.SecurityID.ToString(), "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(_lbytClientStreamer);
                                }
                            }
                            // Warns when the count lies between gdSecRem and the limit. Example:
                            // gdSecRem 90, limit 100 and count 95 shows that 5 more scrips are
                            // allowed.
                            if (_lintCount >= clsVariables.gdSecRem && _lintCount < clsVariables.SecuritiesAllowed)
                            {
                                clsBALCommon.gobjclsVariable.gdSecBufferLeft = 0;
                                clsBALCommon.gobjclsVariable.gdSecBufferLeft = (clsVariables.SecuritiesAllowed - _lintCount);
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Maximum number of scrips allowed for Market Data is " + clsVariables.SecuritiesAllowed.ToString() + ". You can subscribe for : " + clsBALCommon.gobjclsVariable.gdSecBufferLeft.ToString() + " more scrip(s) only. "
              , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            // Exactly at the limit, the token is still registered, but the user is
                            // told that no room is left.
                            if (_lintCount == clsVariables.SecuritiesAllowed)
                            {
                                clsBALCommon.gobjclsVariable.gdSecBufferLeft = 0;
                                clsBALCommon.gobjclsVariable.gdSecBufferLeft = (clsVariables.SecuritiesAllowed - _lintCount);
                                clsBALCommon.gobjclsFunction.MessageBoxShow("You have reached the maximum number of scrips allowed: " + clsVariables.SecuritiesAllowed.ToString() + " scrips. Please unsubscribe(delete from market watch) some scrips to add new scrips. "
              , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
                // A new alert updates its row in an open query form through ModifiedRow; a
                // modified alert repopulates the whole grid.
                if (!_ModifiedRecord)
                {
                    if (gobjfrmAlertQuery != null) { gobjfrmAlertQuery.ModifiedRow(_lobjUserAlert); }
                }
                else
                {
                    if (gobjfrmAlertQuery != null)
                    {
                        RefreshAlert();
                    }

                }
                ShowSetAlert(EnumLoadUnload.Unload);

            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BCAST, objException);
            }

        }




        /// <summary>
        /// Load first asks an active market-watch window to read its current row, then creates
        /// frmAlerts or moves the existing one to the top right and activates it. Unload closes the
        /// form and clears its field only if the form exists.
        /// </summary>
        public void ShowSetAlert(EnumLoadUnload pEnumLoad)
        {
            try
            {

                switch (pEnumLoad)
                {
                    case EnumLoadUnload.Load:
                        // The cast relies on every MDI child whose Text is a key in
                        // gobjMarketWatchCollection being a frmMarketWatch.
                        if (this.ActiveMdiChild != null &&
                                clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(this.ActiveMdiChild.Text))
                        {
                            ((frmMarketWatch)this.ActiveMdiChild).mwControl1.GetDetailsOfCurrentRow();
                        }
                        if (gobjfrmAlerts == null)
                        {
                            gobjfrmAlerts = new frmAlerts(mobjSocketLayer);
                            // Owner makes the set-alert form an owned window of this form, not an
                            // MDI child like the popup and query forms.
                            gobjfrmAlerts.Owner = this;
                            // ChoiceMenu is set to "2" on both the create path and the reuse path.
                            clsVariables.ChoiceMenu = "2";
                            gobjfrmAlerts.Show();
                        }
                        else
                        {
                            SettingsManager.SetFormPosition(gobjfrmAlerts, clsConstantsEnums.EnumFormPosition.TopRight);
                            clsVariables.ChoiceMenu = "2";

                            gobjfrmAlerts.Activate();
                        }
                        break;

                    case EnumLoadUnload.Unload:
                        if (gobjfrmAlerts != null)
                        {
                            gobjfrmAlerts.Close();
                            gobjfrmAlerts = null;
                        }
                        break;


                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BCAST, objException);
            }
        }


        /// <summary>
        /// Repopulates the query grid from its form. Every caller shown here first checks that
        /// gobjfrmAlertQuery is not null.
        /// </summary>
        public void RefreshAlert()
        {
            try
            {
                gobjfrmAlertQuery.PopulateAlerts();
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BCAST, objException);
            }
        }

        /// <summary>
        /// Same create-or-activate and close-and-clear pattern as ShowPopupAlert, applied to the
        /// alert query form as an MDI child. Other methods check this field for null before
        /// updating the grid.
        /// </summary>
        public void ShowModifyAlert(EnumLoadUnload pEnumLoad)
        {
            try
            {

                switch (pEnumLoad)
                {
                    case EnumLoadUnload.Load:
                        if (gobjfrmAlertQuery == null)
                        {
                            gobjfrmAlertQuery = new frmAlertQuery();
                            gobjfrmAlertQuery.MdiParent = this;
                            gobjfrmAlertQuery.Show();
                        }
                        else { gobjfrmAlertQuery.Activate(); }
                        break;

                    case EnumLoadUnload.Unload:

                        gobjfrmAlertQuery.Close();
                        gobjfrmAlertQuery = null;

                        break;
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BCAST, objException);
            }
        }
        #endregion
    }
}
