/*
 * Lets a user pick log files, local SQLite databases and other files, copy them into a per-user,
 * per-day staging folder under the upload directory, zip that folder and send the archive to a
 * remote server over FTP or SFTP. The Upload click reads the checkboxes to choose one of four
 * staging folder names and clears older folders of the same name. It then calls
 * FileCopyToDestFolder to fill the folder and UploadFolderToServer to zip and send it. Files
 * picked through Other Files are first copied into the upload directory, and their names wait in
 * otherFilesToCopy until the next staging run uses them. Uploads are serialized on a static lock,
 * and every checkbox is cleared after any upload attempt. The tar, gzip and length-prefixed
 * writers are other ways to pack files; the upload path uses AddToZIPArchive.
 */
using System;
using System.IO;
using System.Net;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using System.IO.Compression;

using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// MDI child form. The MDI parent keeps one reference to it in gobjfrmUploadLogsDB, and both
    /// the Close button and FormClosed set that reference back to null.
    /// </summary>
    public class frmUploadLogsOrDB : System.Windows.Forms.Form
    {
        #region Constructor

        /// <summary>
        /// Only builds the controls. Visibility that depends on the organisation is applied later,
        /// in the Load handler.
        /// </summary>
        public frmUploadLogsOrDB()
        {
            //--- This call the required by the windows.Forms designer.
            InitializeComponent();
        }

        #endregion

        #region Class Private Variables

        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private Button btnUpload;
        private Button btnClose;
        private GroupBox grpLogs, grpDatabase;
        /// <summary>
        /// Shows success text in blue and failure text in red, whatever its name suggests. It is
        /// cleared at each Upload click and whenever the pointer moves over the form.
        /// </summary>
        private Label lblErrorMessage;
        /// <summary>
        /// Static, so every instance of this form shares one lock. UploadFolderToServer holds it
        /// while one archive is sent, and a second upload waits until the first one finishes.
        /// </summary>
        private static object updlgordbThread = new object();
        private CheckBox chkDBService;
        private CheckBox chkMFLogs;
        private CheckBox chkTWSLogs;
        private CheckBox chkSysMessgae;
        private CheckBox chkClientDB;
        /// <summary>
        /// Ticking this opens the file picker at once. The box then stays ticked to tell
        /// FileCopyToDestFolder to include the picked files.
        /// </summary>
        private CheckBox chkBrowse;
        private GroupBox grpOtherFiles;
        /// <summary>
        /// Shown, read and reset only when gstrOrganisation holds one of the two organisation
        /// values tested throughout this form.
        /// </summary>
        private CheckBox chkIVRS;
        /// <summary>
        /// Bare file names, not paths, of files already copied into ApplicationUploadDirectory by
        /// chkBrowse_CheckedChanged. It grows by one entry per pick and is emptied after
        /// FileCopyToDestFolder stages those files.
        /// </summary>
        private string[] otherFilesToCopy = new string[0];

        #endregion

        /// <summary>
        /// Function to upload logs or DB selected by user to FTP server.
        /// </summary>  
        private void btnUpload_Click(System.Object sender, System.EventArgs e)
        {
            string strFolderName = string.Empty;
            string destinationLogFile = string.Empty;
            // Cleared first so that a message from an earlier attempt does not stay up while this
            // one runs.
            lblErrorMessage.Text = string.Empty;
            // The staging name is TWS_, the user id, an underscore and today's date as yyyyMMdd.
            // For user U1 it is TWS_U1_ followed by eight digits. Each branch below stages under
            // this name, with _Others, _DB or _Logs appended or with no suffix.
            try
            {
                //--- Folder name for uploading selected files at a time.
                strFolderName = "TWS_" + clsBALCommon.gobjclsLogin.UserId + "_" + (DateTime.Now.Date).ToString("yyyyMMdd");

                //--- If logs and db both are not selected.
                if (chkTWSLogs.Checked == false && chkMFLogs.Checked == false && chkDBService.Checked == false && chkIVRS.Checked == false && (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR"))
                {
                    // Reached only for the two organisation values when no log or IVRS box is
                    // ticked. If no database box is ticked either, the only choice left is Other
                    // Files. If a database box is ticked, the user is asked to confirm a
                    // database-only upload.
                    if (chkClientDB.Checked == false && chkSysMessgae.Checked == false)
                    {
                        // chkBrowse
                        if (chkBrowse.Checked)
                        {
                            // The plain staging folder is removed first, even though this branch
                            // stages into the _Others folder, so that no plain folder from an
                            // earlier run on the same day remains.
                            destinationLogFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + strFolderName;
                            if (Directory.Exists(destinationLogFile)) Directory.Delete(destinationLogFile, true);

                            // _Others is used when only picked files are staged. The folder is
                            // deleted and recreated so that files from an earlier run that day are
                            // not zipped again.
                            destinationLogFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + strFolderName + "_Others";
                            if (Directory.Exists(destinationLogFile)) Directory.Delete(destinationLogFile, true);
                            // CreateDirectory must follow the delete, because AddToZIPArchive zips
                            // everything in this folder and names the archive after it.
                            Directory.CreateDirectory(destinationLogFile);

                            //--- Copy required file to Staging folder.
                            if (FileCopyToDestFolder(destinationLogFile))
                            {
                                //--- upload to FTP server
                                UploadFolderToServer(destinationLogFile, strFolderName + "_Others");
                            }
                        }
                        else
                        {
                            // No box at all is ticked, so nothing is staged or uploaded.
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please select option to upload.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    else
                    {
                        // Answering No returns before any folder is touched. Yes goes on with
                        // whichever database boxes are ticked, plus the picked files if Other
                        // Files is also ticked.
                        if (MessageBox.Show("Do you want upload only Database?", "Upload File", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please select option from Logs section to upload.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // Called only on the paths that copy a database file, and always before
                        // that copy is made. The logs-only and other-files paths skip it.
                        clsBALCommon.gobjclsFunction.CommitRestartTranscation();

                        destinationLogFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + strFolderName;
                        if (Directory.Exists(destinationLogFile)) Directory.Delete(destinationLogFile, true);

                        // _DB names the folder, the local zip and the remote file. For user U1 the
                        // archive is TWS_U1_, then the date, then _DB.zip.
                        destinationLogFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + strFolderName + "_DB";
                        if (Directory.Exists(destinationLogFile)) Directory.Delete(destinationLogFile, true);
                        Directory.CreateDirectory(destinationLogFile);

                        //--- Copy required file to Staging folder.
                        if (FileCopyToDestFolder(destinationLogFile))
                        {
                            //--- upload to FTP server
                            UploadFolderToServer(destinationLogFile, strFolderName + "_DB");
                        }
                    }
                }
                else
                {
                    //--- If logs and db both are not selected.
                    if (chkTWSLogs.Checked == false && chkMFLogs.Checked == false && chkDBService.Checked == false && !(clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR"))
                    {
                        // Reached for every other organisation value when no log box is ticked.
                        // chkIVRS is hidden for them and is not tested. The steps below repeat the
                        // branch above for this case.
                        if (chkClientDB.Checked == false && chkSysMessgae.Checked == false)
                        {
                            // chkBrowse
                            if (chkBrowse.Checked)
                            {
                                destinationLogFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + strFolderName;
                                if (Directory.Exists(destinationLogFile)) Directory.Delete(destinationLogFile, true);

                                destinationLogFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + strFolderName + "_Others";
                                if (Directory.Exists(destinationLogFile)) Directory.Delete(destinationLogFile, true);
                                // Same staging steps as the branch for the two organisation
                                // values: clear both folders, then recreate _Others.
                                Directory.CreateDirectory(destinationLogFile);

                                //--- Copy required file to Staging folder.
                                if (FileCopyToDestFolder(destinationLogFile))
                                {
                                    //--- upload to FTP server
                                    UploadFolderToServer(destinationLogFile, strFolderName + "_Others");
                                }
                            }
                            else
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Please select option to upload.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else
                        {
                            if (MessageBox.Show("Do you want upload only Database?", "Upload File", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Please select option from Logs section to upload.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            // As in the branch above, CommitRestartTranscation runs before any
                            // database file is copied.
                            clsBALCommon.gobjclsFunction.CommitRestartTranscation();

                            destinationLogFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + strFolderName;
                            if (Directory.Exists(destinationLogFile)) Directory.Delete(destinationLogFile, true);

                            destinationLogFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + strFolderName + "_DB";
                            if (Directory.Exists(destinationLogFile)) Directory.Delete(destinationLogFile, true);
                            Directory.CreateDirectory(destinationLogFile);

                            //--- Copy required file to Staging folder.
                            if (FileCopyToDestFolder(destinationLogFile))
                            {
                                //--- upload to FTP server
                                UploadFolderToServer(destinationLogFile, strFolderName + "_DB");
                            }
                        }
                    }
                    else
                    {
                        // Reached when at least one log box is ticked, or IVRS for the two
                        // organisation values. For example, with TWS ticked, both database boxes
                        // clear and the answer Yes, the folder TWS_U1_<date>_Logs receives
                        // TWSLog.txt and is uploaded under that name plus .zip.
                        if (chkClientDB.Checked == false && chkSysMessgae.Checked == false)
                        {
                            if (MessageBox.Show("Do you want upload only Logs?", "Upload File", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Please select option from DB section to upload.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            // The plain folder is cleared here too, so that a same-day folder left
                            // by the combined logs-and-database path does not remain beside the
                            // _Logs one.
                            destinationLogFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + strFolderName;
                            if (Directory.Exists(destinationLogFile)) Directory.Delete(destinationLogFile, true);

                            destinationLogFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + strFolderName + "_Logs";
                            if (Directory.Exists(destinationLogFile)) Directory.Delete(destinationLogFile, true);
                            Directory.CreateDirectory(destinationLogFile);

                            //--- Copy required file to Staging folder.
                            if (FileCopyToDestFolder(destinationLogFile))
                            {
                                //--- upload to FTP server
                                UploadFolderToServer(destinationLogFile, strFolderName + "_Logs");
                            }
                        }
                        else
                        {
                            // Logs and databases are both selected. The folder takes the plain
                            // name with no suffix, and the database copy is preceded by
                            // CommitRestartTranscation, as on the database-only path.
                            clsBALCommon.gobjclsFunction.CommitRestartTranscation();

                            destinationLogFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + strFolderName;
                            if (Directory.Exists(destinationLogFile)) Directory.Delete(destinationLogFile, true);
                            // Only the plain folder is reset here. _Logs, _DB or _Others folders
                            // from earlier runs that day stay in place.
                            Directory.CreateDirectory(destinationLogFile);

                            //--- Copy required file to Staging folder.
                            if (FileCopyToDestFolder(destinationLogFile))
                            {
                                //--- upload to FTP server
                                UploadFolderToServer(destinationLogFile, strFolderName);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The logged method name is the form's Name plus _btnUpload_Click. The user is
                // shown nothing for an exception caught here, for example from Directory.Delete on
                // a locked folder.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, this.Name.ToString() + "_btnUpload_Click", "btnUpload_Click", ex);
            }
        }

        /// <summary>
        /// Function will copy logs & db to staging upload dir. 
        /// </summary>  
        private bool FileCopyToDestFolder(string destinationFolder)
        {
            // Starts true and can only turn false. One failed copy does not stop the rest, and the
            // user gets a single notice at the end.
            bool bStatus = true;
            try
            {
                // Log files are read from the application log directory under fixed names. A
                // missing source file is not an error, because CopyFile reports success without
                // copying anything.
                string strAppLogDir = clsBALCommon.gobjclsVariable.ApplicationLogDirectory;
                string strAppDbDir = clsBALCommon.gobjclsVariable.ApplicationDatabaseDirectory;

                string destinationLogFile = string.Empty;
                string sourcelogFile = string.Empty;

                //--- TWS Log
                if (chkTWSLogs.Checked)
                {
                    destinationLogFile = destinationFolder + "\\TWSLog.txt";
                    sourcelogFile = strAppLogDir + "\\TWSLog.txt";

                    if (!CopyFile(sourcelogFile, destinationLogFile)) bStatus = false;
                }

                //--- MF Log
                if (chkMFLogs.Checked)
                {
                    destinationLogFile = destinationFolder + "\\LOGMF.txt";
                    sourcelogFile = strAppLogDir + "\\LOGMF.txt";

                    if (!CopyFile(sourcelogFile, destinationLogFile)) bStatus = false;
                }

                //--- DB Service
                if (chkDBService.Checked)
                {
                    destinationLogFile = destinationFolder + "\\DBserviceLog.txt";
                    sourcelogFile = strAppLogDir + "\\DBserviceLog.txt";

                    if (!CopyFile(sourcelogFile, destinationLogFile)) bStatus = false;
                }

                // IVRS
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    // Tested only for the two organisation values. For any other value chkIVRS is
                    // hidden and ignored.
                    if (chkIVRS.Checked)
                    {
                        //--- Copy BB_DataLog_OWS_Now_035000.LOG from Log folder to destinationFolder folder.
                        destinationLogFile = destinationFolder + "\\BB_DataLog_OWS_Now_035000.LOG";
                        sourcelogFile = strAppLogDir + "\\BB_DataLog_OWS_Now_035000.LOG";

                        if (!CopyFile(sourcelogFile, destinationLogFile)) bStatus = false;
                    }
                }

                //--- ClientDB
                if (chkClientDB.Checked)
                {
                    //--- Create ClientDB backup named ClientDB_UserID followed by the segment flags to destination folder.
                    destinationLogFile = destinationFolder + "\\ClientDB_" + clsBALCommon.gobjclsLogin.UserId +
                                        clsVariables.gblnNSE.ToString().Substring(0, 1).ToUpper() + clsVariables.gblnNSEDrv.ToString().Substring(0, 1).ToUpper() +
                                        clsVariables.gblnBSE.ToString().Substring(0, 1).ToUpper() + clsVariables.gblnBSEDrv.ToString().Substring(0, 1).ToUpper() + ".s3db";

                    //--- Copy application Sqlite Db to above backup destination folder. Here clsBALCommon.gobjclsVariable.ApplicationDbPath will contain source DB file.
                    sourcelogFile = clsBALCommon.gobjclsVariable.ApplicationDbPath;

                    // The name ends with the first letter of each segment flag's ToString, "T" or
                    // "F", in the order NSE, NSEDrv, ZALVITRO, ZALVITRODrv. UserId "U1" with true,
                    // false, true, true gives "ClientDB_U1TFTT.s3db". The source at
                    // ApplicationDbPath may carry any name; the copy is renamed.
                    if (!CopyFile(sourcelogFile, destinationLogFile)) bStatus = false;
                }

                //--- SysMsgDB
                if (chkSysMessgae.Checked)
                {
                    //--- Create SysMsgDB backup named SysMsgDB_UserID followed by the segment flags to destination folder.
                    destinationLogFile = destinationFolder + "\\SysMsgDB_" + clsBALCommon.gobjclsLogin.UserId +
                                        clsVariables.gblnNSE.ToString().Substring(0, 1).ToUpper() + clsVariables.gblnNSEDrv.ToString().Substring(0, 1).ToUpper() +
                                        clsVariables.gblnBSE.ToString().Substring(0, 1).ToUpper() + clsVariables.gblnBSEDrv.ToString().Substring(0, 1).ToUpper() + ".s3db";

                    //--- Copy system message Sqlite Db from the database directory to above backup destination folder.
                    sourcelogFile = clsBALCommon.gobjclsVariable.ApplicationDatabaseDirectory + "\\SysMsgDB_" + clsBALCommon.gobjclsLogin.UserId +
                                        clsVariables.gblnNSE.ToString().Substring(0, 1).ToUpper() + clsVariables.gblnNSEDrv.ToString().Substring(0, 1).ToUpper() +
                                        clsVariables.gblnBSE.ToString().Substring(0, 1).ToUpper() + clsVariables.gblnBSEDrv.ToString().Substring(0, 1).ToUpper() + ".s3db";

                    // The source and the copy carry the same name, built the same way as the
                    // ClientDB name. For example, UserId U2 with flags false, true, false, false
                    // reads SysMsgDB_U2FTFF.s3db from the database directory.
                    if (!CopyFile(sourcelogFile, destinationLogFile)) bStatus = false;
                }

                //--- Other Files
                if (chkBrowse.Checked)
                {
                    // Each picked file is moved from the upload directory into the staging folder.
                    // It is copied and then deleted from the upload directory, whether or not the
                    // copy worked.
                    foreach (string fileName in otherFilesToCopy)
                    {
                        //--- Create fileName in destination folder.
                        destinationLogFile = destinationFolder + "\\" + fileName;

                        //--- Copy other files from the upload directory to above backup destination folder.
                        sourcelogFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + fileName;

                        if (!CopyFile(sourcelogFile, destinationLogFile)) bStatus = false;

                        // Delete file from Upload Directory
                        File.Delete(sourcelogFile);
                    }

                    // The list is emptied only when Other Files is ticked. Names picked earlier
                    // stay in the list until a staging run that includes them.
                    Array.Clear(otherFilesToCopy, 0, otherFilesToCopy.Length);
                    Array.Resize(ref otherFilesToCopy, 0);
                }

                // A false result makes the caller skip the zip and upload for this run.
                if (!bStatus) clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in copying some file.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // An exception is only logged. The method then returns whatever bStatus held at
                // the moment it was thrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, this.Name + "_FileCopyToDestFolder", "FileCopyToDestFolder", ex);
            }

            return bStatus;
        }

        /// <summary>
        /// Function will copy file from source to Destination. 
        /// </summary>  
        private bool CopyFile(string source, string Destination)
        {
            try
            {
                // File.Copy without overwrite throws if the destination already exists, so an
                // earlier copy is removed first.
                if (File.Exists(Destination)) File.Delete(Destination);

                // A missing source is skipped and the call still returns true. Only an exception
                // from the delete or the copy yields false.
                if (File.Exists(source)) File.Copy(source, Destination);

                return (true);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, this.Name + "_CopyFile", "CopyFile", ex);
                return (false);
            }
        }

        /// <summary>
        /// Function to compress file.
        /// </summary>
        public string Compress(string fileName)
        {
            // Set before any file is opened, so the catch returns the .gz name even when
            // compression failed.
            string compressfileName = null;
            try
            {
                // The source is streamed through a 4096-byte buffer, so a large file is never
                // loaded into memory whole.
                byte[] buffer = new byte[4096];
                int read = 0;
                //--- compressed file name is the file name with the gzip extension.
                compressfileName = fileName + ".gz";

                using (FileStream originalFileStream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
                {
                    using (FileStream compressedFileStream = new FileStream(compressfileName, FileMode.Create))
                    {
                        using (GZipStream compressionStream = new GZipStream(compressedFileStream, CompressionMode.Compress))
                        {
                            //--- reading file from the source and writing it compressed into the target file.
                            while (true)
                            {
                                // Read returns 0 only at the end of the file. A shorter positive
                                // count is written as it is, so the last partial chunk is kept.
                                read = originalFileStream.Read(buffer, 0, buffer.Length);
                                if (read == 0) break;
                                compressionStream.Write(buffer, 0, read);
                            }
                            // The gzip stream is closed before the file stream so that its final
                            // block and trailer reach the file.
                            compressionStream.Close();
                        }
                        compressedFileStream.Close();
                    }
                    originalFileStream.Close();
                }

                return compressfileName;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, this.Name.ToString() + "_Compress", "Compress", ex);
                return compressfileName;
            }
        }

        /// <summary>
        /// Function to upload file to FTP Server.
        /// </summary>  
        private bool UploadFolderToServer(string directory, string fileName)
        {
            WebClient request;
            DirectoryInfo directoryInfo;
            string destinationLogFile = string.Empty;
            bool lockTaken = false;
            try
            {
                request = null;
                // directory must end in a segment equal to fileName. AddToZIPArchive writes
                // parent\fileName.zip, while the upload reads directory.zip, and the two paths
                // match only in that case. Every call in btnUpload_Click passes the pair this way.
                directoryInfo = new DirectoryInfo(directory);

                if (!AddToZIPArchive(directoryInfo, fileName))
                {
                    // On a zip failure the method returns before taking the lock, and the
                    // checkboxes keep their ticks.
                    lblErrorMessage.Text = "There is some error while compressing file.";
                    lblErrorMessage.ForeColor = Color.Red;

                    //--- return
                    return (false);
                }
                else
                {
                    //--- extension of file
                    destinationLogFile = directory + ".zip";

                    //--- different thread
                    System.Threading.Monitor.Enter(updlgordbThread, ref lockTaken);
                    // The lock was just taken with the ref overload, so lockTaken is true only if
                    // Enter succeeded. The outer finally releases the lock on every exit,
                    // including the returns below.
                    string FTPServerPath = null;

                    //--- SFTP server host to make a file transfer on different method.
                    string strFTPServer;
                    strFTPServer = clsBALCommon.gobjclsLogin.FTPServer;

                    //--- boolean variable to store flag comparisons of upload and split is true
                    bool blUploadAndSplitStatus = false;

                    try
                    {
                        FTPServerPath = clsBALCommon.gobjclsVariable.FilePathToFtp + "/TWS/" + fileName + ".zip";

                        var operationType = "ftp://" + strFTPServer + "/" + FTPServerPath;
                        // Only the FTP and SSH modes are handled. For any other RegistryFTPMode
                        // value no transfer happens, the status stays false and the label reports
                        // failure.
                        if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.FTP)
                        {
                            //--- performing operation of operation type
                            if ((request == null))
                            {
                                //--- assigning WebClient operation
                                request = new WebClient();
                                // Credentials come from the logged-in session. Setting Proxy to
                                // null makes WebClient connect directly instead of through the
                                // system proxy.
                                request.Credentials = new NetworkCredential(clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword);
                                request.Proxy = null;
                            }

                            //--- Call Upload operation
                            request.UploadFile(operationType, destinationLogFile);

                            //--- making true for operation After Successfull operation
                            blUploadAndSplitStatus = true;
                        }
                        else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SSH)
                        {
                            //--- File transfer operation using SSH architecture
                            if (clsBALCommon.gobjclsFunction.SFtpFileUpload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId,
                                clsBALCommon.gobjclsLogin.FTPPassword, FTPServerPath, destinationLogFile))
                                blUploadAndSplitStatus = true;
                            else
                                blUploadAndSplitStatus = false;
                        }

                        // The label update and checkbox reset run after either mode, success or
                        // not. The catch below repeats them so the form looks the same after an
                        // exception.
                        lblErrorMessage.Text = blUploadAndSplitStatus ? "File uploaded to server succesfully." : "File uploading to server failed.";
                        lblErrorMessage.ForeColor = blUploadAndSplitStatus ? Color.Blue : Color.Red;
                        // Unticking chkBrowse raises CheckedChanged, but that handler acts only on
                        // a tick, so no picker opens.
                        chkTWSLogs.Checked = false;
                        chkMFLogs.Checked = false;
                        chkDBService.Checked = false;

                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            chkIVRS.Checked = false;
                        }

                        chkClientDB.Checked = false;
                        chkSysMessgae.Checked = false;
                        chkBrowse.Checked = false;
                    }
                    catch (Exception exc)
                    {
                        //--- if operation Not performed
                        blUploadAndSplitStatus = false;

                        //--- log operation details
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, this.Name.ToString() + "_UploadFolderToServer", destinationLogFile,
                            exc, "", clsConstantsEnums.EnumCriticality.HIGHCRITICAL);

                        //--- final step
                        lblErrorMessage.Text = "File uploading to server failed.";
                        lblErrorMessage.ForeColor = Color.Red;
                        chkTWSLogs.Checked = false;
                        chkMFLogs.Checked = false;
                        chkDBService.Checked = false;

                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            chkIVRS.Checked = false;
                        }

                        chkClientDB.Checked = false;
                        chkSysMessgae.Checked = false;
                        chkBrowse.Checked = false;
                    }

                    // Returned from inside the try. The finally still runs and releases the lock.
                    return (blUploadAndSplitStatus);
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner try, such as an invalid directory path. The
                // status label is left as it was.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, this.Name.ToString() + "_UploadFolderToServer", "UploadFolderToServer", ex);
                return (false);
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(updlgordbThread);
            }
        }

        /// <summary>
        /// Function to compress directory
        /// </summary> 
        private bool CompressDirectory(string sInDir, string sOutFile)
        {
            string batchFile = string.Empty;
            string tarCommand = string.Empty;
            try
            {
                // Both steps share one batch file, Tar.bat in the upload directory, which is
                // rewritten for each command. TarAndGzipOfFile always runs that same file, so this
                // path cannot change here alone.
                batchFile = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\Tar.bat";

                //--- Delete bat file
                if (File.Exists(batchFile)) File.Delete(batchFile);

                // sOutFile is a folder name relative to the upload directory, which is the working
                // directory when the batch runs. tar writes sOutFile.tar next to that folder, and
                // an old .tar is removed first.
                string tarFilePath = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + sOutFile + ".tar";

                //--- Delete tar file
                if (File.Exists(tarFilePath)) File.Delete(tarFilePath);

                //--- create the tar and folder on the action of the tar
                tarCommand = "\"" + Application.StartupPath + "\\tar.exe\"  -cvf \"" + sOutFile + ".tar\" \"" + sOutFile + "\"";

                // tar.exe is taken from the application's startup folder. For sOutFile X the
                // command is "<startup>\tar.exe" -cvf "X.tar" "X". On success a second command,
                // gzip "X.tar", turns X.tar into X.tar.gz, after any earlier X.tar.gz has been
                // deleted. gzip is run by name, so it must be found on the batch process's PATH.
                if (!TarAndGzipOfFile(tarCommand, batchFile))
                {
                    lblErrorMessage.Text = "Failed while doing tar of Folder.";
                    return (false);
                }
                else
                {
                    //--- checking tarAndGZFilePath (In which is tar and gz combine) is exist or not 
                    string tarAndGZFilePath = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + sOutFile + ".tar.gz";

                    //--- delete file(tarAndGZFilePath) if its exist
                    if (File.Exists(tarAndGZFilePath)) File.Delete(tarAndGZFilePath);

                    //--- create the zip of folder
                    tarCommand = "gzip  \"" + sOutFile + ".tar\"";

                    //--- returns tar output
                    return (TarAndGzipOfFile(tarCommand, batchFile));
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, this.Name.ToString(), "CompressDirectory", ex);
                return (false);
            }
        }

        /// <summary>
        /// Function to compress file.
        /// </summary>
        /// <param name="sDir">Directory path</param>
        /// <param name="sRelativePath">File path</param>
        /// <param name="zipStream">GZipStream</param>
        private void CompressFile(
        string sDir,
        string sRelativePath,
        GZipStream zipStream)
        {
            //--- Write the length and characters of the relative file name.
            char[] chars = sRelativePath.ToCharArray();
            // Each record holds the name length as a 4-byte int, the name as 2-byte chars, the
            // content length as a 4-byte int, and then the content. BitConverter uses the
            // machine's byte order. For example, the name a.txt with 3 bytes of content writes 4 +
            // 10 + 4 + 3 = 21 bytes before compression.
            zipStream.Write(BitConverter.GetBytes(chars.Length), 0, sizeof(int));
            foreach (char c in chars) zipStream.Write(BitConverter.GetBytes(c), 0, sizeof(char));
            //--- Then write the length and the content of the file.
            byte[] bytes = File.ReadAllBytes(Path.Combine(sDir, sRelativePath));

            // File.ReadAllBytes loads the whole file, so the file must fit in memory and its
            // length in an int.
            zipStream.Write(BitConverter.GetBytes(bytes.Length), 0, sizeof(int));
            zipStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Function to close the from upload & delete from instance of MDI form.
        /// </summary> 
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // FormClosed also clears this reference, so it ends up null whether the form closes
            // here or by another route.
            Close();
            clsMain.gobjFrmMdi.gobjfrmUploadLogsDB = null;
        }

        /// <summary>
        /// Function to update UI after frm loads.
        /// </summary> 
        private void frmUploadLogsOrDB_Load(object sender, System.EventArgs e)
        {
            try
            {
                // GetFormSettings takes the form by ref, and this cannot be passed by ref, so the
                // form goes through a Form local.
                Form objForm;
                objForm = this;

                //--- get form setting
                clsUICommon.GetFormSettings(ref objForm, clsConstantsEnums.EnumFormWindowType.MDICHILDFORM);
                // Centring runs after the stored settings are applied, so it decides the final
                // position.
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTERSCREEN);

                // IVRS is offered only for the two organisation values. The upload and reset code
                // test the same condition, not the checkbox's visibility.
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    chkIVRS.Visible = true;
                }
                else
                    chkIVRS.Visible = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, this.Name.ToString(), "frmUploadLogsOrDB_Load", ex);
            }
        }

        /// <summary>
        /// Function to add to or remove file to upload.
        /// </summary> 
        private void chkBrowse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a tick opens the picker. Unticking, including the resets in
                // UploadFolderToServer, does nothing and leaves otherFilesToCopy as it is.
                if (chkBrowse.Checked)
                {
                    OpenFileDialog objofDialog;
                    do
                    {
                        // A new dialog is made on each pass. Its FileName stays empty when the
                        // user cancels, and the loop repeats only while nothing was chosen and the
                        // user answers Yes.
                        objofDialog = new OpenFileDialog();
                        objofDialog.ShowDialog();
                    } while (objofDialog.FileName == string.Empty && MessageBox.Show("Action cancelled by User.Do you want to try select file again ?", "Upload File", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);

                    //--- Get name of selected file.
                    if (objofDialog.FileName != string.Empty)
                    {
                        char[] seperatorDir = { '\\' };

                        // Paths without a backslash are skipped. The text after the last backslash
                        // is used, so C:\shots\a.png gives a.png. That name is both the copy's
                        // name in the upload directory and the entry added to the list.
                        if (objofDialog.FileName.Contains("\\"))
                        {
                            var selectedFilePath = objofDialog.FileName.Split(seperatorDir);

                            //--- Copy above selected file to Upload folder.
                            if (CopyFile(objofDialog.FileName, clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\" + selectedFilePath[(selectedFilePath.Length - 1)].ToString()))
                            {
                                //--- update List filesToCopy with file name
                                Array.Resize(ref otherFilesToCopy, otherFilesToCopy.Length + 1);
                                // The name is appended only after a successful copy. A failed copy
                                // leaves the list unchanged while the box stays ticked.
                                otherFilesToCopy[otherFilesToCopy.Length - 1] = selectedFilePath[(selectedFilePath.Length - 1)].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, this.Name.ToString(), "chkBrowse_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Function to do mouse events on form.
        /// </summary> 
        private void frmUploadLogsOrDB_MouseMove(object sender, MouseEventArgs e)
        {
            // Any status message disappears as soon as the pointer moves over the form's own
            // surface, though not over its child controls.
            lblErrorMessage.Text = string.Empty;
        }

        /// <summary>
        /// Function to do tar and gz of file.
        /// </summary> 
        private bool TarAndGzipOfFile(string fileData, string filename)
        {

            try
            {
                // The batch file is deleted and rewritten on each call so that it holds exactly
                // one command, fileData.
                if (File.Exists(filename)) File.Delete(filename);

                StreamWriter objSw = File.AppendText(filename);

                objSw.Write(fileData);

                objSw.Close();

                Process proc = null;

                // The process started is always Tar.bat in the upload directory, not the filename
                // argument. It runs with the upload directory as its working directory, so
                // relative names in the command resolve there.
                proc = Process.Start(new ProcessStartInfo(clsBALCommon.gobjclsVariable.ApplicationUploadDirectory + "\\Tar.bat")
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    WorkingDirectory = clsBALCommon.gobjclsVariable.ApplicationUploadDirectory,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                });

                // Success is judged only by standard error being empty. The exit code is not read.
                proc.WaitForExit();
                string output = proc.StandardError.ReadToEnd();
                // Standard error is logged after every run, whether or not it is empty.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, "CompressDirectory: after tar of file:" + output, string.Empty);
                bool blStatus = string.IsNullOrEmpty(output);
                if (!blStatus)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, " Error:" + output, string.Empty);
                }
                proc.Close();
                return blStatus;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, this.Name.ToString(), "TarAndGzipOfFile", ex);
                return (false);
            }
        }

        /// <summary>
        /// Function to do event of form closed.
        /// </summary> 
        private void frmUploadLogsOrDB_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the MDI parent's reference however the form is closed.
            clsMain.gobjFrmMdi.gobjfrmUploadLogsDB = null;
        }

        /// <summary>
        /// Function to do GZIP of .DAT file.
        /// </summary> 
        private bool CompressToGZ(DirectoryInfo dirInfo, string fileName)
        {
            bool isCompress = false;
            FileStream zipFile = null;
            string parentFullName = dirInfo.Parent.FullName;
            // The .gz is written beside the folder, not inside it. For folder U\X and fileName X
            // the file is U\X.gz.
            string zipFileName = string.Concat(parentFullName, Path.DirectorySeparatorChar, fileName, ".gz");
            GZipStream zipStream = null;
            try
            {
                //--- Creates zip file when zip file is not found and adds files in zip file
                if (!File.Exists(zipFileName))
                {
                    zipFile = File.Create(zipFileName);
                }
                //--- Opens zip file using FileMode.Append mode when file already exists
                else
                {
                    // An existing .gz is opened for appending, so a new gzip member is written
                    // after the old data instead of replacing it.
                    zipFile = File.Open(zipFileName, FileMode.Append);
                }

                // Every qualifying file is copied, one after another, into a single stream with no
                // names or lengths between them. The result decompresses to their joined contents.
                // Hidden files and .gz files are left out, and only the folder's top-level files
                // are read.
                zipStream = new GZipStream(zipFile, CompressionMode.Compress);

                //--- Retrieves list of files to be added in archive
                foreach (FileInfo fileInfo in dirInfo.GetFiles())
                {
                    //--- Loop is used to add each file in archive
                    using (FileStream srcStream = fileInfo.OpenRead())
                    {
                        //--- checks if fileinfo is not hidden & is not GZip file.
                        if ((File.GetAttributes(fileInfo.FullName) & FileAttributes.Hidden) != FileAttributes.Hidden & fileInfo.Extension != ".gz")
                        {
                            //-- copy console file to GZIP stream
                            srcStream.CopyTo(zipStream);
                        }
                    }
                }

                // Set only after every file has been written. An exception leaves it false after
                // logging.
                isCompress = true;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, this.Name.ToString(), "CompressToGZ", Ex);
            }
            finally
            {
                //--- Disposes zipFile object
                if (zipStream != null) zipStream.Close();
                // The gzip stream is closed before the file stream so that its final data is
                // flushed into the file.
                if (zipFile != null) zipFile.Close();
            }

            return isCompress;
        }

        /// <summary>
        /// Function to convert into .ZIP
        /// </summary> 
        private bool AddToZIPArchive(DirectoryInfo directory, string fileName)
        {
            bool isCompress = false;
            // The archive goes in the folder's parent, beside the staging folder, so it is never
            // among the files being zipped.
            string parentFullName = directory.Parent.FullName;
            // An archive with this name left by an earlier run is deleted before it is rebuilt,
            // as the staging folder is deleted before each run.
            string zipFileName = string.Concat(parentFullName, Path.DirectorySeparatorChar, fileName, ".zip");
            try
            {
                if (File.Exists(zipFileName)) File.Delete(zipFileName);

                //--- Creates zip file when zip file is not found and adds files in zip file
                if (!File.Exists(zipFileName))
                {
                    // An empty file is created and then opened in Update mode, and ZipArchive
                    // treats the empty stream as a new archive.
                    File.Create(zipFileName).Close();
                }

                //--- Opens zip file using FileMode.Open mode
                using (FileStream fileStream = new FileStream(zipFileName, FileMode.Open))
                {
                    // Only top-level files are added, each under its bare name such as TWSLog.txt.
                    // Subfolders are not walked.
                    using (ZipArchive archive = new ZipArchive(fileStream, ZipArchiveMode.Update))
                    {
                        //--- Retrieves list of files to be added in archive
                        foreach (FileInfo fileInfo in directory.GetFiles())
                        {
                            //--- Loop is used to add each file in archive
                            archive.CreateEntryFromFile(fileInfo.FullName, fileInfo.Name);
                        }
                    }
                }
                // Reached only after the archive has been disposed, which writes its central
                // directory. An exception on the way leaves the result false.
                isCompress = true;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSLOG, "frmUploadLogsOrDB", "AddToZIPArchive", Ex);
            }

            return isCompress;
        }

        /// <summary>
        /// Builds three group boxes (logs, databases and other files), each with its checkboxes,
        /// plus the two buttons and the status label. AcceptButton makes Enter trigger Upload and
        /// CancelButton makes Esc trigger Close. chkIVRS sits in the logs group, but its visibility
        /// is set later in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpLogs = new System.Windows.Forms.GroupBox();
            this.chkDBService = new System.Windows.Forms.CheckBox();
            this.chkMFLogs = new System.Windows.Forms.CheckBox();
            this.chkTWSLogs = new System.Windows.Forms.CheckBox();
            this.grpDatabase = new System.Windows.Forms.GroupBox();
            this.chkSysMessgae = new System.Windows.Forms.CheckBox();
            this.chkClientDB = new System.Windows.Forms.CheckBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.chkBrowse = new System.Windows.Forms.CheckBox();
            this.grpOtherFiles = new System.Windows.Forms.GroupBox();
            this.chkIVRS = new System.Windows.Forms.CheckBox();
            this.grpLogs.SuspendLayout();
            this.grpDatabase.SuspendLayout();
            this.grpOtherFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLogs
            // 
            this.grpLogs.Controls.Add(this.chkIVRS);
            this.grpLogs.Controls.Add(this.chkDBService);
            this.grpLogs.Controls.Add(this.chkMFLogs);
            this.grpLogs.Controls.Add(this.chkTWSLogs);
            this.grpLogs.Location = new System.Drawing.Point(5, 5);
            this.grpLogs.Name = "grpLogs";
            this.grpLogs.Size = new System.Drawing.Size(259, 48);
            this.grpLogs.TabIndex = 0;
            this.grpLogs.TabStop = false;
            this.grpLogs.Text = "Logs ";
            // 
            // chkDBService
            // 
            this.chkDBService.AutoSize = true;
            this.chkDBService.Location = new System.Drawing.Point(113, 19);
            this.chkDBService.Name = "chkDBService";
            this.chkDBService.Size = new System.Drawing.Size(80, 17);
            this.chkDBService.TabIndex = 2;
            this.chkDBService.Text = "DB Service";
            this.chkDBService.UseVisualStyleBackColor = true;
            // 
            // chkMFLogs
            // 
            this.chkMFLogs.AutoSize = true;
            this.chkMFLogs.Location = new System.Drawing.Point(74, 20);
            this.chkMFLogs.Name = "chkMFLogs";
            this.chkMFLogs.Size = new System.Drawing.Size(41, 17);
            this.chkMFLogs.TabIndex = 1;
            this.chkMFLogs.Text = "MF";
            this.chkMFLogs.UseVisualStyleBackColor = true;
            // 
            // chkTWSLogs
            // 
            this.chkTWSLogs.AutoSize = true;
            this.chkTWSLogs.Location = new System.Drawing.Point(7, 19);
            this.chkTWSLogs.Name = "chkTWSLogs";
            this.chkTWSLogs.Size = new System.Drawing.Size(51, 17);
            this.chkTWSLogs.TabIndex = 0;
            this.chkTWSLogs.Text = "TWS";
            this.chkTWSLogs.UseVisualStyleBackColor = true;
            // 
            // grpDatabase
            // 
            this.grpDatabase.Controls.Add(this.chkSysMessgae);
            this.grpDatabase.Controls.Add(this.chkClientDB);
            this.grpDatabase.Location = new System.Drawing.Point(5, 57);
            this.grpDatabase.Name = "grpDatabase";
            this.grpDatabase.Size = new System.Drawing.Size(259, 48);
            this.grpDatabase.TabIndex = 1;
            this.grpDatabase.TabStop = false;
            this.grpDatabase.Text = "DB ";
            // 
            // chkSysMessgae
            // 
            this.chkSysMessgae.AutoSize = true;
            this.chkSysMessgae.Location = new System.Drawing.Point(109, 19);
            this.chkSysMessgae.Name = "chkSysMessgae";
            this.chkSysMessgae.Size = new System.Drawing.Size(124, 17);
            this.chkSysMessgae.TabIndex = 2;
            this.chkSysMessgae.Text = "System Message DB";
            this.chkSysMessgae.UseVisualStyleBackColor = true;
            // 
            // chkClientDB
            // 
            this.chkClientDB.AutoSize = true;
            this.chkClientDB.Location = new System.Drawing.Point(7, 19);
            this.chkClientDB.Name = "chkClientDB";
            this.chkClientDB.Size = new System.Drawing.Size(67, 17);
            this.chkClientDB.TabIndex = 1;
            this.chkClientDB.Text = "ClientDB";
            this.chkClientDB.UseVisualStyleBackColor = true;
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(144, 167);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(56, 23);
            this.btnUpload.TabIndex = 2;
            this.btnUpload.Text = "&Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(206, 167);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(53, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.Location = new System.Drawing.Point(6, 161);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(132, 37);
            this.lblErrorMessage.TabIndex = 4;
            // 
            // chkBrowse
            // 
            this.chkBrowse.AutoSize = true;
            this.chkBrowse.Location = new System.Drawing.Point(9, 18);
            this.chkBrowse.Name = "chkBrowse";
            this.chkBrowse.Size = new System.Drawing.Size(185, 17);
            this.chkBrowse.TabIndex = 3;
            this.chkBrowse.Text = "Share Other Files(e.g Screenshot)";
            this.chkBrowse.UseVisualStyleBackColor = true;
            this.chkBrowse.CheckedChanged += new System.EventHandler(this.chkBrowse_CheckedChanged);
            // 
            // grpOtherFiles
            // 
            this.grpOtherFiles.Controls.Add(this.chkBrowse);
            this.grpOtherFiles.Location = new System.Drawing.Point(3, 111);
            this.grpOtherFiles.Name = "grpOtherFiles";
            this.grpOtherFiles.Size = new System.Drawing.Size(259, 48);
            this.grpOtherFiles.TabIndex = 5;
            this.grpOtherFiles.TabStop = false;
            this.grpOtherFiles.Text = "Other Files";
            // 
            // chkIVRS
            // 
            this.chkIVRS.AutoSize = true;
            this.chkIVRS.Location = new System.Drawing.Point(200, 19);
            this.chkIVRS.Name = "chkIVRS";
            this.chkIVRS.Size = new System.Drawing.Size(51, 17);
            this.chkIVRS.TabIndex = 3;
            this.chkIVRS.Text = "IVRS";
            this.chkIVRS.UseVisualStyleBackColor = true;
            // 
            // frmUploadLogsOrDB
            // 
            this.AcceptButton = this.btnUpload;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(265, 202);
            this.ControlBox = false;
            this.Controls.Add(this.grpOtherFiles);
            this.Controls.Add(this.lblErrorMessage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.grpDatabase);
            this.Controls.Add(this.grpLogs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUploadLogsOrDB";
            this.ShowIcon = false;
            this.Text = "Upload Logs Or DB";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUploadLogsOrDB_FormClosed);
            this.Load += new System.EventHandler(this.frmUploadLogsOrDB_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmUploadLogsOrDB_MouseMove);
            this.grpLogs.ResumeLayout(false);
            this.grpLogs.PerformLayout();
            this.grpDatabase.ResumeLayout(false);
            this.grpDatabase.PerformLayout();
            this.grpOtherFiles.ResumeLayout(false);
            this.grpOtherFiles.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The composited style makes Windows paint the form and its child controls
        /// double-buffered, bottom to top, which reduces flicker when they are redrawn. The getter
        /// demands unmanaged-code permission.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // ORing keeps the base extended styles and adds only the composited bit.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Releases the designer container when disposing from code and the container exists, then
        /// lets the base form free its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
