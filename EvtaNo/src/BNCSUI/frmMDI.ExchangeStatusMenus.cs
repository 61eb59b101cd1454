/*
 * Holds the main window's menu and status handlers: alert lookup and removal, exchange
 * market-status handling, and the menu clicks that open or reuse child windows. The market-status
 * flow has two steps. FixRequest sends a request to the order server, and
 * mobjSocketLayer_TC_INT_EXCH_MARKET_STATUS_RESP reads the reply on the UI thread. The reply
 * handler writes each reported status into the matching book-type master table, then refreshes the
 * market-status window if it is open. Most menu handlers keep one window per form field: the first
 * click creates it and later clicks reuse and re-activate it. Exceptions are logged to file and
 * not rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using InteractiveLib = RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using FarPoint.Win.Spread;
using System.Security.Cryptography;
using System.Data;
using System.Reflection.Emit;
using RKLib.ExportData;
using RaldeVia.BRAVERELComponentLayer;
using TormeDex;
using System.IO.Compression;
using System.ComponentModel.Design;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using FarPoint.Win;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        #region " Public Functions "

        /// <summary>
        /// Looks up one value for a security from the alert component's bhav-copy data. blnIsQty
        /// chooses the column: false reads BC_PREVIOUS_CLOSE_PRICE and true reads
        /// BC_TOTAL_QTY_TRADED. Only the first matching row is read, and its value comes back as
        /// text.
        /// </summary>
        public static string ShowPrevClosePriceOrQty(string lsIntSecId, string lsExchID, string llngDrvSeriesId, bool blnIsQty, string instrType)
        {
            try
            {
                string lsPrevClosePrice = string.Empty;

                if (!blnIsQty)
                {
                    lsPrevClosePrice = "BC_PREVIOUS_CLOSE_PRICE";
                }
                else
                {
                    lsPrevClosePrice = "BC_TOTAL_QTY_TRADED";
                }

                DataRow[] dr;

                // "EQUITY" uses the equity lookup, which takes no instrument type. Any other
                // instrType goes to the derivative lookup, which also receives the instrument
                // type.
                if (instrType == "EQUITY")
                { dr = clsBALCommon.gobjclsUserAlert.GetEquBhavCopy(lsIntSecId, lsExchID); }
                else
                { dr = clsBALCommon.gobjclsUserAlert.GetDrvBhavCopy(instrType, lsIntSecId, lsExchID); }

                // A null or empty result gives an empty string, the same as a failed lookup, so
                // callers cannot tell "no data" from "error".
                if (dr != null && dr.Length > 0)
                {
                    return dr[0][lsPrevClosePrice].ToString();
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                // This is a static method, so it can log only through the shared function object.
                // The caller still gets an empty string.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, ex);
                return string.Empty;

            }
        }

        /// <summary>
        /// Opens the alert window filled with an existing alert, but only when that window is not
        /// already loaded; otherwise the call does nothing.
        /// </summary>
        public void ModifyAlert(string _ID)
        {
            try
            {
                if (gobjfrmAlerts == null)
                {
                    ShowSetAlert(EnumLoadUnload.Load);
                    // If _ID is not a key in gobjdicUserAlerts, the indexer throws
                    // KeyNotFoundException, which is logged. The same happens if gobjfrmAlerts is
                    // still null after the Load call.
                    gobjfrmAlerts.SetData(gobjdicUserAlerts[_ID]);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, ex);
            }
        }
        /// <summary>
        /// Removes one user alert in a fixed order: delete it through the alert component,
        /// unsubscribe its broadcast feed, optionally unregister it from the streamer, and drop it
        /// from the local dictionary last. An unknown _ID is ignored.
        /// </summary>
        public void DeleteAlert(string _ID)
        {
            byte[] lbytDataPackage = null;

            try
            {
                if (gobjdicUserAlerts.ContainsKey(_ID))
                {
                    // Every step before the final Remove reads exchange, security and instrument
                    // from the dictionary entry, so the entry has to stay until the end. If any
                    // step throws, the entry is left in the dictionary.
                    clsBALCommon.gobjclsUserAlert.DeleteAlert(gobjdicUserAlerts[_ID]);

                    UnsubscribeBcast(gobjdicUserAlerts[_ID].ExchangeName.ToString(), gobjdicUserAlerts[_ID].SecurityID.ToString(), gobjdicUserAlerts[_ID].InstrumentName.ToString());

                    // The streamer is unregistered only in the two modes that use the streamer. In
                    // pure broadcast mode the unsubscribe above is the only feed cleanup.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BothBCastAndStreamer || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.OnlyStreamer)
                    {
                        //StreamingUI
                        mobjStreamerBCast = new clsStreamerBCast();
                        string lstrSegment = string.Empty;
                        // GetSegment turns the alert's instrument name into the segment key the
                        // streamer expects. An instrument name it does not know throws, and the
                        // exception is logged.
                        lstrSegment = clsBALCommon.gobjclsVariable.GetSegment[gobjdicUserAlerts[_ID].InstrumentName.ToString()];
                        // The "U" request is built and sent only when RemoveTokenFromStreamerColl
                        // returns 0. Any other return skips the network message.
                        if (mobjStreamerBCast.RemoveTokenFromStreamerColl(gobjdicUserAlerts[_ID].ExchangeName.ToString(), lstrSegment, gobjdicUserAlerts[_ID].SecurityID.ToString()) == 0)
                        {
                            lbytDataPackage = mobjStreamerBCast.StreamerRegUnRegRequest(gobjdicUserAlerts[_ID].ExchangeName.ToString(), lstrSegment, gobjdicUserAlerts[_ID].SecurityID.ToString(), "U");
                            clsMain.gobjFrmMdi.SendDataToStreamer(lbytDataPackage);
                        }
                    }


                    gobjdicUserAlerts.Remove(_ID);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, ex);
            }
        }

        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal by doubling each apostrophe, for
        /// example a'b becomes a''b. Null becomes an empty string, so later comparisons with
        /// string.Empty treat null and blank the same.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Handles the exchange market-status reply. It decodes the byte buffer into
        /// INT_EXCH_MARKET_STATUS_RESP, walks the exchange entries and their six market-type slots,
        /// and updates BTM_STATUS (MBTM_STATUS for MF) in the table for that segment.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EXCH_MARKET_STATUS_RESP(byte[] data)
        {
            int liPackets;
            int l;
            int movePacketCount;
            string lsExcgid = string.Empty;
            string lsMktTypeSegment = string.Empty;
            try
            {
                // Socket callbacks can arrive on a worker thread. The handler re-enters itself
                // through Invoke so the database work and the form refresh below run on the UI
                // thread. Invoke blocks the socket thread until that finishes.
                if (InvokeRequired)
                {
                    //use invoke
                    Invoke(new PopulateMarketStatusResp(mobjSocketLayer_TC_INT_EXCH_MARKET_STATUS_RESP), data);
                    return;
                }

                InteractiveLib.InteractiveStructure.INT_EXCH_MARKET_STATUS_RESP lobjRespData;
                lobjRespData = new InteractiveLib.InteractiveStructure.INT_EXCH_MARKET_STATUS_RESP();

                lobjRespData = StructureFactory<InteractiveLib.InteractiveStructure.INT_EXCH_MARKET_STATUS_RESP>.GetStructure(data);
                // Twiddle runs right after the structure is built and before any field is read.
                lobjRespData.Twiddle();

                // A non-zero ErrorId in the response header drops the whole message: no table is
                // touched and the status window is not refreshed.
                if (lobjRespData.intRespHeader.ErrorId != 0)
                {
                    return;
                }
                int loop;
                string lstrMkType;
                int lintTemp;
                string lsQuery;



                // liPackets counts down the entries still to process. Each pass of the while loop
                // reads at most 11 entries, starting from index 0 each time, and each entry read
                // decrements liPackets. With 15 the first pass reads indices 0 to 10 and leaves 4;
                // the second reads 0 to 3 and leaves 0. With 3 a single pass reads 0 to 2.
                liPackets = lobjRespData.iNoOfPackets;

                while (liPackets != 0)
                {
                    if (liPackets < 11)
                    {
                        movePacketCount = liPackets - 1;
                    }
                    else
                    {
                        movePacketCount = 10;
                    }

                    for (l = 0; l <= movePacketCount; l++)
                    {
                        // The exchange id is escaped because it is pasted into the SQL text below.
                        lsExcgid = EscapeSqlValue(clsBALCommon.gobjclsFunction.getString(lobjRespData.sSUB_EXCH_SCA_MARKET_STATUS_RESP[l].c_aExchid));

                        // Maps the one-character segment code to the segment name used to pick a
                        // table. A code not listed keeps the previous entry's segment, or the
                        // initial empty string for the first entry. An empty segment matches no
                        // branch below, so nothing is written for that entry.
                        switch (lobjRespData.sSUB_EXCH_SCA_MARKET_STATUS_RESP[l].c_Segment)
                        {
                            case 'E':
                                lsMktTypeSegment = "EQUITY";
                                break;
                            case 'D':
                                lsMktTypeSegment = "DERIVATIVE";
                                break;
                            case 'F':
                                lsMktTypeSegment = "CURRENCY";
                                break;
                            case 'M':
                                lsMktTypeSegment = "MF";
                                break;
                            case 'G':
                                lsMktTypeSegment = "COMMODITY";
                                break;

                        }

                        // Each exchange entry carries exactly six market-type slots. A slot whose
                        // trimmed market type is empty is unused and is skipped.
                        for (loop = 0; loop < 6; loop++)
                        {
                            lstrMkType = EscapeSqlValue(clsBALCommon.gobjclsFunction.getString(lobjRespData.sSUB_EXCH_SCA_MARKET_STATUS_RESP[l].sSUB_SCA_MKT_TYPE[loop].c_aMktType).Trim());

                            if (lstrMkType != string.Empty)
                            {
                                lintTemp = lobjRespData.sSUB_EXCH_SCA_MARKET_STATUS_RESP[l].sSUB_SCA_MKT_TYPE[loop].iMktStatus;

                                // Derivative, currency, commodity and MF updates run only when one
                                // of that segment's exchange flags is enabled. Equity updates have
                                // no such check.
                                if (lsMktTypeSegment == "DERIVATIVE")
                                {
                                    if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                                    {
                                        // The SELECT checks whether a row for this market type and
                                        // exchange exists. The UPDATE runs only when one does, so
                                        // an unknown market type is never inserted.
                                        lsQuery = "SELECT BTM_STATUS FROM DRV_BOOK_TYPE_MASTER  WHERE  BTM_EMM_MKT_TYPE ='" + lstrMkType + "' and BTM_EMM_EXM_EXCH_ID ='" + lsExcgid + "'";

                                        DataTable dtTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);

                                        if (dtTemp.Rows.Count > 0)
                                        {
                                            // The status integer is written as a quoted string.
                                            // Every row that matches the market type and exchange
                                            // gets the same value.
                                            lsQuery = "update DRV_BOOK_TYPE_MASTER  set BTM_STATUS='" + lintTemp.ToString() + "' where BTM_EMM_MKT_TYPE ='" + lstrMkType + "' and BTM_EMM_EXM_EXCH_ID ='" + lsExcgid + "'";
                                            clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                                        }

                                    }
                                }
                                else if (lsMktTypeSegment == "EQUITY")
                                {

                                    lsQuery = "SELECT BTM_STATUS FROM EQUITY_BOOK_TYPE_MASTER  WHERE  BTM_EMM_MKT_TYPE ='" + lstrMkType + "' and BTM_EMM_EXM_EXCH_ID ='" + lsExcgid + "'";

                                    DataTable dtTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);

                                    if (dtTemp.Rows.Count > 0)
                                    {
                                        lsQuery = "update EQUITY_BOOK_TYPE_MASTER set BTM_STATUS='" + lintTemp.ToString() + "' where BTM_EMM_MKT_TYPE ='" + lstrMkType + "' and BTM_EMM_EXM_EXCH_ID ='" + lsExcgid + "'";
                                        clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                                    }

                                }
                                else if (lsMktTypeSegment == "CURRENCY")
                                {
                                    if (clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)
                                    {
                                        lsQuery = "SELECT BTM_STATUS FROM CDX_BOOK_TYPE_MASTER  WHERE  BTM_EMM_MKT_TYPE ='" + lstrMkType + "' and BTM_EMM_EXM_EXCH_ID ='" + lsExcgid + "'";

                                        DataTable dtTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);

                                        if (dtTemp.Rows.Count > 0)
                                        {
                                            lsQuery = "update CDX_BOOK_TYPE_MASTER set BTM_STATUS='" + lintTemp.ToString() + "' where BTM_EMM_MKT_TYPE ='" + lstrMkType + "' and BTM_EMM_EXM_EXCH_ID ='" + lsExcgid + "'";

                                            clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                                        }

                                    }
                                }
                                else if (lsMktTypeSegment == "COMMODITY")
                                {
                                    if (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd)
                                    {
                                        // Commodity status goes to CMD_MCX_BOOK_MASTER, whichever
                                        // of the two commodity flags is set.
                                        lsQuery = "SELECT BTM_STATUS FROM CMD_MCX_BOOK_MASTER  WHERE  BTM_EMM_MKT_TYPE ='" + lstrMkType + "' and BTM_EMM_EXM_EXCH_ID ='" + lsExcgid + "'";

                                        DataTable dtTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);

                                        if (dtTemp.Rows.Count > 0)
                                        {
                                            lsQuery = "update CMD_MCX_BOOK_MASTER  set BTM_STATUS='" + lintTemp.ToString() + "' where BTM_EMM_MKT_TYPE ='" + lstrMkType + "' and BTM_EMM_EXM_EXCH_ID ='" + lsExcgid + "'";
                                            clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                                        }
                                    }
                                }
                                else if (lsMktTypeSegment == "MF")
                                {
                                    if (clsVariables.gblnBSEMF || clsVariables.gblnNSEMF)
                                    {
                                        // The MF table uses MBTM_-prefixed columns instead of
                                        // BTM_, so its queries are written out separately.
                                        lsQuery = "SELECT MBTM_STATUS FROM MF_BOOK_TYPE_MASTER  WHERE  MBTM_EMM_MKT_TYPE ='" + lstrMkType + "' and MBTM_EMM_EXM_EXCH_ID ='" + lsExcgid + "'";

                                        DataTable dtTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);

                                        if (dtTemp.Rows.Count > 0)
                                        {
                                            lsQuery = "update MF_BOOK_TYPE_MASTER set MBTM_STATUS='" + lintTemp.ToString() + "' where MBTM_EMM_MKT_TYPE ='" + lstrMkType + "' and MBTM_EMM_EXM_EXCH_ID ='" + lsExcgid + "'";
                                            clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                                        }

                                    }
                                }

                            }

                        }
                        // This is counted per exchange entry, not per market-type slot.
                        liPackets = liPackets - 1;
                    }


                }

                // The market-status window is refreshed only when it exists and is visible, so a
                // hidden window reloads its data from the tables when it is next shown.
                if (gobjfrmMarketStatus != null && gobjfrmMarketStatus.Visible)
                {
                    gobjfrmMarketStatus.PopulateSpreadData();
                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, ex);
            }
        }
        /// <summary>
        /// Opens the market-status window once, passing it the order socket layer, and only
        /// activates it on later clicks. The field is not cleared here, so reuse depends on it
        /// staying set while the window lives.
        /// </summary>
        private void mnuUpdateMktStatus_Click(object sender, EventArgs e)
        {
            if (gobjfrmMarketStatus == null)
            {
                gobjfrmMarketStatus = new frmMarketStatus(mobjSocketLayer);

                gobjfrmMarketStatus.Owner = this;

                gobjfrmMarketStatus.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmMarketStatus.Show();
                gobjfrmMarketStatus.Focus();
                // ShowInTaskbar is set after Show, so the window appears and then drops out of the
                // taskbar. Owner makes it stay above this main window.
                gobjfrmMarketStatus.ShowInTaskbar = false;
            }
            else
            {
                gobjfrmMarketStatus.Activate();
            }
        }


        /// <summary>
        /// Builds and sends a connect-status request to the order server for one exchange segment.
        /// The segment is chosen from the enabled flags in fixed priority: first derivative, then
        /// equity for the first exchange, the same pair for the second, then the two commodity
        /// exchanges.
        /// </summary>
        private void FixRequest()
        {
            try
            {
                byte[] lbytReqData;
                InteractiveLib.InteractiveStructure.CONNECT_STATUS_REQ objMarketStatusStructure;
                objMarketStatusStructure = default(InteractiveLib.InteractiveStructure.CONNECT_STATUS_REQ);

                // Only the first enabled flag in this chain is used, so one request covers one
                // segment. If no flag is set, ExcgId and Segment keep their default values.
                if (clsVariables.gblnNSEDrv)
                {
                    // The exchange id is right-padded with spaces to six characters and the
                    // segment is one character, matching the widths used for these header fields.
                    objMarketStatusStructure.intReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    objMarketStatusStructure.intReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSE)
                {
                    objMarketStatusStructure.intReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    objMarketStatusStructure.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    objMarketStatusStructure.intReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    objMarketStatusStructure.intReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSE)
                {
                    objMarketStatusStructure.intReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    objMarketStatusStructure.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnMCXCmd)
                {
                    objMarketStatusStructure.intReqHeader.ExcgId = "MCX".PadRight(6).ToCharArray();
                    objMarketStatusStructure.intReqHeader.Segment = "G".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNCDEXCmd)
                {
                    objMarketStatusStructure.intReqHeader.ExcgId = "NCDEX".PadRight(6).ToCharArray();
                    objMarketStatusStructure.intReqHeader.Segment = "G".PadRight(1).ToCharArray();
                }

                objMarketStatusStructure.intReqHeader.InternalTransCode = -6808;
                // The message length is the unmanaged size of the whole request structure, taken
                // with Marshal.SizeOf.
                objMarketStatusStructure.intReqHeader.MsgLength = (short)Marshal.SizeOf(objMarketStatusStructure);
                // The login id is converted to the numeric user id field. UserType is sent as its
                // character array.
                objMarketStatusStructure.intReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objMarketStatusStructure.intReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.File, "frmMDI-FixRequest", "");
                // Twiddle runs after every field is filled and before RawSerialize, so the
                // serialized bytes include all header values.
                objMarketStatusStructure.Twiddle();

                lbytReqData = clsBALCommon.RawSerialize(objMarketStatusStructure);
                clsMain.gobjFrmMdi.SendDataToOrs(lbytReqData);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, ex);
            }

        }


        /// <summary>
        /// Moves focus to the owned form that follows the one with handle hWin, wrapping around:
        /// with three owned forms and a match at index 2, index 0 is activated. If no undisposed
        /// owned form has that handle, nothing happens.
        /// </summary>
        public void NextWin(IntPtr hWin)
        {
            for (int i = 0; i <= OwnedForms.Length - 1; i++)
            {
                if (!OwnedForms[i].IsDisposed && OwnedForms[i].Handle == hWin)
                {
                    if (i == OwnedForms.Length - 1)
                    {
                        OwnedForms[0].Activate();
                    }
                    else
                    {
                        OwnedForms[i + 1].Activate();
                    }
                    // Stops at the first match, so at most one form is activated.
                    break;
                }
            }
        }
        #endregion

        #region "menu events"

        #region " Client List Menu Events "

        /// <summary>
        /// Shows the client list, creating it on first use. CheckData runs on every click, before
        /// Show on first open and before Activate afterwards, so the list is re-checked each time
        /// it is brought forward.
        /// </summary>
        private void mnuClientList_Click(object sender, EventArgs e)
        {
            if (gobjfrmClientList == null)
            {
                gobjfrmClientList = new frmClientList();

                gobjfrmClientList.Owner = this;
                gobjfrmClientList.ShowInTaskbar = false;
                gobjfrmClientList.CheckData();
                gobjfrmClientList.Show();
            }
            else
            {
                this.gobjfrmClientList.CheckData();
                gobjfrmClientList.Activate();
            }
        }

        #endregion

        #region " Security List Menu Events "

        /// <summary>
        /// Opens the security list in menu mode with exchange and instrument type taken from the
        /// user's settings. The same defaults are applied whether the window is new or reused.
        /// </summary>
        private void mnuSecurityList_Click(object sender, EventArgs e)
        {
            if (gobjfrmSecurityList == null)
            {
                gobjfrmSecurityList = new frmSecurityList();

                gobjfrmSecurityList.IsSecListFromMenu = true;

                // The exchange is set only when the user has one configured. Otherwise the list
                // keeps whatever exchange it already had. Symbol is always cleared.
                if (clsBALCommon.gobjclsVariable.UserExchange != string.Empty)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = clsBALCommon.gobjclsVariable.UserExchange;
                }
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = string.Empty;
                if (clsBALCommon.gobjclsVariable.UserSecList != string.Empty)
                {
                    // Maps the user's default list to an instrument type: DERIVATIVE gives FUTIDX,
                    // CURRENCY gives FUTCUR, COMMODITY gives FUTCOM, and any other or empty value
                    // gives EQUITY.
                    if (clsBALCommon.gobjclsVariable.UserSecList == "DERIVATIVE")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "FUTIDX";
                    }
                    else if (clsBALCommon.gobjclsVariable.UserSecList == "CURRENCY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "FUTCUR";
                    }
                    else if (clsBALCommon.gobjclsVariable.UserSecList == "COMMODITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "FUTCOM";
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    }
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                }
                gobjfrmSecurityList.Owner = this;
                gobjfrmSecurityList.Show();
            }
            else
            {
                if (clsBALCommon.gobjclsVariable.UserExchange != string.Empty)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = clsBALCommon.gobjclsVariable.UserExchange;
                }
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = string.Empty;
                if (clsBALCommon.gobjclsVariable.UserSecList != string.Empty)
                {
                    if (clsBALCommon.gobjclsVariable.UserSecList == "DERIVATIVE")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "FUTIDX";
                    }
                    else if (clsBALCommon.gobjclsVariable.UserSecList == "CURRENCY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "FUTCUR";
                    }
                    else if (clsBALCommon.gobjclsVariable.UserSecList == "COMMODITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "FUTCOM";
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    }
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                }


                gobjfrmSecurityList.IsSecListFromMenu = true;
                gobjfrmSecurityList.Owner = this;
                gobjfrmSecurityList.Show();
                // Only the reuse path calls LoadForm after Show, so an existing window reloads
                // with the defaults just applied.
                gobjfrmSecurityList.LoadForm();
            }
        }

        #endregion

        #region " Market Watch Events "

        /// <summary>
        /// Clears fromMktWtchNewScreen before creating the screen, so NewMarketWatchScreen runs as
        /// a plain menu request.
        /// </summary>
        public void mnuNewScreen_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.fromMktWtchNewScreen)
                    clsVariables.fromMktWtchNewScreen = false;

                NewMarketWatchScreen();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, ex);
            }

        }

        /// <summary>
        /// If the active MDI child is one of the registered market watches, the add/modify-security
        /// dialog opens modally for that watch. Otherwise a new market watch screen is created
        /// instead.
        /// </summary>
        public void mnuAddModSecurity_Click(object sender, EventArgs e)
        {
            try
            {
                Form lfrmFormName = clsMain.gobjFrmMdi.ActiveMdiChild;

                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(lfrmFormName))
                {

                    gobjfrmMask = new frmMask();
                    gobjfrmMask.ActiveMktWatch(lfrmFormName);
                    // ShowDialog blocks this handler until the mask dialog closes. A new frmMask
                    // is created on every call.
                    gobjfrmMask.ShowDialog(this);

                }
                else
                {
                    NewMarketWatchScreen();

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, ex);
            }

        }
        #endregion

        #region " Depth Chain Menu Event "

        /// <summary>
        /// Opens the depth-chain window for the row selected in the active market watch. Nothing
        /// happens if the active child is not a registered market watch.
        /// </summary>
        public void mnuDepthChain_Click(object sender, EventArgs e)
        {
            try
            {
                Form lfrmFormName = clsMain.gobjFrmMdi.ActiveMdiChild;

                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(lfrmFormName))
                {
                    // The active child is cast to frmMarketWatch here, so every form in the
                    // market-watch collection must be of that type.
                    MarketWatchSnapShot lobjMWSnapshot = ((frmMarketWatch)lfrmFormName).mwControl1.GetDetailsOfCurrentRow();

                    // An empty SecurityID means no valid row is selected. An open depth chain is
                    // hidden instead of left showing the old security, and the user gets a
                    // message.
                    if (lobjMWSnapshot.SecurityID == string.Empty)
                    {
                        if (gobjfrmDepthChain != null)
                        {
                            gobjfrmDepthChain.Visible = false;
                        }

                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Valid Security.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (gobjfrmDepthChain == null)
                    {
                        this.gobjfrmDepthChain = new frmDepthChain(mobjSocketLayer, mobjBcastSocketLayer);

                        // The handler that turns a depth-chain click into an order is attached
                        // only when the window is created, so reusing it never subscribes the
                        // handler twice.
                        gobjfrmDepthChain.MBP_DEPTHCHAIN_TO_ORDER += new PopulateOrderFromMBP(gobjfrm_MBP_TO_ORDER);

                        this.gobjfrmDepthChain.Owner = this;
                        this.gobjfrmDepthChain.StartPosition = FormStartPosition.CenterScreen;

                        this.gobjfrmDepthChain.Show();
                        this.gobjfrmDepthChain.Focus();
                        // On first open the window is shown before it is loaded with the selected
                        // security. On reuse it is re-centred and loaded first, then made visible.
                        this.gobjfrmDepthChain.Activate(lobjMWSnapshot.ExchID, lobjMWSnapshot.SecurityName, lobjMWSnapshot.SecurityID, lobjMWSnapshot.InstrumentType, lobjMWSnapshot);
                    }
                    else
                    {
                        SettingsManager.SetFormPosition(gobjfrmDepthChain, clsConstantsEnums.EnumFormPosition.Center);
                        gobjfrmDepthChain.Activate(lobjMWSnapshot.ExchID, lobjMWSnapshot.SecurityName, lobjMWSnapshot.SecurityID, lobjMWSnapshot.InstrumentType, lobjMWSnapshot);
                        this.gobjfrmDepthChain.Visible = true;
                        this.gobjfrmDepthChain.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, ex);
            }
        }
        #endregion

        #region "Load Buy and Sell"

        /// <summary>
        /// Sets the buy indicator, unloads any visible equity ("E"), derivative ("D") or spread
        /// ("SS") order entry form, then opens a fresh buy order entry. Each check is separate, so
        /// every visible order window is unloaded, not just the first.
        /// </summary>
        public void mnuBuy_Click(object sender, EventArgs e)
        {
            // BuySellInd is set before the unloads and the load, so code run by them sees "B".
            clsBALCommon.gobjclsClientQueries.BuySellInd = "B";

            if ((gobjfrmOrderEntry != null && gobjfrmOrderEntry.Visible == true))
            {
                ShowOrderEntry("E", string.Empty, string.Empty, EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.Buy);
            }

            if ((gobjfrmOrderEntryDrv != null && gobjfrmOrderEntryDrv.Visible == true))
            {
                ShowOrderEntry("D", string.Empty, string.Empty, EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.Buy);
            }
            if ((gobjfrmSpreadOrderEntry != null && gobjfrmSpreadOrderEntry.Visible == true))
            {
                ShowOrderEntry("SS", string.Empty, string.Empty, EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.Buy);
            }
            LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Buy);

        }

        /// <summary>
        /// Mirrors mnuBuy_Click with "S" and the sell side: close any visible order entry forms,
        /// then open sell order entry.
        /// </summary>
        public void mnuSell_Click(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsClientQueries.BuySellInd = "S";
            if ((gobjfrmOrderEntry != null && gobjfrmOrderEntry.Visible == true))
            {
                ShowOrderEntry("E", string.Empty, string.Empty, EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.Sell);
            }

            if ((gobjfrmOrderEntryDrv != null && gobjfrmOrderEntryDrv.Visible == true))
            {
                ShowOrderEntry("D", string.Empty, string.Empty, EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.Sell);
            }
            if ((gobjfrmSpreadOrderEntry != null && gobjfrmSpreadOrderEntry.Visible == true))
            {
                ShowOrderEntry("SS", string.Empty, string.Empty, EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.Sell);
            }

            LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Sell);
        }
        #endregion
        private void mnuNewOrderInstruction_Click(object sender, EventArgs e)
        {
            // OIValues is set to New before the window opens, so ShowNewOIInstruction starts in
            // new-instruction mode instead of keeping the previous mode.
            clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.New; 
            ShowNewOIInstruction();
        }
        #endregion
    }

}
