/*
 * Hosts one market watch grid, mwControl1, in an MDI child window: it adds securities, requests
 * their market data and writes incoming broadcasts into the rows. Securities arrive through
 * PopulateMKTWatch, through sendDetailsForMultipleSecurities, or in bulk from a query table via
 * AddUnderlyingSecuritiesToMktWtch and its spread twin. Depending on
 * clsVariables.RegistryBCastMode, an add updates the streamer collections under a subscription
 * limit, sends an ORS request built by Start_MktWatch_Tcp or Start_SpreadMktWatch_Tcp, or queues
 * an entry on BCastQ. The constructor stores the broadcast layer before SubscibeEvents hooks it,
 * and FormClosed unhooks it and drops the form from the shared collection keyed by its title.
 * Other state lives in shared statics such as clsBALCommon, clsVariables and clsMain.gobjFrmMdi.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
 
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using Microsoft.VisualBasic;
#endregion

namespace EvtaNo.BNCSUI
{
    using MWControl = RaldeVia.DrataVex.MarketWatch.MWControl; // not 005's global namespace MWControl

    public partial class frmMarketWatch : Form
    {
        #region Variable Declaration
        /// <summary>
        /// Streamer helper used for token registration. PopulateMKTWatch and frmMarketWatch_KeyUp
        /// each replace it with a new instance on every call, so nothing here is carried from one
        /// call to the next; the shared collections it works on live in clsVariables.
        /// </summary>
        private clsStreamerBCast mobjStreamerBCast;
        /// <summary>
        /// Broadcast source whose events feed the grid. It is set by the broadcast constructor or
        /// the MobjBroadcastSocketLayer property, and it must be set before SubscibeEvents,
        /// UnsubscribeEvents or any AddTokenIdToBcast call, since each of them dereferences it.
        /// </summary>
        private clsBcastHandlerLayer mobjBroadcastSocketLayer;
        /// <summary>
        /// Save dialogs: _sfdmarketWatch is created by Save and sldSave by Save1, each one new on
        /// every call.
        /// </summary>
        SaveFileDialog _sfdmarketWatch, sldSave;
        /// <summary>
        /// Row captured by Ctrl+X in mwControl1_MWKeyDown and replayed by Ctrl+V; it stays set
        /// until the next Ctrl+X overwrites it.
        /// </summary>
        private MarketWatchSnapShot _mwSnapshot;
        /// <summary>
        /// Outputs of SetFormPosition in SetPosition; only _left is applied to the form.
        /// </summary>
        private int _top, _left;
        #endregion
        #region Constructor  frmMarketWatch
        /// <summary>
        /// Description: Market Watch constructor
        ///              
        /// Returns      :None 
        /// </summary>
        public frmMarketWatch()
        {

            // The designer call must run first, because the next line reads through mnuSetAlert,
            // which InitializeComponent creates.
            InitializeComponent();
            // The alert menu item starts disabled in the designer; this enables it only when the
            // global alert setting is on.
            EnableAlert = clsBALCommon.gobjclsVariable.EnableAlerts;
        }
        /// <summary>
        /// Loads per-exchange colours for the grid. It walks the XML as AppSettings, then
        /// Market_Watch, then UserDefinedColors, and passes each child's ExchName and Value
        /// attributes to the control. Nodes with other names at each level are skipped.
        /// </summary>
        public void ReadExchColorSettings()
        {
            try
            {
                ColorConverter objColorConvertor = new ColorConverter();
                XmlDocument xmlDoc = new XmlDataDocument();

                // The same settings file is read again by SetMktWatchGridSett for the auto-sort
                // flag.
                xmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
                foreach (XmlNode AppSettingNode in xmlDoc.ChildNodes)
                {
                    if (AppSettingNode.Name == "AppSettings")
                    {
                        foreach (XmlNode MarketWatch in AppSettingNode.ChildNodes)
                        {
                            if (MarketWatch.Name == "Market_Watch")
                            {
                                foreach (XmlNode UserColorNode in MarketWatch.ChildNodes)
                                {
                                    if (UserColorNode.Name == "UserDefinedColors")
                                    {
                                        // Every child of UserDefinedColors is treated as a colour
                                        // entry; a child without the ExchName or Value attribute
                                        // throws, which ends the loop and leaves later entries
                                        // unmapped.
                                        foreach (XmlNode mWDisplay in UserColorNode)
                                        {
                                            string exchName = string.Empty;
                                            exchName = Convert.ToString(mWDisplay.Attributes["ExchName"].Value);
                                            // ColorConverter accepts colour names and hex forms; a
                                            // value it cannot parse throws and lands in the catch
                                            // below, so no further mappings are added.
                                            Color colorvalue = (Color)objColorConvertor.ConvertFromString(mWDisplay.Attributes["Value"].Value);
                                            // Each call adds one exchange-to-colour pair on the
                                            // control; how a repeated exchange name is handled
                                            // depends on AddExchColorMapping.
                                            mwControl1.AddExchColorMapping(exchName, colorvalue);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, including a missing settings file, is only logged; the form keeps
                // running with whatever mappings were added before the error.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ADMIN, ex);
            }
        }
        /// <summary>
        /// Main constructor. Steps run in a fixed order: designer controls, alert flag, exchange
        /// colours, columns or saved configuration, data requests for existing rows, MDI parenting,
        /// resources, number format, key handler, and finally the broadcast layer and its event
        /// hooks. An exception at any step is logged and the remaining steps are skipped, leaving a
        /// partly set up form.
        /// </summary>
        public frmMarketWatch(clsBcastHandlerLayer BroadcastSocketLayer, string Filename)
        {
            try
            {
                InitializeComponent();
                EnableAlert = clsBALCommon.gobjclsVariable.EnableAlerts;
                // Colours are mapped before the grid's columns are built or read from the file.
                ReadExchColorSettings();
                #region Init columns
                // An empty file name means a fresh screen with the control's default columns; any
                // other value is handed to ReadConfig as a saved layout.
                if (Filename == string.Empty)
                    mwControl1.InitDefaultColumns();
                else
                    mwControl1.ReadConfig(Filename);
                #endregion

                // Runs after the layout load so the loop in SendMarketDataRequest sees whatever
                // rows the control holds at this point; with no rows it sends nothing.
                SendMarketDataRequest();
                // The form becomes a child of the single MDI window held in clsMain.
                this.MdiParent = clsMain.gobjFrmMdi;
                // Loads menu images and column captions, and hides columns that do not apply to
                // the enabled segments.
                InitializeResources();
                
                mwControl1.SetNumberFormatStyle();

                // The control's own key event drives the type-ahead search and the Ctrl+X / Ctrl+V
                // row move; UnsubscribeEvents removes it again.
                mwControl1.MWKeyDown += new KeyEventHandler(mwControl1_MWKeyDown);
                // Assigned before SubscibeEvents, which dereferences this field for every hook.
                mobjBroadcastSocketLayer = BroadcastSocketLayer;
                SubscibeEvents();

            }
            catch (Exception ex)
            {
                // Logged with HIGH criticality, unlike the LOW level used by most handlers in this
                // form.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "frmMarketWatch", "frmMarketWatch", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        /// <summary>
        /// Hooks twelve broadcast events of the layer to the handlers below. UnsubscribeEvents
        /// removes the same twelve; any event added here needs a matching removal there, or the
        /// layer keeps calling into a closed form.
        /// </summary>
        public void SubscibeEvents()
        {
            mobjBroadcastSocketLayer.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMBPBcastArrival);
            mobjBroadcastSocketLayer.OnMKTPICBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTPICBcastArrival);
            mobjBroadcastSocketLayer.OnTouchLineBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_TOUCH_LINE_BCAST_EventHandler(mobjBroadcastSocketLayer_OnTouchLineBcastArrival);
            mobjBroadcastSocketLayer.OnSpreadMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(mobjBroadcastSocketLayer_OnSpreadMBPBcastArrival);
            mobjBroadcastSocketLayer.OnOpenInterestBcastArrival += new clsBcastHandlerLayer.TC_DRV_OPEN_INTEREST_BCAST_EventHandler(mobjBroadcastSocketLayer_OnOpenInterestBcastArrival);
            mobjBroadcastSocketLayer.OnOpenInterestDrvBcastArrival += new clsBcastHandlerLayer.TC_DRV_MKT_MVMT_OPEN_INTEREST_BCAST_EventHandler(mobjBroadcastSocketLayer_OnOpenInterestDrvBcastArrival);
            // The asset feed reuses the MBP delegate type but goes to a separate handler that only
            // acts for some organisation codes.
            mobjBroadcastSocketLayer.OnMBPAssetBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMBPBcastAssetArrival);
            mobjBroadcastSocketLayer.OnOpenInterestCdxBcastArrival += new clsBcastHandlerLayer.TC_CDX_MKT_MVMT_OPEN_INTEREST_BCAST_EventHandler(mobjBroadcastSocketLayer_OnOpenInterestCdxBcastArrival);
            mobjBroadcastSocketLayer.OnMKTWatchBcastArrival += new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBcastArrival);
            mobjBroadcastSocketLayer.OnMKTWatchBSEBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MKTPIC_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival);
            mobjBroadcastSocketLayer.OnMKTWatchCdxBcastArrival += new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival);
            mobjBroadcastSocketLayer.OnCDXSpreadMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(mobjBroadcastSocketLayer_OnCDXSpreadMBPBcastArrival);
        }
        #endregion
        #region mwControl1_MWKeyDown
        /// <summary>
        /// Public access to the row kept by the Ctrl+X / Ctrl+V handling.
        /// </summary>
        public MarketWatchSnapShot MwSnapshot
        {
            get { return _mwSnapshot; }
            set { _mwSnapshot = value; }
        }
        /// <summary>
        /// Handles keys raised by the grid control. Ctrl+X removes the current row after saving it,
        /// Ctrl+V re-adds the saved row, and plain letters and digits build a type-ahead buffer
        /// that moves the active row to the next security whose name starts with it. Any exception
        /// is logged at LOW criticality.
        /// </summary>
        void mwControl1_MWKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.X:
                        {
                            if (e.Control)
                            {
                                // The new snapshot is replaced at once by the current row's
                                // details; only a row with a non-empty exchange id is deleted, and
                                // MWBcastHandling runs after the delete.
                                MwSnapshot = new MarketWatchSnapShot();
                                MwSnapshot = mwControl1.GetDetailsOfCurrentRow();
                                if (MwSnapshot.ExchID != string.Empty && MwSnapshot.ExchID != null)
                                {
                                    mwControl1.DeleteDetails();
                                    mwControl1.MWBcastHandling();
                                }
                            }
                            break;
                        }
                    case Keys.V:
                        {
                            if (e.Control)
                            {
                                // Ctrl+V goes through PopulateMKTWatch, so the pasted row gets the
                                // same subscription steps and limit checks as a fresh add.
                                if (MwSnapshot.ExchID != string.Empty && MwSnapshot.ExchID != null)
                                {
                                    PopulateMKTWatch(MwSnapshot.ExchID, MwSnapshot.SecurityID,
                                                    MwSnapshot.SecurityName, MwSnapshot.StrikePrice, MwSnapshot.ExpiryDate,
                                                    MwSnapshot.OptionType, MwSnapshot.InstrumentType, MwSnapshot.MktType);
                                    mwControl1.MWBcastHandling();
                                }
                            }
                            break;
                        }
                    case Keys.U:
                        {
                            // Shift+U leaves before the search code, so the buffer and active row
                            // are not touched.
                            if (e.Shift)
                                return;
                            break;
                        }
                }            
                // Ctrl or Alt combinations never reach the search; they fall through with the
                // buffer unchanged.
                if (!e.Control && !e.Alt)
                {
                    if ((e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) 
                        || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) 
                        || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9))
                    {
                        int rowscount = 0;
                        char isChar;

                        int i = mwControl1.GetRowsCount();
                        int a = mwControl1.GetActiveRowIndex();

                        // The reset timer is stopped and restarted on every search key, so the
                        // buffer is cleared 350 ms after the last key rather than after the first.
                        tmrSearchBufferReset.Enabled = false;
                        switch (e.KeyCode)
                        {
                            case Keys.NumPad0:
                            case Keys.NumPad1:
                            case Keys.NumPad2:
                            case Keys.NumPad3:
                            case Keys.NumPad4:
                            case Keys.NumPad5:
                            case Keys.NumPad6:
                            case Keys.NumPad7:
                            case Keys.NumPad8:
                            case Keys.NumPad9:
                                // NumPad keys are converted to digit characters: Keys.NumPad0 is
                                // 96 and Keys.D0 is 48, so NumPad7 (103) minus 48 gives 55, the
                                // character '7'.
                                mstrSearchBuffer += Convert.ToString((char)(e.KeyCode - Keys.D0));
                                break;
                            default:
                                // For letters and top-row digits the Keys value equals the
                                // character code, so Keys.A (65) adds 'A' and Keys.D5 (53) adds
                                // '5'.
                                mstrSearchBuffer += Convert.ToString((char)e.KeyCode);
                                break;
                        }
                        tmrSearchBufferReset.Enabled = true;
                        // char.TryParse succeeds only when the buffer holds exactly one character,
                        // so this branch is the first key of a new search.
                        if (char.TryParse(mstrSearchBuffer, out isChar))
                        {

                            // On a first key the row after the active one is tried first. The row
                            // index passed to SetActiveRowIndex is the row count minus the matched
                            // index: with 10 rows and active index 2, a match at index 3 sets 10 -
                            // 3 = 7.
                            if (mwControl1.Getsecurityname(a + 1).StartsWith(mstrSearchBuffer, StringComparison.OrdinalIgnoreCase))
                            {
                                mwControl1.SetActiveRowIndex(i - (a + 1));
                                return;
                            }
                            else
                            {
                                rowscount = a + 1;
                                // Scans forward from the row after the active one to the last row;
                                // the first name that starts with the buffer, ignoring case, wins.
                                for (; rowscount <= i - 1; rowscount++)
                                {
                                    if (mwControl1.Getsecurityname(rowscount).StartsWith(mstrSearchBuffer, StringComparison.OrdinalIgnoreCase))
                                    {
                                        mwControl1.SetActiveRowIndex(i - (rowscount));
                                        return;
                                    }
                                }
                                // When nothing matched below, the scan wraps to index 0 and runs
                                // up to the active index; an active index of 0 skips the wrap.
                                if (a != 0)
                                {
                                    {

                                        rowscount = 0;
                                        for (; rowscount <= a; rowscount++)
                                        {
                                            if (mwControl1.Getsecurityname(rowscount).StartsWith(mstrSearchBuffer, StringComparison.OrdinalIgnoreCase))
                                            {
                                                mwControl1.SetActiveRowIndex(i - (rowscount));
                                                return;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {

                            // With two or more buffered characters the scan starts at the active
                            // row itself, so typing more letters can keep the current row when it
                            // still matches.
                            rowscount = a;
                            for (; rowscount <= i - 1; rowscount++)
                            {
                                if (mwControl1.Getsecurityname(rowscount).StartsWith(mstrSearchBuffer, StringComparison.OrdinalIgnoreCase))
                                {
                                    mwControl1.SetActiveRowIndex(i - (rowscount));

                                    return;
                                }
                            }
                            if (a != 0)
                            {
                                {
                                    rowscount = 0;
                                    for (; rowscount <= a; rowscount++)
                                    {
                                        if (mwControl1.Getsecurityname(rowscount).StartsWith(mstrSearchBuffer, StringComparison.OrdinalIgnoreCase))
                                        {
                                            mwControl1.SetActiveRowIndex(i - (rowscount));

                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        // No match anywhere: the active index is set from the count minus the
                        // active index, using the same mapping as a match.
                        mwControl1.SetActiveRowIndex(i - a);
                    }
                    else
                    {
                        // Any other key, for example an arrow key, clears the buffer so the next
                        // letter starts a new search.
                        mstrSearchBuffer = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "mwControl1_MWKeyDown", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        #endregion

        #region Broadcast
        /// <summary>
        /// Spread depth from the broadcast layer is written with the flag false; the CDX spread
        /// handler below passes true to the same call.
        /// </summary>
        void mobjBroadcastSocketLayer_OnSpreadMBPBcastArrival(INT_SPREAD_MBP_BCAST MBP)
        {
            try
            {
                mwControl1.UpdateSpreadBcastFromBroadcast(MBP, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "mobjBroadcastSocketLayer_OnSpreadMBPBcastArrival", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        /// <summary>
        /// Open interest packets go to the control's general UpdateFromBroadcast overload.
        /// </summary>
        void mobjBroadcastSocketLayer_OnOpenInterestBcastArrival(INT_DRV_OPEN_INTERST_BCAST OpenInterest)
        {
            try
            {
                #region Updating Market Watch
                mwControl1.UpdateFromBroadcast(OpenInterest);
                #endregion
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "mobjBroadcastSocketLayer_OnOpenInterestBcastArrival", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        /// <summary>
        /// Derivatives open interest by asset uses its own control method, separate from the
        /// currency one below.
        /// </summary>
        void mobjBroadcastSocketLayer_OnOpenInterestDrvBcastArrival(INT_ASSET_OI OpenInterest)
        {
            try
            {
                #region Updating Market Watch
                mwControl1.UpdateFromOIDrvBroadcast(OpenInterest);
                #endregion
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "mobjBroadcastSocketLayer_OnOpenInterestDrvBcastArrival", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }

        /// <summary>
        /// Currency derivatives open interest by asset; same shape as the handler above but a
        /// different control method.
        /// </summary>
        void mobjBroadcastSocketLayer_OnOpenInterestCdxBcastArrival(INT_ASSET_OI OpenInterest)
        {
            try
            {
                #region Updating Market Watch
                mwControl1.UpdateFromOICdxBroadcast(OpenInterest);
                #endregion
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "mobjBroadcastSocketLayer_OnOpenInterestCdxBcastArrival", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }

        /// <summary>
        /// Sends one ORS market data request for every grid row with a non-empty instrument type.
        /// Rows with market type "SS" get the spread request, others the plain one. Errors stop the
        /// loop at the failing row and are logged.
        /// </summary>
        private void SendMarketDataRequest()
        {
            string strInstrumentType = string.Empty;
            string strSecurityName = string.Empty;
            string strMktType = string.Empty, strExchange = string.Empty;
            try
            {
                for (int rowIndex = 0; rowIndex < mwControl1.GetRowsCount(); rowIndex++)
                {
                    MarketWatchSnapShot mktWtchSnapShot = mwControl1.GetDetailsOfRow(rowIndex);
                    // Empty rows have a null or empty instrument type and are skipped.
                    if (mktWtchSnapShot.InstrumentType != null)
                    {
                        strInstrumentType = mktWtchSnapShot.InstrumentType;
                        if (strInstrumentType != string.Empty)
                        {
                            // Equity and segment "C" rows send the security name; every other row
                            // sends the exchange security id.
                            if (mktWtchSnapShot.InstrumentType == "EQUITY")
                            {
                                strSecurityName = mktWtchSnapShot.SecurityName;
                            }
                            else if (clsBALCommon.gobjclsVariable.GetSegment[mktWtchSnapShot.InstrumentType.Trim()] == "C")
                            {
                                strSecurityName = mktWtchSnapShot.SecurityName;
                            }
                            else
                            {
                                strSecurityName = mktWtchSnapShot.SecurityID;
                            }
                            strMktType = mktWtchSnapShot.MktType;
                            strExchange = mktWtchSnapShot.ExchID;

                            // Streamer and the other broadcast modes take the same request path
                            // here.
                            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer)
                            {
                                if (strMktType != "SS")
                                {
                                    Start_MktWatch_Tcp(strExchange, strSecurityName, strMktType, strInstrumentType);
                                }
                                else
                                {
                                    Start_SpreadMktWatch_Tcp(strExchange, strSecurityName, strMktType, strInstrumentType);
                                }
                            }
                            else
                            {
                                if (strMktType != "SS")
                                {
                                    Start_MktWatch_Tcp(strExchange, strSecurityName, strMktType, strInstrumentType);
                                }
                                else
                                {
                                    Start_SpreadMktWatch_Tcp(strExchange, strSecurityName, strMktType, strInstrumentType);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "SendMarketDataRequest", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. A null value passes through as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Updates the grid from an MBP packet, then stores each record's last traded price in the
        /// MDI's shared dictionary dictLtpValues. Each record costs one database lookup of
        /// SECURITY_EXCH_MAP by token and exchange; records with no match are skipped.
        /// </summary>
        void mobjBroadcastSocketLayer_OnMBPBcastArrival(INT_MBP_BCAST MBP)
        {
            //Update market watch control
            mwControl1.UpdateFromBroadcast(MBP);

            DataTable dtLTP;

            string strSelectLTP = string.Empty;
            string strExch = string.Empty;
            var strSegment = string.Empty;
            string strLTP = string.Empty;
            string strTokenSecID = string.Empty;

            // NoOfRecords bounds the loop, so only that many entries of MboMbpData are read.
            for (int i = 0; i < MBP.NoOfRecords; i++)
            {
                // The token id and exchange id from the packet header are escaped before being
                // placed in the query.
                strSelectLTP = "select SEM_EXM_EXCH_ID,INSTRUMENT_NAME,SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + EscapeSqlValue(MBP.MboMbpData[i].Token_Id.ToString()) + "' and SEM_EXM_EXCH_ID = '" + EscapeSqlValue(MBP.bHeader.ExchID.Trim()) + "'";
                dtLTP = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strSelectLTP);

                if (dtLTP.Rows.Count > 0)
                {
                    strExch = dtLTP.Rows[0].ItemArray[0].ToString();
                    string InstName = dtLTP.Rows[0].ItemArray[1].ToString();

                    // Segment comes from the instrument name: FUT or OPT without CUR gives "D",
                    // FUT or OPT with CUR gives "F", anything else "E". For example FUTIDX gives
                    // D, OPTCUR gives F and EQUITY gives E.
                    if ((InstName.Contains("FUT") || InstName.Contains("OPT")) && !InstName.Contains("CUR"))
                    {
                        strSegment = "D";
                    }
                    else if ((InstName.Contains("FUT") || InstName.Contains("OPT")) && InstName.Contains("CUR"))
                    {
                        strSegment = "F";
                    }
                    else
                    {
                        strSegment = "E";
                    }
                    strTokenSecID = dtLTP.Rows[0].ItemArray[2].ToString();

                    // Key is exchange plus segment plus security id, for example "NSE" + "D" +
                    // "1234" gives "NSED1234".
                    string Locals = strExch + strSegment + strTokenSecID;

                    #region PreClose_Logic(LTP)
                    // An existing key is removed and added again, so the dictionary always holds
                    // the latest price rounded to DecimalPrecision, as a string.
                    if (clsMain.gobjFrmMdi.dictLtpValues.ContainsKey(Locals))
                    {
                        clsMain.gobjFrmMdi.dictLtpValues.Remove(Locals);
                        clsMain.gobjFrmMdi.dictLtpValues.Add(Locals, (Math.Round((MBP.MboMbpData[i].LastTradedPrice), clsBALCommon.gobjclsVariable.DecimalPrecision)).ToString());
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.dictLtpValues.Add(Locals, (Math.Round((MBP.MboMbpData[i].LastTradedPrice), clsBALCommon.gobjclsVariable.DecimalPrecision)).ToString());
                    }

                    #endregion
                }
            }
            // The BPS update runs only for users whose BPS flag is exactly 1.
            if (clsBALCommon.gobjclsVariable.UsergbBPSAllowed == 1)
            {
                mwControl1.UpdateMKtWatchBPSLtp(MBP);
            }
        }
        /// <summary>
        /// Asset MBP packets are applied only for the listed organisation codes; for all others
        /// this handler does nothing.
        /// </summary>
        void mobjBroadcastSocketLayer_OnMBPBcastAssetArrival(INT_MBP_BCAST MBP)
        {
            //Update market watch control
            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "FENSANOR")
            {
                mwControl1.UpdateFromAssetBroadcast(MBP);
                if (clsBALCommon.gobjclsVariable.UsergbBPSAllowed == 1)
                {
                    mwControl1.UpdateMKtWatchBPSLtp(MBP);
                }
            }
        }
        /// <summary>
        /// Same lookup and LTP caching as the MBP handler, driven by market watch packets; unlike
        /// that handler it has no BPS update.
        /// </summary>
        void mobjBroadcastSocketLayer_OnMKTBcastArrival(INT_MKT_BCAST MKT)
        {
            //Update market watch control
            mwControl1.UpdateMktWatch(MKT);

            DataTable dtLTP;
            string strSelectLTP = string.Empty;
            string strExch = string.Empty;
            var strSegment = string.Empty;
            string strLTP = string.Empty;
            string strTokenSecID = string.Empty;

            for (int i = 0; i < MKT.NoOfRecords; i++)
            {
                strSelectLTP = "select SEM_EXM_EXCH_ID,INSTRUMENT_NAME,SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + EscapeSqlValue(MKT.MboMbpData[i].Token_Id.ToString()) + "' and SEM_EXM_EXCH_ID = '" + EscapeSqlValue(MKT.bHeader.ExchID.Trim()) + "'";
                dtLTP = clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(strSelectLTP);

                if (dtLTP.Rows.Count > 0)
                {
                    strExch = dtLTP.Rows[0].ItemArray[0].ToString();
                    string InstName = dtLTP.Rows[0].ItemArray[1].ToString();

                    if ((InstName.Contains("FUT") || InstName.Contains("OPT")) && !InstName.Contains("CUR"))
                    {
                        strSegment = "D";
                    }
                    else if ((InstName.Contains("FUT") || InstName.Contains("OPT")) && InstName.Contains("CUR"))
                    {
                        strSegment = "F";
                    }
                    else
                    {
                        strSegment = "E";
                    }
                      strTokenSecID = dtLTP.Rows[0].ItemArray[2].ToString();

                      string Locals = strExch + strSegment + strTokenSecID;

                    #region PreClose_Logic(LTP)
                    if (clsMain.gobjFrmMdi.dictLtpValues.ContainsKey(Locals))
                    {
                        clsMain.gobjFrmMdi.dictLtpValues.Remove(Locals);
                        clsMain.gobjFrmMdi.dictLtpValues.Add(Locals, (Math.Round((MKT.MboMbpData[i].LastTradedPrice), clsBALCommon.gobjclsVariable.DecimalPrecision)).ToString());
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.dictLtpValues.Add(Locals, (Math.Round((MKT.MboMbpData[i].LastTradedPrice), clsBALCommon.gobjclsVariable.DecimalPrecision)).ToString());
                    }

                    #endregion
                }
            }
        }
        /// <summary>
        /// Currency market watch packets update the grid only; no LTP is cached.
        /// </summary>
        void mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival(INT_MKT_BCAST MKT)
        {
            //Update market watch control
            mwControl1.UpdateCdxMktWatch(MKT);
        }
        /// <summary>
        /// Exchange market picture packets update the grid only.
        /// </summary>
        void mobjBroadcastSocketLayer_OnMKTPICBcastArrival(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
        {
            //Update market watch control
            mwControl1.UpdateFromBroadcast(MKT_PIC);
        }
        /// <summary>
        /// Market watch detail packets update the grid only.
        /// </summary>
        void mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival(INT_MKT_WATCH_DETAIL_BCAST_BSE MKT_PIC_BSE)
        {
            //Update market watch control
            mwControl1.UpdateMktWatchBSE(MKT_PIC_BSE);
        }
        /// <summary>
        /// Touchline packets update the grid only.
        /// </summary>
        void mobjBroadcastSocketLayer_OnTouchLineBcastArrival(INT_TOUCHLINE_INFO TOUCH_LINE)
        {
            //Update market watch control
            mwControl1.UpdateFromBroadcast(TOUCH_LINE);
        }
        #endregion
        #region frmMarketWatch_ContextMenuStrip

        private void mnuMKTWatch_Opening(object sender, CancelEventArgs e)
        {
        }

        #endregion
        #region Form Initializing
        /// <summary>
        /// Sets each menu item's image from the resource manager for the current culture, sets
        /// every column caption from resource strings, and hides columns by configuration. The
        /// image key for a menu item need not match its name, for example the Add Security item
        /// uses "AddModifySecurity".
        /// </summary>
        private void InitializeResources()
        {
            mnuCumulativeMBP.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CummulativeMBP", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuDepthBar.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DepthBar", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuDepthChain.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DepthChain", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuAddToExcel.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddToExcel", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuAddMultipleSecurity.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddMultipleSecurity", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuAddSecurity.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddModifySecurity", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuCustomizeScreen.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CustomiseMktWatch", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuDeleteSecurity.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Delete", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuSecurityMovement.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MarketMovement", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuAddToShowTicker.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("buy", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuMWBasedOrderEntry.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("PortfolioOrderEntry", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuCharting.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MultipleIndexInquiry", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuEnableToolTip.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ToolTip", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuRepositionMW.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("RepositionMktWatch", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuSimultaneousOrderEntryAcrossExch.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("sim_cross", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuSimultaneousOrderEntrySameExch.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("simul_order", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuAddMultipleSecurities.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddMultipleSecurity", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuAddModifySecurity.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddModifySecurity", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuSetAlert.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SetAlerts", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuAddNewScreen.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("NewMktWatch", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuCustomiseScreen.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CustomiseMktWatch", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuDropSecurity.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Delete", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuCloseScreen.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DeleteMktWatch", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuRename.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("RenameMktWatch", clsBALCommon.gobjclsVariable.CurrentCultureInfo));
            mnuConsolidatedMBP.Image = (Image)(clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ConsolidatedMBP", clsBALCommon.gobjclsVariable.CurrentCultureInfo));

            // The security id column gets a caption but is hidden right after; the implied
            // volatility column below is handled the same way.
            mwControl1.SetColumnHeaderCaption(HeaderTags.SECURITY_ID, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_SECURITY_ID_Text"));
            mwControl1.SetColumnVisible(HeaderTags.SECURITY_ID, false);
            mwControl1.SetColumnHeaderCaption(HeaderTags.ATP, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_ATP_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.BUY_PRICE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_BUY_PRICE_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.BUY_QTY, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_BUY_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.CHANGE_INDICATOR, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_NETC_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.EXCHANGE_ID, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_EXCHANGE_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.EXP_DATE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_EXPIRY_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.HIGH_PRICE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_HIGH_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.IMPLIED_VOLATILITY, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_IMP_VOL_TEXT"));
            mwControl1.SetColumnVisible(HeaderTags.IMPLIED_VOLATILITY, false);
            mwControl1.SetColumnHeaderCaption(HeaderTags.INSTRUMENT_TYPE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_INSTRUMENT_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.LOW_PRICE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_LOW_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.LTP, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_LTP_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.LTQ, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_LTQ_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.MARKET_TYPE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_MARKET_TYPE_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.ND, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_ND_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.NET_CHANGE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_NET_CHNGE_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.OPEN_INTEREST, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_OPEN_INT_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.OPEN_PRICE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_OPEN_PRICE_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.OPTION_TYPE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_OPTIONTYPE_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.PER_CHANGE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_NETCHNG_PER_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.PREVIOUS_CLOSE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_PClOSE_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.SECURITY_NAME, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_SECURITY_NAME_Text"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.SELL_PRICE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_SELL_PRICE_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.SELL_QTY, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_SELL_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.STRIKE_PRICE, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_STK_PRICE"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.TOTAL_BUY, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_TBUY_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.TOTAL_SELL, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_TSEEL_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.VOL_TRADED, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_VOL_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.X_CUM, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_EXCUM_TEXT"));
            // With no derivatives or currency segment enabled, the expiry, open interest, option
            // type and strike columns are hidden.
            if (clsVariables.gblnBSEDrv == false && clsVariables.gblnNSEDrv == false && clsVariables.gblnNSECdx == false)
            {
                mwControl1.SetColumnVisible(HeaderTags.EXP_DATE, false);
                mwControl1.SetColumnVisible(HeaderTags.OPEN_INTEREST, false);
                mwControl1.SetColumnVisible(HeaderTags.OPTION_TYPE, false);
                mwControl1.SetColumnVisible(HeaderTags.STRIKE_PRICE, false);
            }
            // Total buy and total sell are hidden in DEFAULT and INSTRUMENTTYPE broadcast modes.
            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.DEFAULT || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.INSTRUMENTTYPE)
            {
                mwControl1.SetColumnVisible(HeaderTags.TOTAL_BUY, false);
                mwControl1.SetColumnVisible(HeaderTags.TOTAL_SELL, false);
            }
            mwControl1.SetColumnHeaderCaption(HeaderTags.PD, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_PD_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.PD_PERCENT, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_PD_PERCENT_TEXT"));
            mwControl1.SetColumnHeaderCaption(HeaderTags.LTP2, clsBALCommon.gobjclsFunction.GetResourceString("frmMarketWatch_Columns_LTP2_TEXT"));
            // The designer turns tooltips on; this turns them off, which matches the
            // "EnableTooltip" text the toggle menu starts with.
            mwControl1.ShowToolTip = false;
        }
        /// <summary>
        /// Adds one security to the grid and subscribes to it. In DEFAULT and INSTRUMENTTYPE modes
        /// the token goes through the streamer collection and the subscription limit. The limit
        /// check runs before AddDetails, so a rejected security never gets a row. In Streamer mode
        /// the token is only queued, and no limit applies here.
        /// </summary>
        public void PopulateMKTWatch(string exchID, string exchSecurityID, string securityName, string strikePrice,
                                        string ExpDate, string optionType, string instrumentType, string mktType)
        {
            // Segment code of the instrument type, filled only in DEFAULT and INSTRUMENTTYPE
            // modes.
            string instType = string.Empty;
            int totaltokencounts = 0;
            // A new streamer helper per call; the token collections it fills are the shared ones
            // in clsVariables.
            mobjStreamerBCast = new clsStreamerBCast();
            byte[] sendData = null;
            try
            {
                // Only these two modes go through the streamer collections and the subscription
                // limit.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.DEFAULT || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.INSTRUMENTTYPE)
                {
                    // GetSegment maps the instrument type to its segment code, which the streamer
                    // calls take as the instrument.
                    instType = clsBALCommon.gobjclsVariable.GetSegment[instrumentType];
                    // A return of 1 from AddTokenToStreamerColl takes the limit-checked path; any
                    // other value takes the else branch, which only sends the ORS request.
                    if (mobjStreamerBCast.AddTokenToStreamerColl(exchID, instType, exchSecurityID) == 1)
                    {
                        // The count covers both the token and the MBP registration collections.
                        totaltokencounts = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                        // The limit is checked after the token was added, so it is removed again
                        // before returning. Example with SecuritiesAllowed 100: a total of 101 is
                        // rejected here, and no row is added.
                        if (totaltokencounts > clsVariables.SecuritiesAllowed)
                        {
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                mobjStreamerBCast.RemoveTokenFromStreamerColl(exchID, instType, exchSecurityID);
                                return;
                            }
                        }
                        // Here the currency test comes before the spread test, so a segment "C"
                        // row of market type "SS" gets the plain request. Each branch sends the
                        // ORS request first, then the streamer registration.
                        if (instrumentType == "EQUITY")
                        {
                            Start_MktWatch_Tcp(exchID, securityName, mktType, instrumentType);

                            sendData = mobjStreamerBCast.StreamerRegUnRegRequest(exchID, instType, exchSecurityID, "R");
                            clsMain.gobjFrmMdi.SendDataToStreamer(sendData);
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[instrumentType] == "C")
                        {
                            Start_MktWatch_Tcp(exchID, securityName, mktType, instrumentType);
                            sendData = mobjStreamerBCast.StreamerRegUnRegRequest(exchID, instType, exchSecurityID, "R");
                            clsMain.gobjFrmMdi.SendDataToStreamer(sendData);
                        }
                        else if (mktType == "SS")
                        {
                            Start_SpreadMktWatch_Tcp(exchID, exchSecurityID, mktType, instrumentType);
                            sendData = mobjStreamerBCast.StreamerSPREADRegUnRegRequest(exchID, instType, exchSecurityID, "R");
                            clsMain.gobjFrmMdi.SendDataToStreamer(sendData);
                        }
                        else
                        {
                            Start_MktWatch_Tcp(exchID, exchSecurityID, mktType, instrumentType);

                            sendData = mobjStreamerBCast.StreamerRegUnRegRequest(exchID, instType, exchSecurityID, "R");
                            clsMain.gobjFrmMdi.SendDataToStreamer(sendData);
                        }

                        // Warning band: with gdSecRem 90 and SecuritiesAllowed 100, a total of 95
                        // stores 5 in gdSecBufferLeft and shows how many more can be added. A
                        // total of 100 fails the upper bound and gets only the message below.
                        if (totaltokencounts >= clsVariables.gdSecRem && totaltokencounts < clsVariables.SecuritiesAllowed)
                        {
                            {
                                clsBALCommon.gobjclsVariable.gdSecBufferLeft = 0;
                                clsBALCommon.gobjclsVariable.gdSecBufferLeft = clsVariables.SecuritiesAllowed - totaltokencounts;
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Maximum number of scrips allowed for Market Data is " + clsVariables.SecuritiesAllowed.ToString() + ". You can subscribe for : " + clsBALCommon.gobjclsVariable.gdSecBufferLeft.ToString() + " more scrip(s) only. ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                        // Exactly at the limit the buffer left becomes 0 and the user is told that
                        // no more can be added; the security itself was still accepted.
                        if (totaltokencounts == clsVariables.SecuritiesAllowed)
                        {
                            {
                                clsBALCommon.gobjclsVariable.gdSecBufferLeft = 0;
                                clsBALCommon.gobjclsVariable.gdSecBufferLeft = clsVariables.SecuritiesAllowed - totaltokencounts;
                                clsBALCommon.gobjclsFunction.MessageBoxShow("You have reached the maximum number of scrips allowed: " + clsVariables.SecuritiesAllowed.ToString() + " scrips. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }

                    }
                    else
                    {
                        // A token that did not return 1 is not counted against the limit and gets
                        // only the ORS request.
                        if (instrumentType == "EQUITY")
                        {
                            Start_MktWatch_Tcp(exchID, securityName, mktType, instrumentType);

                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[instrumentType] == "C")
                        {
                            Start_MktWatch_Tcp(exchID, securityName, mktType, instrumentType);
                        }
                        else if (mktType == "SS")
                        {
                            Start_SpreadMktWatch_Tcp(exchID, exchSecurityID, mktType, instrumentType);
                        }
                        else
                        {
                            Start_MktWatch_Tcp(exchID, exchSecurityID, mktType, instrumentType);
                        }
                        //USER EXISTS IN THE MARKET WATCH
                    }
                }

                // For the listed organisation codes the token is also registered with the
                // broadcast layer in every mode.
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    mobjBroadcastSocketLayer.AddTokenIdToBcast(exchID, exchSecurityID, instrumentType);
                }

                //Populate market Watch
                mwControl1.AddDetails(exchID, exchSecurityID, securityName, strikePrice, ExpDate, optionType, instrumentType, mktType);

                //subscribe broadcast
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer)
                {
                    // In Streamer mode the token is queued for group subscription. Here the spread
                    // test comes before the currency test, so a segment "C" row of market type
                    // "SS" takes the spread request.
                    BCastQ.EnqueBCast(new BcastEntry { exchId = exchID, Token = exchSecurityID, SecId = instrumentType });
                    if (instrumentType == "EQUITY")
                    {
                        Start_MktWatch_Tcp(exchID, securityName, mktType, instrumentType);
                    }
                    else if (mktType == "SS")
                    {
                        Start_SpreadMktWatch_Tcp(exchID, exchSecurityID, mktType, instrumentType);
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[instrumentType.Trim()] == "C")
                    {
                        Start_MktWatch_Tcp(exchID, securityName, mktType, instrumentType);
                    }
                    else
                    {
                        Start_MktWatch_Tcp(exchID, exchSecurityID, mktType, instrumentType);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "PopulateMKTWatch", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        #endregion
        #region frmMarketWatch_load
        /// <summary>
        /// Applies the size and position values held on the control, styles the menu, applies the
        /// auto-sort flag and hooks the control's events. These hooks are made only here, so none
        /// of these handlers run before the form has loaded.
        /// </summary>
        private void frmMarketWatch_Load(object sender, System.EventArgs e)
        {

            this.Width = mwControl1._formwidth;
            this.Left = mwControl1._formleft;
            // gstrAFI picks between two stored height and top values; width and left are shared.
            if (clsVariables.gstrAFI)
            {
                this.Height = mwControl1._formheight;
                this.Top = mwControl1._formtop;
            }
            else
            {
                this.Height = mwControl1._formheightRetail;
                this.Top = mwControl1._formtopRetail;
            }
            // Styles every context menu item with the theme colour; cmnuMarketWatch_Opening later
            // uses that colour to tell whether styling is already done.
            SetMenuColor();

            SetMktWatchGridSett();

            // Eight control events are hooked here; the constructor hooks MWKeyDown separately,
            // and UnsubscribeEvents removes only that one of the control's events.
            mwControl1.RaiseEventMktWtch +=
                    new MWControl.OpenMktWatch(mwControl1_RaiseEventMktWtch);
            mwControl1.RaiseEventAddBPStoken +=
                        new MWControl.AddBPStoken(mwControl1_RaiseEventAddBPStoken);
            mwControl1.RaiseForSystemMessages +=
                    new MWControl.DelegateForSystemMsgs(mwControl1_RaiseForSystemMessages);

            mwControl1.OnActivateMktWatch +=
                    new MWControl.ActivateMktWatch(mwControl1_OnActivateMktWatch);
            mwControl1.OnKeyPreviewMktWatch +=
                    new MWControl.KeyPreviewMktWatch(mwControl1_OnKeyPreviewMktWatch);
            mwControl1.RaiseEventSendBytestoStreamer += new MWControl.SendBytestoStreamer(mwControl1_RaiseEventSendBytestoStreamer);
            mwControl1.RaiseEventMktWatchName +=
                  new MWControl.OnMktWatchName(mwControl1_OnMktWatchName);
            mwControl1.SubscribeTokens += new MWControl.SubscribeAdditionalTokens(mwControl1_SubscribingTokens);
        }
        /// <summary>
        /// Raised by the control before it handles a key itself, this clears the type-ahead buffer
        /// so a stale prefix does not carry over.
        /// </summary>
        private void mwControl1_OnKeyPreviewMktWatch()
        {
            mstrSearchBuffer = string.Empty;
        }

        /// <summary>
        /// Reads the EnableAutoSort attribute of AppSettings/Market_Watch and passes it to the
        /// control; if the node is absent nothing is applied.
        /// </summary>
        private void SetMktWatchGridSett()
        {
            XmlDocument xmlDoc = new XmlDataDocument();
            try
            {
                xmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForMktWatch);
                XmlNode selectNode = xmlDoc.SelectSingleNode("//AppSettings/Market_Watch");
                if (selectNode != null)
                {
                    // Convert.ToBoolean accepts "true" or "false" in any case; a missing attribute
                    // or other text throws and is logged.
                    if (System.Convert.ToBoolean(selectNode.Attributes["EnableAutoSort"].Value))
                    {
                        mwControl1.ApplyMWFilterSettings(true);
                    }
                    else
                    {
                        mwControl1.ApplyMWFilterSettings(false);
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ADMIN, ex);
            }
        }

        /// <summary>
        /// Each item is cast to ToolStripMenuItem by the foreach, so all items of this menu must be
        /// menu items.
        /// </summary>
        private void SetMenuColor()
        {
            foreach (System.Windows.Forms.ToolStripMenuItem item in cmnuMarketWatch.Items)
            {
                item.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                item.Font = new System.Drawing.Font("Verdana", 8, FontStyle.Regular);
                item.AutoSize = true;
                // Negative top and bottom padding tighten the rows of the long menu.
                item.Padding = new Padding(0, -2, 0, -2);
               
            }
        }


        #endregion
        #region frmMarketWatch_Activated
        /// <summary>
        /// Brings this form to the front when the control asks for it; errors are logged.
        /// </summary>
        void mwControl1_OnActivateMktWatch()
        {
            try
            {
                this.Focus();
                Activate();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ADMIN, ex);
            }
        }
        #endregion
        #region MKT Watch - Add Multiple Securities delegate
        /// <summary>
        /// F10 brings the system messages window forward. Insert opens the mask dialog, but only
        /// when the active MDI child is one of the registered market watch forms.
        /// </summary>
        void mwControl1_RaiseForSystemMessages(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F10)
            {
                clsMain.gobjFrmMdi.gobjfrmSystemMessages.BringToFront();
                clsMain.gobjFrmMdi.gobjfrmSystemMessages.Focus();
            }
            else if (e.KeyCode == Keys.Insert)
            {
                // The active MDI child, not necessarily this form, is checked against the
                // collection and handed to the dialog.
                System.Windows.Forms.Form objClosebutton = clsMain.gobjFrmMdi.ActiveMdiChild;
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objClosebutton))
                {
                    clsMain.gobjFrmMdi.gobjfrmMask = new frmMask();

                    clsMain.gobjFrmMdi.gobjfrmMask.ActiveMktWatch(objClosebutton);
                    clsMain.gobjFrmMdi.gobjfrmMask.ShowDialog(this);
                }
            }
        }
        #endregion
        #region frmMarketWatch_KeyPress
        /// <summary>
        /// Extra broadcast tokens from the control are registered only in Streamer mode.
        /// </summary>
        private void mwControl1_RaiseEventAddBPStoken(string exch, string exchSecId, string instrumentType)
        {
            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer)
            {
                mobjBroadcastSocketLayer.AddTokenIdToBcast(exch, exchSecId, instrumentType);

            }
        }


        /// <summary>
        /// Opens a contracts screen for the row's underlying. Screens whose titles contain
        /// "-Contracts" or "-SpreadContracts" are skipped, so a contracts screen cannot open
        /// another one. An empty market type does nothing; "SS" takes the spread path.
        /// </summary>
        void mwControl1_RaiseEventMktWtch(MarketWatchSnapShot mktWtchSnapShot)
        {
            if (!(this.Text.Contains("-Contracts")) && !(this.Text.Contains("-SpreadContracts")))
            {
                if (mktWtchSnapShot.MktType != string.Empty)
                {
                    if (mktWtchSnapShot.MktType != "SS")
                    {
                        CallingMarketWatchForUnderlying(mktWtchSnapShot);
                    }
                    else
                    {
                        CallingMarketWatchForSpreadUnderlying(mktWtchSnapShot);
                    }
                }
            }
            else
            {
                return;
            }
        }
        #region MarketWatch Underlying
        private delegate void DelegateForCrossThrading(DataTable dtUnderlyingSecurities);
        /// <summary>
        /// Builds a query for all contracts sharing the row's underlying on the same exchange, runs
        /// it against the masters, and hands the table to the MDI. It returns early when the
        /// instrument kind is not covered, the matching segment is disabled, the result is empty,
        /// or an equity row finds only itself.
        /// </summary>
        public void CallingMarketWatchForUnderlying(MarketWatchSnapShot mktWtchSnapShot)
        {
            try
            {
                // Instrument types are normalised by prefix, so any value starting with FUTI
                // becomes FUTIDX and FUTS becomes FUTSTK.
                if (mktWtchSnapShot.InstrumentType.StartsWith("FUTI"))
                {
                    mktWtchSnapShot.InstrumentType = "FUTIDX";
                }
                else if (mktWtchSnapShot.InstrumentType.StartsWith("FUTS"))
                {
                    mktWtchSnapShot.InstrumentType = "FUTSTK";
                }
                // Option types are cut to their two-letter prefix, for example a value starting
                // with CE becomes CE.
                if (mktWtchSnapShot.OptionType.StartsWith("PA"))
                {
                    mktWtchSnapShot.OptionType = "PA";
                }
                else if (mktWtchSnapShot.OptionType.StartsWith("PE"))
                {
                    mktWtchSnapShot.OptionType = "PE";
                }
                else if (mktWtchSnapShot.OptionType.StartsWith("CA"))
                {
                    mktWtchSnapShot.OptionType = "CA";
                }
                else if (mktWtchSnapShot.OptionType.StartsWith("CE"))
                {
                    mktWtchSnapShot.OptionType = "CE";
                }

                string strGetUnderlyingSecuritiesList;
                // For equity, the query takes rows whose asset token is the security name, plus
                // the equity row itself when its derivative flag is not C or F, ordered by
                // instrument, expiry, strike and option type.
                if (mktWtchSnapShot.InstrumentType.Trim() == "EQUITY")
                {
                    strGetUnderlyingSecuritiesList = "select sem_exch_security_id,instrument_name,symbol, expiry_date," +
                                                     "strike_price,option_type,sem_exm_exch_id " +
                                                     "from SECURITY_EXCH_MAP " +
                                                     "where (( sem_asset_token = '" + EscapeSqlValue(mktWtchSnapShot.SecurityName) + "'" +
                                                     " or " +
                                                     " (sem_exch_security_id = '" + EscapeSqlValue(mktWtchSnapShot.SecurityID) + "' " +
                                                     "and SEM_DERIVATIVE_FLG not in ('C','F'))) " +

                                                     "and sem_exm_exch_id ='" + EscapeSqlValue(mktWtchSnapShot.ExchID) + "') " +
                                                     "order by " +
                                                     " instrument_name, expiry_date,strike_price,option_type";
                    // The query is built first, but with neither derivatives segment enabled the
                    // method returns before running it.
                    if (clsVariables.gblnNSEDrv == false && clsVariables.gblnBSEDrv == false)
                        return;
                }
                else if (clsBALCommon.gobjclsVariable.GetSegment[mktWtchSnapShot.InstrumentType.Trim()] == "C")
                {
                    // Currency rows use the same shape with derivative flag C; both currency
                    // segment flags must be off to return early.
                    strGetUnderlyingSecuritiesList = "select sem_exch_security_id,instrument_name,symbol, expiry_date," +
                                                     "strike_price,option_type,sem_exm_exch_id " +
                                                     "from SECURITY_EXCH_MAP " +
                                                     "where (( sem_asset_token = '" + EscapeSqlValue(mktWtchSnapShot.SecurityName) + "'" +
                                                     " or " +
                                                     " (sem_exch_security_id = '" + EscapeSqlValue(mktWtchSnapShot.SecurityID) + "' and SEM_DERIVATIVE_FLG='C')) " +
                                                     "and sem_exm_exch_id ='" + EscapeSqlValue(mktWtchSnapShot.ExchID) + "') " +
                                                     "order by " +
                                                     " instrument_name, expiry_date,strike_price,option_type";
                    if (clsVariables.gblnNSECdx == false && clsVariables.gblnBSECdx == false)
                        return;
                }

                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[mktWtchSnapShot.InstrumentType.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[mktWtchSnapShot.InstrumentType.Trim()])
                {
                    // For futures and options, two subqueries find the asset token from the row's
                    // security id, matching on either the SMST or the exchange security id column.
                    strGetUnderlyingSecuritiesList = "select sem_exch_security_id,instrument_name,symbol, expiry_date," +
                                                    "strike_price,option_type,sem_exm_exch_id " +
                                                    "from SECURITY_EXCH_MAP" +
                                                    " where ( sem_asset_token = " +
                                                    "(select sem_asset_token from SECURITY_EXCH_MAP where sem_smst_security_id = '" + EscapeSqlValue(mktWtchSnapShot.SecurityID) + "' ) " +

                                                    "or sem_smst_security_id = " +
                                                    "(select sem_asset_token from SECURITY_EXCH_MAP where sem_exch_security_id = '" + EscapeSqlValue(mktWtchSnapShot.SecurityID) + "' )) " +

                                                    "and (SEM_EXM_EXCH_ID = '" + EscapeSqlValue(mktWtchSnapShot.ExchID) + "')" +

                                                    " order by " +
                                                    " instrument_name, expiry_date,strike_price,option_type ";
                }
                else
                {
                    // Instrument types that are neither equity, currency, futures nor options open
                    // nothing.
                    return;
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "launch double Click", "launch double Click-Query" + DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt"),null, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.FROMFRONT);
                // Log lines before and after time the query.
                DataTable dtUnderlyingSecurities = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strGetUnderlyingSecuritiesList);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "launch double Click", "finish double Click-Query" + DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt"), null, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.FROMFRONT);
                // No contracts: nothing opens and no message is shown.
                if (dtUnderlyingSecurities.Rows.Count == 0)
                {
                    return;
                }
                else if (dtUnderlyingSecurities.Rows.Count == 1 && mktWtchSnapShot.InstrumentType == "EQUITY" && dtUnderlyingSecurities.Rows[0]["INSTRUMENT_NAME"].ToString() == "EQUITY")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("No Derivative Contracts Available for this Underlying!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                // The MDI gets the name, market type and table; what screen it builds is up to
                // NewMarketWatchScreenForUnderlying.
                clsMain.gobjFrmMdi.NewMarketWatchScreenForUnderlying(mktWtchSnapShot.SecurityName,mktWtchSnapShot.MktType, dtUnderlyingSecurities);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "frmMarketWatch", "CallingMarketWatchForUnderlying", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        private delegate void AvoidCrossThreading(string exchID, string exchSecurityID, string instrumentType);

        #region CallingMarketWatchForSpreadUnderlying
        /// <summary>
        /// Spread version of the underlying lookup. It unions single contracts from
        /// SECURITY_EXCH_MAP with two-leg combinations from SPREAD_CMB_MASTER, parses both leg
        /// expiries into DateTime columns, sorts by them and hands the table to the MDI.
        /// </summary>
        public void CallingMarketWatchForSpreadUnderlying(MarketWatchSnapShot mktWtchSnapShot)
        {
            string strGetUnderlyingSecuritiesList = string.Empty;
            try
            {
                if (mktWtchSnapShot.InstrumentType.StartsWith("FUTI"))
                {
                    mktWtchSnapShot.InstrumentType = "FUTIDX";
                }
                else if (mktWtchSnapShot.InstrumentType.StartsWith("FUTS"))
                {
                    mktWtchSnapShot.InstrumentType = "FUTSTK";
                }
                if (mktWtchSnapShot.OptionType.StartsWith("PA"))
                {
                    mktWtchSnapShot.OptionType = "PA";
                }
                else if (mktWtchSnapShot.OptionType.StartsWith("PE"))
                {
                    mktWtchSnapShot.OptionType = "PE";
                }
                else if (mktWtchSnapShot.OptionType.StartsWith("CA"))
                {
                    mktWtchSnapShot.OptionType = "CA";
                }
                else if (mktWtchSnapShot.OptionType.StartsWith("CE"))
                {
                    mktWtchSnapShot.OptionType = "CE";
                }

                // Equity rows take every row with the name as asset token or the row's own id,
                // without the derivative-flag filter used by the non-spread query.
                if (mktWtchSnapShot.InstrumentType.Trim() == "EQUITY")
                {
                    strGetUnderlyingSecuritiesList = "select sem_exch_security_id,instrument_name,symbol, expiry_date," +
                                                     "strike_price,option_type,sem_exm_exch_id " +
                                                     "from SECURITY_EXCH_MAP " +
                                                     "where (( sem_asset_token = '" + EscapeSqlValue(mktWtchSnapShot.SecurityName) + "'" +
                                                     " or " +
                                                     " sem_exch_security_id = '" + EscapeSqlValue(mktWtchSnapShot.SecurityID) + "') " +
                                                     "and sem_exm_exch_id ='" + EscapeSqlValue(mktWtchSnapShot.ExchID) + "') " +
                                                     "order by " +
                                                     " instrument_name, expiry_date,strike_price,option_type";

                    if (clsVariables.gblnNSEDrv == false && clsVariables.gblnBSEDrv == false)
                        return;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES.ContainsKey(mktWtchSnapShot.InstrumentType.Trim())
                    || clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(mktWtchSnapShot.InstrumentType.Trim()))
                {

                    // Segment D: single contracts give FIRSTTOKEN with a blank SECONDTOKEN and the
                    // same expiry as E1 and E2, while combinations give both legs, both expiries
                    // and the exchange literal 'NSE'.
                    if (clsBALCommon.gobjclsVariable.GetSegment[mktWtchSnapShot.InstrumentType.Trim()].Trim() == "D")
                    {
                        strGetUnderlyingSecuritiesList = "SELECT SEM_EXCH_SECURITY_ID as FIRSTTOKEN, " +
                                          "' ' as SECONDTOKEN, INSTRUMENT_NAME as INSTRUMENT ,symbol,expiry_date,strike_price,option_type,SEM_EXM_EXCH_ID AS Exch,expiry_date as E1,expiry_date as E2  " +
                                          "FROM SECURITY_EXCH_MAP sem where " +
                                          "sem_smst_security_id =  '" + EscapeSqlValue(mktWtchSnapShot.SecurityName) + "' and SEM_EXM_EXCH_ID = '" + EscapeSqlValue(mktWtchSnapShot.ExchID) + "' " +
                                          " UNION " +
                                          "SELECT SCM_SECURITY_ID1 as FIRSTTOKEN,SCM_SECURITY_ID2 as SecondToken , SCM_INSTRUMENT_NAME1 as " +
                                          " INSTRUMENT, scm_symbol1, SCM_COMB_EXP,SCM_strike_price1,scm_option_type1,'NSE' as Exch, SCM_EXPIRY_DATE1 as E1,SCM_EXPIRY_DATE2 as E2  " +
                                          "FROM  SPREAD_CMB_MASTER where " +
                                          "scm_symbol1 =  '" + EscapeSqlValue(mktWtchSnapShot.SecurityName) + "' " +
                                          "order by  " +
                                          " INSTRUMENT asc, E1 asc ,E2 asc ";
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[mktWtchSnapShot.InstrumentType.Trim()].Trim() == "F")
                    {
                        // Segment F adds a filter that drops rows with derivative flag C from the
                        // single-contract half.
                        strGetUnderlyingSecuritiesList = "SELECT SEM_EXCH_SECURITY_ID as FIRSTTOKEN, " +
                                         "' ' as SECONDTOKEN, INSTRUMENT_NAME as INSTRUMENT ,symbol,expiry_date,strike_price,option_type,SEM_EXM_EXCH_ID AS Exch,expiry_date as E1,expiry_date as E2  " +
                                         "FROM SECURITY_EXCH_MAP sem where " +
                                         "sem_smst_security_id =  '" + EscapeSqlValue(mktWtchSnapShot.SecurityName) + "' and SEM_EXM_EXCH_ID = '" + EscapeSqlValue(mktWtchSnapShot.ExchID) + "' and SEM_DERIVATIVE_FLG <>'C' " +
                                         " UNION " +
                                         "SELECT SCM_SECURITY_ID1 as FIRSTTOKEN,SCM_SECURITY_ID2 as SecondToken , SCM_INSTRUMENT_NAME1 as " +
                                         " INSTRUMENT, scm_symbol1, SCM_COMB_EXP,SCM_strike_price1,scm_option_type1,'NSE' as Exch, SCM_EXPIRY_DATE1 as E1,SCM_EXPIRY_DATE2 as E2  " +
                                         "FROM  SPREAD_CMB_MASTER where " +
                                         "scm_symbol1 =  '" + EscapeSqlValue(mktWtchSnapShot.SecurityName) + "' " +
                                         "order by  " +
                                         " INSTRUMENT asc, E1 asc ,E2 asc ";
                    }
                }
                else
                {
                    return;
                }
                DataTable dtUnderlyingSecurities = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strGetUnderlyingSecuritiesList);

                // Typed DateTime columns are added so the sort below orders by date rather than by
                // text.
                dtUnderlyingSecurities.Columns.Add("Exp1", typeof(DateTime));
                dtUnderlyingSecurities.Columns.Add("Exp2", typeof(DateTime));
                Int16 dTblctr = 0;
                foreach (DataRow drw in dtUnderlyingSecurities.Rows)
                {
                    // The new row is only a holder for the value; it is never added to the table,
                    // and the value is written to the row at dTblctr.
                    DataRow Row = dtUnderlyingSecurities.NewRow();
                    DateTime dtTemp = new DateTime();
                    if (drw["Instrument"].ToString() != "EQUITY")
                    {
                        // Only values that parse as dates are copied; others leave Exp1 or Exp2 as
                        // DBNull. Equity rows are skipped entirely.
                        if ((DateTime.TryParse(drw["E1"].ToString(), out dtTemp)) &&
                            ((drw["E1"].ToString()) != string.Empty) && ((drw["E1"].ToString()) != null))
                        {
                            Row["Exp1"] = drw["E1"];
                            dtUnderlyingSecurities.Rows[dTblctr]["Exp1"] = Row["Exp1"];
                        }
                        if ((DateTime.TryParse(drw["E2"].ToString(), out dtTemp)) &&
                          ((drw["E2"].ToString()) != string.Empty) && ((drw["E2"].ToString()) != null))
                        {
                            Row["Exp2"] = drw["E2"];
                            dtUnderlyingSecurities.Rows[dTblctr]["Exp2"] = Row["Exp2"];
                        }
                    }
                    // Counter kept in step with the foreach so it addresses the same row; being
                    // Int16, it covers indices up to 32767.
                    dTblctr = (Int16)(dTblctr + 1);
                }
                DataView dv = dtUnderlyingSecurities.DefaultView;
                // Sorting a DataView and calling ToTable gives a new table in Exp1 then Exp2
                // order.
                dv.Sort = "Exp1 asc,Exp2 asc";
                dtUnderlyingSecurities = dv.ToTable();
                if (dtUnderlyingSecurities.Rows.Count == 0)
                {
                    return;
                }
                else if (dtUnderlyingSecurities.Rows.Count == 1 && mktWtchSnapShot.InstrumentType == "EQUITY" && dtUnderlyingSecurities.Rows[0]["INSTRUMENT_NAME"].ToString() == "EQUITY")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("No Spread Contracts Available for this Underlying!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                // Same hand-off to the MDI as the non-spread path.
                clsMain.gobjFrmMdi.NewMarketWatchScreenForUnderlying(mktWtchSnapShot.SecurityName, mktWtchSnapShot.MktType, dtUnderlyingSecurities);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "frmMarketWatch", "CallingMarketWatchForSpreadUnderlying", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        #endregion CallingMarketWatchForSpreadUnderlying
        #region AddUnderlyingSpreadSecuritiesToMktWtch

        /// <summary>
        /// Adds every row of a spread contracts table to this grid and queues its broadcast. Each
        /// row becomes one grid row whose security id joins both legs with a dash.
        /// </summary>
        public void AddUnderlyingSpreadSecuritiesToMktWtch(DataTable dtUnderlyingSecurities)
        {


            string exchSecurityID = string.Empty;
            string tokenName = string.Empty;
            string expiryDate = string.Empty;
            string instName1 = string.Empty;
            string optType = string.Empty;
            string strkPrice = string.Empty;
            string strMktType = string.Empty;
            string exchDerId = string.Empty;

            string exchKey = "Exch";
            string keytoken = "FIRSTTOKEN";
            string keysectoken = "SecondToken";
            string keyinstrm = "INSTRUMENT";

            try
            {
                int intLoopCount = 0;

                // The count is capped at 40 but only passed to KeyStartcount; the loop below still
                // adds every row. With 55 rows, all 55 are added and KeyStartcount becomes 40.
                if (dtUnderlyingSecurities.DefaultView.Count >= 40)
                {
                    intLoopCount = 40;
                }
                else
                {
                    intLoopCount = dtUnderlyingSecurities.DefaultView.Count;

                }

                // Reads the table in its stored order, so the sort done by the caller's ToTable
                // carries through.
                for (int i = 0; i < dtUnderlyingSecurities.Rows.Count; i++)
                {
                    exchDerId = dtUnderlyingSecurities.Rows[i][exchKey].ToString();
                    // Legs are joined with a dash, for example 1001 and 1002 give "1001-1002";
                    // Start_SpreadMktWatch_Tcp later splits on that dash. A single contract gives
                    // its token, a dash and the blank second token.
                    exchSecurityID = dtUnderlyingSecurities.Rows[i][keytoken].ToString() + "-" + dtUnderlyingSecurities.Rows[i][keysectoken].ToString();
                    tokenName = dtUnderlyingSecurities.Rows[i]["SYMBOL"].ToString();
                    instName1 = dtUnderlyingSecurities.Rows[i][keyinstrm].ToString();
                    if (instName1 != "EQUITY")
                    {
                        expiryDate = dtUnderlyingSecurities.Rows[i]["EXPIRY_DATE"].ToString();
                    }

                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instName1.Trim()) && clsBALCommon.gobjclsVariable.coll_OPTIONS[instName1.Trim()] == true)
                    {
                        optType = dtUnderlyingSecurities.Rows[i]["OPTION_TYPE"].ToString();
                        strkPrice = dtUnderlyingSecurities.Rows[i]["STRIKE_PRICE"].ToString();
                    }
                    // Every non-equity row is added as market type "SS"; equity rows get "NL".
                    if (instName1 != "EQUITY")
                    {
                        strMktType = "SS";
                    }
                    else
                    {
                        strMktType = "NL";
                    }
                    PopulateMKTWatchForSpreadUnderlyingSecurities(exchDerId, exchSecurityID, tokenName, strkPrice, expiryDate,
                                                    optType, instName1, strMktType);
                    mwControl1.MWBcastHandling();
                }
                // The whole table and the count go to the control after all rows are added; layout
                // is then resumed.
                mwControl1.DvUnderlyingSecurities = dtUnderlyingSecurities;
                mwControl1.KeyStartcount = intLoopCount;
                mwControl1.ResumeLayoutMarketWatch();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "frmMarketWatch", "AddUnderlyingSpreadSecuritiesToMktWtch", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        #endregion AddUnderlyingSpreadSecuritiesToMktWtch
        #region AddUnderlyingSecuritiesToMktWtch

        /// <summary>
        /// Adds up to 40 underlying contracts from a query table, sorted by instrument name then
        /// expiry date. Layout is suspended for the bulk add and resumed at the end; the whole
        /// table and the count actually added are stored on the control.
        /// </summary>
        public void AddUnderlyingSecuritiesToMktWtch(DataTable dtUnderlyingSecurities)
        {


            string exchSecurityID = string.Empty;
            string tokenName = string.Empty;
            string expiryDate = string.Empty;
            string instName = string.Empty;
            string optType = string.Empty;
            string strkPrice = string.Empty;
            string strMktType = string.Empty;
            string exchDerId = string.Empty;
            int intLoopCount = 0;
            try
            {
                // Layout is suspended so each add does not redraw the grid.
                mwControl1.SuspendLayoutMarketWatch();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "launch double Click", "before sorting "+ DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt"), null, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.FROMFRONT);
                // A typed DateTime column lets the view sort expiries by date; rows whose expiry
                // does not parse, and equity rows, keep DBNull there.
                dtUnderlyingSecurities.Columns.Add("Expiry_Date_Unix", System.Type.GetType("System.DateTime"));
                Int16 dTblctr = 0;
                foreach (DataRow drw in dtUnderlyingSecurities.Rows)
                {
                    DataRow Row = dtUnderlyingSecurities.NewRow();
                    DateTime dtTemp = new DateTime();
                    if (drw["INSTRUMENT_NAME"].ToString() != "EQUITY")
                    {
                        if ((DateTime.TryParse(drw["Expiry_Date"].ToString(), out dtTemp)) &&
                            ((drw["Expiry_Date"].ToString()) != string.Empty) && ((drw["Expiry_Date"].ToString()) != null))
                        {
                            Row["Expiry_Date_Unix"] = drw["Expiry_Date"];
                            dtUnderlyingSecurities.Rows[dTblctr]["Expiry_Date_Unix"] = Row["Expiry_Date_Unix"];
                        }
                    }
                    dTblctr = (Int16)(dTblctr + 1);
                }
                // The sort is applied through DefaultView, so the loop below reads rows through
                // the view, not the table.
                dtUnderlyingSecurities.DefaultView.Sort = "INSTRUMENT_NAME ASC,Expiry_Date_Unix ASC";
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "launch double Click", "after sorting "+ dtUnderlyingSecurities.DefaultView.Count.ToString()+ "   --" + DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt"), null, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.FROMFRONT);

                // At most 40 rows are added; with 12 rows all 12 are added and KeyStartcount is
                // 12.
                if (dtUnderlyingSecurities.DefaultView.Count >= 40)
                {
                    intLoopCount = 40;
                }
                else
                {
                    intLoopCount = dtUnderlyingSecurities.DefaultView.Count;

                }

                // Each row is read from the sorted view by position.
                for (int i = 0; i < intLoopCount; i++)
                {
                    exchDerId = dtUnderlyingSecurities.DefaultView[i].Row["SEM_EXM_EXCH_ID"].ToString();
                    exchSecurityID = dtUnderlyingSecurities.DefaultView[i].Row["SEM_EXCH_SECURITY_ID"].ToString();
                    tokenName = dtUnderlyingSecurities.DefaultView[i].Row["SYMBOL"].ToString();
                    instName = dtUnderlyingSecurities.DefaultView[i].Row["INSTRUMENT_NAME"].ToString();
                    DateTime dtTemp = new DateTime();
                    if (instName != "EQUITY" && DateTime.TryParse(dtUnderlyingSecurities.DefaultView[i].Row["EXPIRY_DATE"].ToString(), out dtTemp))
                    {
                        // A parsed expiry is written as day, three-letter month and four-digit
                        // year, in upper case.
                        expiryDate = (Convert.ToDateTime(dtUnderlyingSecurities.DefaultView[i].Row["EXPIRY_DATE"].ToString())).ToString("dd MMM yyyy").ToUpper();
                    }

                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instName.Trim()) && clsBALCommon.gobjclsVariable.coll_OPTIONS[instName.Trim()] == true)
                    {
                        optType = dtUnderlyingSecurities.DefaultView[i].Row["OPTION_TYPE"].ToString();
                        strkPrice = dtUnderlyingSecurities.DefaultView[i].Row["STRIKE_PRICE"].ToString();
                    }
                    // Currency rows are added without expiry, option type or strike.
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(instName) && clsBALCommon.gobjclsVariable.GetSegment[instName] == "C")
                    {
                        expiryDate = "";
                        optType = "";
                        strkPrice = "";
                    }
                    strMktType = "NL";

                    PopulateMKTWatchForUnderlyingSecurities(exchDerId, exchSecurityID, tokenName, strkPrice, expiryDate,
                                                    optType, instName, strMktType);
                    // In Streamer mode each added row is also queued for group subscription.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer)
                    {
                        BCastQ.EnqueBCast(new BcastEntry { exchId = exchDerId, Token = exchSecurityID, SecId = instName });
                    }
                    // Called after every single add.
                    mwControl1.MWBcastHandling();
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "launch double Click", "after sorting and population finished " + DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt"), null, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.FROMFRONT);
                // Stored after the loop, together with how many rows were added.
                mwControl1.DvUnderlyingSecurities = dtUnderlyingSecurities;
                mwControl1.KeyStartcount = intLoopCount;

                mwControl1.ResumeLayoutMarketWatch();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "frmMarketWatch", "AddUnderlyingSecuritiesToMktWtch", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        #endregion AddUnderlyingSecuritiesToMktWtch
        #region PopulateMKTWatchForUnderlyingSecurities
        private delegate void _AvoidCrossThreading(string exchID, string exchSecurityID, string securityName, string strikePrice,
                                       string ExpDate, string optionType, string instrumentType, string mktType);
        /// <summary>
        /// If called off the UI thread, the call is re-sent to it through Invoke with the same
        /// arguments and this call returns; on the UI thread the row is added directly. There is no
        /// exception handling here.
        /// </summary>
        public void PopulateMKTWatchForUnderlyingSecurities(string exchID, string exchSecurityID, string securityName, string strikePrice,
                                       string ExpDate, string optionType, string instrumentType, string mktType)
        {
            
            if (this.InvokeRequired)
            {
                this.Invoke(new _AvoidCrossThreading(PopulateMKTWatchForUnderlyingSecurities), new object[] { exchID, exchSecurityID, securityName, strikePrice, ExpDate, optionType, instrumentType, mktType });
                return;
            }
            mwControl1.AddDetailsForUnderlyingSecurities(exchID, exchSecurityID, securityName, strikePrice, ExpDate, optionType, instrumentType, mktType);
        }
        #endregion
        #endregion
        #region MarketWatch SpreadUnderlying
        #region PopulateMKTWatchForSpreadUnderlyingSecurities
        /// <summary>
        /// Same marshalling as the method above. It also queues the token in Streamer mode and
        /// registers it with the broadcast layer for the listed organisation codes.
        /// </summary>
        public void PopulateMKTWatchForSpreadUnderlyingSecurities(string exchID, string exchSecurityID, string securityName, string strikePrice,
                                       string ExpDate, string optionType, string instrumentType, string mktType)
        {
            try
            {
                // Same UI-thread marshalling as the method above; the body below then runs once,
                // on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new _AvoidCrossThreading(PopulateMKTWatchForSpreadUnderlyingSecurities), new object[] { exchID, exchSecurityID, securityName, strikePrice, ExpDate, optionType, instrumentType, mktType });
                    return;
                }
                if (clsConstantsEnums.EnumBCastMode.Streamer.Equals(clsVariables.RegistryBCastMode))
                {
                    BCastQ.EnqueBCast(new BcastEntry { exchId = exchID, Token = exchSecurityID, SecId = instrumentType });
                }
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    mobjBroadcastSocketLayer.AddTokenIdToBcast(exchID, exchSecurityID, instrumentType);
                }
                //Populate market Watch
                mwControl1.AddDetailsForUnderlyingSecurities(exchID, exchSecurityID, securityName, strikePrice, ExpDate, optionType, instrumentType, mktType);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "PopulateMKTWatchForSpreadUnderlyingSecurities", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        #endregion PopulateMKTWatchForSpreadUnderlyingSecurities
        #region SubscribeTokens
        /// <summary>
        /// Takes a DataTable passed as object and registers each row of its default view with the
        /// broadcast layer. Only exchange, security id and instrument name reach the subscribe
        /// call. A failure on one row stops the loop and is logged.
        /// </summary>
        private void SubscribeTokens(object dtSec)
        {
            string exchID = string.Empty, expiryDate = string.Empty, exchSecurityID = string.Empty, optType = string.Empty;
            string instName = string.Empty, tokenName = string.Empty, strkPrice = string.Empty, optionTyp = string.Empty;
            int intLoopCount = 0;
            DataTable dtlocal = (DataTable)dtSec;
            try
            {
                intLoopCount = dtlocal.DefaultView.Count;
                for (int i = 0; i < intLoopCount; i++)
                {
                    exchID = dtlocal.DefaultView[i].Row["SEM_EXM_EXCH_ID"].ToString();
                    exchSecurityID = dtlocal.DefaultView[i].Row["SEM_EXCH_SECURITY_ID"].ToString();
                    tokenName = dtlocal.DefaultView[i].Row["SYMBOL"].ToString();
                    instName = dtlocal.DefaultView[i].Row["INSTRUMENT_NAME"].ToString();
                    DateTime dtTemp = new DateTime();
                    if (instName != "EQUITY" && DateTime.TryParse(dtlocal.DefaultView[i].Row["EXPIRY_DATE"].ToString(), out dtTemp))
                    {
                        expiryDate = (Convert.ToDateTime(dtlocal.DefaultView[i].Row["EXPIRY_DATE"].ToString())).ToString("dd MMM yyyy").ToUpper();
                    }

                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instName.Trim()) && clsBALCommon.gobjclsVariable.coll_OPTIONS[instName.Trim()] == true)
                    {
                        optType = dtlocal.DefaultView[i].Row["OPTION_TYPE"].ToString();
                        strkPrice = dtlocal.DefaultView[i].Row["STRIKE_PRICE"].ToString();
                    }
                    SubscribeMKTWatchForUnderlyingSecurities(exchID, exchSecurityID, instName);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "SubscribeTokens", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        #endregion SubscribeTokens
        #region SubscribeMKTWatchForUnderlyingSecurities
        /// <summary>
        /// Thin wrapper that registers one token with the broadcast layer and logs any failure.
        /// </summary>
        public void SubscribeMKTWatchForUnderlyingSecurities(string exchID, string exchSecurityID,
                                                            string instrumentType)
        {
            try
            {
                mobjBroadcastSocketLayer.AddTokenIdToBcast(exchID, exchSecurityID, instrumentType);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "frmMarketWatch", "frmMarketWatch_SubscribeMKTWatchForUnderlyingSecurities", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        #endregion SubscribeMKTWatchForUnderlyingSecurities
        #endregion
        #region  Activating The MarketWatch
        /// <summary>
        /// Marks the market watch as the active form kind and stores this form as the active form.
        /// </summary>
        private void frmMarketWatch_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.Activatform(clsConstantsEnums.EnumActiveFom.MARKETWATCH);
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        /// <summary>
        /// Only marks the market watch as the active form kind.
        /// </summary>
        private void mwControl1_Click(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.Activatform(clsConstantsEnums.EnumActiveFom.MARKETWATCH);
        }

        private void mwControl1_MWCellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            clsBALCommon.gobjclsFunction.Activatform(clsConstantsEnums.EnumActiveFom.MARKETWATCH);
        }
        #endregion
        #region frmMarketWatch_FormClosing
        /// <summary>
        /// Reverses the constructor's MWKeyDown hook and the twelve SubscibeEvents hooks. Removing
        /// with a new delegate works because delegates compare equal when target and method match.
        /// The broadcast layer must be the same object that was hooked.
        /// </summary>
        public void UnsubscribeEvents()
        {
            #region UnSubscribe Broadcast
            mwControl1.MWKeyDown -= new KeyEventHandler(mwControl1_MWKeyDown);
            mobjBroadcastSocketLayer.OnMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMBPBcastArrival);
            mobjBroadcastSocketLayer.OnMKTPICBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTPICBcastArrival);
            mobjBroadcastSocketLayer.OnTouchLineBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_TOUCH_LINE_BCAST_EventHandler(mobjBroadcastSocketLayer_OnTouchLineBcastArrival);
            mobjBroadcastSocketLayer.OnSpreadMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(mobjBroadcastSocketLayer_OnSpreadMBPBcastArrival);
            mobjBroadcastSocketLayer.OnOpenInterestBcastArrival -= new clsBcastHandlerLayer.TC_DRV_OPEN_INTEREST_BCAST_EventHandler(mobjBroadcastSocketLayer_OnOpenInterestBcastArrival);
            mobjBroadcastSocketLayer.OnMKTWatchBcastArrival -= new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBcastArrival);
            mobjBroadcastSocketLayer.OnMKTWatchBSEBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MKTPIC_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival);
            mobjBroadcastSocketLayer.OnMBPAssetBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMBPBcastAssetArrival);
            mobjBroadcastSocketLayer.OnMKTWatchCdxBcastArrival -= new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival);
            mobjBroadcastSocketLayer.OnOpenInterestDrvBcastArrival -= new clsBcastHandlerLayer.TC_DRV_MKT_MVMT_OPEN_INTEREST_BCAST_EventHandler(mobjBroadcastSocketLayer_OnOpenInterestDrvBcastArrival);
            mobjBroadcastSocketLayer.OnOpenInterestCdxBcastArrival -= new clsBcastHandlerLayer.TC_CDX_MKT_MVMT_OPEN_INTEREST_BCAST_EventHandler(mobjBroadcastSocketLayer_OnOpenInterestCdxBcastArrival);
            mobjBroadcastSocketLayer.OnCDXSpreadMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(mobjBroadcastSocketLayer_OnCDXSpreadMBPBcastArrival);
            #endregion
        }

        #endregion
        #region  SetPosition CheckingForm Positions
        /// <summary>
        /// Places the form at top left through SetPosition, then sets height 450 and resets the
        /// shared left offset to 0.
        /// </summary>
        public void SetMktWatchPosition()
        {
            try
            {
                SetPosition();
                this.Height = 450;

                clsBALCommon.gobjclsVariable.activeFrmLeft = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ADMIN, ex);
            }
        }

        /// <summary>
        /// Only the computed left is applied; _top is computed but the form's top is left as is.
        /// </summary>
        private void SetPosition()
        {
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height,
                clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.TOP_LEFT, clsBALCommon.gobjclsVariable.activeFrmLeft,
                out _top, out _left);
            this.Left = _left;

        }

        /// <summary>
        /// Asks for a file name in the login's market watch folder and saves the grid layout there,
        /// but only when the active MDI child is a registered market watch.
        /// </summary>
        private void Save()
        {
            try
            {
                System.Windows.Forms.Form objClosebutton = clsMain.gobjFrmMdi.ActiveMdiChild;
                string directory = clsBALCommon.gobjclsVariable.ApplicationMktWtchDirectory + @"\" + clsBALCommon.gobjclsVariable.LoginID;
                System.IO.Directory.CreateDirectory(directory);

                _sfdmarketWatch = new SaveFileDialog();
                _sfdmarketWatch.AddExtension = true;
                _sfdmarketWatch.InitialDirectory = directory;
                _sfdmarketWatch.RestoreDirectory = true;
                _sfdmarketWatch.Title = "Save MarketWatch";
                _sfdmarketWatch.ValidateNames = true;
                DialogResult result = _sfdmarketWatch.ShowDialog();
                if (result == DialogResult.OK)
                {
                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objClosebutton))
                    {
                        // The dialog returns a full path, and Path.Combine keeps a rooted second
                        // argument, so the file is that path with ".xml" added.
                        string filePath = Path.Combine(directory, _sfdmarketWatch.FileName + ".xml");
                        mwControl1.SaveConfig(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ADMIN, ex);
            }
        }
        /// <summary>
        /// Saves the layout under a new name and renames the screen to match. Both branches of the
        /// existence test show the same dialog and do the same work.
        /// </summary>
        public void Save1()
        {
            try
            {
                string saveFile = string.Empty;
                string OldMarkWatchName = string.Empty;
                System.Windows.Forms.Form objClosebutton = clsMain.gobjFrmMdi.ActiveMdiChild;
                string directory = clsBALCommon.gobjclsVariable.ApplicationMktWtchDirectory + @"\" + clsBALCommon.gobjclsVariable.LoginID;
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // The current title is the key in the shared collection and the name of any
                // existing save file.
                OldMarkWatchName = this.Text;
                if (File.Exists(directory + "\\" + OldMarkWatchName + ".xml"))
                {
                    sldSave = new SaveFileDialog();
                    sldSave.Filter = "(*.xml)|*.xml";
                    sldSave.RestoreDirectory = true;
                    sldSave.InitialDirectory = Path.GetFullPath(clsBALCommon.gobjclsVariable.ApplicationMktWtchDirectory + @"\" + clsBALCommon.gobjclsVariable.LoginID);
                    sldSave.FileName = string.Empty;
                    if (sldSave.ShowDialog() == DialogResult.OK)
                    {
                        string NMarkWatchName = string.Empty;
                        saveFile = sldSave.FileName;

                        NMarkWatchName = System.IO.Path.GetFileNameWithoutExtension(saveFile);

                        // InStr returns 0 when the text is absent; the test runs on the whole
                        // path, case-insensitively, and any path containing "MarketWatch" is
                        // refused.
                        if (Strings.InStr(saveFile, "MarketWatch", Microsoft.VisualBasic.CompareMethod.Text) == 0)
                        {
                            mwControl1.SaveConfig(saveFile);
                            NMarkWatchName = System.IO.Path.GetFileNameWithoutExtension(saveFile);
                            this.Text = NMarkWatchName;
                            clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Remove(OldMarkWatchName);
                            // The collection is re-keyed from the old title to the new file name,
                            // with the active MDI child as the value.
                            clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Add(NMarkWatchName, objClosebutton);

                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Enter another filename", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // A refused name shows a warning and reopens the dialog by calling
                            // Save1 again; cancelling that dialog ends the chain.
                            Save1();
                        }
                    }
                }
                else
                {
                    sldSave = new SaveFileDialog();
                    sldSave.Filter = "(*.xml)|*.xml";
                    sldSave.RestoreDirectory = true;
                    sldSave.InitialDirectory = Path.GetFullPath(clsBALCommon.gobjclsVariable.ApplicationMktWtchDirectory + @"\" + clsBALCommon.gobjclsVariable.LoginID);
                    sldSave.FileName = string.Empty;
                    if (sldSave.ShowDialog() == DialogResult.OK)
                    {
                        string NMarkWatchName = string.Empty;
                        saveFile = sldSave.FileName;
                        NMarkWatchName = System.IO.Path.GetFileNameWithoutExtension(saveFile);

                        if (Strings.InStr(saveFile, "MarketWatch", Microsoft.VisualBasic.CompareMethod.Text) == 0)
                        {
                            mwControl1.SaveConfig(saveFile);
                            NMarkWatchName = System.IO.Path.GetFileNameWithoutExtension(saveFile);
                            this.Text = NMarkWatchName;
                            clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Remove(OldMarkWatchName);
                            clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Add(NMarkWatchName, objClosebutton);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Enter another filename", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Save1();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ADMIN, ex);
            }
        }

        /// <summary>
        /// Cleans up when the form closes. During MDI shutdown only events are unhooked. Otherwise,
        /// with an empty grid the form is dropped from the collection and unhooked; with rows,
        /// ordinary screens get M2M cleanup and a save prompt, contracts screens skip both, and
        /// each path unsubscribes its tokens by broadcast mode.
        /// </summary>
        private void frmMarketWatch_FormClosed(object sender, FormClosedEventArgs e)
        {
            string strRsltMessageBox = string.Empty;
            try
            {
                // While the MDI is closing the collection is left untouched.
                if (!clsBALCommon.gobjclsVariable.IsMdiClosing)
                {
                    // The row count is read from the MDI's current market watch, not necessarily
                    // this form.
                    if (clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetNonEmptyRows() != 0)
                    {
                        // Any title containing "Contracts" takes the else branch below, with no
                        // save prompt.
                        if (!this.Text.Contains("Contracts"))
                        {
                            #region newcode
                            // Removes this screen's entries from dictM2MValuesMktWatch, reading
                            // the grid of the form registered under this title.
                            if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(this.Text))
                            {
                                clsMain.gobjFrmMdi.gobjMarketWatch = (frmMarketWatch)clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[this.Text];
                                for (int rowIndex = 0; rowIndex <= clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.NonEmptyRowCount - 1; rowIndex++)
                                {
                                    string TokenId = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.Cells[rowIndex, clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].Index].Text;
                                    if (TokenId != string.Empty)
                                    {
                                        string TokenExcSecId = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.Cells[rowIndex, clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].Text;
                                        string Instrument = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.Cells[rowIndex, clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.Columns[HeaderTags.INSTRUMENT_TYPE.ToString()].Index].Text;

                                        string TokenSecName = string.Empty;
                                        if (clsBALCommon.gobjclsVariable.GetSegment[Instrument] == "E")
                                        {
                                            TokenSecName = (clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.Cells[rowIndex, clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.Columns[HeaderTags.SECURITY_NAME.ToString()].Index].Value).ToString();
                                        }
                                        else
                                        {
                                            TokenSecName = TokenExcSecId;
                                        }
                                        // Key is the exchange id cell, plus the segment code, plus
                                        // the security name for segment E or the security id
                                        // otherwise; for example "NSE" + "E" + a name.
                                        if (clsVariables.dictM2MValuesMktWatch.ContainsKey(TokenId + clsBALCommon.gobjclsVariable.GetSegment[Instrument] + TokenSecName))
                                        {
                                            clsVariables.dictM2MValuesMktWatch.Remove(TokenId + clsBALCommon.gobjclsVariable.GetSegment[Instrument] + TokenSecName);
                                        }
                                    }
                                }
                            }
                            #endregion
                            // Only results 1 and 2 run cleanup; 1 saves first.
                            switch (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you Want To Save Market Watch", MessageBoxIcon.Question))
                            {
                                case 1:
                                    // Save1 runs before cleanup because it can rename the form and
                                    // re-key the collection; the Remove(this.Text) calls below
                                    // then use the new title.
                                    Save1();
                                    // DEFAULT and INSTRUMENTTYPE modes unsubscribe through the MDI
                                    // streamer. Streamer mode instead queues one "DEL" entry per row.
                                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.DEFAULT
                                        || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.INSTRUMENTTYPE) // If Registry=DEFUALT unsubscribe!!
                                    {
                                        clsMain.gobjFrmMdi.RemoveScripsfromMktWatch(this.Text);
                                        clsMain.gobjFrmMdi.SendStreamerUnRequest();
                                    }
                                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(this.Text.ToString()))
                                    {
                                        var mktWtchSnapShot = new MarketWatchSnapShot();
                                        clsMain.gobjFrmMdi.gobjMarketWatch = (frmMarketWatch)clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[this.Text.ToString()];
                                        if (clsConstantsEnums.EnumBCastMode.Streamer.Equals(clsVariables.RegistryBCastMode))
                                        {
                                            // In Streamer mode one "DEL" entry is queued per row
                                            // that has an instrument type and a security id, with
                                            // each value trimmed.
                                            for (int rowIndex = 0; rowIndex <= clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.NonEmptyRowCount - 1; rowIndex++)
                                            {
                                                mktWtchSnapShot = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(rowIndex);
                                                if (mktWtchSnapShot.InstrumentType != null && mktWtchSnapShot.InstrumentType.ToString() != "" && mktWtchSnapShot.SecurityID.ToString() != "")
                                                {
                                                    BCastQ.EnqueBCast(new BcastEntry
                                                    {
                                                        exchId = mktWtchSnapShot.ExchID.ToString().Trim(),
                                                        Token = mktWtchSnapShot.SecurityID.ToString().Trim(),
                                                        SecId = mktWtchSnapShot.InstrumentType.ToString().Trim(),
                                                        AddDel = "DEL"
                                                    });
                                                }
                                            }
                                        }
                                    }

                                    // The form leaves the collection only after its rows were read
                                    // for the DEL entries above.
                                    clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Remove(this.Text);
                                    UnsubscribeEvents();
                                    break;
                                // Same cleanup as case 1, without saving.
                                case 2:
                                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.DEFAULT
                                        || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.INSTRUMENTTYPE) // If Registry=DEFUALT unsubscribe!!
                                    {
                                        clsMain.gobjFrmMdi.RemoveScripsfromMktWatch(this.Text);
                                        clsMain.gobjFrmMdi.SendStreamerUnRequest();
                                    }
                                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(this.Text.ToString()))
                                    {
                                        var mktWtchSnapShot = new MarketWatchSnapShot();
                                        clsMain.gobjFrmMdi.gobjMarketWatch = (frmMarketWatch)clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[this.Text.ToString()];
                                        if (clsConstantsEnums.EnumBCastMode.Streamer.Equals(clsVariables.RegistryBCastMode))
                                        {
                                            for (int rowIndex = 0; rowIndex <= clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.NonEmptyRowCount - 1; rowIndex++)
                                            {
                                                mktWtchSnapShot = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(rowIndex);
                                                if (mktWtchSnapShot.InstrumentType != null && mktWtchSnapShot.InstrumentType.ToString() != "" && mktWtchSnapShot.SecurityID.ToString() != "")
                                                {
                                                    BCastQ.EnqueBCast(new BcastEntry
                                                    {
                                                        exchId = mktWtchSnapShot.ExchID.ToString().Trim(),
                                                        Token = mktWtchSnapShot.SecurityID.ToString().Trim(),
                                                        SecId = mktWtchSnapShot.InstrumentType.ToString().Trim(),
                                                        AddDel = "DEL"
                                                    });
                                                }
                                            }
                                        }
                                    }

                                    clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Remove(this.Text);
                                    UnsubscribeEvents();
                                    break;
                            }

                        }
                        else
                        {
                            // Contracts screens unsubscribe without a save prompt; the DEL
                            // queueing is the same as above.
                            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.DEFAULT
                                  || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.INSTRUMENTTYPE) // If Registry=DEFUALT unsubscribe!!
                            {
                                clsMain.gobjFrmMdi.RemoveScripsfromMktWatch(this.Text);
                                clsMain.gobjFrmMdi.SendStreamerUnRequest();
                            }
                            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer)
                            {
                                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(this.Text.ToString()))
                                {
                                    var mktWtchSnapShot = new MarketWatchSnapShot();
                                    clsMain.gobjFrmMdi.gobjMarketWatch = (frmMarketWatch)clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[this.Text.ToString()];
                                    for (int rowIndex = 0; rowIndex <= clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.NonEmptyRowCount - 1; rowIndex++)
                                    {
                                        mktWtchSnapShot = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(rowIndex);
                                        if (mktWtchSnapShot.InstrumentType != null && mktWtchSnapShot.InstrumentType.ToString() != "" && mktWtchSnapShot.SecurityID.ToString() != "")
                                        {
                                            BCastQ.EnqueBCast(new BcastEntry
                                            {
                                                exchId = mktWtchSnapShot.ExchID.ToString().Trim(),
                                                Token = mktWtchSnapShot.SecurityID.ToString().Trim(),
                                                SecId = mktWtchSnapShot.InstrumentType.ToString().Trim(),
                                                AddDel = "DEL"
                                            });
                                        }
                                    }
                                }
                            }
                            clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Remove(this.Text);
                            UnsubscribeEvents();

                        }
                    }
                    else
                    {
                        // Empty grid: nothing to unsubscribe, so the form is only dropped and
                        // unhooked.
                        clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Remove(this.Text);
                        UnsubscribeEvents();
                    }
                }
                else
                {
                    // During MDI shutdown events are still unhooked so the broadcast layer stops
                    // calling this form.
                    UnsubscribeEvents();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "frmMarketWatch", "frmMarketWatch_FormClosed", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        #endregion
        #region Navigational Buttons Functions
        private void chkBlockPopup_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This and the menu handlers that follow forward to the matching MDI handler, passing
        /// sender and arguments unchanged.
        /// </summary>
        private void mnuAddModifySecurity_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.mnuAddModSecurity_Click(sender, e);
        }

        private void mnuAddMultipleSecurities_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.mnuAddMultipleSecurities_Click(sender, e);
        }

        private void mnuDepthBar_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.mnuDepthBar_Click(sender, e);
        }

        private void mnuDepthChain_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.mnuDepthChain_Click(sender, e);
        }

        private void mnuCumulativeMBP_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.mnuCumMBP_Click(sender, e);
        }

        private void mnuConsolidatedMBP_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.mnuConsolMBP_Click(sender, e);
        }

        private void mnuRename_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.mnuRenameScreen_Click(sender, e);
        }

        private void mnuCustomiseScreen_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.mnuCustomizeMarketWatch_Click(sender, e);
        }

        private void mnuAddNewScreen_Click(object sender, EventArgs e)
        {
            // The flag is set before the MDI call so NewMarketWatchScreen can tell the request
            // came from a market watch menu.
            clsVariables.fromMktWtchNewScreen = true;
            clsMain.gobjFrmMdi.NewMarketWatchScreen();
        }

        private void mnuCloseScreen_Click(object sender, EventArgs e)
        {
            // Closing runs frmMarketWatch_FormClosed, which does the unsubscribe and save prompt.
            this.Close();
        }

        #region frmMarketWatch_mnuDropSecurity_Click

        /// <summary>
        /// Deletes the current row of the active MDI child, which need not be this form. With no
        /// active child, the call fails inside the try and is logged.
        /// </summary>
        private void mnuDropSecurity_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Form objActivefrm = clsMain.gobjFrmMdi.ActiveMdiChild;
                if (objActivefrm.GetType() == typeof(frmMarketWatch))
                {
                    MarketWatchSnapShot sscurrdetails = ((frmMarketWatch)objActivefrm).mwControl1.GetDetailsOfCurrentRow();
                    // A row with an empty or null security name counts as no selection and gets a
                    // message instead.
                    if (sscurrdetails.SecurityName != string.Empty && sscurrdetails.SecurityName != null)
                    {
                        ((frmMarketWatch)objActivefrm).mwControl1.DeleteRow();
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select a Valid Row", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "frmMarketWatch", "mnuDropSecurity_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        #endregion



        #region "frmMarketWatch_mnuAddToExcel_Click"
        /// <summary>
        /// Exports the active child's grid to an .xls file chosen by the user. Cancel returns at
        /// once. Report title, author and date come from the login and the configured date format,
        /// and a result message follows the export.
        /// </summary>
        private void mnuAddToExcel_Click(object sender, EventArgs e)
        {


            try
            {
                Form objActivefrm = clsMain.gobjFrmMdi.ActiveMdiChild;
                String strFileName = string.Empty;

                SaveFileDialog var = new SaveFileDialog();
                var.Filter = "xls(*.xls)|*.xls";
                var.FileName = this.Text;

                if (var.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                strFileName = var.FileName;

                RaldeVia.MiraVex.ExcelExportInfo strExcelDataDump = new RaldeVia.MiraVex.ExcelExportInfo();
                strExcelDataDump.SheetName = this.Text;
                strExcelDataDump.Title = clsBALCommon.gobjclsLogin.CompanyName;
                strExcelDataDump.SubTitle = this.Text;
                // The date uses the configured pattern with invariant culture, so month names do
                // not follow the user's locale.
                strExcelDataDump.ReportDate = DateTime.Now.ToString(clsBALCommon.gobjclsVariable.TwsDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
                strExcelDataDump.ReportAuthor = clsBALCommon.gobjclsVariable.LoginID;

                strExcelDataDump.DataHeader = strExcelDataDump.SheetName;
                strExcelDataDump.BolMktWatch = true;

                // The grid is read from the active MDI child, while sheet name and subtitle come
                // from this form's title.
                strExcelDataDump.dtData = clsBALCommon.gobjclsFunction.GetDataTableFromMktWatch(((frmMarketWatch)
                                           objActivefrm).mwControl1.GetSheet());
                bool IsFileSave = clsBALCommon.gobjclsFunction.ExportToExcel(strExcelDataDump, var.FileName);

                if (IsFileSave)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("File saved successfully", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("File save unsuccessful", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (IsFileSave == true)
                {
                    // After a successful save, the parent folder's DirectoryInfo is created and
                    // refreshed 26 times, for i from 0 to 25.
                    for (Int16 i = 0; i <= 25; i++)
                    {
                        // InStrRev gives the 1-based position of the last backslash; subtracting
                        // one gives the folder length. For "D\f.xls" that is 2 - 1 = 1, giving
                        // "D".
                        DirectoryInfo df = new DirectoryInfo(strFileName.Substring(0, Strings.InStrRev(strFileName, "\\", -1, Microsoft.VisualBasic.CompareMethod.Binary) - 1));
                        df.Refresh();
                    }
                }
                strExcelDataDump.BolMktWatch = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "frmMarketWatch", "frmMarketWatch_mnuAddToExcel_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }
        #endregion
        #region mnuSimultaneousOrderEntryAcrossExch_Click
        /// <summary>
        /// The flag is true only for the duration of the call, so OpenSimultaneousOrderEntry can
        /// read it and nothing later sees it set.
        /// </summary>
        private void mnuSimultaneousOrderEntryAcrossExch_Click(object sender, EventArgs e)
        {
            clsVariables.fromMktWtSimultaneousAcrossExch = true;
            clsMain.gobjFrmMdi.OpenSimultaneousOrderEntry();
            clsVariables.fromMktWtSimultaneousAcrossExch = false;
        }
        #endregion mnuSimultaneousOrderEntryAcrossExch_Click
        #region mnuSimultaneousOrderEntrySameExch_Click
        private void mnuSimultaneousOrderEntrySameExch_Click(object sender, EventArgs e)
        {
            clsVariables.fromMktWtSimultaneousSameExch = true;
            clsMain.gobjFrmMdi.OpenSimultaneousOrderEntry();
            clsVariables.fromMktWtSimultaneousSameExch = false;
        }
        #endregion mnuSimultaneousOrderEntrySameExch_Click
        /// <summary>
        /// Enabled only when alerts are on; see EnableAlert.
        /// </summary>
        private void mnuSetAlert_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.mnuSetAlert_Click(sender, e);
        }
        private void mnuAddToShowTicker_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Under Development", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void mnuMWBasedOrderEntry_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Under Development", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void mnuRepositionMW_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Under Development", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion
        #region frmMarketWatch_Mnu_Market_Movement_Click
        /// <summary>
        /// This item and the Security Movement item both open the same market movement screen.
        /// </summary>
        private void mnuCharting_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.mnuMarketMovement_Click(sender, e);

        }

        private void mnuSecurityMovement_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.mnuMarketMovement_Click(sender, e);
        }
        #endregion
        #region KeyPress Event of Marketwatch to Show Security Lists, SecurityDetails & Query Forms
        private void frmMarketWatch_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void mwControl1_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion
        #region mnuEnableToolTip_Click

        /// <summary>
        /// Toggles tooltips by the item's current text. Enabling first records the form position on
        /// the control; disabling also hides an open tooltip window.
        /// </summary>
        private void mnuEnableToolTip_Click(object sender, EventArgs e)
        {
            if (mnuEnableToolTip.Text == "EnableTooltip")
            {
                mwControl1.Top1 = this.Top;
                mwControl1.Left1 = this.Left;
                mwControl1.ShowToolTip = true;
                mnuEnableToolTip.Text = "DisableTooltip";
            }
            else if (mnuEnableToolTip.Text == "DisableTooltip")
            {
                mwControl1.ShowToolTip = false;
                if (mwControl1.gobjfrmToolTip != null)
                {
                    mwControl1.gobjfrmToolTip.Visible = false;
                }
                mnuEnableToolTip.Text = "EnableTooltip";
            }
        }
        #endregion
        #region frmMarketWatch_Move
        /// <summary>
        /// Keeps the control's copy of the form position current after each move.
        /// </summary>
        private void frmMarketWatch_Move(object sender, EventArgs e)
        {
            mwControl1.Top1 = this.Top;
            mwControl1.Left1 = this.Left;
        }
        #endregion




        #region frmMarketWatch_Mnu_Start_SpreadMktWatch_Tcp
        /// <summary>
        /// Builds and sends a spread market watch request to ORS. The security must hold two tokens
        /// joined by a dash; each is padded to 30 characters. Any failure, such as a missing dash,
        /// is logged and nothing is sent.
        /// </summary>
        public void Start_SpreadMktWatch_Tcp(string exch, string security, string mktTyp, string inst)
        {
            try
            {
                INT_MKT_WATCH_SPREAD_UPD_REQ IntSpreadMktwatchrq = new INT_MKT_WATCH_SPREAD_UPD_REQ();
                IntSpreadMktwatchrq.IntReqHeader.SeqNo = 1000;
                // Length comes from the marshalled size of the request struct.
                IntSpreadMktwatchrq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(IntSpreadMktwatchrq);
                // LoginID must be numeric; otherwise Convert.ToInt32 throws and the request is not
                // sent.
                IntSpreadMktwatchrq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);


                IntSpreadMktwatchrq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The exchange is padded to 24 characters in the header and to 4 in the body.
                IntSpreadMktwatchrq.IntReqHeader.ExcgId = exch.PadRight(24).ToCharArray();
                IntSpreadMktwatchrq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.ORS_TOF_MKTWATCH_UPD_SPREAD_REQ);
                IntSpreadMktwatchrq.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[inst.ToUpper()].PadRight(1).ToCharArray();
                IntSpreadMktwatchrq.exchid = exch.PadRight(4).ToCharArray();

                byte[] bytearry;
                // Splitting "1001-1002" gives "1001" and "1002"; text without a dash has no second
                // part and throws at the next line.
                string[] arrayeplit = security.Split(new Char[] { Convert.ToChar("-") });
                IntSpreadMktwatchrq.SecurityId1 = arrayeplit[0].PadRight(30).ToCharArray();
                IntSpreadMktwatchrq.SecurityId2 = arrayeplit[1].PadRight(30).ToCharArray();
                // Twiddle runs after every field is set and before RawSerialize turns the struct
                // into the bytes sent.
                IntSpreadMktwatchrq.Twiddle();
                bytearry = clsBALCommon.RawSerialize(IntSpreadMktwatchrq);
                clsMain.gobjFrmMdi.SendDataToOrs(bytearry);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ADMIN, ex);
            }
        }
        #endregion frmMarketWatch_Mnu_Start_SpreadMktWatch_Tcp
        #region frmMarketWatch_Mnu_Start_MktWatch_Tcp
        /// <summary>
        /// Builds and sends a single-security market watch request to ORS. Equity gets the equity
        /// transcode, segment C or F the FO currency transcode, and any other known segment the
        /// index transcode. Failures are logged.
        /// </summary>
        public void Start_MktWatch_Tcp(string exch, string security, string mktTyp, string inst)
        {
            try
            {
                INT_MKT_WATCH_UPD_REQ IntMktWactchrq = new INT_MKT_WATCH_UPD_REQ();
                IntMktWactchrq.IntReqHeader.SeqNo = 1000;
                IntMktWactchrq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(IntMktWactchrq);
                IntMktWactchrq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);


                IntMktWactchrq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                IntMktWactchrq.IntReqHeader.ExcgId = exch.PadRight(24).ToCharArray();
                // Equity requests choose their segment from the exchange flags rather than from
                // GetSegment.
                if (inst == "EQUITY")
                {
                    IntMktWactchrq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.ORS_TOF_MKTWATCH_UPD_EQ_REQ);
                    // With a derivatives segment on and the NSE flag off, equity goes out as
                    // segment D; in every other case it goes as E.
                    if (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true)
                    {
                        if (clsVariables.gblnNSE == false)
                        {
                            IntMktWactchrq.IntReqHeader.Segment = 'D'.ToString().PadRight(1).ToCharArray();
                        }
                        else
                        {
                            IntMktWactchrq.IntReqHeader.Segment = 'E'.ToString().PadRight(1).ToCharArray();
                        }
                    }
                    else
                    {
                        IntMktWactchrq.IntReqHeader.Segment = 'E'.ToString().PadRight(1).ToCharArray();
                    }

                    

                }
                else
                {
                    // An instrument missing from GetSegment keeps the default transcode, and the
                    // segment lookup below then decides whether the request is built.
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(inst))
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[inst] == "C" || clsBALCommon.gobjclsVariable.GetSegment[inst] == "F")
                        {
                            IntMktWactchrq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.ORS_TOF_MKTWATCH_UPD_FO_CURR_REQ);
                        }
                        else
                        {
                            IntMktWactchrq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.ORS_TOF_MKTWATCH_UPD_INDEX_REQ);
                        }
                    }
                    IntMktWactchrq.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[inst.ToUpper()].PadRight(1).ToCharArray();
                }

                IntMktWactchrq.exchid = exch.PadRight(4).ToCharArray();
                // Security is padded to 30 characters and market type to 5.
                IntMktWactchrq.SecurityId = security.PadRight(30).ToCharArray();
                IntMktWactchrq.MktType = mktTyp.PadRight(5).ToCharArray();
                IntMktWactchrq.Twiddle();
                byte[] bytearry = clsBALCommon.RawSerialize(IntMktWactchrq);
                clsMain.gobjFrmMdi.SendDataToOrs(bytearry);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ADMIN, ex);
            }
        }
        #endregion frmMarketWatch_Mnu_Start_MktWatch_Tcp
        /// <summary>
        /// Shows the shared security list for this market watch, creating it on first use. A row
        /// with a security prefills exchange, symbol and instrument type; an empty row uses
        /// defaults from the user's settings.
        /// </summary>
        private void ShowSecurityList(MarketWatchSnapShot mktSnapShot)
        {
            if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.MarketWatch;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent +=
                                new frmSecurityList.SetSecurityData(gobjfrmSecurityList_SetSecurityDataSent);
                if (mktSnapShot.SecurityID != "")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = mktSnapShot.ExchID;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = mktSnapShot.SecurityName;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = mktSnapShot.InstrumentType;
                }
                else
                {
                    // New list on an empty row: exchange "ALL" and an instrument type from
                    // UserSecList.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "ALL";
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = "";
                    // UserSecList maps as DERIVATIVE to FUTIDX, CURRENCY to FUTCUR, and anything
                    // else, EQUITY included, to EQUITY; an empty value also gives EQUITY.
                    if (clsBALCommon.gobjclsVariable.UserSecList != string.Empty)
                    {
                        if (clsBALCommon.gobjclsVariable.UserSecList != "EQUITY")
                        {
                            if (clsBALCommon.gobjclsVariable.UserSecList == "DERIVATIVE")
                            {
                                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "FUTIDX";
                            }
                            else if (clsBALCommon.gobjclsVariable.UserSecList == "CURRENCY")
                            {
                                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "FUTCUR"; //C
                            }
                            else
                            {
                                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                            }
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = clsBALCommon.gobjclsVariable.UserSecList;
                        }
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    }

                }
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.MarketWatch;
                // Removing before adding keeps exactly one copy of this form's handler on a reused
                // list.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -=
                                new frmSecurityList.SetSecurityData(gobjfrmSecurityList_SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent +=
                                new frmSecurityList.SetSecurityData(gobjfrmSecurityList_SetSecurityDataSent);
                if (mktSnapShot.SecurityID != "")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = mktSnapShot.ExchID;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = mktSnapShot.SecurityName;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = mktSnapShot.InstrumentType;
                }
                else
                {
                    if (clsBALCommon.gobjclsVariable.UserExchange != string.Empty)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = clsBALCommon.gobjclsVariable.UserExchange;
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = "";
                    if (clsBALCommon.gobjclsVariable.UserSecList != string.Empty)
                    {
                        if (clsBALCommon.gobjclsVariable.UserSecList == "DERIVATIVE")
                        {
                            clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "FUTIDX";
                        }
                        else if (clsBALCommon.gobjclsVariable.UserSecList == "CURRENCY")
                        {
                            clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "FUTCUR"; //C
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

                }
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                // A reused list is reloaded after Show so it picks up the new filters.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
            }
        }
        /// <summary>
        /// Adds the security picked in the list to this grid as market type "NL", then unhooks and
        /// hides the list, so it adds nothing more until ShowSecurityList wires it again.
        /// </summary>
        private void gobjfrmSecurityList_SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.MarketWatch)
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType != "EQUITY")
                    {
                        // The expiry is reparsed and written back as day-month-year in upper case;
                        // a failed parse leaves the default DateTime, which is formatted the same
                        // way.
                        DateTime dDate; DateTime.TryParse(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry, out dDate);
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = dDate.ToString("dd-MMM-yyyy").ToUpper();
                        // Options keep strike and option type; futures are added with both blank,
                        // and equity also with a blank expiry.
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType.Trim()] == true)
                        {
                            PopulateMKTWatch(clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange, clsMain.gobjFrmMdi.gobjfrmSecurityList.ExchSecId,
                                             clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol, clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice,
                                             clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry, clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType,
                                             clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType, "NL");
                        }
                        else
                        {
                            PopulateMKTWatch(clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange, clsMain.gobjFrmMdi.gobjfrmSecurityList.ExchSecId,
                                            clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol, "",
                                            clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry, "",
                                            clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType, "NL");
                        }
                    }
                    else
                    {
                        PopulateMKTWatch(clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange, clsMain.gobjFrmMdi.gobjfrmSecurityList.ExchSecId,
                                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol, "",
                                        "", "", clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType, "NL");
                    }
                    // Called once after the add.
                    mwControl1.MWBcastHandling();

                    // Unhooking here makes each selection apply to one form only.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -=
                                new frmSecurityList.SetSecurityData(gobjfrmSecurityList_SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                }
            }
        }

        /// <summary>
        /// Only unhooks and hides the spread list; no row is added here.
        /// </summary>
        public void gobjfrmSpreadSecList_SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.MarketWatch)
            {
                if (clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.SetSecurityDataSent -=
                                new frmSpreadSecList.SetSecurityData(gobjfrmSpreadSecList_SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Hide();
                }
            }
        }
        /// <summary>
        /// Form-level key handling, active because KeyPreview is on. Alt+Z opens simultaneous order
        /// entry, Space re-requests data for the current row, Shift with F7, F8 or F12 opens lists,
        /// alerts, details or the pending order query, and F12 alone opens security info for
        /// equity. Errors are logged.
        /// </summary>
        private void frmMarketWatch_KeyUp(object sender, KeyEventArgs e)
        {
            MarketWatchSnapShot currSnapshot;

            string strInstrumentType, strSecurityName, strMktType, strExchange;
            string strInsForStreamer = string.Empty;
            string strSecForStreamer = string.Empty;
            int totaltokencounts = 0;
            byte[] sendData = null;
            mobjStreamerBCast = new clsStreamerBCast();
            try
            {
                // This check does not return, so the checks below still run for the same key.
                if (e.Alt && e.KeyCode == Keys.Z)
                {
                    clsMain.gobjFrmMdi.OpenSimultaneousOrderEntry();
                }
                // Space re-requests data for the current row. In DEFAULT and INSTRUMENTTYPE modes,
                // a token new to the spacebar collection goes through the same limit check as
                // PopulateMKTWatch. Streamer mode only sends the ORS request.
                if (e.KeyCode == Keys.Space)
                {
                    currSnapshot = mwControl1.GetDetailsOfCurrentRow();
                    // A row with a blank instrument type ends handling for every key below.
                    strInstrumentType = currSnapshot.InstrumentType.Trim();
                    if (strInstrumentType == "")
                    {
                        return;
                    }

                    // Equity and segment "C" rows send the name, others the security id, the same
                    // rule as SendMarketDataRequest.
                    if (currSnapshot.InstrumentType == "EQUITY" || clsBALCommon.gobjclsVariable.GetSegment[currSnapshot.InstrumentType] == "C")
                    {
                        strSecurityName = currSnapshot.SecurityName;
                    }
                    else
                    {
                        strSecurityName = currSnapshot.SecurityID;
                    }

                    strMktType = currSnapshot.MktType;
                    strExchange = (currSnapshot.ExchID).Trim();
                    strSecForStreamer = currSnapshot.SecurityID.Trim();
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.DEFAULT || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.INSTRUMENTTYPE)
                    {
                        strInsForStreamer = clsBALCommon.gobjclsVariable.GetSegment[strInstrumentType];
                        // DEFAULT and INSTRUMENTTYPE modes act only when the spacebar collection
                        // returns 1; any other value sends nothing in these modes.
                        if (mobjStreamerBCast.AddTokenToSpacebarColl(strExchange, strInsForStreamer, strSecForStreamer) == 1)
                        {
                            // A token new to the streamer collection is checked against the limit,
                            // the same rule and messages as PopulateMKTWatch.
                            if (mobjStreamerBCast.AddTokenToStreamerColl(strExchange, strInsForStreamer, strSecForStreamer) == 1)
                            {
                                totaltokencounts = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                                // Over the limit, the token is removed from both collections and
                                // handling ends.
                                if (totaltokencounts > clsVariables.SecuritiesAllowed)
                                {
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted." + Environment.NewLine + "Please unsubscribe(delete from market watch) some scrips to add new scrips. ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                        mobjStreamerBCast.RemoveTokenFromStreamerColl(strExchange, strInsForStreamer, strSecForStreamer);
                                        mobjStreamerBCast.RemoveTokenFromSpacebarColl(strExchange, strInsForStreamer, strSecForStreamer); // remove spacebar regunreg.

                                        return;
                                    }
                                }
                                //if mktyp is spread - send separate streamer reqs for tc_mdl and tc_mbp.
                                if (strMktType.Trim() == "SS")
                                {
                                    // Here the streamer registration goes before the ORS request,
                                    // the reverse of PopulateMKTWatch.
                                    sendData = mobjStreamerBCast.StreamerSPREADRegUnRegRequest(strExchange, strInsForStreamer, strSecForStreamer, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(sendData);
                                    Start_SpreadMktWatch_Tcp(strExchange, strSecurityName, strMktType, strInstrumentType);
                                }
                                else
                                {
                                    sendData = mobjStreamerBCast.StreamerRegUnRegRequest(strExchange, strInsForStreamer, strSecForStreamer, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(sendData);
                                    Start_MktWatch_Tcp(strExchange, strSecurityName, strMktType, strInstrumentType);
                                }
                                // Same warning band and at-limit messages as PopulateMKTWatch.
                                if (totaltokencounts >= clsVariables.gdSecRem && totaltokencounts < clsVariables.SecuritiesAllowed)
                                {
                                    {
                                        clsBALCommon.gobjclsVariable.gdSecBufferLeft = 0;
                                        clsBALCommon.gobjclsVariable.gdSecBufferLeft = clsVariables.SecuritiesAllowed - totaltokencounts;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Maximum number of scrips allowed for Market Data is " + clsVariables.SecuritiesAllowed.ToString() + ". You can subscribe for : " + clsBALCommon.gobjclsVariable.gdSecBufferLeft.ToString() + " more scrip(s) only. ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    }
                                }
                                if (totaltokencounts == clsVariables.SecuritiesAllowed)
                                {
                                    {
                                        clsBALCommon.gobjclsVariable.gdSecBufferLeft = 0;
                                        clsBALCommon.gobjclsVariable.gdSecBufferLeft = clsVariables.SecuritiesAllowed - totaltokencounts;
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("You have reached the maximum number of scrips allowed: " + clsVariables.SecuritiesAllowed.ToString() + " scrips." + Environment.NewLine + "Please unsubscribe(delete from market watch) some scrips to add new scrips. ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    }
                                }
                                // On ordinary screens the spacebar entry is dropped after the
                                // request, so the same row can be re-requested with Space later;
                                // contracts screens keep it.
                                if (!(this.Text.Contains("-Contracts")) && !(this.Text.Contains("-SpreadContracts")))
                                {
                                    mobjStreamerBCast.RemoveTokenFromSpacebarColl(strExchange, strInsForStreamer, strSecForStreamer); // remove spacebar regunreg.
                                }
                            }
                            else
                            {
                                // A token already in the streamer collection gets only the ORS
                                // request, and on ordinary screens it is removed from both
                                // collections afterwards.
                                if (strMktType != "SS")
                                {
                                    Start_MktWatch_Tcp(strExchange, strSecurityName, strMktType, strInstrumentType);
                                }
                                else
                                {
                                    Start_SpreadMktWatch_Tcp(strExchange, strSecurityName, strMktType, strInstrumentType);
                                }
                                if (!(this.Text.Contains("-Contracts")) && !(this.Text.Contains("-SpreadContracts")))
                                {
                                    mobjStreamerBCast.RemoveTokenFromStreamerColl(strExchange, strInsForStreamer, strSecForStreamer);
                                    mobjStreamerBCast.RemoveTokenFromSpacebarColl(strExchange, strInsForStreamer, strSecForStreamer);
                                }
                            }
                        }
                    }
                    // Streamer mode skips the collections and sends only the ORS request.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer)
                    {
                        if (strMktType != "SS")
                        {
                            Start_MktWatch_Tcp(strExchange, strSecurityName, strMktType, strInstrumentType);
                        }
                        else
                        {
                            Start_SpreadMktWatch_Tcp(strExchange, strSecurityName, strMktType, strInstrumentType);
                        }
                    }
                }

                // For each of F7, F8 and F12, either the event's key or the GetKeyState wrapper
                // returning -127 or -128 for that key code counts as pressed.
                if (e.Shift || e.KeyCode == Keys.ShiftKey)
                {
                    //F7 key
                    if (e.KeyCode == Keys.F7 || ((RaldeVia.MiraVex.clsFunctions.GetKeyState(0x76) == -127) || (RaldeVia.MiraVex.clsFunctions.GetKeyState(0x76) == -128)))
                    {
                        // F7 opens the spread list for "SS" rows and the normal security list
                        // otherwise.
                        currSnapshot = mwControl1.GetDetailsOfCurrentRow();
                        if (currSnapshot.MktType == "SS")
                        {
                            ShowSpreadSecurityList(currSnapshot);
                        }
                        else
                        {
                            ShowSecurityList(currSnapshot);
                        }
                    }
                    //F8 key
                    if (e.KeyCode == Keys.F8 || ((RaldeVia.MiraVex.clsFunctions.GetKeyState(0x77) == -127) || (RaldeVia.MiraVex.clsFunctions.GetKeyState(0x77) == -128)))
                    {
                        // F8 on an empty row opens the alert setup; on a filled row it opens
                        // security details.
                        currSnapshot = mwControl1.GetDetailsOfCurrentRow();
                        if (currSnapshot.SecurityID == "")
                        {
                            clsMain.gobjFrmMdi.ShowFrmAlertSet();
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.ShowSecDtlForm();
                        }
                    }
                    //F12 key
                    if (e.KeyCode == Keys.F12 || ((RaldeVia.MiraVex.clsFunctions.GetKeyState(0x7B) == -127) || (RaldeVia.MiraVex.clsFunctions.GetKeyState(0x7B) == -128)))
                    {
                        // The flag is set before opening the pending order query; an empty row
                        // then sets the query form's text colour to black.
                        clsVariables.ShiftF12Press = true;
                        clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.CLIENTPENDINGORDERSBOOK, "Pending Order Selection");
                        currSnapshot = mwControl1.GetDetailsOfCurrentRow();
                        if (currSnapshot.SecurityID == "")
                        {
                            clsMain.gobjFrmMdi._objfrmClientQuery.ForeColor = Color.Black;
                        }
                    }
                }

                //F12 key
                if (e.KeyCode == Keys.F12 && !e.Shift)
                {
                    // F12 without Shift opens security info only for equity rows; other filled
                    // rows get a message and empty rows nothing.
                    currSnapshot = mwControl1.GetDetailsOfCurrentRow();
                    if (currSnapshot.SecurityID != "" && currSnapshot.InstrumentType == "EQUITY")
                    {
                        clsMain.gobjFrmMdi.OpenSecInfo(currSnapshot);
                    }
                    else if (currSnapshot.SecurityID != "" && currSnapshot.InstrumentType != "EQUITY")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("This Facility is not available for Derivatives!!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ADMIN, ex);
            }
        }
        #endregion frmMarketWatch_KeyPress
        private void frmMarketWatch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void frmMarketWatch_DoubleClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs each time the grid menu opens. It enables the simultaneous order items only for
        /// eligible users on rows outside segments D and F, sets Set Alert visibility, and
        /// reapplies menu styling when the theme colour has changed.
        /// </summary>
        private void cmnuMarketWatch_Opening(object sender, CancelEventArgs e)
        {
            #region Simultaneous Enable/Disable on cmnu popup
            MarketWatchSnapShot mktsnpcurrdetails;
            // Eligible users are type T, or the operator user type when a client id is set; all
            // others get both items disabled.
            if ((clsVariables.gstrUserType == 'T'.ToString()) || (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString() && !string.IsNullOrEmpty(clsVariables.gstrClientId)))
            {
                mktsnpcurrdetails = mwControl1.GetDetailsOfCurrentRow();
                // On an empty row the two items keep whatever state they had from the last
                // opening.
                if (mktsnpcurrdetails.InstrumentType != string.Empty)
                {
                    if (clsBALCommon.gobjclsVariable.GetSegment[mktsnpcurrdetails.InstrumentType] == "D" || clsBALCommon.gobjclsVariable.GetSegment[mktsnpcurrdetails.InstrumentType] == "F")
                    {
                        this.mnuSimultaneousOrderEntryAcrossExch.Enabled = false;
                        this.mnuSimultaneousOrderEntrySameExch.Enabled = false;
                    }
                    else
                    {
                        this.mnuSimultaneousOrderEntryAcrossExch.Enabled = true;
                        this.mnuSimultaneousOrderEntrySameExch.Enabled = true;
                    }
                }
            }
            else
            {
                this.mnuSimultaneousOrderEntryAcrossExch.Enabled = false;
                this.mnuSimultaneousOrderEntrySameExch.Enabled = false;
            }
            #endregion
            if ((!clsVariables.gblnBSE && !clsVariables.gblnNSE && !clsVariables.gblnNSEDrv && !clsVariables.gblnBSEDrv && !clsVariables.gblnNSECdx && !clsVariables.gblnBSECdx && clsVariables.gblnBSEMF || clsVariables.gblnNSEMF))
            {
                mnuSetAlert.Visible = false;
            }


            // This user-type test runs after the exchange test above and sets Set Alert visibility
            // either way.
            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
            {
                mnuSetAlert.Visible = false;
            }
            else
            {
                mnuSetAlert.Visible = true;
            }

            // Styling stops at the first item that already has the theme colour. After
            // SetMenuColor at load that is the first item, so restyling happens only after a theme
            // change.
            foreach (System.Windows.Forms.ToolStripMenuItem item in cmnuMarketWatch.Items)
            {
                if (item.BackColor == clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor))
                {
                    // The return ends the whole handler, which is safe here because this loop is
                    // its last step.
                    return;
                }
                item.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                item.Font = new System.Drawing.Font("Verdana", 8, FontStyle.Regular);
                item.AutoSize = true;
                item.Padding = new Padding(0, -2, 0, -2);
            }
        }
        //Calling the timer to make reset the search Buffer after ,350 Milliseconds

        private void tmrSearchBufferReset_Tick(object sender, EventArgs e)
        {
            // Fires 350 ms after the last search key, since the key handler restarts the timer on
            // each key.
            mstrSearchBuffer = string.Empty;
        }

        /// <summary>
        /// Moves the active row to the index equal to the non-empty row count; with 12 filled rows
        /// that is row 12.
        /// </summary>
        public void SetNextSecurityRow()
        {
            int nextRow = mwControl1.fpMainSheet.NonEmptyRowCount;
            mwControl1.fpMainSheet.ActiveRowIndex = nextRow;
        }

        private void cmnuMarketWatch_MouseLeave(object sender, EventArgs e)
        {
            // Hides the grid menu as soon as the mouse leaves it.
            cmnuMarketWatch.Visible = false;
        }

        private delegate void _work(object sender, DoWorkEventArgs e);

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// Passes the control's streamer bytes straight to the MDI.
        /// </summary>
        public void mwControl1_RaiseEventSendBytestoStreamer(byte[] sendData)
        {
            clsMain.gobjFrmMdi.SendDataToStreamer(sendData);
        }

        /// <summary>
        /// Adds a row without the subscription limit, streamer registration or an ORS request. In
        /// Streamer mode the token is queued first.
        /// </summary>
        public void sendDetailsForMultipleSecurities(string exchID, string exchSecurityID,
                                       string securityName, string strikePrice,
                                       string ExpDate, string optionType, string instrumentType, string mktType)
        {
            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer)
            {
                BCastQ.EnqueBCast(new BcastEntry { exchId = exchID, Token = exchSecurityID, SecId = instrumentType });
            }
            mwControl1.AddDetails(exchID, exchSecurityID, securityName, strikePrice, ExpDate, optionType, instrumentType, mktType);
        }



        /// <summary>
        /// Copies each entry from the control's list into this form's BcastEntry type and queues
        /// it, keeping order and the AddDel value.
        /// </summary>
        public void mwControl1_SubscribingTokens(List<MWControl.BcastEntry> BCastRecv)
        {
            try
            {
                int i = 0;
                int j = BCastRecv.Count - 1;
                while (i < BCastRecv.Count)
                {
                    // Field values are copied as they are, with no trimming.
                    BCastQ.EnqueBCast(new BcastEntry { exchId = BCastRecv[i].exchId, Token = BCastRecv[i].Token, SecId = BCastRecv[i].SecId, AddDel = BCastRecv[i].AddDel });
                    i++;
                    j--;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ADMIN, ex);
            }
        }
        /// <summary>
        /// Returns the form title as the screen name; on an exception it logs and returns null.
        /// </summary>
        public string mwControl1_OnMktWatchName()
        {
            string strName = string.Empty;
            try
            {
                strName = this.Text;
                return strName;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ADMIN, ex);
                return null;
            }
        }
        /// <summary>
        /// Shows the shared spread list filled from the current row, creating it when absent or
        /// disposed. Expiry dates come from the first row of getExpiryDatesForSpread; with no rows,
        /// earlier values stay on a reused list.
        /// </summary>
        public void ShowSpreadSecurityList(MarketWatchSnapShot mktSnapShot)
        {
            try
            {
                DataTable dt = new DataTable();
                string strexptdate = string.Empty;
                // A disposed list is replaced, so a list closed by the user does not block reuse.
                if (clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList == null || clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList = new frmSpreadSecList();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.enumForm = clsConstantsEnums.EnumForms.MarketWatch;
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.SetSecurityDataSent +=
                                    new frmSpreadSecList.SetSecurityData(gobjfrmSpreadSecList_SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Exchange = mktSnapShot.ExchID.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Symbol = mktSnapShot.SecurityName.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.SecurityId = mktSnapShot.SecurityID.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Segment = clsBALCommon.gobjclsVariable.GetSegment[mktSnapShot.InstrumentType];
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.StrikePrice = mktSnapShot.StrikePrice.ToString();
                    // Column 0 of the first row becomes the first expiry and column 1 the second.
                    dt = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(mktSnapShot.SecurityName, mktSnapShot.InstrumentType, mktSnapShot.ExpiryDate, true);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.ExpiryDate1 = dt.Rows[0][0].ToString();
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.ExpiryDate2 = dt.Rows[0][1].ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.InstType = mktSnapShot.InstrumentType.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.OptionType = mktSnapShot.OptionType.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Show();
                }
                else
                {
                    // A reused list gets the handler added here without a prior removal, then is
                    // shown and activated.
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.enumForm = clsConstantsEnums.EnumForms.MarketWatch;
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.SetSecurityDataSent +=
                                    new frmSpreadSecList.SetSecurityData(gobjfrmSpreadSecList_SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Exchange = mktSnapShot.ExchID.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Symbol = mktSnapShot.SecurityName.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.SecurityId = mktSnapShot.SecurityID.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Segment = clsBALCommon.gobjclsVariable.GetSegment[mktSnapShot.InstrumentType];
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.StrikePrice = mktSnapShot.StrikePrice.ToString();
                    dt = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(mktSnapShot.SecurityName, mktSnapShot.InstrumentType, mktSnapShot.ExpiryDate, true);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.ExpiryDate1 = dt.Rows[0][0].ToString();
                        clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.ExpiryDate2 = dt.Rows[0][1].ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.InstType = mktSnapShot.InstrumentType.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.OptionType = mktSnapShot.OptionType.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Show();
                    clsMain.gobjFrmMdi.gobjfrmSpreadSecurityList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ADMIN, ex);
            }
        }

        private void frmMarketWatch_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// CDX spread depth goes to the same control method as the other spread handler, with the
        /// flag set to true.
        /// </summary>
        private void mobjBroadcastSocketLayer_OnCDXSpreadMBPBcastArrival(INT_SPREAD_MBP_BCAST MBP)
        {
            try
            {
                mwControl1.UpdateSpreadBcastFromBroadcast(MBP, true);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ADMIN, "mobjBroadcastSocketLayer_OnCDXSpreadMBPBcastArrival", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FROMBACK);
            }
        }


        /// <summary>
        /// Both Resize and ResizeEnd call MWBcastHandling, so it runs during a drag and again at
        /// its end.
        /// </summary>
        private void frmMarketWatch_Resize(object sender, EventArgs e)
        {
            mwControl1.MWBcastHandling();
        }

        private void frmMarketWatch_ResizeEnd(object sender, EventArgs e)
        {
            mwControl1.MWBcastHandling();
        }

    }
}
