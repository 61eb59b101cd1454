/*
 * Opens saved market-watch lists, creates blank or underlying-contract market-watch windows,
 * manages broadcast subscriptions and turns incoming market-watch update packets into grid rows
 * for the MDI form. Every window opened or created here is registered in the shared
 * gobjMarketWatchCollection under its title, and both the duplicate checks and the response
 * handler go through that collection. When a file is opened, each usable row adds a key to
 * mdctReqCollection and, in the two streamer modes, a streamer registration held to the
 * SecuritiesAllowed limit. After that the form sends a login request and starts a one-second
 * timer. Incoming packets are parsed and passed through twiddle, then laid out by the Fill helpers
 * as a fixed-order string array. They are then sent to every open market watch or to the blotter,
 * depending on which MDI child is active.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.IO.Compression;


using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;


using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using INT_MKT_WATCH_UPD_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MKT_WATCH_UPD_RESP;
using INT_MKT_WATCH_SPREAD_UPD_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_RESP;


namespace EvtaNo.BNCSUI
{ 
    public partial class frmMDI : Form 
    {
        #region Market Watch Event Functions

        #region Open
        /// <summary>
        /// Shows a multi-select XML dialog in the current login's market-watch folder. Each chosen
        /// file whose name is not already an open window becomes a new window whose rows are turned
        /// into broadcast and streamer requests, followed by a login request.
        /// </summary>
        private void Open()
        {
            {
                string Segment = string.Empty;
                int liRequestTypeCounter = 0;
                int intLimitExceeded = 0;
                string str = string.Empty;
                string fileLoc = clsBALCommon.gobjclsVariable.ApplicationMktWtchDirectory + @"\" + clsBALCommon.gobjclsVariable.LoginID;
                _ofdMarketWatch = new OpenFileDialog();
                _ofdMarketWatch.RestoreDirectory = true;
                // GetFullPath turns the concatenated directory plus login ID into an absolute path
                // so the dialog starts in that user's folder. RestoreDirectory puts the process's
                // current directory back after the dialog closes.
                _ofdMarketWatch.InitialDirectory = System.IO.Path.GetFullPath(clsBALCommon.gobjclsVariable.ApplicationMktWtchDirectory + @"\" + clsBALCommon.gobjclsVariable.LoginID);
                _ofdMarketWatch.Title = "Open MarketWatch";
                _ofdMarketWatch.Filter = "(*.xml)|*.xml";
                _ofdMarketWatch.ValidateNames = true;
                // With several files selected, each one goes through the loop below and gets its
                // own window, its own login request and its own timer restart.
                _ofdMarketWatch.Multiselect = true;
                if (_ofdMarketWatch.ShowDialog() == DialogResult.OK)
                {
                    string[] filenames = _ofdMarketWatch.FileNames;
                    //destroy the previous request collection
                    mdctReqCollection.Clear();
                    // The request collection is cleared once before this loop, so when several
                    // files are chosen, the total recorded after each file also counts rows from
                    // the files before it.
                    foreach (string s in filenames)
                    {
                        // The key is the file name without its extension, which is also the window
                        // title set below. Choosing "Banks.xml" while a window titled "Banks" is
                        // open therefore skips that file without any message.
                        if (!clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(System.IO.Path.GetFileNameWithoutExtension(s)))
                        {
                            gobjMarketWatch = new frmMarketWatch(mobjBcastSocketLayer, s);
                            gobjMarketWatch.MdiParent = this;
                            gobjMarketWatch.Show();
                            clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.MWBcastHandling();
                            gobjMarketWatch.Text = System.IO.Path.GetFileNameWithoutExtension(s);
                            // The ContainsKey check above guarantees this title is new, so Add
                            // cannot throw for a duplicate key here.
                            clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Add(gobjMarketWatch.Text, gobjMarketWatch);

                            MarketWatchSnapShot obj = new MarketWatchSnapShot();
                            int tknNum = 0;
                            string strRequestType = null;
                            // Both streamer modes (STREAM and BROADCASTWITHSTREAM) call
                            // initializeArrays once per opened file, before its rows are walked.
                            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BROADCASTWITHSTREAM || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAM)
                            {
                                clsMain.gobjFrmMdi.initializeArrays();
                            }
                            
                            // Walks the grid rows from 0 to GetRowsCount() - 1, and each row is
                            // read back as a MarketWatchSnapShot.
                            for (int i = 0; i <= gobjMarketWatch.mwControl1.GetRowsCount() - 1; i++)
                            {
                                obj = gobjMarketWatch.mwControl1.GetDetailsOfRow(i);

                                // Rows with no instrument type are skipped, and so are rows whose
                                // SecurityID is "0" or blank. Only filled rows produce requests.
                                if (obj.InstrumentType != null)
                                {
                                    if (obj.SecurityID != "0" && obj.SecurityID.ToString().Trim() != string.Empty)
                                    {
                                        // The new key is the current count, so distinct rows get
                                        // keys 0, 1, 2 and so on. A duplicate row adds nothing,
                                        // and the next distinct row still gets the next free
                                        // number.
                                        tknNum = mdctReqCollection.Count;
                                        // The request value joins exchange, security and
                                        // instrument with pipes: ExchID "E", SecurityID "101" and
                                        // InstrumentType "I" give "E|101|I". ContainsValue below
                                        // scans every value to drop repeats within the whole
                                        // collection.
                                        str = obj.ExchID.ToString() + "|" + obj.SecurityID.ToString() + "|" + obj.InstrumentType.ToString();
                                        if (!mdctReqCollection.ContainsValue(str))
                                        {
                                            mdctReqCollection.Add(tknNum, str);
                                        }
                                        
                                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BROADCASTWITHSTREAM || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAM)
                                        {
                                            // The streamer key joins exchange, segment and
                                            // security with no separator, so it differs from the
                                            // pipe-separated request value built above.
                                            Segment = clsBALCommon.gobjclsVariable.GetSegment[obj.InstrumentType.ToString()];
                                            str = obj.ExchID.ToString() + Segment + obj.SecurityID.ToString();
                                            // The counter is reset for each row to the number of
                                            // entries already held in the token and MBP
                                            // registration collections. The limit check below
                                            // therefore compares against what is actually
                                            // registered.
                                            liRequestTypeCounter = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                                            if (!clsVariables.Streamer_Token_RegUnReg_Coll.ContainsKey(str))
                                            {
                                                liRequestTypeCounter += 1;
                                                // Example: with 48 entries registered and
                                                // SecuritiesAllowed at 50, a new token raises the
                                                // counter to 49 and is sent. With 50 registered, it
                                                // would reach 51, so the row is counted as over the
                                                // limit and the counter goes back to 50.
                                                if (liRequestTypeCounter <= clsVariables.SecuritiesAllowed)
                                                {
                                                    // The streamer counters are passed by ref so
                                                    // MaxTokenArray_SendBulkReq can update the shared
                                                    // per-segment totals held in clsVariables.
                                                    MaxTokenArray_SendBulkReq(obj.ExchID.ToString(), Segment, obj.MktType.ToString(), obj.SecurityID.ToString(), "R", ref clsVariables.liStreamerEqNSECnt, ref clsVariables.liStreamerDrvNSECnt, ref clsVariables.liStreamerEqBSECnt, ref clsVariables.liStreamerDrvBSECnt, obj.SecurityName.ToString(), obj.InstrumentType.ToString(), ref clsVariables.liStreamerDrvSPREADCnt, ref clsVariables.liStreamerCDXNSECnt, ref clsVariables.liStreamerCDXSPREADCnt, ref clsVariables.liStreamerCDXUNDCnt);
                                                }
                                                else
                                                {
                                                    // Rejected rows are tallied for the message shown
                                                    // after the walk. This tally is declared outside the
                                                    // file loop, so it keeps growing across all files
                                                    // chosen in one dialog.
                                                    intLimitExceeded += 1;
                                                    liRequestTypeCounter -= 1;
                                                }
                                            }
                                            else
                                            {
                                                //re-request to streamer for already Requested Token
                                                MaxTokenArray_SendBulkReq(obj.ExchID.ToString(), Segment, obj.MktType.ToString(), obj.SecurityID.ToString(), "R", ref clsVariables.liStreamerEqNSECnt, ref clsVariables.liStreamerDrvNSECnt, ref clsVariables.liStreamerEqBSECnt, ref clsVariables.liStreamerDrvBSECnt, obj.SecurityName.ToString(), obj.InstrumentType.ToString(), ref clsVariables.liStreamerDrvSPREADCnt, ref clsVariables.liStreamerCDXNSECnt, ref clsVariables.liStreamerCDXSPREADCnt, ref clsVariables.liStreamerCDXUNDCnt);
                                            }
                                        }
                                    }
                                }
                            }
                            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BROADCASTWITHSTREAM || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAM)
                            {
                                // The counter holds the value left by the last qualifying row.
                                // Because it is declared outside the file loop, a file with no
                                // qualifying rows keeps the value from an earlier file.
                                if (liRequestTypeCounter > 0)
                                {
                                    SendStreamerRequest();
                                    // Reports how many securities were not registered because of
                                    // the limit, passing 2 as displayMessages' second argument.
                                    displayMessages(intLimitExceeded, 2);
                                }
                            }
                            
                            // The start key and total are set just before SendMwLoginRequest, so
                            // they describe the whole request collection, starting from key 0.
                            mintkeyStartcount = 0;
                            mintTotalRecCount = mdctReqCollection.Count;

                            SendMwLoginRequest();
                            // The timer is enabled, given a 1000 ms interval and started for every
                            // opened file, so it ticks once per second after the last login
                            // request.
                            tmrMWLoginReq.Enabled = true;
                            tmrMWLoginReq.Interval = 1000;
                            tmrMWLoginReq.Start();
                        }
                    }
                }
            }
        }
        #endregion

        #region MarketWatch

        #region New MarketWatch Screen
        /// <summary>
        /// this function is used to create and Update  new information in  marketwatch screen
        /// </summary>
        public void NewMarketWatchScreen()
        {
            try
            {
                // A count above 4 means five windows are already open, so the limit is five market
                // watches, whatever their origin.
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Count > 4)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Have Already Open Five Market Watches", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The new title is the resource text followed by the count plus one; with two
                    // windows open it ends in "3". If a window already has that title, nothing is
                    // created and no message is shown.
                    if (!clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Text") + (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Count + 1).ToString()))
                    {
                        // An empty path gives the window no file to load, so the new market watch
                        // starts blank.
                        gobjMarketWatch = new frmMarketWatch(mobjBcastSocketLayer, string.Empty);
                        gobjMarketWatch.MdiParent = this;
                        gobjMarketWatch.Show();
                        gobjMarketWatch.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMarketWatch_Text") + (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Count + 1).ToString();
                        clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Add(gobjMarketWatch.Text, gobjMarketWatch);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at MEDIUM criticality and not rethrown, so a failed create
                // leaves the MDI form running.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFO, string.Empty, "NewMarketWatchScreen", ex, string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.WHITE, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        #endregion
        
        #region New MarketWatch For Underlying Security
        /// <summary>
        /// this function is used to create and Update  new information in  marketwatch screen
        /// </summary>
        public void NewMarketWatchScreenForUnderlying(string security, string mktType, DataTable dtUnderlyingSecurities)
        {
            try
            {
                // Uses the same five-window limit and message as NewMarketWatchScreen.
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Count > 4)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Have Already Open Five Market Watches", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    string temp = null;
                    // Market type "SS" selects the spread naming and the spread loader. For
                    // security "ABC" the title is "ABC-SpreadContracts", and for any other type it
                    // is "ABC-Contracts".
                    if (mktType != "SS")
                    {
                        temp = security + "-Contracts";
                    }
                    else
                    {
                        temp = security + "-SpreadContracts";
                    }

                    // The computed title is the lookup key. A window that already exists is
                    // brought to the front and activated instead of being reloaded.
                    if (!clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(temp))
                    {
                        gobjMarketWatch = new frmMarketWatch(mobjBcastSocketLayer, string.Empty);
                        gobjMarketWatch.MdiParent = this;
                        gobjMarketWatch.Show();
                        // The window is positioned and its scroll-bar events are hooked up after
                        // Show and before any rows are added.
                        gobjMarketWatch.SetMktWatchPosition();
                        gobjMarketWatch.mwControl1.RegisterScrollBarEvents();
                        if (mktType != "SS")
                        {
                            gobjMarketWatch.Text = security + "-Contracts";
                        }
                        else
                        {
                            gobjMarketWatch.Text = security + "-SpreadContracts";
                        }
                        clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Add(gobjMarketWatch.Text, gobjMarketWatch);

                        if (dtUnderlyingSecurities != null)
                        {
                            // The sheet's row count is set to the table's row count only when
                            // there are more than 500 rows. For 750 rows it becomes 750, while 300
                            // rows leave the sheet's own row count unchanged.
                            if (dtUnderlyingSecurities.Rows.Count > 500)
                            {
                                gobjMarketWatch.mwControl1.fpMainSheet.RowCount = dtUnderlyingSecurities.Rows.Count;
                            }
                        }
                        if (mktType != "SS")
                        {
                            // The table is passed on even when it is null; only the row-count step
                            // above checks for null.
                            gobjMarketWatch.AddUnderlyingSecuritiesToMktWtch(dtUnderlyingSecurities);
                        }
                        else
                        {
                            gobjMarketWatch.AddUnderlyingSpreadSecuritiesToMktWtch(dtUnderlyingSecurities);
                        }

                        // Only when focus is inside the grid control does this clear its active
                        // control and select row 0 across every non-empty column, with cell (0,0)
                        // active.
                        if (gobjMarketWatch.mwControl1.ContainsFocus)
                        {
                            gobjMarketWatch.mwControl1.ActiveControl = null;
                            gobjMarketWatch.mwControl1.Select();
                            gobjMarketWatch.mwControl1.fpMainSpread.Select();
                            // SetSelection takes row 0, column 0, a span of one row and
                            // NonEmptyColumnCount columns, so the whole first row is highlighted.
                            gobjMarketWatch.mwControl1.fpMainSheet.Models.Selection.SetSelection(0, 0, 1, gobjMarketWatch.mwControl1.fpMainSheet.NonEmptyColumnCount);
                            gobjMarketWatch.mwControl1.fpMainSheet.SetActiveCell(0, 0);
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[temp].BringToFront();
                        clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[temp].Activate();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged at HIGH criticality and swallowed, so the caller receives no
                // exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFO, "MDI", "NewMarketWatchScreenForUnderlying", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.WHITE, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        #endregion

        #region Send Subcribe BCast
        /// <summary>
        /// Queues a subscription only in DIRECTBCAST mode. In every other mode this call does
        /// nothing.
        /// </summary>
        public void SubscribeBcast(string exchId, string tokenId, string instId)
        {
            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.DIRECTBCAST)
            {
                // The entry carries the exchange, token and instrument identifiers for BCastQ,
                // which handles it outside this call.
                BCastQ.EnqueBCast(new BcastEntry { exchId = exchId, Token = tokenId, SecId = instId });
            }
        }
        #endregion

        #region Send UnSubcribe BCast
        /// <summary>
        /// Unlike SubscribeBcast, removal goes straight to the broadcast socket layer and does not
        /// check the broadcast mode.
        /// </summary>
        public void UnsubscribeBcast(string exchId, string tokenId, string instId)
        {
            mobjBcastSocketLayer.RemoveTokenIdFromBcast(exchId, tokenId, instId);
        }
        #endregion        

        #endregion

        #region Fill Array With Response Value
        /// <summary>
        /// This Function is used to fill the Spread Market Watch Response string with buy price,sell price etc.,
        /// </summary>
        /// <param name="WatchMktTcp"></param>
        private string[] FillArrayWithSpreadResponseValue(INT_MKT_WATCH_SPREAD_UPD_RESP WatchMktTcp, out int gsarrCounter)
        {
            // The array has 100 slots, but only slots 0 to 15 are filled, and gsarrCounter comes
            // out as 16. The display methods receive that count with the array.
            string[] gsarrFillArrayWithRespVal = new string[100];
            gsarrCounter = 0;
            // The same value 2 is passed to Moneyformat for every spread price, whatever the
            // segment.
            short value = 2;

            gsarrFillArrayWithRespVal[gsarrCounter] = WatchMktTcp.buyqty.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.BuyPriceDiff.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SellPriceDiff.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = WatchMktTcp.SellQty.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.DayHighPriceDiff.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.DayLowPriceDiff.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.LastTradedPriceDiff.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            // Slots 7 to 9 and 11 to 13 are left empty so the spread columns line up with the
            // regular layout. In that layout, those slots hold the average, close, last traded
            // quantity, the two flags and open interest.
            gsarrFillArrayWithRespVal[gsarrCounter] = string.Empty;
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = string.Empty;
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = string.Empty;
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = WatchMktTcp.TradedVolume.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = string.Empty;
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = string.Empty;
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = string.Empty;
            gsarrCounter = gsarrCounter + 1;
            // Slot 14 holds a fixed "----" in both layouts, and slot 15 holds the open price (or
            // open price difference) as the last filled slot.
            gsarrFillArrayWithRespVal[gsarrCounter] = "----";
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.OpenPriceDifference.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            return gsarrFillArrayWithRespVal;
        }
        /// <summary>
        /// This Function is used to fill the Market Watch Response string with buy price,sell price etc.,
        /// </summary>
        /// <param name="WatchMktTcp"></param>
        private string[] FillArrayWithResponseValue(INT_MKT_WATCH_UPD_RESP WatchMktTcp, out int gsarrCounter)
        {
            string[] gsarrFillArrayWithRespVal = new string[100];
            short value = 2;
            // Segments "F" and "C" pass 4 to Moneyformat, and every other segment passes 2. This
            // value is used for all the price fields below.
            if (WatchMktTcp.IntRespHeader.Segment.ToString() == "F" || WatchMktTcp.IntRespHeader.Segment.ToString() == "C")
            {
                value = 4;
            }
            else
            {
                value = 2;
            }
            gsarrCounter = 0;
            // Fills slots in a fixed order: quantities and prices 0–8, last traded quantity 9,
            // volume 10, the two flags 11–12, open interest 13, "----" 14, open 15. Display code
            // reads the slots by these positions.
            gsarrFillArrayWithRespVal[gsarrCounter] = WatchMktTcp.buyqty.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.BuyPrice.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SellPrice.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = WatchMktTcp.SellQty.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.HighPrice.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.LowPrice.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.LastTrdPrice.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.AvgTrdPrice.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.ClosingPrice.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = WatchMktTcp.LastTrdQty.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = WatchMktTcp.VolTrdToday.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = WatchMktTcp.NDFlg.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = WatchMktTcp.DvdndFlg.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = WatchMktTcp.open_intrest.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = "----";
            gsarrCounter = gsarrCounter + 1;
            gsarrFillArrayWithRespVal[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.OpenPrice.ToString(), value);
            gsarrCounter = gsarrCounter + 1;
            return gsarrFillArrayWithRespVal;
        }
        #endregion

        #region Market Watch Data Received

        #region TC_INT_EQU_DRV_MKT_WATCH_RESPONSE Data Received
        /// <summary>
        /// Entry point for market-watch update packets from the socket layer. It runs the whole
        /// parse-and-route path on the UI thread.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the socket thread and calls this method again on the UI thread,
                // where the else branch does the work.
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received), data);
            }
            else
            {
                // The active MDI child picks the route. When no child is active, the GetType call
                // below throws, the catch logs it, and the packet is not shown.
                Form frmMDIActiveForm = clsMain.gobjFrmMdi.ActiveMdiChild;
                INT_MKT_WATCH_UPD_RESP WatchMktTcp = new INT_MKT_WATCH_UPD_RESP();
                string[] gsarrFillArrayWithRespVal = new string[100];
                int gsarrCounter = 0;

                try
                {
                    // The raw bytes are mapped onto the response structure and then passed through
                    // twiddle, before any field is read.
                    WatchMktTcp = StructureFactory<INT_MKT_WATCH_UPD_RESP>.GetStructure(data);
                    WatchMktTcp.twiddle();

                    // The display array is built before routing, even though the blotter routes
                    // use only the structure itself.
                    gsarrFillArrayWithRespVal = FillArrayWithResponseValue(WatchMktTcp, out gsarrCounter);

                    if (frmMDIActiveForm.GetType() == typeof(frmMarketWatch))
                    {
                        // In the market-watch route, packets with ErrorId 5 are dropped without
                        // any display.
                        if (WatchMktTcp.IntRespHeader.ErrorId != 5)
                        {
                            // The same shared line number from clsVariables is passed to every
                            // open window.
                            int lineno = clsVariables.gsLineNo;
                            // For MsgCode -6622, the packet's SecurityId is mapped through
                            // SECURITY_EXCH_MAP (derivative flag 'N') to the exchange security id.
                            // Quotes are doubled so the values fit inside the SQL string literals.
                            if (WatchMktTcp.IntRespHeader.MsgCode == -6622)
                            {
                                string strQry = "SELECT SEM_EXCH_SECURITY_ID FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + WatchMktTcp.SecurityId.Trim().Replace("'", "''") + "' AND SEM_EXM_EXCH_ID = '" + WatchMktTcp.exchid.Trim().Replace("'", "''") + "' AND SEM_DERIVATIVE_FLG = 'N'";
                                DataTable dtbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry);

                                // If no mapping row is found, no window receives the update. Only
                                // the first row's first column is used.
                                if (dtbl.Rows.Count > 0)
                                {
                                    // Every registered window receives the update. The cast holds
                                    // because this file only ever adds frmMarketWatch instances to
                                    // the collection.
                                    foreach (KeyValuePair<string, System.Windows.Forms.Form> frm in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                                    {
                                        ((frmMarketWatch)frm.Value).mwControl1.Fdisp_result(gsarrFillArrayWithRespVal, gsarrCounter, lineno, dtbl.Rows[0][0].ToString(), WatchMktTcp.exchid.Trim(), WatchMktTcp.MktType.Trim(), WatchMktTcp.TotBuyQty.ToString(), WatchMktTcp.TotSellQty.ToString(), WatchMktTcp.TrdInd.ToString(), WatchMktTcp.NetPriceChg.ToString());
                                    }
                                }
                            }
                            else if (WatchMktTcp.IntRespHeader.Segment.ToString() == "C")
                            {
                                // Segment "C" uses the same mapping query with flag 'C' and sends
                                // the result through the CDX display method.
                                string strQry = "SELECT SEM_EXCH_SECURITY_ID FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + WatchMktTcp.SecurityId.Trim().Replace("'", "''") + "' AND SEM_EXM_EXCH_ID = '" + WatchMktTcp.exchid.Trim().Replace("'", "''") + "' AND SEM_DERIVATIVE_FLG = 'C'";
                                DataTable dtbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry);

                                if (dtbl.Rows.Count > 0)
                                {
                                    foreach (KeyValuePair<string, System.Windows.Forms.Form> frm in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                                    {
                                        ((frmMarketWatch)frm.Value).mwControl1.FdispCDX_result(gsarrFillArrayWithRespVal, gsarrCounter, lineno, dtbl.Rows[0][0].ToString(), WatchMktTcp.exchid.Trim(), WatchMktTcp.MktType.Trim(), WatchMktTcp.TotBuyQty.ToString(), WatchMktTcp.TotSellQty.ToString(), WatchMktTcp.TrdInd.ToString(), WatchMktTcp.NetPriceChg.ToString());
                                    }
                                }
                            }
                            else
                            {
                                foreach (KeyValuePair<string, System.Windows.Forms.Form> frm in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                                {
                                    // Segment "F" uses the CDX display method with the packet's
                                    // own SecurityId, while any other segment uses Fdisp_result.
                                    // Neither path does a database lookup.
                                    if (WatchMktTcp.IntRespHeader.Segment.ToString() == "F")
                                    {
                                        ((frmMarketWatch)frm.Value).mwControl1.FdispCDX_result(gsarrFillArrayWithRespVal, gsarrCounter,
                                                                                    lineno, WatchMktTcp.SecurityId.Trim(),
                                                                                    WatchMktTcp.exchid.Trim(), WatchMktTcp.MktType.Trim(),
                                                                                    WatchMktTcp.TotBuyQty.ToString(),
                                                                                    WatchMktTcp.TotSellQty.ToString(),
                                                                                    WatchMktTcp.TrdInd.ToString(),
                                                                                    WatchMktTcp.NetPriceChg.ToString()
                                                                                    );
                                    }
                                    else
                                    {
                                        ((frmMarketWatch)frm.Value).mwControl1.Fdisp_result(gsarrFillArrayWithRespVal, gsarrCounter,
                                                                                       lineno, WatchMktTcp.SecurityId.Trim(),
                                                                                       WatchMktTcp.exchid.Trim(), WatchMktTcp.MktType.Trim(),
                                                                                       WatchMktTcp.TotBuyQty.ToString(),
                                                                                       WatchMktTcp.TotSellQty.ToString(),
                                                                                       WatchMktTcp.TrdInd.ToString(),
                                                                                       WatchMktTcp.NetPriceChg.ToString());
                                    }
                                }
                            }
                        }
                    }
                    else if (frmMDIActiveForm.GetType() == typeof(frmBlotter))
                    {
                        // In the blotter route, packets with ErrorId 450 are dropped, and the rest
                        // go to the blotter's OIMKTWatchResp as the parsed structure.
                        if (WatchMktTcp.IntRespHeader.ErrorId == 450)
                        {
                            return;
                        }

                        clsMain.gobjFrmMdi.gobjfrmBlotter.OIMKTWatchResp(WatchMktTcp);
                    }
                    else
                    {
                        if (WatchMktTcp.IntRespHeader.ErrorId == 450)
                        {
                            return;
                        }
                        // When some other form is active, the blotter still receives the update,
                        // but only if a blotter has been created.
                        if (clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.OIMKTWatchResp(WatchMktTcp);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in parsing or routing is logged at HIGH criticality and not
                    // rethrown, so a bad packet does not stop later packets from being handled.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFO, "MDI", "mobjSocketLayer_TC_INT_EQU_MKT_WATCH_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.WHITE, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
                }
            }
        }
        #endregion
        
        #endregion
        #endregion
    }
}
