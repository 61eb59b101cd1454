/*
 * Downloads a tick file over FTP, named from the open interest value, converts it to
 * comma-separated text, loads it into a DataTable and passes it on for chart-point preparation and
 * plotting. Timer ticks call PrepareChart, which starts the shared BackgroundWorker. DoWork
 * downloads and parses the file off the UI thread, checking for cancellation between steps.
 * RunWorkerCompleted plots and re-enables the timer, or starts a new run if the last one was
 * cancelled. OI must be set before a run, because it builds both file names.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmChart : System.Windows.Forms.Form
    {
        public frmChartEnlarged EnlargedChart;
        /// <summary>
        /// Static, so every frmChart instance shares one worker; each constructor replaces it, and
        /// its handlers point to the newest instance.
        /// </summary>
        private static BackgroundWorker _bw = null;
        private double _oinum; //Open Interest Number

        public double OI
        {
            get { return _oinum; }
            // An equal value returns early, so the names are not rebuilt. For example, OI = 25
            // gives pstrFileName "OI25.txt" and lstrLocalFileName ApplicationFTPDirectory +
            // "\OI25.txt".
            set
            {
                if (_oinum == value)
                {
                    return;
                }
                _oinum = value;
                pstrFileName = "OI" + Convert.ToString(_oinum) + "." + mstrFtpFileExtn;
                lstrLocalFileName = mstrLocalFileName + pstrFileName;
            }
        }

        private string mstrFtpFileExtn = "txt";
        private string mstrLocalFileName = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\";
        private string mstrFTPServer;
        private string mstrFTPLoginId;
        private string mstrFTPPassword;
        private string mstrFTPPath;
        private string pstrFileName;
        private string lstrLocalFileName;

        public frmChart()
        {
            InitializeComponent();
            this.hdrCntrl.BackgroundImage = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("hdr", clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            mstrFTPLoginId = clsBALCommon.gobjclsLogin.FTPLoginId;
            mstrFTPPassword = clsBALCommon.gobjclsLogin.FTPPassword;
            mstrFTPServer = clsBALCommon.gobjclsLogin.FTPServer;
            // The trailing slash lets bw_DoWork append pstrFileName directly to form the remote
            // path.
            mstrFTPPath = clsBALCommon.gobjclsLogin.TickFtpPath + "/";

            CreateChart();

            _bw = new BackgroundWorker();
            _bw.WorkerReportsProgress = true;
            _bw.WorkerSupportsCancellation = true;
            _bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            // 60000 ms is one minute. Calling Start and then setting Enabled = false leaves the
            // timer stopped, so ticks begin only after a successful run re-enables it.
            tmrChart.Interval = 60000;
            tmrChart.Start();
            tmrChart.Enabled = false;
            tmrChart.Tick += new EventHandler(tmrChart_Tick);


        }

        private void hdrCntrl_DoubleClick(object sender, EventArgs e)
        {
            // Keeps a single enlarged window. frmChartEnlarged sets this reference to null when it
            // closes, so the next double-click creates a new one.
            if (EnlargedChart == null)
            {
                EnlargedChart = new frmChartEnlarged();
                EnlargedChart.Owner = clsMain.gobjFrmMdi;
                EnlargedChart.Show();
            }
            else
            {
                EnlargedChart.Activate();
            }
        }

        private void CreateChart()
        {
        }

        private void tmrChart_Tick(object sender, EventArgs e)
        {
            PrepareChart();
        }

        public void PrepareChart()
        {
            try
            {
                // A busy worker is asked to cancel. Its completion, reported as Cancelled, calls
                // PrepareChart again, which starts a fresh run. A run that is already past its
                // last check finishes normally instead.
                if (_bw.IsBusy)
                {
                    _bw.CancelAsync();
                    tmrChart.Enabled = false;
                    return;
                }
                // Stops ticks during a run. A cancelled run starts again when it completes; a
                // failed run leaves the timer off until PrepareChart is called again.
                tmrChart.Enabled = false;
                _bw.RunWorkerAsync();

            }
            catch { }
        }

        /// <summary>
        /// Any exception thrown here reaches bw_RunWorkerCompleted as e.Error. If the download
        /// returns false, the run ends without an error, so the completion handler still plots and
        /// re-enables the timer.
        /// </summary>
        public void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            //--- Clear the chart points
            ClearChartPoints();

            //--- Download ticks file from the FTP site
            bool lblnReturn = clsBALCommon.gobjclsFunction.FtpFileDownload(mstrFTPServer, mstrFTPLoginId, mstrFTPPassword, mstrFTPPath + pstrFileName, lstrLocalFileName);
            if (lblnReturn == true)
            {

                if (_bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }



                //--- Read the data file into a Datatable
                DataTable ldtbl = GetChartDataTable(lstrLocalFileName);



                if (_bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                //--- Prepare chart points from data
                PrepareChartPoints(ref ldtbl);
            }
        }

        public void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Raised on the thread that called RunWorkerAsync. A successful run plots and
                // resumes the one-minute ticks.
                if (e.Cancelled == true)
                {
                    PrepareChart();
                    return;
                }
                else if (e.Error != null)
                {
                    return;
                }
                else
                {
                    // Plot the chart
                    PlotChart();
                    tmrChart.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// The parameter hides the field of the same name. The method turns every '|' into ',', so
        /// "A|B|C" becomes "A,B,C". It writes the result to a fixed CHART.txt, deleting any earlier
        /// copy first, then parses that file.
        /// </summary>
        public DataTable GetChartDataTable(string lstrLocalFileName)
        {
            try
            {
                string lstrPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "/CHART.txt";
                string lstrContents;
                DataTable ldtbl;

                lstrContents = System.IO.File.ReadAllText(lstrLocalFileName);
                lstrContents = lstrContents.Replace('|', ',');
                if (System.IO.File.Exists(lstrPath))
                {
                    System.IO.File.Delete(lstrPath);
                }
                System.IO.File.WriteAllText(lstrPath, lstrContents);
                ldtbl = clsBALCommon.GetFileData(lstrPath, false);
                return ldtbl;
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, so read and write failures reach
                // the worker's e.Error.
                throw;
            }
        }

        private void ClearChartPoints()
        {
        }


        private void PrepareChartPoints(ref DataTable dtChartData)
        {
        }

        private void PlotChart()
        {
        }



        #region

        protected override CreateParams CreateParams
        {
            get
            {
                // Demand throws a SecurityException when callers lack unmanaged-code permission.
                // The extended-style flag is then ORed into the base parameters.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion


    }
}
