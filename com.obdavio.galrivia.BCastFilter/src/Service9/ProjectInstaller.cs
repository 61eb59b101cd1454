/*
 * Registers the Windows service for installation: a process installer running as LocalSystem and a
 * service installer for "BroadcastService" with automatic start, and the service is started once
 * the install commits. The constructor also rebuilds the performance counter category and makes
 * sure the event log source exists, so these side effects happen whenever the installer class is
 * constructed, not only during an install step. Counter names are built by joining the feed, kind
 * and direction constants. The category is deleted and recreated each time, so the registered
 * counter set always matches this code.
 */
using System.Collections.Generic;
using System.Configuration.Install;

using System.ServiceProcess;
using System.ComponentModel;
using System.Security.Principal;

using System.Security.AccessControl;
using Microsoft.Win32;
using System.Diagnostics;

namespace Service9
{
    /// <summary>
    /// RunInstaller(true) lets the .NET installer tool (installutil) find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        const string NSE_EQUITY = "NSE Equity";
        const string BSE_EQUITY = "BSE Equity";
        const string NSE_DERIVATIVE = "NSE Derivative";
        const string INTERNAL = "Internal";

        /// <summary>
        /// Each suffix starts with a space so the joined names read as words, e.g. NSE_EQUITY +
        /// RATE + OUTGOING gives "NSE Equity Rate Outgoing".
        /// </summary>
        const string RATE = " Rate";
        const string RATIO = " Ratio";
        const string INCOMING = " Incmoing";
        const string OUTGOING = " Outgoing";
        const string BASE = " Base";
        const string CATEGORY = "Matrix Broadcast Filter";

        /// <summary>
        /// Event source name registered under the custom log LOG; the two must stay paired, because
        /// a source belongs to only one log.
        /// </summary>
        const string LOG_SOURCE = "Service9";
        const string LOG = "Matrix NBCast Service";

        private System.ComponentModel.IContainer components = null;
        
        private void CreateEventSource()
        {
            // The source is created only if it is missing, because CreateEventSource throws when
            // the source already exists.
            if (!EventLog.SourceExists(LOG_SOURCE))
                EventLog.CreateEventSource(LOG_SOURCE, LOG);

            // Caps the log at 5120 KB and lets new entries overwrite old ones when it is full, so
            // writes to the log keep succeeding.
            EventLog eLog = new EventLog(LOG);
            eLog.MaximumKilobytes = 5120;
            eLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 1);
        }

        private void CreatePerformanceCounters()
        {
            // Create throws if the category already exists, so any earlier category and its
            // counters are removed first, and their current values are lost.
            if (PerformanceCounterCategory.Exists(CATEGORY))
                PerformanceCounterCategory.Delete(CATEGORY);

            // Eight per-second rate counters (incoming and outgoing for each of the four feeds),
            // followed by four fraction/base pairs.
            CounterCreationDataCollection ccenCounters = new CounterCreationDataCollection();

            CounterCreationData NSEequityRateData = new CounterCreationData();
            NSEequityRateData.CounterName = NSE_EQUITY + RATE + INCOMING;
            NSEequityRateData.CounterType = PerformanceCounterType.RateOfCountsPerSecond32;
            ccenCounters.Add(NSEequityRateData);

            CounterCreationData NSEderivativeRateData = new CounterCreationData();
            NSEderivativeRateData.CounterName = NSE_DERIVATIVE + RATE + INCOMING;
            NSEderivativeRateData.CounterType = PerformanceCounterType.RateOfCountsPerSecond32;
            ccenCounters.Add(NSEderivativeRateData);

            CounterCreationData BSEequityRateData = new CounterCreationData();
            BSEequityRateData.CounterName = BSE_EQUITY + RATE + INCOMING;
            BSEequityRateData.CounterType = PerformanceCounterType.RateOfCountsPerSecond32;
            ccenCounters.Add(BSEequityRateData);

            CounterCreationData internalRateData = new CounterCreationData();
            internalRateData.CounterName = INTERNAL + RATE + INCOMING;
            internalRateData.CounterType = PerformanceCounterType.RateOfCountsPerSecond32;
            ccenCounters.Add(internalRateData);

            CounterCreationData NSEequityRateData1 = new CounterCreationData();
            NSEequityRateData1.CounterName = NSE_EQUITY + RATE + OUTGOING;
            NSEequityRateData1.CounterType = PerformanceCounterType.RateOfCountsPerSecond32;
            ccenCounters.Add(NSEequityRateData1);

            CounterCreationData NSEderivativeRateData1 = new CounterCreationData();
            NSEderivativeRateData1.CounterName = NSE_DERIVATIVE + RATE + OUTGOING;
            NSEderivativeRateData1.CounterType = PerformanceCounterType.RateOfCountsPerSecond32;
            ccenCounters.Add(NSEderivativeRateData1);

            CounterCreationData BSEequityRateData1 = new CounterCreationData();
            BSEequityRateData1.CounterName = BSE_EQUITY + RATE + OUTGOING;
            BSEequityRateData1.CounterType = PerformanceCounterType.RateOfCountsPerSecond32;
            ccenCounters.Add(BSEequityRateData1);

            CounterCreationData internalRateData1 = new CounterCreationData();
            internalRateData1.CounterName = INTERNAL + RATE + OUTGOING;
            internalRateData1.CounterType = PerformanceCounterType.RateOfCountsPerSecond32;
            ccenCounters.Add(internalRateData1);

            // Each RawFraction counter must be added directly before its RawBase counter, because
            // the shown ratio is the fraction divided by its base; reordering these adds breaks
            // the pairs.
            CounterCreationData NSEequityRatioData = new CounterCreationData();
            NSEequityRatioData.CounterName = NSE_EQUITY + RATIO;
            NSEequityRatioData.CounterType = PerformanceCounterType.RawFraction;
            ccenCounters.Add(NSEequityRatioData);

            CounterCreationData NSEequityRatioBaseData = new CounterCreationData();
            NSEequityRatioBaseData.CounterName = NSE_EQUITY + RATIO + BASE;
            NSEequityRatioBaseData.CounterType = PerformanceCounterType.RawBase;
            ccenCounters.Add(NSEequityRatioBaseData);

            CounterCreationData NSEderivativeRatioData = new CounterCreationData();
            NSEderivativeRatioData.CounterName = NSE_DERIVATIVE + RATIO;
            NSEderivativeRatioData.CounterType = PerformanceCounterType.RawFraction;
            ccenCounters.Add(NSEderivativeRatioData);

            CounterCreationData NSEderivativeRatioBaseData = new CounterCreationData();
            NSEderivativeRatioBaseData.CounterName = NSE_DERIVATIVE + RATIO + BASE;
            NSEderivativeRatioBaseData.CounterType = PerformanceCounterType.RawBase;
            ccenCounters.Add(NSEderivativeRatioBaseData);

            CounterCreationData BSEequityRatioData = new CounterCreationData();
            BSEequityRatioData.CounterName = BSE_EQUITY + RATIO;
            BSEequityRatioData.CounterType = PerformanceCounterType.RawFraction;
            ccenCounters.Add(BSEequityRatioData);

            CounterCreationData BSEequityRatioBaseData = new CounterCreationData();
            BSEequityRatioBaseData.CounterName = BSE_EQUITY + RATIO + BASE;
            BSEequityRatioBaseData.CounterType = PerformanceCounterType.RawBase;
            ccenCounters.Add(BSEequityRatioBaseData);

            CounterCreationData internalRatioData = new CounterCreationData();
            internalRatioData.CounterName = INTERNAL + RATIO;
            internalRatioData.CounterType = PerformanceCounterType.RawFraction;
            ccenCounters.Add(internalRatioData);

            CounterCreationData internalRatioBaseData = new CounterCreationData();
            internalRatioBaseData.CounterName = INTERNAL + RATIO + BASE;
            internalRatioBaseData.CounterType = PerformanceCounterType.RawBase;
            ccenCounters.Add(internalRatioBaseData);

            // The category name is also used as its help text.
            PerformanceCounterCategory.Create(CATEGORY, CATEGORY, ccenCounters);
        }

        /// <summary>
        /// Service installers are built first, then the counters and the event source, so those
        /// registrations already run at construction, before any install or uninstall action.
        /// </summary>
        public ProjectInstaller()
        {
            InitializeComponent();
            CreatePerformanceCounters();
            CreateEventSource();
        }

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
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();

            this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            this.serviceInstaller1.ServiceName = "BroadcastService";
            this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;

            this.serviceInstaller1.Committed += new System.Configuration.Install.InstallEventHandler(CommittedEventHandler);
                                                            
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller1, this.serviceInstaller1});
        }

        /// <summary>
        /// Runs after the install transaction commits and starts the service by the same name set
        /// in ServiceName; Start only sends the request and does not wait for the service to reach
        /// Running.
        /// </summary>
        private void CommittedEventHandler(object sender, InstallEventArgs e)
        {
            System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController("BroadcastService");
            sc.Start();
            sc.Close();
            sc.Dispose();
        }

        #endregion

        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
        private System.ServiceProcess.ServiceInstaller serviceInstaller1;

    }
}
