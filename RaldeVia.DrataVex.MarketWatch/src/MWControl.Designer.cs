using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using RaldeVia.MiraVex;

using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Timers;

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class MWControl : UserControl
    {
        #region----------------EVENT HANDLERS-----------------

        /// <summary>
        /// Marked serializable so lists of entries can be passed in SubscribeAdditionalTokens and
        /// serialized.
        /// </summary>
        [Serializable]
        public struct BcastEntry
        {
            public string exchId;
            public string Token;
            public string SecId;
            public string AddDel;
        }

        /// <summary>
        /// To handleenter key of market watch
        /// </summary>
        public delegate void SelectionChanged(MarketWatchSnapShot mbpsnapshot);

        public delegate string OnMktWatchName();

        /// <summary>
        /// To handle O/U key of market watch
        /// </summary>
        public delegate void OpenMktWatch(MarketWatchSnapShot mktWtchSnapShot);

        /// <summary>
        /// To handle Up and Down key of Market Watch.
        /// </summary>
        public delegate void ActivateMktWatch();

        public delegate void DelegateForSystemMsgs(object sender, KeyEventArgs e);
        #endregion

        #region------------------EVENT HANDLERS----------------------

        public delegate void SendBytestoStreamer(byte[] sendData);

        public delegate void ORSResp(BcastLib.BroadcastStructures.INT_MBP_BCAST MBP);
        public delegate void ORSResp4(BcastLib.BroadcastStructures.INT_MKT_BCAST MKT);
        public delegate void ORSRESP1(BcastLib.BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC);
        public delegate void ORSRESP2(BcastLib.BroadcastStructures.INT_TOUCHLINE_INFO TOUCH_LINE);

        public delegate void ORSRESP3(BcastLib.BroadcastStructures.INT_DRV_OPEN_INTERST_BCAST OpenInterest);

        public delegate void ORSRESP5(BcastLib.BroadcastStructures.INT_MKT_WATCH_DETAIL_BCAST_BSE MKT_PIC);
        public delegate void ORSRespSpread(BcastLib.BroadcastStructures.INT_SPREAD_MBP_BCAST MBP, bool isCDX);
        public delegate void OpenInterestBcast(BcastLib.BroadcastStructures.INT_ASSET_OI OpenInterest);

        public delegate void OpenInterestCdxBcast(BcastLib.BroadcastStructures.INT_ASSET_OI OpenInterest);
        #endregion

        #region-------------------UPDATE BROADCAST------------

        #region ----BSE broadcast -854---NSE BROADCAST-2020--------
        /// <summary>
        /// To show updates market watch spread.
        /// </summary>
        /// <param name="OpenInterest"></param>
        public void UpdateFromOIDrvBroadcast(BcastLib.BroadcastStructures.INT_ASSET_OI OpenInterest)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Broadcasts arrive off the UI thread. The call is re-queued onto the
                    // control's thread without waiting, and only that second pass touches the
                    // sheet.
                    BeginInvoke(new OpenInterestBcast(UpdateFromOIDrvBroadcast), new object[] { OpenInterest });
                }
                else
                {
                    for (int i = 0; i < OpenInterest.NoOfRecords; i++)
                    {
                        // The lock is taken and released once per record, not around the whole
                        // batch, so other holders of _lock can interleave between records.
                        System.Threading.Monitor.Enter(_lock);
                        try
                        {
                            string Mkttype = "NL";
                            // The lookup key is "NSE", then the token, then the market type. Token
                            // 35001 gives "NSE35001NL". This update only reaches rows registered
                            // under that exact key.
                            string exchSecidMktType = "NSE" + OpenInterest.sOpenInterest[i].Token.ToString() + Mkttype;

                            if (token2tagMap.ContainsKey(exchSecidMktType))
                            {
                                // One token can be shown on several rows, and each row registered
                                // under the key receives the same value.
                                foreach (string rowTag in token2tagMap[exchSecidMktType])
                                {
                                    rowLastRefreshTime[rowTag] = 2; //1=recieved bcast; 2>= fpspread updated

                                    // The row is found by its tag, and its model index is
                                    // converted to a view index before the cell is written.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.OPEN_INTEREST.ToString()].Index].Value = OpenInterest.sOpenInterest[i].CurrentOpenInterest;

                                    // The tooltip is only rebuilt when it is showing and the
                                    // updated row is the one under the mouse.
                                    if (gobjfrmToolTip != null && gobjfrmToolTip.Visible == true && RowOnMouse == fpMainSheet.Rows[rowTag].Index)
                                    {
                                        GetToolTipData(fpMainSheet.Rows[rowTag].Index);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(_lock);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Market_Watch_Table, "MWControl", "UpdateFromOIDrvBroadcast-INT_ASSET_OPEN_INTEREST_ITS", ex);
            }
        }

        public void UpdateFromOICdxBroadcast(BcastLib.BroadcastStructures.INT_ASSET_OI OpenInterest)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new OpenInterestBcast(UpdateFromOICdxBroadcast), new object[] { OpenInterest });
                }
                else
                {
                    for (int i = 0; i < OpenInterest.NoOfRecords; i++)
                    {
                        System.Threading.Monitor.Enter(_lock);
                        try
                        {
                            string Mkttype = "NL";
                            // This is the same key as the derivative handler with ";F" appended,
                            // so token 35001 gives "NSE35001NL;F". CDX rows and derivative rows
                            // for one token never receive each other's open interest.
                            string exchSecidMktType = "NSE" + OpenInterest.sOpenInterest[i].Token.ToString() + Mkttype + ";F";

                            if (token2tagMap.ContainsKey(exchSecidMktType))
                            {
                                foreach (string rowTag in token2tagMap[exchSecidMktType])
                                {
                                    rowLastRefreshTime[rowTag] = 2; //1=recieved bcast; 2>= fpspread updated

                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.OPEN_INTEREST.ToString()].Index].Value = OpenInterest.sOpenInterest[i].CurrentOpenInterest;

                                    if (gobjfrmToolTip != null && gobjfrmToolTip.Visible == true && RowOnMouse == fpMainSheet.Rows[rowTag].Index)
                                    {
                                        GetToolTipData(fpMainSheet.Rows[rowTag].Index);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(_lock);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Market_Watch_Table, "MWControl", "UpdateFromOICdxBroadcast-INT_ASSET_OPEN_INTEREST_ITS", ex);
            }
        }
        #endregion

        /// <summary>
        /// To set User Defined Settings For MktWatch.
        /// </summary>
        private void SetUserDefinedSettingsForMktWatch()
        {
            string sHeaderFontType = string.Empty;
            string sheaderFontSize = string.Empty;
            string sAllTextFontType = string.Empty;
            string sAllTextFontSize = string.Empty;
            string sColorConvert = string.Empty;
            string sShowHorizontalGridLines = string.Empty;
            string sShowVerticalGridLines = string.Empty;
            try
            {
                FontStyle fontStylehearder = FontStyle.Regular;
                FontStyle fontStyleData = FontStyle.Regular;
                //Create New Instance of XML datamanager and load the XML
                XmlDataDocument myDBTables = new XmlDataDocument();
                // With no resolver, the document's external DTDs and entities are not fetched
                // while loading.
                myDBTables.XmlResolver = null;
                myDBTables.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
                //Iterate Through the XML to Extract Data Tables defined in the XML
                foreach (XmlNode xNode in myDBTables.ChildNodes)
                {
                    if (xNode.Name == "AppSettings")
                    {
                        foreach (XmlNode xNode1 in xNode.ChildNodes)
                        {
                            if (xNode1.Name == "Market_Watch")
                            {
                                foreach (XmlNode xNode2 in xNode1.ChildNodes)
                                {
                                    // Element names not listed here are ignored. A missing
                                    // attribute on a listed element throws before anything is
                                    // applied, so no setting takes effect.
                                    switch (xNode2.Name)
                                    {
                                        case "UserDefinedHeaderFont":
                                            sHeaderFontType = Convert.ToString(xNode2.Attributes["HeaderFontFamily"].Value);
                                            fontStylehearder = StringToFontStyle(xNode2.Attributes["HeaderFontStyle"].Value);
                                            sheaderFontSize = Convert.ToString(xNode2.Attributes["HeaderFontSize"].Value);
                                            break;
                                        case "UserDefinedGridFont":
                                            sColorConvert = Convert.ToString(xNode2.Attributes["MarketWatchBackGround"].Value);
                                            sAllTextFontType = Convert.ToString(xNode2.Attributes["FontFamily"].Value);
                                            fontStyleData = StringToFontStyle(xNode2.Attributes["FontStyle"].Value);
                                            sAllTextFontSize = Convert.ToString(xNode2.Attributes["FontSize"].Value);
                                            break;
                                        case "UserDefinedGridLinesSettings":
                                            sShowHorizontalGridLines = Convert.ToString(xNode2.Attributes["ShowHorizontalGridLines"].Value);
                                            sShowVerticalGridLines = Convert.ToString(xNode2.Attributes["ShowVerticalGridLines"].Value);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Nothing is applied until the whole file has been read. A missing element leaves
                // its string empty, so the parse fails, the exception is logged, and only the
                // settings set before that point remain. The header font applies first, then the
                // data font, then the colour, then the grid lines.
                this.fpMainSpread.ActiveSheet.ColumnHeader.DefaultStyle.Font = new Font(sHeaderFontType, float.Parse(sheaderFontSize), fontStylehearder);
                this.fpMainSpread.Font = new Font(sAllTextFontType, float.Parse(sAllTextFontSize), fontStyleData);

                ColorConverter gobjColorConvert = new ColorConverter();
                // The background attribute must be a name or value that ColorConverter accepts,
                // otherwise the grid lines below are not applied.
                SetAlternatingRowColor((Color)gobjColorConvert.ConvertFromString(sColorConvert));
                this.ShowHorizontalGridLines = bool.Parse(sShowHorizontalGridLines);
                this.ShowVerticalGridLines = bool.Parse(sShowVerticalGridLines);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Market_Watch_Table, "MWControl", "SetUserDefinedSettingsForMktWatch", ex);
            }
        }
        #endregion

        /// <summary>
        /// To handle f view key of market watch
        /// </summary>
        public delegate void KeyPreviewMktWatch();

        #region-------------------OPEN SELECTED PRODUCT [ right click ]------------
        /// <summary>
        /// To Open the Selection of the Information.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpMainSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.ColumnHeader != true)
                {
                    // A header double click never opens a contract. A data-cell double click reads
                    // the current row and passes it on.
                    MarketWatchSnapShot LocalVar = GetDetailsOfCurrentRow();
                    if (RaiseEventMktWtch != null)
                    {
                        // The horizontal centre of this control is stored before the event is
                        // raised, so handlers can read it during the call.
                        clsBALCommon.gobjclsVariable.activeFrmLeft = (this.Left1 + (this.Width / 2));
                        RaiseEventMktWtch(LocalVar);
                    }


                }
                // The default double-click action is cancelled for header clicks too, not only for
                // data rows.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Market_Watch_Table, "MWControl", "fpMainSpread_CellDoubleClick", ex);
            }
        }
        #endregion
        #region---PREVIEW KEY DOWN---
        /// <summary>
        /// To decide which key is pressed and accordingly perform tasks.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpMainSpread_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                switch (e.KeyValue)
                {
                    // Up and Down are left to the sheet's own navigation; the subscriber is only
                    // notified.
                    case (int)Keys.Down:
                        {
                            if (OnKeyPreviewMktWatch != null)
                            {
                                OnKeyPreviewMktWatch();
                            }
                            break;
                        }
                    case (int)Keys.Up:
                        {
                            if (OnKeyPreviewMktWatch != null)
                            {
                                OnKeyPreviewMktWatch();
                            }
                            break;
                        }
                    case (int)Keys.Right:
                        {
                            // An index at or past Columns.Count is pinned to Columns.Count instead
                            // of being stepped further.
                            if (fpMainSheet.ActiveColumnIndex >= fpMainSheet.Columns.Count)
                            {
                                this.fpMainSpread.ActiveSheet.SetActiveCell(fpMainSheet.ActiveRowIndex, fpMainSheet.Columns.Count);
                                this.fpMainSpread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                                if (OnKeyPreviewMktWatch != null)
                                {
                                    OnKeyPreviewMktWatch();
                                }
                            }
                            else if (fpMainSheet.ActiveColumnIndex < 12)
                            {
                                this.fpMainSpread.ActiveSheet.SetActiveCell(fpMainSheet.ActiveRowIndex, (fpMainSheet.ActiveColumnIndex + 12));
                                this.fpMainSpread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                                if (OnKeyPreviewMktWatch != null)
                                {
                                    OnKeyPreviewMktWatch();
                                }
                            }
                            else
                            {
                                this.fpMainSpread.ActiveSheet.SetActiveCell(fpMainSheet.ActiveRowIndex, fpMainSheet.ActiveColumnIndex + 1);
                                this.fpMainSpread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                                if (OnKeyPreviewMktWatch != null)
                                {
                                    OnKeyPreviewMktWatch();
                                }
                            }
                            break;
                        }
                    case (int)Keys.Left:
                        {
                            if (fpMainSheet.ActiveColumnIndex <= 0)
                            {
                                this.fpMainSpread.ActiveSheet.SetActiveCell(fpMainSheet.ActiveRowIndex, 0);
                                this.fpMainSpread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                                if (OnKeyPreviewMktWatch != null)
                                {
                                    OnKeyPreviewMktWatch();
                                }
                            }
                            else if (fpMainSheet.ActiveColumnIndex <= 12)
                            {
                                this.fpMainSpread.ActiveSheet.SetActiveCell(fpMainSheet.ActiveRowIndex, 0);
                                this.fpMainSpread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                                if (OnKeyPreviewMktWatch != null)
                                {
                                    OnKeyPreviewMktWatch();
                                }
                            }
                            else
                            {
                                this.fpMainSpread.ActiveSheet.SetActiveCell(fpMainSheet.ActiveRowIndex, fpMainSheet.ActiveColumnIndex - 1);
                                this.fpMainSpread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                                if (OnKeyPreviewMktWatch != null)
                                {
                                    OnKeyPreviewMktWatch();
                                }
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Market_Watch_Table, "MWControl", "fpMainSpread_PreviewKeyDown", ex);
            }
        }
        #endregion
        #region----KEY UP-----
        /// <summary>
        /// To handle the key activity.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpMainSpread_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyCode is Keys.ShiftKey when Shift itself is the key released, so that case is
                // accepted here as well as U released with Shift held.
                if (e.Shift == true || e.KeyCode == Keys.ShiftKey)
                {
                    // As with Win32 GetKeyState, the two negative values both mean the key is
                    // down, with and without the toggle bit. So Shift+U fires whichever key is
                    // released last, and also when the Shift key itself is released while U is
                    // still held.
                    if (e.KeyCode == Keys.U || clsFunctions.GetKeyState('U') == -127 || clsFunctions.GetKeyState('U') == -128)
                    {
                        // This opens the current row through the same path as a double click.
                        MarketWatchSnapShot LocalVar = GetDetailsOfCurrentRow();
                        if (RaiseEventMktWtch != null)
                        {
                            clsBALCommon.gobjclsVariable.activeFrmLeft = (this.Left1 + (this.Width / 2));
                            RaiseEventMktWtch(LocalVar);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Market_Watch_Table, "MWControl", "fpMainSpread_KeyUp", ex);
            }
        }
        #endregion

        #region----CDX F  MARKET WATCH-------
        /// <summary>
        /// For displaying CDx-F Product as market watch result
        /// </summary>
        /// <param name="MktType"></param>
        /// <param name="TotBuyQty"></param>
        /// <param name="TotSellQty"></param>
        /// <param name="NetPriceChg"></param>
        public void FdispCDX_result(string[] gsArrSpread, int gsarrCounter, int lsLineNo, string secid, string exchid, string MktType, string TotBuyQty, string TotSellQty, string TrdInd, string NetPriceChg)
        {
            try
            {
                // The key is built with the same ";F" suffix as the CDX open-interest key. A row
                // registered without the suffix is never touched by this method.
                string KeyToSearch = exchid + secid + MktType + ";F";
                string instruType = string.Empty;

                if (token2tagMap.ContainsKey(KeyToSearch))
                {
                    foreach (string rowTag in token2tagMap[KeyToSearch])
                    {
                        instruType = clsBALCommon.gobjclsVariable.GetSegment[fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text];

                        // Only rows whose instrument type maps through GetSegment to "F" or "C"
                        // are written. Other rows sharing the key are left as they are.
                        if (instruType == "F" || instruType == "C")
                        {
                            rowLastRefreshTime[rowTag] = 2; //1=recieved bcast; 2>= fpspread updated
                            // Fields are read by fixed position: 0 buy qty, 1 buy price, 2 sell
                            // price, 3 sell qty, 4 high, 5 low, 6 LTP, 7 ATP, 8 previous close, 9
                            // LTQ, 10 volume, 11 ND, 12 X_CUM, 13 open interest, 15 open. An array
                            // shorter than 16 throws partway, leaving the row partly updated and
                            // the error logged.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LTP.ToString()].Index].Value = GetRTFString(gsArrSpread[6]);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].Index].Value = GetRTFString(NetPriceChg);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.ATP.ToString()].Index].Value = GetRTFString(gsArrSpread[7]);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].Index].Value = GetRTFString(gsArrSpread[8]);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].Index].Value = GetRTFString(gsArrSpread[4]);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.OPEN_PRICE.ToString()].Index].Value = GetRTFString(gsArrSpread[15]);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].Index].Value = GetRTFString(gsArrSpread[5]);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].Index].Value = GetRTFString(gsArrSpread[1]);
                            // Quantities are written as raw strings, while prices go through
                            // GetRTFString.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.BUY_QTY.ToString()].Index].Value = gsArrSpread[0];
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].Index].Value = GetRTFString(gsArrSpread[2]);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.SELL_QTY.ToString()].Index].Value = gsArrSpread[3];
                            // Total buy and sell quantities are only shown in broadcast mode T. In
                            // other modes those cells keep their previous values.
                            if (RaldeVia.MiraVex.clsVariables.RegistryBCastMode == RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.T)
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.TOTAL_SELL.ToString()].Index].Value = TotSellQty;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.TOTAL_BUY.ToString()].Index].Value = TotBuyQty;
                            }

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.OPEN_INTEREST.ToString()].Index].Value = gsArrSpread[13];
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.ND.ToString()].Index].Value = gsArrSpread[11];
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.X_CUM.ToString()].Index].Value = gsArrSpread[12];
                            // The LTQ column's cell type is reassigned on every row of every
                            // update, before its value is written.
                            fpMainSheet.Columns[HeaderTags.LTQ.ToString()].CellType = integerCellTypeQty;
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.LTQ.ToString()].Index].Value = gsArrSpread[9];
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.VOL_TRADED.ToString()].Index].Value = gsArrSpread[10];

                            // Any indicator other than "+" or "-" clears the arrow, so the cell
                            // never keeps a stale direction.
                            if (TrdInd == "+")
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = UpImage;
                            }
                            else if (TrdInd == "-")
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = DownImage;
                            }
                            else
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowTag].Index), fpMainSheet.Columns[HeaderTags.CHANGE_INDICATOR.ToString()].Index].Value = string.Empty;
                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Market_Watch_Table, "MWControl", "FdispCDX_result", ex);
            }

        }

        #endregion

        #region----TIMER-------
        /// <summary>
        /// To update market watch window.
        /// </summary>
        private void fpMainSpread_TopChange(object sender, FarPoint.Win.Spread.TopChangeEventArgs e)
        {
            // Scrolling changes which rows are visible, so broadcast handling is re-run on each
            // top-row change.
            MWBcastHandling();
        }
        #endregion

        /// <summary>
        /// Static, so one lock is shared by every MWControl instance in the process.
        /// </summary>
        private static object _lock = new object();
        private static object mwThread = new object();
        public delegate void AddBPStoken(string exch, string exchSecId, string instrumentType);
        public delegate void SubscribeAdditionalTokens(List<BcastEntry> BCastRecv);
        public delegate void TImerCick(Object sender, ElapsedEventArgs e);

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fpMainSpread = new FarPoint.Win.Spread.FpSpread();
            this.fpMainSheet = new FarPoint.Win.Spread.SheetView();
            this.pnlToolTip = new System.Windows.Forms.Panel();
            this.dgTooltip = new System.Windows.Forms.DataGridView();

            ((System.ComponentModel.ISupportInitialize)(this.fpMainSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSheet)).BeginInit();
            this.pnlToolTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTooltip)).BeginInit();
            this.SuspendLayout();
            // 
            // fpMainSpread
            // 
            this.fpMainSpread.AccessibleDescription = "fpMainSpread, Sheet1, Row 0, Column 0, ";
            this.fpMainSpread.AllowColumnMove = true;
            this.fpMainSpread.BackColor = System.Drawing.SystemColors.Control;
            this.fpMainSpread.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpMainSpread.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpMainSpread.Location = new System.Drawing.Point(0, 0);
            this.fpMainSpread.Name = "fpMainSpread";
            this.fpMainSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpMainSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpMainSheet});
            this.fpMainSpread.Size = new System.Drawing.Size(346, 239);
            this.fpMainSpread.TabIndex = 0;
            this.fpMainSpread.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fpMainSpread_MouseDown);
            this.fpMainSpread.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fpMainSpread_MouseUp);
            this.fpMainSpread.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fpMainSpread_KeyUp);
            this.fpMainSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpMainSpread_KeyDown);
            this.fpMainSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpMainSpread_cellclick);
            this.fpMainSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpMainSpread_CellDoubleClick);
            this.fpMainSpread.TopChange += new FarPoint.Win.Spread.TopChangeEventHandler(this.fpMainSpread_TopChange);
            this.fpMainSpread.AutoSortedColumn += new FarPoint.Win.Spread.AutoSortedColumnEventHandler(this.fpMainSpread_AutoSortedColumn);
            this.fpMainSpread.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpMainSpread_MouseMove);
            this.fpMainSpread.ColumnDragMoveCompleted += new FarPoint.Win.Spread.DragMoveCompletedEventHandler(this.fpMainSpread_ColumnDragMoveCompleted);
            this.fpMainSpread.Click += new System.EventHandler(this.fpMainSpread_Disposed);
            // 
            // fpMainSheet
            // 
            this.fpMainSheet.Reset();
            this.fpMainSheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpMainSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpMainSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;

            this.fpMainSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpMainSheet.RowHeader.Visible = false;
            this.fpMainSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpMainSheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpMainSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // pnlToolTip
            // 
            this.pnlToolTip.Controls.Add(this.dgTooltip);
            this.pnlToolTip.Location = new System.Drawing.Point(96, 17);
            this.pnlToolTip.Name = "pnlToolTip";
            this.pnlToolTip.Size = new System.Drawing.Size(218, 194);
            this.pnlToolTip.TabIndex = 1;
            this.pnlToolTip.Visible = false;
            // 
            // dgTooltip
            // 
            this.dgTooltip.AllowUserToAddRows = false;
            this.dgTooltip.AllowUserToDeleteRows = false;
            this.dgTooltip.AllowUserToResizeColumns = false;
            this.dgTooltip.AllowUserToResizeRows = false;
            this.dgTooltip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTooltip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTooltip.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgTooltip.Location = new System.Drawing.Point(0, 0);
            this.dgTooltip.Name = "dgTooltip";
            this.dgTooltip.ReadOnly = true;
            this.dgTooltip.Size = new System.Drawing.Size(218, 194);
            this.dgTooltip.TabIndex = 0;
            this.dgTooltip.Visible = false;

            // 
            // MWControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;


            this.Controls.Add(this.pnlToolTip);
            this.Controls.Add(this.fpMainSpread);
            this.Name = "MWControl";
            this.Size = new System.Drawing.Size(346, 239);
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpMainSheet)).EndInit();
            this.pnlToolTip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTooltip)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
    /// <summary>
    /// Paint does nothing, so a sheet using this renderer draws no focus rectangle.
    /// </summary>
    class MyFocusIndicator : IFocusIndicatorRenderer
    {
        // Methods

        void IFocusIndicatorRenderer.Paint(Graphics g, int x, int y, int width, int height, bool left, bool top, bool right, bool bottom)
        {
        }
    }
    public static class EnumUtil<T>
    {
        // Methods
        public static T Parse(string s)
        {
            // Matching ignores case. An unknown name throws ArgumentException, and a null string
            // throws ArgumentNullException.
            return (T)Enum.Parse(typeof(T), s, true);
        }
    }
}
