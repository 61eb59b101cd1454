using System;
using System.IO;
using System.Xml;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread;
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
            string user = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DTWS035000");
            bool existed = Directory.Exists(user);
            string logs = clsMain.gobjclsVariable.ApplicationLogDirectory;
            try
            {
                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                check(clsMain.gobjclsVariable);
            }
            finally
            {
                clsMain.gobjclsVariable.ApplicationLogDirectory = logs;
                if (!existed && Directory.Exists(user)) Directory.Delete(user, true);
            }
        }

        [Fact]
        public void EachSettingsFileIsTheUsersCopyAndWhatTheUserSavedIsReadBackOnTheNextStart()
        {
            WithTheStart(variables =>
            {
                string config = Path.GetDirectoryName(variables.ApplicationSettingsXMLPath);
                Assert.Equal(Path.Combine(config, "AppSettingsMktWatch.xml"), variables.ApplicationSettingsXMLPathForMktWatch);
                Assert.Equal(Path.Combine(config, "AppSettingsBlotter.xml"), variables.ApplicationSettingsXMLPathForBlotter);
                Assert.Equal(Path.Combine(config, "OISequence.xml"), variables.ApplicationSettingsXMLPathForOISequence);

                // The main window takes its place from the settings before anything else of its load.
                int top = -1, left = -1, width = 0, height = 0;
                SettingsManager.LoadSettings(variables.ApplicationSettingsXMLPath);
                SettingsManager.LoadGridPositionSettings(ref top, ref left, ref width, ref height, "MDI");
                Assert.Equal(new[] { 0, 0, 1024, 768 }, new[] { top, left, width, height });

                XmlDocument watch = new XmlDocument();
                watch.Load(variables.ApplicationSettingsXMLPathForMktWatch);
                watch.SelectSingleNode("//AppSettings/Market_Watch/@EnableAutoSort").Value = "True";
                watch.Save(variables.ApplicationSettingsXMLPathForMktWatch);

                Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
                watch.Load(variables.ApplicationSettingsXMLPathForMktWatch);
                Assert.Equal("True", watch.SelectSingleNode("//AppSettings/Market_Watch/@EnableAutoSort").Value);
            });
        }

        [Fact]
        public void TheUtilityAndListGridsFindTheColumnsTheirScreensAddressByName()
        {
            WithTheStart(variables =>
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
                };
                foreach (var (grid, column, header) in used)
                {
                    SheetView sheet = new SheetView();
                    SettingsManager.LoadFarPointColumnSettting(sheet, grid);
                    Column found = sheet.Columns[column];
                    Assert.True(found != null, grid + " has no column " + column);
                    // The header is the text of the column's resource key.
                    Assert.Equal(variables.TWSResMgr.GetString(header), sheet.ColumnHeader.Cells[0, found.Index].Value);
                }
            });
        }
    }
}
