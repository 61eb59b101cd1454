using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// The start of TraderWorkstation.exe and the objects the screens share. The business objects
    /// are clsBALCommon's own (not copies), so both names reach the same state.
    /// </summary>
    public static class clsMain
    {
        public enum EnumLoginWindowSize
        {
            Small,
            FullSize
        }

        /// <summary>The main window; set before it loads, since frmMDI_Load reads it.</summary>
        public static frmMDI gobjFrmMdi;
        /// <summary>The splash screen shown behind the logon form, which disposes it.</summary>
        public static frmScreen gobjFrmScreen;

        public static clsFunctions gobjclsFunction => clsBALCommon.gobjclsFunction;
        public static clsVariables gobjclsVariable => clsBALCommon.gobjclsVariable;
        public static clsLogin gobjclsLogin => clsBALCommon.gobjclsLogin;
        public static clsValidation gobjclsValidation => clsBALCommon.gobjclsValidation;
        public static clsOrderBlotter gobjclsorderBlotter => clsBALCommon.gobjclsorderBlotter;
        public static clsSystemMessages gobjclsSystemMessages => clsBALCommon.gobjclsSystemMessages;

        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        public static byte[] RawSerialize(object anything)
        {
            return clsBALCommon.RawSerialize(anything);
        }

        public static object ConvertByteTOStructure(byte[] bytes, Type structureType)
        {
            return clsBALCommon.ConvertByteTOStructure(bytes, structureType);
        }

        /// <summary>
        /// The client order book request of the update request screen (which asks first).
        /// </summary>
        public static void SendTCPRequestForClientOrderBook()
        {
            using (frmUpdateRequest lobjUpdateRequest = new frmUpdateRequest())
            {
                lobjUpdateRequest.SendTCPRequestForClientOrderBook();
            }
        }

        /// <summary>
        /// Reads AppConfig.xml beside the program, shows the splash and the logon form, and once
        /// the logon has succeeded runs the main window.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!SetApplicationValues(Application.StartupPath))
            {
                MessageBox.Show("AppConfig File Missing", "Trader Workstation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!clsUICommon.InitializeTWSApplication())
            {
                return;
            }
            gobjFrmScreen = new frmScreen();
            gobjFrmScreen.Show();
            // The logon form stands where the splash leaves room for it: a third across and a
            // quarter down the screen.
            Rectangle lobjArea = Screen.PrimaryScreen.WorkingArea;
            Application.Run(new frmLogon(lobjArea.Left + lobjArea.Width / 3, lobjArea.Top + lobjArea.Height / 4));
            if (!gobjclsVariable.IsTWSLogon)
            {
                return;
            }
            gobjFrmMdi = new frmMDI();
            Application.Run(gobjFrmMdi);
        }

        /// <summary>
        /// Sets what no screen sets: the resources, the culture, the folders and the settings of
        /// AppConfig.xml (each an attribute named as in clsConstantsEnums, found anywhere in the
        /// file). The per-user folder is MainDirectory's Name followed by the current version,
        /// under the local application data folder, holding each Directory/SubDirectory of the
        /// file. False when pstrApplicationDirectory has no AppConfig.xml.
        /// </summary>
        public static bool SetApplicationValues(string pstrApplicationDirectory)
        {
            clsVariables lobjVariables = gobjclsVariable;
            string lstrConfig = Path.Combine(pstrApplicationDirectory, "AppConfig.xml");
            if (!File.Exists(lstrConfig))
            {
                return false;
            }
            XmlDocument lobjConfig = new XmlDocument();
            lobjConfig.Load(lstrConfig);
            Func<string, string> lobjSetting = pstrName => (lobjConfig.SelectSingleNode("//@" + pstrName) ?? lobjConfig.CreateAttribute(pstrName)).Value;

            lobjVariables.ApplicationConfigurationXMLPath = lstrConfig;
            lobjVariables.FeaturePrivilegeXMLPath = Path.Combine(pstrApplicationDirectory, clsConstantsEnums.gstrConstXmlFeaturePrivilegesFileName + clsConstantsEnums.gstrConstFileExentionForXML);
            lobjVariables.ApplicationDirectory = pstrApplicationDirectory;
            lobjVariables.ExeAppPath = pstrApplicationDirectory;
            lobjVariables.TWSResMgr = global::TraderWorkstation.Resources.rsPelvaTec.ResourceManager;
            string lstrCulture = lobjSetting(clsConstantsEnums.gstrConstXmlLangCulture);
            lobjVariables.CurrentCultureInfo = lstrCulture == "" ? CultureInfo.CurrentUICulture : new CultureInfo(lstrCulture);
            lobjVariables.CurrentCulture = lobjVariables.CurrentCultureInfo.Name;
            lobjVariables.ApplicationCurrentDateTimeFormat = lobjSetting(clsConstantsEnums.gstrConstXmlCurrentDateTimeFormat);
            lobjVariables.CurrentVersionNumber = lobjSetting(clsConstantsEnums.gstrConstXmlAppVerNo);
            lobjVariables.SubVersionNumber = lobjSetting(clsConstantsEnums.gstrConstXmlSubAppVerNo);
            lobjVariables.DisplayVersionNumber = lobjSetting(clsConstantsEnums.gstrConstXmlDisplayVerNo);
            lobjVariables.AppSubVersion = lobjSetting(clsConstantsEnums.gstrConstXmlAppSubVerNo);
            lobjVariables.sourceValue = lobjSetting(clsConstantsEnums.gstrConstXmlSourceValue);
            lobjVariables.GlobalClientName = lobjSetting(clsConstantsEnums.gstrConstXmlGlobalClientName);
            lobjVariables.RtlLayoutValue = lobjSetting(clsConstantsEnums.gstrConstXmlLangRtlLayout) == "" ? (short)0 : Convert.ToInt16(lobjSetting(clsConstantsEnums.gstrConstXmlLangRtlLayout));
            lobjVariables.IsPublicKeyLocal = "true".Equals(lobjConfig.SelectSingleNode("//" + clsConstantsEnums.gstrConstXmlPublicKey + "/@" + clsConstantsEnums.gstrConstXmlLocal)?.Value, StringComparison.OrdinalIgnoreCase);
            clsVariables.gstrOrganisation = lobjSetting(clsConstantsEnums.gstrConstXmlOrganisation);
            clsVariables.gblnEncrypt = "true".Equals(lobjSetting(clsConstantsEnums.gstrConstXmlEncryptFlag), StringComparison.OrdinalIgnoreCase);
            clsVariables.gstrAFI = "true".Equals(lobjSetting("AFI"), StringComparison.OrdinalIgnoreCase);
            // the hold/release privileges: Y or N at the places gnBankHold, gnBankRelease, gnDpHold and gnDpRelease
            clsVariables.gsFundHoldRel = clsVariables.gstrFundHoldRel = lobjVariables.INIFundHoldRel = lobjSetting(clsConstantsEnums.gstrConstXmlFundHoldRel).PadRight(5, 'N');
            clsVariables.gbBankHold = clsVariables.gstrFundHoldRel[clsConstantsEnums.gnBankHold] == 'Y';
            clsVariables.gbBankRel = clsVariables.gstrFundHoldRel[clsConstantsEnums.gnBankRelease] == 'Y';
            clsVariables.gbDpHold = clsVariables.gstrFundHoldRel[clsConstantsEnums.gnDpHold] == 'Y';
            clsVariables.gbDpRel = clsVariables.gstrFundHoldRel[clsConstantsEnums.gnDpRelease] == 'Y';

            XmlNode lobjMainDirectory = lobjConfig.SelectSingleNode("//" + clsConstantsEnums.gstrConstXmlMainDir);
            lobjVariables.DefaultDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), lobjMainDirectory?.Attributes[clsConstantsEnums.gstrConstXmlName]?.Value + lobjVariables.CurrentVersionNumber);
            foreach (XmlNode lobjFolder in lobjConfig.SelectNodes("//" + clsConstantsEnums.gstrConstXmlMainDir + "/" + clsConstantsEnums.gstrConstXmlDirectory + "/" + clsConstantsEnums.gstrConstXmlSubDir))
            {
                Directory.CreateDirectory(Path.Combine(lobjVariables.DefaultDirectory, lobjFolder.ParentNode.Attributes[clsConstantsEnums.gstrConstXmlName].Value, lobjFolder.Attributes[clsConstantsEnums.gstrConstXmlName].Value));
            }
            string lstrTWS = Path.Combine(lobjVariables.DefaultDirectory, clsConstantsEnums.gstrConstDirectoryTWS);
            lobjVariables.ApplicationLogDirectory = Directory.CreateDirectory(Path.Combine(lstrTWS, clsConstantsEnums.gstrConstDirectoryLogs)).FullName;
            lobjVariables.ApplicationFTPDirectory = Directory.CreateDirectory(Path.Combine(lstrTWS, clsConstantsEnums.gstrConstDirectoryFtpFile)).FullName;
            lobjVariables.ApplicationDatabaseDirectory = Directory.CreateDirectory(Path.Combine(lstrTWS, clsConstantsEnums.gstrConstDirectoryDatabase)).FullName;
            lobjVariables.ApplicationMktWtchDirectory = Directory.CreateDirectory(Path.Combine(lstrTWS, clsConstantsEnums.gstrConstDirectoryMktFiles)).FullName;
            lobjVariables.ApplicationMktWtchSaveDirectory = Directory.CreateDirectory(Path.Combine(lstrTWS, clsConstantsEnums.gstrConstDirectoryMktOpenFiles)).FullName;
            lobjVariables.ApplicationUploadDirectory = Directory.CreateDirectory(Path.Combine(lstrTWS, clsConstantsEnums.gstrConstDirectoryUpload)).FullName;
            lobjVariables.ApplicationFilterDirectory = Directory.CreateDirectory(Path.Combine(lstrTWS, clsConstantsEnums.gstrConstDirectoryOIFilter)).FullName;
            Directory.CreateDirectory(Path.Combine(lobjVariables.DefaultDirectory, clsConstantsEnums.gstrConstDirectoryCommon));

            // The settings (root AppSettings), and the blotter's, the market watch's and the order
            // sequence's beside them, are the user's own copies of the ones installed beside the
            // program.
            string lstrConfigFolder = Directory.CreateDirectory(Path.Combine(lstrTWS, clsConstantsEnums.gstrConstDirectoryConfiguration)).FullName;
            Func<string, string> lobjUserSettings = pstrName =>
            {
                string lstrSettingsFile = pstrName + clsConstantsEnums.gstrConstFileExentionForXML;
                if (!File.Exists(Path.Combine(lstrConfigFolder, lstrSettingsFile)) && File.Exists(Path.Combine(pstrApplicationDirectory, lstrSettingsFile)))
                {
                    File.Copy(Path.Combine(pstrApplicationDirectory, lstrSettingsFile), Path.Combine(lstrConfigFolder, lstrSettingsFile));
                }
                return Path.Combine(lstrConfigFolder, lstrSettingsFile);
            };
            lobjVariables.ApplicationSettingsXMLPath = lobjUserSettings(clsConstantsEnums.gstrConstXmlRoot);
            lobjVariables.ApplicationSettingsXMLPathForBlotter = lobjUserSettings(clsConstantsEnums.gstrConstXmlAppConfigRootForBlotter);
            lobjVariables.ApplicationSettingsXMLPathForMktWatch = lobjUserSettings(clsConstantsEnums.gstrConstXmlAppConfigRootForMktWatch);
            lobjVariables.ApplicationSettingsXMLPathForOISequence = lobjUserSettings(clsConstantsEnums.gstrConstXmlAppConfigRootForOISequence);
            // the user's copies of the SIP and switch terms pages, which the main window copies from beside the program
            lobjVariables.ApplicationSIPTermshtmlPath = Path.Combine(lstrConfigFolder, "SIPTerms.html");
            lobjVariables.ApplicationSwitchTermshtmlPath = Path.Combine(lstrConfigFolder, "SwitchTerms.html");
            return true;
        }
    }
}
