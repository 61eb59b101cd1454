/*
 * Upgrades the installed application, either by copying individual files over it or by
 * uninstalling and reinstalling an MSI package with msiexec. On Load the form reads AppConfig.xml
 * for the product GUID and the local cache folder, then wires the three private events to their
 * UI-thread handlers; on Shown it waits for or kills the running application processes and, if
 * that works, clicks the Upgrade button itself. The click picks UpdateByReplace or UpdateByInstall
 * from the mode given to the constructor; on success both delete the LDB folder, offer to launch
 * the application and close the form. Steps and errors are appended to Upgradelog.txt in the
 * startup folder, and failures re-enable the button so the user can retry.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Upgrade_Utility
{
    public partial class frmUpdate :Form
    {

        /// <summary>
        /// Signatures for the three private events; each handler calls itself again through one of
        /// these when it runs off the UI thread.
        /// </summary>
        private delegate void EnableDisableButton(bool enableDisable);
        private delegate void EnableDisableProgressBar(bool enableDisablePrb);
        private delegate void SetTextCallBack(string text);

        /// <summary>
        /// Chosen by the integer passed to the constructor: 0 runs the uninstall-and-install path,
        /// 1 the file-replacement path.
        /// </summary>
        private enum InstallMode
        {
            setup = 0,
            replace = 1
        }
        /// <summary>
        /// Set by ReplaceFiles to report success; cleared at the start of each call.
        /// </summary>
        private  bool isFileReplaced = false;
        /// <summary>
        /// Starts as the startup folder; ReplaceFiles can repoint it while it works through the
        /// manifest, and the msiexec paths and the MSI backup are built from it.
        /// </summary>
        private string installationPath ="";
        private InstallMode CurrentInstallMode;
        /// <summary>
        /// Manifest for replace mode: one entry per line as name|subpath|flag, read by
        /// ReplaceFiles.
        /// </summary>
        private string FileNameTXTPath = Convert.ToString(Application.StartupPath + "\\Filename.txt").Trim();
        private const string downloadFolder = "Downloaded Components";
        private const string msiBackup = "MsiBackup";
        /// <summary>
        /// Package that UpdateByInstall installs from the download folder and BackupMsiFile then
        /// moves aside.
        /// </summary>
        private const string msiFileName = "OBDAVIO SELNEVAN Securities Trading-INDIA(TWS).msi";

        /// <summary>
        /// Handlers are attached in Subscribe during Load; ReplaceFiles raises these with
        /// BeginInvoke, which needs them non-null, so Load must run before any replace.
        /// </summary>
        private event SetTextCallBack writeFileNameEvent;
        private event EnableDisableButton EnableDisableButtonEvent;
        private event EnableDisableProgressBar EnableDisableProgressBarEvent;

        /// <summary>
        /// Set when neither AppConfig.xml nor the main executable is present, so UpdateByInstall
        /// goes on to the install even if the uninstall fails.
        /// </summary>
        bool SkipUnistall = false;

        bool ProcessExitStatus = false;
        /// <summary>
        /// Product code read from AppConfig.xml and passed to msiexec /x.
        /// </summary>
        string GUID = string.Empty;

        string ComponentsPath;
        /// <summary>
        /// Local cache folder removed by DeleteLDB; ReadConfigSetting builds it, and it stays null
        /// if the config is missing or cannot be read.
        /// </summary>
        string LDBDirectory;

        /// <summary>
        /// installInfo is cast straight to InstallMode; a value other than 0 or 1 matches neither
        /// branch in btnUpgrade_Click, so clicking then does nothing.
        /// </summary>
        public frmUpdate(int installInfo)
        {
            InitializeComponent();
            CurrentInstallMode = (InstallMode)installInfo;
            installationPath = Application.StartupPath;
            ComponentsPath = installationPath + "\\" + downloadFolder;
        }

        //**************************************************************************************
        //Name              :   ReadConfigSetting
        //Type              :   Methd
        //**************************************************************************************
        /// <summary>
        /// ReadConfigSetting
        /// </summary>
        private void ReadConfigSetting(string pstrApplicationPath)
        {
            // Reads CurrentVersion and GUID from AppConfig attributes and the cache folder name
            // from a MainDirectory child, then joins them into LDBDirectory.
            string LDBFolder = string.Empty;
            string currentversion = string.Empty;
            XmlDocument objProjectVersionsXml = null;
            try
            {
                SkipUnistall = false;
                // With no config, a missing executable means nothing is installed, so the
                // uninstall is marked skippable; otherwise only the status shows the problem and
                // GUID stays empty.
                if (!File.Exists(pstrApplicationPath))
                {
                    LogInformation("AppConfig File Missing ", "AppConfig File Missing ");

                    if (!File.Exists(installationPath + "\\TraderWorkstation.exe"))
                    {
                        LogInformation("TraderWorkstation File Missing ", "TraderWorkstation File Missing, uninstall will be skipped ");
                        SkipUnistall = true;
                        return;
                    }
                    this.lblStatus.Text = "AppConfig File Missing";
                    return;
                }

                
                objProjectVersionsXml = new System.Xml.XmlDocument();
                objProjectVersionsXml.Load(pstrApplicationPath);
                // Only top-level nodes and their direct children are scanned: CurrentVersion and
                // GUID come from a node named AppConfig, while MainDirectory may sit under any
                // top-level node, the last one found winning. A missing attribute throws, the
                // catch logs it, and LDBDirectory is left unset.
                if (objProjectVersionsXml.HasChildNodes)
                {
                    foreach (System.Xml.XmlNode objParent in objProjectVersionsXml.ChildNodes)
                    {
                        if (objParent.Name == "AppConfig")
                        {
                            currentversion = objParent.Attributes["CurrentVersion"].Value;
                            GUID= objParent.Attributes["GUID"].Value;
                        }
                        foreach (System.Xml.XmlNode objChild in objParent.ChildNodes)
                        {
                            //Retrieve MainDirectory
                            if (objChild.Name == "MainDirectory")
                            {
                                LDBFolder = objChild.Attributes["Name"].Value;
                            }
                        }
                        
                    }
                }

                // Folder and version are joined with no separator. For example, folder "Cache" and
                // version "2.1" give "...\Local\Cache2.1". With neither, no cache folder is set.
                if (!String.IsNullOrEmpty(LDBFolder + currentversion))
                    this.LDBDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).ToString() + "\\" + LDBFolder + currentversion;
                return;
            }
            catch (Exception Ex)
            {
                // Errors are only logged; the form carries on with whatever fields were set before
                // the failure.
                LogInformation("Exception Occured", Ex.ToString());
            }
        }
        
        /// <summary>
        /// Copies each file named in Filename.txt from the download folder over its installed copy,
        /// first saving the old copy under Backup with the same subpath. Example: the line
        /// "core.dll|\bin|true", with the install folder still the startup folder S, gives
        /// destination S\bin\core.dll, backup S\Backup\bin\core.dll and source S\Downloaded
        /// Components\core.dll. Returns true only when the whole manifest has been read without an
        /// exception.
        /// </summary>
        private bool ReplaceFiles()
        {
           
           string destpath = string.Empty;
           string backuppath = string.Empty;
           string fileReplacePath = string.Empty;
           string fileName = string.Empty;
           string filePath=string.Empty;
           string[] tempContents;
           string MyApplicationFolder = Application.StartupPath;
           string installationFilePath = MyApplicationFolder;
           // Carries over between lines: a line with only two fields reuses the previous line's
           // flag, starting as "true".
           string IsPreferred = "true";
            System.IO.FileStream fsread = null;
            StreamReader filereader = null;

            // Root of the backup tree; each file line rebuilds it from here so subpaths do not
            // pile up.
            string backupLoc = Application.StartupPath + "\\" + "Backup";
           

            lblStatus.Text = "Replacing Files...";
             writeFileNameEvent.BeginInvoke("Replacing Files...", null, null);

            try
            {
                // Cleared first so an exception part-way through reports failure.
                if (isFileReplaced == true)
                    isFileReplaced = false;

                if (!Directory.Exists(backupLoc))
                    Directory.CreateDirectory(backupLoc);

                // A missing Filename.txt throws here; the catch reports failure and re-enables the
                // button.
                fsread = new FileStream(FileNameTXTPath, FileMode.Open);
                filereader = new StreamReader(fsread);

                

                // Each line splits on '|'; a line with fewer than two fields is skipped with a
                // status message.
                while (filereader.EndOfStream != true)
                {
                    lblStatus.Text = "Replacing Files...";
                    tempContents = filereader.ReadLine().Split('|');

                    if (tempContents.Length > 0)
                        fileName = tempContents[0].Trim();
                    else
                    {
                        lblStatus.Text = "FileName incorrect.";
                        continue;
                    }

                    if (tempContents.Length > 1)
                    {
                        filePath = tempContents[1].Trim();
                        if (String.IsNullOrEmpty(filePath))
                        {
                            LogInformation(fileName, "Copying to default path: " + installationPath);
                        }
                        else
                        {
                            LogInformation(fileName, "Copying to specified path: " + filePath);
                        }
                    }
                    else
                    {
                        lblStatus.Text = "FilePath incorrect.";
                        continue;
                    }
                    if (tempContents.Length > 2)
                    {
                        IsPreferred = tempContents[2].Trim();
                        LogInformation(fileName, "Value of using InstallPath: " + IsPreferred);

                    }
                    

                    // A line whose first field is "true" or "false", ignoring case and spaces, is
                    // a directive rather than a file: "true" sets the folder that flagged files go
                    // to, creating it, and "false" sets installationPath back to the startup
                    // folder.
                    if ("true".Equals(fileName.Trim().ToLower()))
                    {
                         installationFilePath = filePath;
                         if (!Directory.Exists(installationFilePath))
                             Directory.CreateDirectory(installationFilePath);
                        

                    }
                    else if ("false".Equals(fileName.Trim().ToLower()))
                    {
                        installationPath = MyApplicationFolder;
                    }
                    else
                    {

                        // For a file line the flag picks its root: "false" uses the startup
                        // folder, "true" the folder from the last "true" directive, and any other
                        // value keeps whatever installationPath was last set to.
                        if ("false".Equals(IsPreferred.Trim().ToLower()))
                        {
                            installationPath = MyApplicationFolder;
                        }
                        else if ("true".Equals(IsPreferred.Trim().ToLower()))
                        {
                            installationPath = installationFilePath;
                        }


                        destpath = installationPath;
                        backupLoc = Application.StartupPath + "\\" + "Backup";

                        // The subpath is appended with no separator, so it is written with a
                        // leading backslash, as in "\bin"; an empty subpath puts the file straight
                        // in the root.
                        if (!String.IsNullOrEmpty(filePath))
                        {
                            destpath += filePath;
                            backupLoc += filePath;
                        }

                        if (!Directory.Exists(destpath))
                            Directory.CreateDirectory(destpath);

                        if (!Directory.Exists(backupLoc))
                            Directory.CreateDirectory(backupLoc);

                        destpath = Path.Combine(destpath, fileName);
                        backuppath = Path.Combine(backupLoc, fileName);

                        // The existing file is backed up before it is overwritten; an entry with
                        // no copy in the download folder is passed over without error.
                        if (File.Exists(destpath))
                            File.Copy(destpath, backuppath, true);

                        fileReplacePath = Path.Combine(ComponentsPath, fileName);
                        if (File.Exists(fileReplacePath))
                            File.Copy(fileReplacePath, destpath, true);
                    }
                }

                filereader.Close();
                fsread.Close();

                lblStatus.Text = "Files Replaced";
                writeFileNameEvent.BeginInvoke("Files Replaced", null, null);
                isFileReplaced = true;

                // The button is re-enabled here only when there is no cache folder left for
                // DeleteLDB to remove.
                if (!Directory.Exists(LDBDirectory))
                {
                    btnUpgrade.Enabled = true;
                    EnableDisableButtonEvent.BeginInvoke(true, null, null);
                }


                LogInformation("ReplaceFiles()", "Files replaced successfully");
                return isFileReplaced;

            }
            catch (Exception Ex)
            {
                lblStatus.Text = "Couldn't replace files.";
                writeFileNameEvent.BeginInvoke("Couldn't replace files", null, null);

                LogInformation("Exception Occured", Ex.ToString());
                btnUpgrade.Enabled = true;
                EnableDisableButtonEvent.BeginInvoke(true, null, null);
                return isFileReplaced;
            }
            finally
            {
                // Releases the manifest on the exception path, where the closes above are not
                // reached.
                if (filereader != null)
                {
                    filereader.Close();
                }
                if (fsread != null)
                {
                    fsread.Close();
                }
            }
        }

        /// <summary>
        /// Recursively removes the cache folder if it exists and re-enables the button whether the
        /// delete works or fails; if the folder is absent, neither status nor button changes.
        /// </summary>
        private void DeleteLDB()
        {
            try
            {
                if (Directory.Exists(LDBDirectory))
                {
                    lblStatus.Text = "Deleting LDB...";
                    Directory.Delete(LDBDirectory, true);
                    lblStatus.Text = "LDB Deleted successfully";
                    btnUpgrade.Enabled = true;
                    LogInformation("DeleteLDB()", "LDB deleted successfully");
                }
            }
            catch (Exception Ex)
            {
                lblStatus.Text = "Couldn't delete LDB";
                LogInformation("Exception Occured", Ex.ToString());
                btnUpgrade.Enabled = true;
            }
        }
        

        //*********************************************************************************
        //Name              :   LogInformation
        //Type              :   Method
        //Description       :   Appends a message to the upgrade log file
        //Input Parameters  :   ftpfilename-File Name with respect to which we are writing the errors, printmessage-Message             
        //*********************************************************************************
        private void LogInformation(string ftpfilename, string printmessage)
        {
            // Opened before the try, so a failure to open the log reaches the caller instead of
            // this catch. Each call appends a separator, a dd/MM/yyyy HH:mm:ss timestamp, the
            // label and the message.
            TextWriter tw = File.AppendText(Application.StartupPath + "\\" + "Upgradelog.txt");

            try
            {
                string operationFileName = ftpfilename;
                string errorMessage = printmessage;

                tw.WriteLine("=============================================================================================================");
                tw.WriteLine("Request time: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                tw.WriteLine("Filename: " + operationFileName);
                tw.WriteLine("Message: " + errorMessage);
            }
            catch (System.Exception ex)
            {
                LogInformation("Exception Occured", ex.ToString());
            }
            finally
            {
                tw.Close();
            }
        }
        
        //********************************************************************
        //Name			:	writeFileName
        //Type			:	Method
        //********************************************************************
        private void writeFileName(string text)
        {
            try
            {
                // From another thread the call is sent to the UI thread with a synchronous Invoke
                // and the label is set there.
                if (this.InvokeRequired)
                {
                    //I'm not in the GUI thread so I need to call invoke
                    this.Invoke(new SetTextCallBack(writeFileName), new object[] { text });
                }
                else
                {
                    //Its this thread that has the control
                    
                    lblStatus.Text = text;
                }
            }
            catch (Exception Ex)
            {
                LogInformation("Exception Occured in bwDownloader.", Ex.ToString()); 
            }
        }
        
        //********************************************************************
        //Name			:	metEnableDisableProgressBar
        //Type			:	Method
        //********************************************************************
        private void metEnableDisableProgressBar(bool enableDisablePrb)
        {
            try
            {

                // Same marshalling as writeFileName; this handler toggles the bar's visibility,
                // not its Enabled state.
                if (this.InvokeRequired)
                {
                    //I'm not in the GUI thread so I need to call invoke
                    this.Invoke(new EnableDisableProgressBar(metEnableDisableProgressBar), new object[] { enableDisablePrb });
                }
                else
                {
                    prbProgress.Visible = enableDisablePrb;
                }
            }
            catch (Exception Ex)
            {
                LogInformation("Exception Occured in bwDownloader.",Ex.ToString());
            }
        }
        
        //********************************************************************
        //Name			:	metEnableDisableButtononForm
        //Type			:	Method
        //********************************************************************
        private void metEnableDisableButtononForm(bool enableDisable)
        {
            try
            {
                // Same marshalling as writeFileName, for the Upgrade button's Enabled state.
                if (this.InvokeRequired)
                {
                    //I'm not in the GUI thread so I need to call invoke
                    this.Invoke(new EnableDisableButton(metEnableDisableButtononForm), new object[] { enableDisable });
                }
                else
                {
                    //Its this thread that has the control
                    btnUpgrade.Enabled = enableDisable;
                }
            }
            catch (Exception Ex)
            {
                LogInformation("Exception Occured in bwDownloader.", Ex.ToString());
            }
        }
        
        //********************************************************************
        //Name			:	Subscribe
        //Type			:	Method
        //********************************************************************
        private void Subscribe()
        {
            try
            {
                // Load runs this before Shown starts the upgrade, so each event has its handler by
                // the time ReplaceFiles raises it.
                writeFileNameEvent += new SetTextCallBack(writeFileName);
                EnableDisableButtonEvent += new EnableDisableButton(metEnableDisableButtononForm);
                EnableDisableProgressBarEvent += new EnableDisableProgressBar(metEnableDisableProgressBar);
            }
            catch (System.Exception Ex)
            {
                LogInformation("Exception Occured", Ex.ToString());
            }
        }
        
        //********************************************************************
        //Name			:	UnSubscribe
        //Type			:	Method
        //********************************************************************
        private void UnSubscribe()
        {
            try
            {
                // A new delegate for the same method and target compares equal to the one added in
                // Subscribe, so this removes that handler.
                writeFileNameEvent -= new SetTextCallBack(writeFileName);
                EnableDisableButtonEvent -= new EnableDisableButton(metEnableDisableButtononForm);
                EnableDisableProgressBarEvent -= new EnableDisableProgressBar(metEnableDisableProgressBar);
               
            }
            catch (System.Exception Ex)
            {
                LogInformation("Exception Occured", Ex.ToString());
            }

        }
        
        //********************************************************************
        //Name			:	frmLogon_Load
        //Type			:	Method
        //********************************************************************
        private void frmLogon_Load(object sender, EventArgs e)
        {
            // Hidden until Shown makes it visible again.
            prbProgress.Visible = false;
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            try
            {
                // The config is read here, before Shown starts the upgrade, so GUID, LDBDirectory
                // and SkipUnistall are ready.
                if (String.IsNullOrEmpty(this.LDBDirectory))
                {
                    ReadConfigSetting(installationPath + "\\" + "AppConfig.xml");
                }
                Subscribe();
            }
            catch (System.Exception Ex)
            {
                LogInformation("Exception Occured", Ex.ToString());
            }

        }

        /// <summary>
        /// Gives each process named in procName up to 30000 ms (30 seconds) to exit before killing
        /// it, then kills each process named in procName1 at once. Returns false only if listing,
        /// waiting or killing throws.
        /// </summary>
        private bool CheckProcessStatus()
        {
            try
            {
                lblStatus.Text = "waiting for TraderWorkstation exit...";
                string procName = "TraderWorkstation";
                string procName1 = "ClockControl";
                foreach (Process i in Process.GetProcessesByName(procName))
                {
                    i.WaitForExit(30000);
                    if (!i.HasExited)
                    {
                        i.Kill();
                    }
                }

                foreach (Process i in Process.GetProcessesByName(procName1))
                {
                    i.Kill();
                }
                return true;
            }
            catch(Exception Ex)
            {
                LogInformation("CheckProcessStatus", Ex.ToString());
                return false;
            }
        }
        
        private void frmUtility_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnSubscribe();
        }

        private void lblStatus_MouseMove(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Runs msiexec with the given arguments in a hidden window and blocks until it exits,
        /// returning its exit code; -1 means msiexec could not be started or awaited.
        /// </summary>
        private int ExecuteCommand(String command)
        {
            Process p;
            int returnCode;
            try
            {
                p = new Process();

                  p = Process.Start(new ProcessStartInfo
                {
                    WindowStyle = ProcessWindowStyle.Hidden,
                    FileName = "msiexec.exe",
                    Arguments = command,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                });
                p.WaitForExit();


                LogInformation("Execute command exit code : ", p.ExitCode.ToString());
                
                returnCode = p.ExitCode;
            }catch(Exception Ex)
            {
                LogInformation("Exception Occured", Ex.ToString());
                returnCode = -1;
            }
            return returnCode;
        }

        /// <summary>
        /// Moves the MSI into Downloaded Components\MsiBackup, first deleting any earlier backup,
        /// so only the latest package is kept and the download folder no longer holds it. Errors
        /// such as a missing MSI are only logged.
        /// </summary>
        private void BackupMsiFile()
        {

            try
            {
                if (Directory.Exists((installationPath + "\\" + downloadFolder + "\\" + msiBackup)))
                    Directory.Delete((installationPath + "\\" + downloadFolder + "\\" + msiBackup), true);

                Directory.CreateDirectory((installationPath + "\\" + downloadFolder + "\\" + msiBackup));
                File.Move((installationPath + "\\" +  downloadFolder + "\\" + msiFileName), (installationPath + "\\" + downloadFolder + "\\" + msiBackup + "\\" + msiFileName));
                LogInformation("backupMSI", "msi file backed up");
            }
            catch (System.Exception Ex)
            {
                LogInformation("backupMSI ", Ex.ToString());
            }

        }

        /// <summary>
        /// Dispatches on the mode fixed at construction; both paths run on the UI thread.
        /// </summary>
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            if (CurrentInstallMode == InstallMode.replace)
                UpdateByReplace();
            else if (CurrentInstallMode == InstallMode.setup)
                UpdateByInstall();
        }

        /// <summary>
        /// Uninstalls by product code, installs the new MSI per user, then clears the cache; the
        /// bar reads 30 after the uninstall, 60 after the install and 100 at the end.
        /// </summary>
        public void UpdateByInstall()
        {

            btnUpgrade.Enabled = false;
            prbProgress.Visible = true;
            prbProgress.Value = 0;
            lblStatus.Text = string.Empty;
            try
            {
                string command = "/x \"" + this.GUID.Replace("\"", string.Empty) + "\" /quiet /log \"" + installationPath + "\\" + downloadFolder + "\\uninstall.log\"";
                lblStatus.Text = "uninstalling setup....";
                int unistallExitCode = ExecuteCommand(command);
                // Exit codes 0 and 1605 are accepted, and when SkipUnistall is set the install
                // runs whatever the uninstall returned.
                if (unistallExitCode == 0 || unistallExitCode==1605 || SkipUnistall)  
                {
                    prbProgress.Value = 30;
                    lblStatus.Text = "installing new setup....";
                    // A quiet per-user install into the user profile folder, with a trailing
                    // backslash, logging to install.log beside the package.
                    command = "/i \"" + installationPath + "\\" + downloadFolder + "\\" + msiFileName + "\" INSTALLDIR=\"" + Environment.ExpandEnvironmentVariables("%USERPROFILE%") + "\\\"" + " MSIINSTALLPERUSER=1 /quiet /log \"" + installationPath + "\\" + downloadFolder + "\\install.log\"";
                    int installExitCode = ExecuteCommand(command);
                    if (installExitCode == 0 || installExitCode == 3010)  //Installer was successfully run but the computer requires a reboot because of files that were in use.
                    {
                        prbProgress.Value = 60;
                        lblStatus.Text = "Clearing local files....";
                        DeleteLDB();
                        lblStatus.Text = "Operation completed successfully";
                        prbProgress.Value = 100;
                        // Only Yes launches the application, started by bare file name; either
                        // answer then closes the form.
                        DialogResult result = MessageBox.Show("Operation completed successfully, Do you want to launch TraderWorkstation ?", "Update Complete", MessageBoxButtons.YesNo);
                        switch (result)
                        {
                            case DialogResult.Yes:
                                Process lotsizeCopyingProcess = new Process();
                                lotsizeCopyingProcess.StartInfo.FileName = "TraderWorkstation.exe";
                                lotsizeCopyingProcess.Start();

                                break;
                        }

                        // The package is moved aside only after a successful install, just before
                        // the form closes.
                        BackupMsiFile();
                        this.Close();
                    }
                    else
                    {
                        lblStatus.Text = "failed to Install setup, please try again";
                        LogInformation("Install Failed ", " install execute error");
                        btnUpgrade.Enabled = true;
                        return;
                    }

                }
                else
                {
                    lblStatus.Text = "failed to Uninstall setup, please try again";
                    LogInformation("Uninstall Failed", " uninstall execute error");
                    btnUpgrade.Enabled = true;
                    return;
                }
            }
            catch (Exception Ex)
            {
                LogInformation("Exception Occured", Ex.ToString());
                btnUpgrade.Enabled = true;
            }
        }

        /// <summary>
        /// Ends the same way as UpdateByInstall, but the new files come from ReplaceFiles; the bar
        /// jumps from 0 to 60 once replacement succeeds.
        /// </summary>
        private void UpdateByReplace()
        {
            btnUpgrade.Enabled = false;
            prbProgress.Visible = true;
            prbProgress.Value = 0;
            lblStatus.Text = string.Empty;
            try
            {
                bool replacementCheck = ReplaceFiles();
                if (replacementCheck == true)
                {
                    prbProgress.Value = 60;
                    lblStatus.Text = "Clearing local files....";
                    DeleteLDB();
                    lblStatus.Text = "Operation completed successfully";
                    prbProgress.Value = 100;
                    DialogResult result = MessageBox.Show("Operation completed successfully, Do you want to launch TraderWorkstation ?", "Update Complete", MessageBoxButtons.YesNo);
                    switch (result)
                    {
                        case DialogResult.Yes:
                            Process lotsizeCopyingProcess = new Process();
                            lotsizeCopyingProcess.StartInfo.FileName = "TraderWorkstation.exe";
                            lotsizeCopyingProcess.Start();


                            break;
                    }
                    this.Close();
                }
                else
                {
                    lblStatus.Text = "failed to replace files, please try again";
                    LogInformation("Replace Failed ", " Replace files error");
                    btnUpgrade.Enabled = true;
                    return;
                }
            }
            catch (Exception Ex)
            {
                LogInformation("Exception Occured UpdateByReplace", Ex.ToString());
                btnUpgrade.Enabled = true;
            }

        }


        /// <summary>
        /// The button is enabled first because PerformClick raises Click only on an enabled
        /// control, and the designer leaves it disabled. If waiting or killing fails, the user must
        /// close the application and press Upgrade.
        /// </summary>
        private void frmUpdate_Shown(object sender, EventArgs e)
        {
            prbProgress.Visible = true;
            btnUpgrade.Enabled = true;
            if (CheckProcessStatus() == true)
            {
                ProcessExitStatus = true;
                lblStatus.Text = "TraderWorkstation exited successfully";
                btnUpgrade.PerformClick();
            }
            else
            {
                ProcessExitStatus = false;
                lblStatus.Text = "Process exit failed, Please close running appication";
               
            }
        }

    }

}
