/*
 * Tests run the trading workstation's local start-up and settings code against the settings files
 * that ship beside the test binaries, with no live servers apart from one local server object that
 * one test starts. Most tests go through WithTheStart, which runs the start-up routine on the base
 * directory, hands the shared clsVariables instance to a check, and afterwards puts back the log
 * directory and deletes a per-user folder the run created. The tests share process-wide statics:
 * the variables object, the database manager, the login object's user id, the main window and the
 * current directory. Each test saves what it changes and restores it in a finally block, so later
 * tests in the same collection see the values from before.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread;
using RaldeVia.FenreNor;
using RaldeVia.MiraVex;
using Xunit;

namespace TraderWorkstation.Tests
{
    // The main window's local jobs (utilities, settings, lists) on the settings that ship beside the program.
    [Collection("Part011")]
    public class Part011_LocalJobs_Tests
    {
        // The start with the shipped settings, in a per-user folder that is removed again when the test made it.
        static void WithTheStart(Action<clsVariables> check)
        {
            // The per-user folder under local application data; whether it existed beforehand
            // decides the cleanup, so a folder from an earlier real run is kept and only one made
            // by this test is deleted.
            string user = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DTWS035000");
            bool existed = Directory.Exists(user);
            // Captured before start-up runs, because the finally block writes it back so the log
            // directory is the same after the test as before.
            string logs = clsMain.gobjclsVariable.ApplicationLogDirectory;
            try
            {
                // The start-up routine returns false on failure, and the assertion stops the test
                // before the check runs on half-set values.
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                check(clsMain.gobjclsVariable);
            }
            finally
            {
                clsMain.gobjclsVariable.ApplicationLogDirectory = logs;
                // The folder is deleted recursively only when this run created it, so settings
                // copied there during start-up are removed with it.
                if (!existed && Directory.Exists(user)) Directory.Delete(user, true);
            }
        }

        /// <summary>
        /// Checks that the grid, market watch and sequence settings files sit in the same folder as
        /// the main settings file, and that an edit to the user's copy is still there after a
        /// second start-up.
        /// </summary>
        [Fact]
        public void EachSettingsFileIsTheUsersCopyAndWhatTheUserSavedIsReadBackOnTheNextStart()
        {
            WithTheStart(variables =>
            {
                // All three companion files are expected beside the main settings file, so the
                // folder is taken from its path.
                string config = Path.GetDirectoryName(variables.ApplicationSettingsXMLPath);
                Assert.Equal(Path.Combine(config, "AppSettingsMktWatch.xml"), variables.ApplicationSettingsXMLPathForMktWatch);
                Assert.Equal(Path.Combine(config, "AppSettingsBlotter.xml"), variables.ApplicationSettingsXMLPathForBlotter);
                Assert.Equal(Path.Combine(config, "OISequence.xml"), variables.ApplicationSettingsXMLPathForOISequence);

                // The main window takes its place from the settings before anything else of its load.
                int top = -1, left = -1, width = 0, height = 0;
                SettingsManager.LoadSettings(variables.ApplicationSettingsXMLPath);
                // The sentinels -1 and 0 make a missing "MDI" entry visible, because the assertion
                // below expects the shipped 0, 0, 1024, 768.
                SettingsManager.LoadGridPositionSettings(ref top, ref left, ref width, ref height, "MDI");
                Assert.Equal(new[] { 0, 0, 1024, 768 }, new[] { top, left, width, height });

                XmlDocument watch = new XmlDocument();
                watch.Load(variables.ApplicationSettingsXMLPathForMktWatch);
                // Flipping the attribute and running start-up again shows that the second start
                // reads the existing copy rather than copying the shipped file over it.
                watch.SelectSingleNode("//AppSettings/Market_Watch/@EnableAutoSort").Value = "True";
                watch.Save(variables.ApplicationSettingsXMLPathForMktWatch);

                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                watch.Load(variables.ApplicationSettingsXMLPathForMktWatch);
                Assert.Equal("True", watch.SelectSingleNode("//AppSettings/Market_Watch/@EnableAutoSort").Value);
            });
        }

        /// <summary>
        /// Loads each named grid from the shipped settings and checks that the column its screen
        /// looks up by name exists and carries the localized header.
        /// </summary>
        [Fact]
        public void TheUtilityAndListGridsFindTheColumnsTheirScreensAddressByName()
        {
            WithTheStart(variables =>
            {
                // What ships: the user's copy is made at the first start only, so an earlier run's copy may lack newer grids.
                string user = variables.ApplicationSettingsXMLPath;
                // Points the settings path at the shipped file in the base directory; the user's
                // path is kept in a local and put back in the inner finally.
                variables.ApplicationSettingsXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml");
                try
                {
                    (string grid, string column, string header)[] used =
                    {
                        ("IndexCalculator", "PL_ISSUE_SIZE", "frmIndexCalculator_LTP"),
                        ("CostOfCarryDetails", "UnderlyingLTP", "frmCostOfCarry_UnderlyingLTP"),
                        ("Overdraft", "DlrPctUtilized", "frmOverdraft_DlrPctUtilized"),
                        ("ShareProjection", "UpperISQty", "frmShareProjection_UpperISQty"),
                        ("DetailsShareProj", "LowerISSold", "frmShareProjection_LowerISSold"),
                        ("CashProjection", "UpperAmount", "frmCashProjection_UpperAmount"),
                        ("DetailsCashProj", "LowerNetVal", "frmCashProjection_LowerNetVal"),
                        ("MarketMovement", "ChangeOI", "frmMarketMovement_ChangeInOI"),
                        ("SecurityList", "Expiry_Date", "frmSecurityList_DrvExpDate"),
                        ("ClientList", "EM_RLTN_MNGR", "frmClientList_ClientRelManager"),
                        ("PortfolioMasterSecurity", "PM_SEM_SMST_SECURITY_ID", "frmPortfolioMaster_SecurityID"),
                        ("PortfolioMasterPortfolio", "PM_PORTFOLIO_NAME", "frmPortfolioMaster_WatchGroupID"),
                        ("VWAPCalculatorSell", "SellQty", "frmVWAPCalculator_SellQty"),
                        ("ResearchCall", "RCM_RECOMMENDATION", "RCM_RECOMMENDATION"),
                        ("OrderMessages", "Status", "frmSystemMessages_Status"),
                        ("TradeMessages", "Price", "frmSystemMessages_Price"),
                        ("GTDT_ORDERS", "CANCEL_FLAG", "frmGTDTOrd_CancelFlag"),
                        ("CollateralReleaseDetails", "QuantityToRelease", "frmCollaterals_QuantityToRelease"),
                        ("FundPayoutBook", "Request Amount", "Request Amount"),
                        ("SIPRequestTrails", "Trail ID", "frmSIPRequestOrders_TrailID"),
                        ("PreOpenSecMaster", "PE_SEM_STATUS", "frmPreOpenSecurityMaster_STATUS"),
                        ("SPREAD_SECURITY_LIST", "SCM_EXPIRY_DATE2", "frmSpreadSecList_ExpDt2"),
                        ("OfferViewLimits", "PayinSuccess", "frmOfferToBuyViewLimits_PayInSuccess"),
                        ("SIPList", "Symbol", "frmSIPList_Symbol"),
                        ("ACTIVEDEALER", "DM_EM_NAME", "frmDealerList_DealerName"),
                        ("OIInbox", "Notification", "frmOIInbox_Notification"),
                    };
                    // Each tuple gives a grid name, a column key and a resource key; a fresh sheet
                    // per grid keeps columns from one grid out of the next lookup.
                    foreach (var (grid, column, header) in used)
                    {
                        SheetView sheet = new SheetView();
                        SettingsManager.LoadFarPointColumnSettting(sheet, grid);
                        Column found = sheet.Columns[column];
                        // A null lookup fails with the grid and column named in the message.
                        Assert.True(found != null, grid + " has no column " + column);
                        // The header is the text of the column's resource key.
                        Assert.Equal(variables.TWSResMgr.GetString(header) ?? header, sheet.ColumnHeader.Cells[0, found.Index].Value);
                    }
                    // The GTD book's modify and cancel read their flags by position.
                    SheetView gtd = new SheetView();
                    SettingsManager.LoadFarPointColumnSettting(gtd, "GTDT_ORDERS");
                    // The modify and cancel flags must stay at indexes 43 and 44, since they are
                    // read by position.
                    Assert.Equal(new[] { 43, 44 }, new[] { gtd.Columns["MODIFY_FLAG"].Index, gtd.Columns["CANCEL_FLAG"].Index });
                    // Add Multiple Securities copies its found rows into the chosen list cell by cell, by name.
                    System.Windows.Forms.DataGridView list = new System.Windows.Forms.DataGridView();
                    // The DataGridView overload takes the grid by ref and fills its Columns
                    // collection, which is then searched by each of the eight names.
                    SettingsManager.LoadGridColumnSettings(ref list, "MultipleSecurityList");
                    Assert.All(new[] { "SEM_EXCH_SECURITY_ID", "SEM_SMST_SECURITY_ID", "SYMBOL", "SEM_EXM_EXCH_ID", "INSTRUMENT_NAME", "OPTION_TYPE", "STRIKE_PRICE", "EXPIRY_DATE" },
                        name => Assert.NotNull(list.Columns[name]));
                    // Every shipped grid loads: a header that names one of the images throws in the screen's Load.
                    XmlDocument settings = new XmlDocument();
                    settings.Load(variables.ApplicationSettingsXMLPath);
                    // The XPath picks every element under Grid that has a Columns child; each is
                    // loaded into a throwaway sheet, and any exception fails the test.
                    foreach (XmlNode grid in settings.SelectNodes("//AppSettings/Grid/*[Columns]"))
                        SettingsManager.LoadFarPointColumnSettting(new SheetView(), grid.Name);
                }
                finally
                {
                    variables.ApplicationSettingsXMLPath = user;
                }
            });
        }

        /// <summary>
        /// Saves preferences and reads them back, with the fields changed in between, so the read
        /// can only pass if it comes from the saved file.
        /// </summary>
        [Fact]
        public void PreferencesSavedAreReadBackOnTheNextStart()
        {
            WithTheStart(variables =>
            {
                // The first start reads the shipped preferences: the hot keys the screen requires.
                Assert.True(clsMain.gobjclsFunction.GetSetUserPreferences(clsConstantsEnums.EnumGetSetSettings.GET));
                // The shipped preferences give F1 as the buy hot key.
                Assert.Equal("F1", variables.HotKeyBuy);

                // As the preferences screen's Apply leaves them, then saves.
                variables.UserNSEProt = 3;
                variables.IconBarHide = "false";
                variables.UserMDIBackColor = Color.Navy;
                // SETVALUE writes the three values just set; they are then overwritten so the GET
                // below must restore them from storage.
                Assert.True(clsMain.gobjclsFunction.GetSetUserPreferences(clsConstantsEnums.EnumGetSetSettings.SETVALUE));
                variables.UserNSEProt = 0;
                variables.IconBarHide = "true";
                variables.UserMDIBackColor = Color.White;

                // The main window's load reads them back.
                Assert.True(clsMain.gobjclsFunction.GetSetUserPreferences(clsConstantsEnums.EnumGetSetSettings.GET));
                Assert.Equal(3, variables.UserNSEProt);
                Assert.Equal("false", variables.IconBarHide);
                // Colors are compared as ARGB integers because Color equality also compares the
                // known-color name, and Color.Navy does not equal a color rebuilt from the same
                // ARGB value.
                Assert.Equal(Color.Navy.ToArgb(), variables.UserMDIBackColor.ToArgb());
            });
        }

        /// <summary>
        /// Saves two algo preferences with SET, clears them and reads them back with GET; the
        /// settings file and both fields are put back afterwards.
        /// </summary>
        [Fact]
        public void AlgoPreferencesSavedAreReadBackOnTheNextStart()
        {
            WithTheStart(variables =>
            {
                // The settings file may be another test's or an earlier run's: it is put back after.
                string settings = variables.ApplicationSettingsXMLPath;
                // The whole file is kept as bytes and written back in the finally block, so the
                // saved algo values do not leak into later tests.
                byte[] before = File.ReadAllBytes(settings);
                try
                {
                    variables.pro_algopre_gen_cbo_exchange = "NSE";
                    variables.pro_algopre_gen_nse = 2.5;
                    Assert.True(clsMain.gobjclsFunction.GetSetUserAlgoPreferences(clsConstantsEnums.EnumGetSetSettings.SET));
                    variables.pro_algopre_gen_cbo_exchange = string.Empty;
                    variables.pro_algopre_gen_nse = 0;
                    Assert.True(clsMain.gobjclsFunction.GetSetUserAlgoPreferences(clsConstantsEnums.EnumGetSetSettings.GET));
                    Assert.Equal("NSE", variables.pro_algopre_gen_cbo_exchange);
                    Assert.Equal(2.5, variables.pro_algopre_gen_nse);
                }
                finally
                {
                    File.WriteAllBytes(settings, before);
                    variables.pro_algopre_gen_cbo_exchange = string.Empty;
                    variables.pro_algopre_gen_nse = 0;
                }
            });
        }

        /// <summary>
        /// Loads the instrument master file into a fresh database built from the repository's SQL
        /// scripts and checks the lookups built from it.
        /// </summary>
        [Fact]
        public void TheLogonsInstrumentMasterGivesTheInstrumentLookups()
        {
            WithTheStart(variables =>
            {
                // A randomly named temp folder keeps parallel or repeated runs from sharing
                // database files; it is removed recursively at the end.
                string dir = Path.Combine(Path.GetTempPath(), "p011l" + Path.GetRandomFileName());
                Directory.CreateDirectory(dir);
                try
                {
                    foreach (string script in Directory.GetFiles(Path.Combine(Repo(), "EvtaNo", "Database"), "*.sql"))
                        File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
                    // The database manager is built on a new file in the temp folder, with
                    // TWS_DB.sql among the scripts copied there just before.
                    clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(Path.Combine(dir, "ClientDB_U1.db"), "", Path.Combine(dir, "TWS_DB.sql"));
                    // The stand-in's file, loaded as the logon's download loads it.
                    string file = Path.Combine(dir, "InstrumentMaster.txt");
                    File.Copy(Path.Combine(Repo(), "stubs", "OrderServer", "ftp", "InstrumentMaster.txt"), file);
                    // Loads the text file into the INSTRUMENT_MASTER table; InitializeParameters
                    // then builds the segment and instrument lookups from that table, so the load
                    // has to come first.
                    clsBALCommon.gobjclsLogin.SaveToDb(file, "INSTRUMENT_MASTER");
                    clsMain.gobjclsFunction.InitializeParameters();

                    Assert.Equal("E", variables.GetSegment["EQUITY"]);
                    Assert.Equal("D", variables.GetSegment["OPTSTK"]);
                    // An index future is flagged both as a future and as an index, and not as an
                    // option; the next line checks a stock option the same way.
                    Assert.True(variables.coll_FUTURES["FUTIDX"] && variables.coll_INDEXES["FUTIDX"] && !variables.coll_OPTIONS["FUTIDX"]);
                    Assert.True(variables.coll_OPTIONS["OPTSTK"] && variables.coll_STOCKS["OPTSTK"] && !variables.coll_EQUITIES["OPTSTK"]);
                    Assert.Contains("FUTSTK", variables.coll_FUTURE_INSTRUMENTS.Values);
                    // The product privileges come with the instruments.
                    clsMain.gobjclsFunction.PopulateProdFromInstMaster();
                    // The product privileges are built from the same master, so the equity buy
                    // entry for NSE only exists after the instrument load above.
                    Assert.True(clsVariables.ProductPrivInstMasterBuy["EQUITYNSE"].ccPriv);
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            });
        }

        /// <summary>
        /// Writes the market watch layout to a temp file and checks that the window's header row
        /// takes its text from it.
        /// </summary>
        [Fact]
        public void TheNavWatchShowsTheHeadersOfItsLayoutFile()
        {
            WithTheStart(variables =>
            {
                string file = Path.GetTempFileName();
                try
                {
                    // The layout is written to a temp file so the header load below reads exactly
                    // what this call produced; the file is deleted in the finally block.
                    clsMain.gobjclsFunction.CreateMktWatchDistXML(file);
                    using (frmMKTWatch watch = new frmMKTWatch(null))
                    {
                        // The sheet settings are set up before the header load, which then fills
                        // header cells 1, 5 and 33 with the names checked below.
                        watch.InitializeMWSettings();
                        watch.SetMWHeaderFromXML(file);
                        Assert.Equal("EXCHANGE", watch.fpsMktWatchSheet.ColumnHeader.Cells[0, 1].Text);
                        Assert.Equal("MSM_SCHEME_DESC", watch.fpsMktWatchSheet.ColumnHeader.Cells[0, 5].Text);
                        Assert.Equal("MSM_SCHEME_ID", watch.fpsMktWatchSheet.ColumnHeader.Cells[0, 33].Text);
                    }
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }

        /// <summary>
        /// The arguments are form height 300, form width 800, screen height 768 and screen width
        /// 1024, as the expected values show: bottom-left gives top 768 − 300 = 468 and left 0,
        /// top-right gives top 0 and left 1024 − 800 = 224, and centre gives (768 − 300) / 2 = 234
        /// and (1024 − 800) / 2 = 112.
        /// </summary>
        [Fact]
        public void FormsGoToTheCornerTheirPositionNames()
        {
            int top, left;
            clsMain.gobjclsFunction.SetFormPosition(300, 800, 768, 1024, clsConstantsEnums.EnumFormPosition.BOTTOMLEFT, out top, out left);
            Assert.Equal(new[] { 468, 0 }, new[] { top, left });
            clsMain.gobjclsFunction.SetFormPosition(300, 800, 768, 1024, clsConstantsEnums.EnumFormPosition.TopRight, out top, out left);
            Assert.Equal(new[] { 0, 224 }, new[] { top, left });
            clsMain.gobjclsFunction.SetFormPosition(300, 800, 768, 1024, clsConstantsEnums.EnumFormPosition.CENTER, out top, out left);
            Assert.Equal(new[] { 234, 112 }, new[] { top, left });
        }

        /// <summary>
        /// Checks that the preferences' column list ticks the columns the chosen market watch shows
        /// and leaves its hidden ones unticked.
        /// </summary>
        [Fact]
        public void CustomizeTicksTheColumnsTheChosenMarketWatchShows()
        {
            WithTheStart(variables =>
            {
                // The preferences show the user theme the logon reads (16).
                var themes = variables.mdictThemes;
                // The dictionary is swapped for one holding only theme 16 with fixed colors; the
                // original is kept in a local and restored in the finally block.
                variables.SetThemesDictionary(new System.Collections.Generic.Dictionary<int, clsVariables.UISettings> { [16] = new clsVariables.UISettings
                    { FormMdiMenuBackColor = "White", FormUIBackColor = "White", FormUIForeColor = "Black", SpreadAlternateColor = "White", SpreadHeaderBackColor = "White", SpreadHeaderForeColor = "Black" } });
                using (frmMarketWatch watch = new frmMarketWatch())
                using (frmPreferences preferences = new frmPreferences())
                {
                    watch.mwControl1.InitDefaultColumns();
                    // With the default columns set up and LTP then hidden, the list should tick
                    // the security name and leave LTP unticked.
                    watch.mwControl1.SetColumnVisible(RaldeVia.DrataVex.MarketWatch.HeaderTags.LTP, false);
                    // The window is registered under the name the combo box will select, and it is
                    // removed in the finally block.
                    variables.gobjMarketWatchCollection["Customize"] = watch;
                    try
                    {
                        // As the preferences' load chooses the active market watch, in the list style the theme gives it.
                        System.Windows.Forms.ComboBox choice = (System.Windows.Forms.ComboBox)preferences.Controls.Find("cboMW", true)[0];
                        // In DropDownList style, setting Text selects the matching item, which
                        // raises the selection handling that fills the column list.
                        choice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        choice.Items.Add("Customize");
                        choice.Text = "Customize";
                        System.Windows.Forms.CheckedListBox columns = (System.Windows.Forms.CheckedListBox)preferences.Controls.Find("chklstbxColumns", true)[0];
                        Assert.Contains(variables.TWSResMgr.GetString("frmMarketWatch_Columns_SECURITY_NAME_Text"), columns.CheckedItems.Cast<object>());
                        Assert.DoesNotContain(variables.TWSResMgr.GetString("frmMarketWatch_Columns_LTP_TEXT"), columns.CheckedItems.Cast<object>());
                    }
                    finally
                    {
                        variables.gobjMarketWatchCollection.Remove("Customize");
                        variables.SetThemesDictionary(themes);
                    }
                }
            });
        }

        /// <summary>
        /// CallerFilePath supplies this source file's path at compile time, and two
        /// GetDirectoryName calls go up from the file to the folder above tests, e.g.
        /// /src/ws/tests/Part011_LocalJobs_Tests.cs gives /src/ws.
        /// </summary>
        static string Repo([CallerFilePath] string pstrThisFile = "") => Path.GetDirectoryName(Path.GetDirectoryName(pstrThisFile));
    

        /// <summary>
        /// Creates user U40's client database and checks that the upload copy step puts exactly one
        /// file of the same length into the target folder.
        /// </summary>
        [Fact]
        public void UploadLogsOrDbPutsTheUsersClientDatabaseIntoWhatItUploads()
        {
            WithTheStart(variables =>
            {
                clsSQLLiteDBManager database = clsBALCommon.gobjSqlLiteDB;
                // The user id, database path and database manager are global, so all three are
                // saved before the logon's database creation changes them.
                string user = clsBALCommon.gobjclsLogin.UserId, path = variables.ApplicationDbPath;
                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "upload" + Path.GetRandomFileName())).FullName;
                try
                {
                    // the logon's client database, as it makes it
                    clsBALCommon.gobjclsLogin.UserId = "U40";
                    // Creating the database for U40 can move the database path; the finally block
                    // deletes the new file only when the path differs from the saved one.
                    Assert.True(clsBALCommon.gobjclsFunction.CreateLogUserLocalDB());
                    using (frmUploadLogsOrDB form = new frmUploadLogsOrDB())
                    {
                        ((System.Windows.Forms.CheckBox)form.Controls.Find("chkClientDB", true)[0]).Checked = true;
                        // The copy step is private, so it is reached by reflection and its bool
                        // result is asserted.
                        Assert.True((bool)typeof(frmUploadLogsOrDB).GetMethod("FileCopyToDestFolder", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(form, new object[] { folder }));
                    }
                    // Single() fails on none or several matches, so exactly one ClientDB_U40 file
                    // must be there, with the same byte length as the database it copies.
                    Assert.Equal(new FileInfo(variables.ApplicationDbPath).Length, new FileInfo(Directory.GetFiles(folder, "ClientDB_U40*").Single()).Length);
                }
                finally
                {
                    if (variables.ApplicationDbPath != path) File.Delete(variables.ApplicationDbPath);
                    clsBALCommon.gobjSqlLiteDB = database;
                    clsBALCommon.gobjclsLogin.UserId = user;
                    variables.ApplicationDbPath = path;
                    Directory.Delete(folder, true);
                }
            });
        }
    

        /// <summary>
        /// Logs on to a local server object started with "AFI=True" through the logon tests'
        /// private helper, then counts how often one ISIN appears with series EQ in the security
        /// exchange map.
        /// </summary>
        [Fact]
        public void TheDealerEditionsLogonLoadsTheIsinsItsUploadMatchesFromTheFolderTheReplyNames()
        {
            bool afi = clsVariables.gstrAFI;
            string path = clsBALCommon.gobjclsVariable.FilePathToFtp;
            // It starts at -1, so if the callback never runs the count stays -1 and the assertion
            // fails.
            int isins = -1;
            try
            {
                // the dealer (AFI) edition's server: its logon reply names the afi/ folder of its masters, from which the
                // logon downloads them; the equity master read as the AFI edition's logon reads it
                using (StandIn dealers = new StandIn(false, "AFI=True"))
                    typeof(Part011_Logon_Tests).GetMethod("Logon", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                        .Invoke(null, new object[] { dealers, "1001", "secret1", new System.Collections.Generic.List<string>(), (Action<frmLogon>)(f =>
                        {
                            clsVariables.gstrAFI = true;
                            // The equity master is read from the FTP directory the logon filled;
                            // the AFI flag is set just before so the read follows the AFI
                            // edition's path.
                            clsBALCommon.gobjclsLogin.ReadFTPFileForSecurityExchMap(Path.Combine(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory, "EquSecurityMaster.txt"), "SECURITY_EXCH_MAP");
                            isins = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("select * from SECURITY_EXCH_MAP where ISIN = 'INE000A01011' and SERIES = 'EQ'").Rows.Count;
                        }), null });
                // the NSE line of ACME, as Upload Order Instructions looks an equity line's ISIN up
                Assert.Equal(1, isins);
            }
            finally
            {
                // Both globals changed by the logon and the callback are put back, so the other
                // editions' tests still see the default.
                clsVariables.gstrAFI = afi;
                clsBALCommon.gobjclsVariable.FilePathToFtp = path;
            }
        }

        /// <summary>
        /// There is no assertion: the test passes as long as SftpConnect returns without throwing
        /// while the mode is FTP.
        /// </summary>
        [Fact]
        public void TheUpdateRequestOpensNoSftpSessionInTheFtpMode()
        {
            clsConstantsEnums.EnumFtpMode mode = clsVariables.RegistryFTPMode;
            try
            {
                // The update request and the MF file download open the session whatever the mode; with no SSH server
                // on this machine an attempt throws, and the update stops before its FTP downloads.
                clsVariables.RegistryFTPMode = clsConstantsEnums.EnumFtpMode.FTP;
                clsBALCommon.gobjclsFunction.SftpConnect("127.0.0.1", "tws", "tws");
            }
            finally
            {
                // Closing runs even after a failed connect, and the saved mode is put back so
                // other tests keep the registry's setting.
                clsBALCommon.gobjclsFunction.SftpConnClose();
                clsVariables.RegistryFTPMode = mode;
            }
        }
    

        // Show Clock in the preferences with the program started as the start command starts it (README: from the program's
        // folder, where ClockControl.exe has no execute bit, with EvtaNo/mono on the PATH): the Appearance tab's Display Clock
        // starts one clock, named ClockControl, and Hide Clock ends it; Apply starts the clock and Ok
        // after it no second one, as both look it up by its name, ClockControl; Access > Exit, OK ends it by that name.
        [Fact]
        public void ShowClockStartsOneClockThatExitEnds()
        {
            WithTheStart(variables =>
            {
                // Private instance members of the forms and the login object are reached by
                // reflection with these flags.
                const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                string folder = Environment.CurrentDirectory, path = Environment.GetEnvironmentVariable("PATH");
                string settings = variables.ApplicationSettingsXMLPath, database = variables.ApplicationDbPath, user = clsBALCommon.gobjclsLogin.UserId;
                // Apply and the exit save the preferences and set the program's variables (the default exchange and the like,
                // which later tests read), as do the logon's steps below: both put back after
                byte[] kept = File.ReadAllBytes(settings);
                // Snapshots every public, non-static, non-indexed read-write property of the
                // variables object, so the loop in the finally block can write all of them back.
                var values = typeof(clsVariables).GetProperties().Where(p => p.GetGetMethod() != null && p.GetSetMethod() != null && !p.GetGetMethod().IsStatic && p.GetIndexParameters().Length == 0)
                    .ToDictionary(p => p, p => p.GetValue(variables));
                clsSQLLiteDBManager db = clsBALCommon.gobjSqlLiteDB;
                frmMDI other = clsMain.gobjFrmMdi;
                var users = clsVariables.ExchUserDetail;
                // Clocks are counted as processes named ClockControl, the same name the program
                // uses to find them.
                Func<int> clocks = () => System.Diagnostics.Process.GetProcessesByName("ClockControl").Length;
                // Polls up to 300 times with 20 ms sleeps, about six seconds, pumping window
                // messages each time so the form handlers can run while it waits.
                Action<Func<bool>> wait = done => { for (int i = 0; i < 300 && !done(); i++, System.Threading.Thread.Sleep(20)) Application.DoEvents(); };
                // OnClick is protected on Control, so the click is raised by reflection, which
                // runs the button's Click handlers as a user click would.
                Action<Control> click = button => typeof(Control).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty });
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // The program's folder becomes the current directory and the repository's mono
                // folder goes first on a colon-separated PATH; both are restored in the finally
                // block.
                Environment.SetEnvironmentVariable("PATH", Path.Combine(Repo(), "EvtaNo", "mono") + ":" + path);
                try
                {
                    // what the logon leaves: the user's database, the exchange users (whose offsets the clock gets), the theme
                    // and the preferences that the main window's load reads from the user's settings
                    clsBALCommon.gobjclsLogin.UserId = "U36";
                    Assert.True(clsBALCommon.gobjclsFunction.CreateLogUserLocalDB());
                    // Sixteen default-valued entries are enough for the clock to read per-exchange
                    // offsets without a logon.
                    clsVariables.ExchUserDetail = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ExchUserDetails[16];
                    typeof(clsLogin).GetMethod("ReadUserThemeSetting", Any).Invoke(clsBALCommon.gobjclsLogin, new object[] { settings });
                    Assert.True(clsMain.gobjclsFunction.GetSetUserPreferences(clsConstantsEnums.EnumGetSetSettings.GET));
                    using (frmMDI mdi = new frmMDI())
                    {
                        // the main window up without its Load, with its broadcast layer (whose receivers need 006, not started)
                        clsMain.gobjFrmMdi = mdi;
                        // A delegate bound to the same instance and method compares equal to the
                        // one the designer attached, so the removal stops the Load handler from
                        // running on Show.
                        mdi.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), mdi, "frmMDI_Load");
                        mdi.Show();
                        // GetUninitializedObject makes the layer without running its constructor,
                        // so the field is non-null without any sockets being opened.
                        typeof(frmMDI).GetField("mobjBcastSocketLayer", Any).SetValue(mdi, System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(clsBcastHandlerLayer)));
                        using (frmPreferences preferences = new frmPreferences())
                        {
                            preferences.Show();
                            // Appearance > Display Clock, then the same button as Hide Clock
                            Control display = preferences.Controls.Find("btnExchTime", true)[0];
                            click(display);
                            // The same button first starts a clock, then stops it; each wait
                            // allows for process start-up and exit before the count is checked.
                            wait(() => clocks() > 0);
                            Assert.Equal(1, clocks());
                            click(display);
                            wait(() => clocks() == 0);
                            Assert.Equal(0, clocks());
                            ((CheckBox)preferences.Controls.Find("chkShowClock", true)[0]).Checked = true;
                            click(preferences.Controls.Find("btnApply", true)[0]);
                            wait(() => clocks() > 0);
                            click(preferences.Controls.Find("btnOk", true)[0]);
                            // The wait for a second clock runs out its full time when none
                            // appears, which gives Ok every chance to start a duplicate before the
                            // count of one is asserted.
                            wait(() => clocks() > 1);
                            Assert.Equal(1, clocks());
                        }
                        // Access > Exit, the question answered OK
                        using (Timer ok = new Timer { Interval = 50 })
                        {
                            // Every 50 ms, any open message box gets its OK button clicked; the
                            // list is copied first because a click closes a form while the open
                            // forms are being enumerated.
                            ok.Tick += delegate
                            {
                                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                                    box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                            };
                            ok.Start();
                            mdi.mnuExit_Click(null, EventArgs.Empty);
                        }
                        // Exit should end the clock by name, so the count is expected back at zero
                        // once the wait is over.
                        wait(() => clocks() == 0);
                        Assert.Equal(0, clocks());
                    }
                }
                finally
                {
                    // Leftover clocks are killed whether the test passed or not, so none carry
                    // over into later tests or runs.
                    foreach (System.Diagnostics.Process clock in System.Diagnostics.Process.GetProcessesByName("ClockControl")) clock.Kill();
                    clsMain.gobjFrmMdi = other;
                    if (variables.ApplicationDbPath != database) File.Delete(variables.ApplicationDbPath);
                    // Writes every snapshotted property back, undoing the defaults that Apply,
                    // Exit and the logon steps set on the shared variables object.
                    foreach (var value in values) value.Key.SetValue(variables, value.Value);
                    clsBALCommon.gobjSqlLiteDB = db;
                    clsBALCommon.gobjclsLogin.UserId = user;
                    clsVariables.ExchUserDetail = users;
                    File.WriteAllBytes(settings, kept);
                    Environment.CurrentDirectory = folder;
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            });
        }

        // Bulk Order Entry ticks a row itself in CellClick; one click of the user on a row's tick box (mouse down, then up
        // on the grid) leaves that row ticked and the others not, so Send goes with that row alone.
        [Fact]
        public void OneClickOnABulkOrderRowsTickBoxTicksThatRowAlone()
        {
            // the grid's columns as the program ships them
            string settings = clsMain.gobjclsVariable.ApplicationSettingsXMLPath;
            // The bulk order grid takes its columns from the shipped settings; the previous path
            // is put back in the finally block.
            clsMain.gobjclsVariable.ApplicationSettingsXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml");
            try
            {
                using (frmBulkOrderEntry bulk = new frmBulkOrderEntry())
                {
                    FpSpread grid = (FpSpread)bulk.Controls.Find("fpsBulkOrder", true).Single();
                    SheetView sheet = grid.ActiveSheet;
                    // Three rows get an unticked, unlocked tick box in column 0 and a symbol in
                    // column 1, which is all the click handling reads.
                    for (int row = 0; row < 3; row++) // three orders added: their ticks unlocked, as the window does
                    { sheet.Cells[row, 0].Value = false; sheet.Cells[row, 0].Locked = false; sheet.Cells[row, 1].Value = "ACME"; }
                    // Every pixel of the grid is scanned row by row until one maps to row 1,
                    // column 0 in the first viewport, so the click lands in that cell whatever the
                    // layout.
                    Point at = Enumerable.Range(0, grid.Height).SelectMany(y => Enumerable.Range(0, grid.Width).Select(x => new Point(x, y)))
                        .First(p => { var c = grid.GetCellFromPixel(0, 0, p.X, p.Y); return c.Row == 1 && c.Column == 0; });
                    // Mouse down and up are raised at the same point through the protected
                    // handlers, making one user click on the grid.
                    foreach (string step in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(step, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
                    // Only row 1 should be ticked; a second tick from CellClick on top of the
                    // grid's own toggle would clear it again, and the assertion would catch that.
                    Assert.Equal(new[] { false, true, false }, Enumerable.Range(0, 3).Select(row => Convert.ToBoolean(sheet.Cells[row, 0].Value)));
                }
            }
            finally
            {
                clsMain.gobjclsVariable.ApplicationSettingsXMLPath = settings;
            }
        }
    }
}
