/*
 * Shows research calls in two spreadsheet tabs and lets the user narrow them by instrument,
 * security, expiry, strike and option type. On load the whole call table is fetched once into
 * dtResearchCalls. bwPopulateSpread then builds a view for the selected tab off the UI thread, and
 * its completed handler binds and styles that tab's sheet. dictTrackPopulation records, for each
 * tab, whether its sheet is loaded and whether the current filter has been applied; the tab and
 * filter handlers read it to choose between a fresh load and a filter pass. The Refresh button
 * runs DownloadAndInsertFile on bwFileRefresh, and a socket response raises eventRefreshScreen.
 * Both paths end in RefreshScreen, which clears the filters, resets tracking, reloads the table
 * and repopulates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmResearchCalls : Form
    {
        #region Variables
        /// <summary>
        /// Socket layer handed in by the second constructor. It stays null when the parameterless
        /// constructor is used.
        /// </summary>
        clsSocketLayer mobjSocketLayer = null;
        /// <summary>
        /// Data access object for research calls. It loads, reshapes and filters the tables and
        /// views shown here, and downloads new files on the refresh worker.
        /// </summary>
        clsResearchCalls lobjResearchCalls = null;
        /// <summary>
        /// The unfiltered call table loaded by PopulateResearchCallTable. bwPopulateSpread_DoWork
        /// reads it on a worker thread, so it must be loaded before PopulateSpread starts a pass.
        /// </summary>
        DataTable dtResearchCalls = null;
        /// <summary>
        /// View behind the fundamental sheet. The completed handler sets it after a load, and
        /// filterResearchCalls then narrows it in place by ref.
        /// </summary>
        DataView dvFundamentalCalls = null;
        /// <summary>
        /// View behind the technical sheet. It follows the same load-then-filter cycle as the
        /// fundamental view.
        /// </summary>
        DataView dvTechnicalCalls = null;
        private delegate void delRefreshScreen();
        /// <summary>
        /// Event raised by RefreshScreenFromEvent. SubscribeEvents attaches RefreshScreen to it and
        /// UnloadForm detaches it, so once the form is closed, raising it does nothing.
        /// </summary>
        private event delRefreshScreen eventRefreshScreen;
        /// <summary>
        /// Per-tab flags keyed by call type. The dictionary is replaced whenever tracking is reset,
        /// and every handler that indexes it assumes both keys are present.
        /// </summary>
        Dictionary<ResearchCallType, TrackPopulation> dictTrackPopulation = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor creates instances of relative invisible components
        /// </summary>
        public frmResearchCalls()
        {
            // The data object is created before InitializeComponent, so it already exists when any
            // designer-wired handler fires.
            lobjResearchCalls = new clsResearchCalls();
            InitializeComponent();
        }

        public frmResearchCalls(clsSocketLayer mobjSocketLayer)
        {
            // Kept so the form holds the socket layer it was opened with.
            this.mobjSocketLayer = mobjSocketLayer;
            lobjResearchCalls = new clsResearchCalls();
            InitializeComponent();
        }
        #endregion

        #region Form Methods

        /// <summary>
        /// The event handler of load event for ResearchCallsForm
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void frmResearchCalls_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters here. InitializeResources creates dictTrackPopulation, which the
                // tab handler and the populate completion both index, so it has to exist before
                // PopulateData starts the first background load.
                InitializeResources();
                SubscribeEvents();
                PopulateData();
                // Tells the MDI parent that one research-calls form is now open.
                clsMain.gobjFrmMdi.setResearchCallCount(1);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "frmResearchCalls_Load", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                   clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Button event handler of filter button for ResearchCallsForm
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // Both tabs keep their populated state but are marked unfiltered before the filter
                // runs. A loaded tab not in view therefore reapplies the current filter when it is
                // opened, instead of being reloaded unfiltered.
                TrackTabsPopulation(ResearchCallType.FUNDAMENTAL, dictTrackPopulation[ResearchCallType.FUNDAMENTAL].isPopulated, false);
                TrackTabsPopulation(ResearchCallType.TECHNICAL, dictTrackPopulation[ResearchCallType.TECHNICAL].isPopulated, false);
                // Applies the filter to the tab in view only. The other tab picks it up later
                // through the unfiltered flag set above.
                PopulateSpreadWithFilter();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "btnFilter_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Button event handler of refresh button for ResearchCallsForm
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // RunWorkerAsync throws when the worker is still running, so a click during a
                // download is ignored and does not start a second one.
                if (!bwFileRefresh.IsBusy)
                {
                    bwFileRefresh.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "btnRefresh_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Button event handler of close button for ResearchCallsForm
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "btnClose_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// EventHandler for Instrument combo index change for the frmResearchCalls.
        /// Depending on the selected instrument, disables or enables other controls.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void cboInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The trimmed display text, not the bound value, decides the state of the other filter
            // controls.
            string selectedInst = cboInstrument.Text.Trim();
            try
            {
                // Depending upon selection of Instrument, disable or enables relative contorls.
                if ("EQUITY".Equals(selectedInst))
                {
                    // Equity has no expiry, strike or option type, so all three are blanked and
                    // disabled.
                    EnableDisable(false, false);
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES.ContainsKey(selectedInst) && clsBALCommon.gobjclsVariable.coll_FUTURES[selectedInst])
                {
                    EnableDisable(true, false);
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(selectedInst) && clsBALCommon.gobjclsVariable.coll_OPTIONS[selectedInst])
                {
                    EnableDisable(true, true);
                }
                else if ("ALL".Equals(selectedInst))
                {
                    EnableDisable(false, false);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "cboInstrument_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Event Handler for change of the selected research calls tab
        /// </summary>
        /// <param name="sender">object of sender</param>
        /// <param name="e">event arguments</param>
        private void tbResearchCalls_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The enum values are compared directly with tab page indexes, so
                // ResearchCallType's numbering must follow the tab order in tbResearchCalls.
                if (tbResearchCalls.SelectedIndex == (int)ResearchCallType.FUNDAMENTAL)
                {
                    // A tab never loaded gets a background load, which arrives unfiltered. If the
                    // load worker is busy the request is dropped here, and the completed handler
                    // picks it up afterwards.
                    if (!dictTrackPopulation[ResearchCallType.FUNDAMENTAL].isPopulated)
                    {
                        PopulateSpread();
                    }
                    else if (!dictTrackPopulation[ResearchCallType.FUNDAMENTAL].isFiltered)
                    {
                        PopulateSpreadWithFilter();
                    }
                }
                else if (tbResearchCalls.SelectedIndex == (int)ResearchCallType.TECHNICAL)
                {
                    // Same decision as the fundamental branch, applied to the technical tab.
                    if (!dictTrackPopulation[ResearchCallType.TECHNICAL].isPopulated)
                    {
                        PopulateSpread();
                    }
                    else if (!dictTrackPopulation[ResearchCallType.TECHNICAL].isFiltered)
                    {
                        PopulateSpreadWithFilter();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "tbResearchCalls_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Event Handler for error label Mouse move.
        /// </summary>
        /// <param name="sender">object of sender</param>
        /// <param name="e">event arguments</param>
        private void lblErrorMessage_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Any mouse movement over the message label clears it and switches it back to the
                // information colour.
                SetErrorMessage(string.Empty, clsConstantsEnums.MessageType.INFORMATION);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "lblErrorMessage_MouseMove", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Event Handler For SecurityID control double click
        /// </summary>
        /// <param name="sender"> Object</param>
        /// <param name="e">EventArgs</param>
        private void txtSecurityID_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Opens or reuses the shared security list. The chosen security comes back through
                // SetSecurityDataSent.
                ShowSecurityList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "txtSecurityID_DoubleClick", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// bwFileRefresh_DoWork
        /// </summary>
        /// <param name="sender"> Object</param>
        /// <param name="e">DoWorkEventArgs</param>
        private void bwFileRefresh_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on a thread-pool thread. Exceptions are caught here, so the completed
                // handler always runs and refreshes the screen even after a failed download,
                // reloading whatever is stored.
                lobjResearchCalls.DownloadAndInsertFile();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "bwFileRefresh_DoWork", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// bwFileRefresh_RunWorkerCompleted
        /// </summary>
        /// <param name="sender"> Object</param>
        /// <param name="e">RunWorkerCompletedEventArgs</param>
        private void bwFileRefresh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // RunWorkerCompleted is raised on the UI thread that started the worker in a
                // WinForms app, so RefreshScreen can touch controls directly here.
                RefreshScreen();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "bwFileRefresh_RunWorkerCompleted", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// bwPopulateSpread_DoWork
        /// </summary>
        /// <param name="sender"> Object</param>
        /// <param name="e">DoWorkEventArgs</param>
        private void bwPopulateSpread_DoWork(object sender, DoWorkEventArgs e)
        {
            // getResearchViews overwrites this message. Only the view for the tab passed in is
            // rebuilt; the other tab's view keeps its previous value.
            string errMessage = "No Data Found";
            DataTable dtFinalView = new DataTable();
            DataView dvFundamental = null;
            DataView dvTechnical = null;
            int selectedIndex = -1;
            try
            {
                // Unboxes the tab index that PopulateSpread passed in. It is the tab selected when
                // the pass started, not necessarily the one in view now.
                selectedIndex = (int)e.Argument;
                // The full table is reshaped on every pass, then cut down to the requested call
                // type below.
                dtFinalView = lobjResearchCalls.reconfigureDataTable(dtResearchCalls);

                // An index that matches neither call type builds no view and keeps the default
                // message, which the completed handler then shows as an error.
                if (selectedIndex == (int)ResearchCallType.FUNDAMENTAL)
                {
                    dvFundamental = lobjResearchCalls.getResearchViews(out errMessage, ResearchCallType.FUNDAMENTAL, dtFinalView);
                }
                else if (selectedIndex == (int)ResearchCallType.TECHNICAL)
                {
                    dvTechnical = lobjResearchCalls.getResearchViews(out errMessage, ResearchCallType.TECHNICAL, dtFinalView);
                }
                // The completed handler unpacks this array by position: fundamental view,
                // technical view, message, built tab index. If an exception skips this line,
                // e.Result stays null and indexing it in the completed handler throws, which that
                // handler logs.
                e.Result = new object[] { dvFundamental, dvTechnical, errMessage, selectedIndex };
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "bwPopulateSpread_DoWork", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// bwPopulateSpread_RunWorkerCompleted
        /// </summary>
        /// <param name="sender"> Object</param>
        /// <param name="e">RunWorkerCompletedEventArgs</param>
        private void bwPopulateSpread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string errMessage = "No Data Found";
            // These locals shadow the fields of the same names. The fields are updated explicitly
            // through this below.
            DataView dvFundamentalCalls = null;
            DataView dvTechnicalCalls = null;
            try
            {
                // Order of the array is fixed by bwPopulateSpread_DoWork: fundamental view,
                // technical view, message, tab index.
                object[] results = (object[])e.Result;

                dvFundamentalCalls = (DataView)results[0];
                dvTechnicalCalls = (DataView)results[1];
                errMessage = (string)results[2];
                int builtIndex = (int)results[3];

                // Only the built tab's field is overwritten. The other slot in the result is
                // always null, and copying it would wipe that tab's existing view.
                if (builtIndex == (int)ResearchCallType.FUNDAMENTAL)
                {
                    this.dvFundamentalCalls = dvFundamentalCalls;
                }
                else if (builtIndex == (int)ResearchCallType.TECHNICAL)
                {
                    this.dvTechnicalCalls = dvTechnicalCalls;
                }

                // An empty message means the view was built. Any other text, including the "No
                // Data Found" default, leaves the tab unmarked so it is loaded again next time it
                // is selected.
                if (string.IsNullOrEmpty(errMessage))
                {
                    if (builtIndex == (int)ResearchCallType.FUNDAMENTAL)
                    {
                        PopulateSpreadByRow(dvFundamentalCalls.ToTable(), fpsFundamentalCalls_Sheet1);
                        // A fresh load counts as populated but unfiltered, so returning to this
                        // tab later runs PopulateSpreadWithFilter.
                        TrackTabsPopulation(ResearchCallType.FUNDAMENTAL, true, false);
                    }
                    else if (builtIndex == (int)ResearchCallType.TECHNICAL)
                    {
                        PopulateSpreadByRow(dvTechnicalCalls.ToTable(), fpsTechnicalCalls_Sheet1);
                        TrackTabsPopulation(ResearchCallType.TECHNICAL, true, false);
                    }
                }
                else
                {
                    SetErrorMessage(errMessage, clsConstantsEnums.MessageType.ERROR);
                }

                // Catches a tab switch during a pass. Example: the form opens on Fundamental (0)
                // and a load starts; the user picks Technical (1) while it runs, and that request
                // is dropped because the worker is busy. Here builtIndex 0 differs from
                // SelectedIndex 1 and Technical is unloaded, so a load for Technical starts now.
                // ContainsKey skips indexes such as -1 that have no entry.
                if (tbResearchCalls.SelectedIndex != builtIndex
                    && dictTrackPopulation.ContainsKey((ResearchCallType)tbResearchCalls.SelectedIndex)
                    && !dictTrackPopulation[(ResearchCallType)tbResearchCalls.SelectedIndex].isPopulated)
                {
                    PopulateSpread();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "bwPopulateSpread_RunWorkerCompleted", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// This method unsubscribes and closes the form
        /// </summary>
        private void UnloadForm()
        {
            try
            {
                // Detaching first means a socket refresh that arrives during or after closing
                // finds no handler on eventRefreshScreen.
                UnSubscribeEvents();
                this.Close();
                // Clears the MDI form's reference to this instance after closing.
                clsMain.gobjFrmMdi.gobjfrmResearchCalls = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// This method subscribes to events for ResearchCallsForm
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                // The += and -= calls build separate delegates. Removal still works because
                // delegates compare equal by target and method.
                this.eventRefreshScreen += new delRefreshScreen(RefreshScreen);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "SubscribeEvents", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// This method unsubscribes to events for ResearchCallsForm
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                this.eventRefreshScreen -= new delRefreshScreen(RefreshScreen);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "UnSubscribeEvents", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method To Initialize Resources.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // A local of type Form is needed because `this` cannot be passed by ref to
                // GetFormSettings.
                Form frm = this;
                SettingsManager.SetFormPosition(frm, clsConstantsEnums.EnumFormPosition.CENTER);
                clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.ONLY_CLOSABLE);
                // Both sheets load column settings under the same "ResearchCall" key, so they
                // share one saved layout.
                SettingsManager.LoadFarPointColumnSettting(fpsFundamentalCalls_Sheet1, "ResearchCall");
                SettingsManager.LoadFarPointColumnSettting(fpsTechnicalCalls_Sheet1, "ResearchCall");

                // Done last here and before PopulateData, so the tracking flags exist before the
                // first load is requested.
                InitializeTrackingDictionary();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "InitializeResources", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method To Populate Data.
        /// </summary>
        private void PopulateData()
        {
            try
            {
                // Filling the instrument combo sets it to "ALL" and fires its change handler. The
                // option type combo is still empty at that point, which is fine because that path
                // only sets its SelectedIndex to -1.
                PopulateInstrument();
                PopulateOptionType();
                // The table must be loaded before PopulateSpread, because the worker it starts
                // reads dtResearchCalls.
                PopulateResearchCallTable();
                PopulateSpread();
                // Clears the picker's initial design-time value.
                dtExpiryDate.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "PopulateData", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method To Populate Instrument.
        /// </summary>
        private void PopulateInstrument()
        {
            try
            {
                // An object-typed local is needed for the ref parameter of the shared helper,
                // which fills the combo's DataSource with a DataTable.
                object objInstrument = cboInstrument;
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref objInstrument, "NSE", true);
                DataTable dtInstrument = (DataTable)cboInstrument.DataSource;
                // Rows.Add with one value fills the first column of a new row, so the extra "ALL"
                // entry lands in whichever column comes first in the helper's table.
                dtInstrument.Rows.Add("ALL");
                // The DataSource is cleared before the members change and the table is rebound, so
                // the combo rebinds with the added row included.
                cboInstrument.DataSource = null;
                cboInstrument.DisplayMember = "INS_INSTRUMENT_ID";
                cboInstrument.ValueMember = "INS_INSTRUMENT_KEY";
                cboInstrument.DataSource = dtInstrument;
                if (cboInstrument.Items.Count > 0)
                {
                    cboInstrument.SelectedIndex = 0;
                }
                // Leaves "ALL" as the shown instrument. The instrument handler and
                // PopulateSpreadWithFilter both key off this text.
                cboInstrument.Text = "ALL";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "PopulateInstrument", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method To Populate OptionType.
        /// </summary>
        private void PopulateOptionType()
        {
            try
            {
                object objOptionType = cboOptionType;
                // The shared helper fills the option type combo and may be called again later to
                // reload it, as SetSecurityDataSent does.
                clsBALCommon.gobjclsFunction.PopulateOptionType(ref objOptionType, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "PopulateOptionType", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method To Enable Disable
        /// </summary>
        /// <param name="value">Enables the expiry date control</param>
        /// <param name="isOptions">Enables strike price and option type controls as well</param>
        private void EnableDisable(bool value, bool isOptions)
        {
            try
            {
                // A single-space custom format makes the picker show nothing, so a disabled expiry
                // appears blank rather than showing a stale date.
                if (!value)
                {
                    dtExpiryDate.Format = DateTimePickerFormat.Custom;
                    dtExpiryDate.CustomFormat = " ";
                    dtExpiryDate.Text = string.Empty;
                }
                else
                {
                    dtExpiryDate.Format = DateTimePickerFormat.Custom;
                    // Enabled state shows dates such as " 05 Mar 2024". The text is still cleared,
                    // so no expiry is carried over from an earlier choice.
                    dtExpiryDate.CustomFormat = " dd MMM yyyy";
                    dtExpiryDate.Text = string.Empty;
                }
                dtExpiryDate.Enabled = value;
                // Strike and option type follow value only for options. Every other instrument
                // forces them off and clears the selection with index -1.
                if (isOptions)
                {
                    txtStrikePrice.Enabled = value;
                    cboOptionType.Enabled = value;
                    // Index 0 needs the combo to hold at least one item, which PopulateOptionType
                    // supplies during load.
                    cboOptionType.SelectedIndex = 0;
                }
                else
                {
                    txtStrikePrice.Enabled = false;
                    cboOptionType.Enabled = false;
                    cboOptionType.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "EnableDisable", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method to initialse and populate data into spread.
        /// </summary>
        private void PopulateSpread()
        {
            try
            {
                // A request made while a population is running is dropped. The running pass fills
                // the tab selected when it started, and its completed handler then requests the
                // tab in view if that one is still unloaded.
                if (!bwPopulateSpread.IsBusy)
                {
                    // The selected tab index is boxed into the worker argument so the pass knows
                    // which view to build.
                    bwPopulateSpread.RunWorkerAsync(tbResearchCalls.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "PopulateSpread", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method to initialse and populate research Calls data into spread.
        /// </summary>
        private void PopulateSpreadByRow(DataTable dtFinalView, FarPoint.Win.Spread.SheetView fpsResearchCall)
        {
            TextCellType ctSearchNote = new TextCellType();
            try
            {
                // Setting DataSource to null first makes the sheet drop its previous binding
                // before the new table is attached.
                fpsResearchCall.DataSource = null;
                fpsResearchCall.DataSource = dtFinalView;
                // One multiline, word-wrapping cell type is shared by every cell in column 0.
                ctSearchNote.Multiline = true;
                ctSearchNote.WordWrap = true;
                fpsResearchCall.SetColumnWidth(0, 435);// Set column Width for Search Note to 435.;
                // NonEmptyRowCount limits the loop to rows that hold data. Each row gets the
                // wrapping note cell and a height fitted to its text.
                for (int i = 0; i < fpsResearchCall.NonEmptyRowCount; i++)
                {
                    fpsResearchCall.Cells[i, 0].CellType = ctSearchNote;// Set Multiline Column Cell Type as TextCellType to display entire data.
                    fpsResearchCall.SetRowHeight(i, Convert.ToInt32(fpsResearchCall.Rows[i].GetPreferredHeight()));// For Row Height data based.

                    #region Set Color for Side


                    // Column 7 drives the colour even though the column loop below hides it. BUY,
                    // BSP and PURCHASE get light blue; SELL, SSP and REDEEM get light red.
                    if ("BUY".Equals(fpsResearchCall.Cells[i, 7].Text) || "BSP".Equals(fpsResearchCall.Cells[i, 7].Text) || "PURCHASE".Equals(fpsResearchCall.Cells[i, 7].Text))
                    {
                        fpsResearchCall.Rows[i].BackColor = System.Drawing.Color.FromArgb(179, 209, 255);
                    }
                    else if ("SELL".Equals(fpsResearchCall.Cells[i, 7].Text) || "SSP".Equals(fpsResearchCall.Cells[i, 7].Text) || "REDEEM".Equals(fpsResearchCall.Cells[i, 7].Text))
                    {
                        fpsResearchCall.Rows[i].BackColor = System.Drawing.Color.FromArgb(255, 204, 204);
                    }
                    else
                    {
                        // Any other side text, including an empty cell, falls back to the same
                        // blue as a buy row.
                        fpsResearchCall.Rows[i].BackColor = System.Drawing.Color.FromArgb(179, 209, 255);
                    }
                    #endregion
                }

                // Starts at 1 so column 0 keeps its fixed 435 width. Example with 9 data columns:
                // columns 1 to 8 are sized to their content, and columns 6 to 8 are then hidden.
                for (int i = 1; i < fpsResearchCall.NonEmptyColumnCount; i++)
                {
                    fpsResearchCall.SetColumnWidth(i, Convert.ToInt32(fpsResearchCall.Columns[i].GetPreferredWidth()));
                    if (i > 5)
                    {
                        fpsResearchCall.Columns[i].Visible = false;
                    }
                }
                // Hiding column 4 as well leaves columns 0, 1, 2, 3 and 5 visible when the table
                // has more than five columns.
                fpsResearchCall.Columns[4].Visible = false;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "PopulateSpreadByRow", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method to filter and populate data into spread.
        /// </summary>
        private void PopulateSpreadWithFilter()
        {
            // filterResearchCalls overwrites this through its out parameter. The starting text
            // survives only when the selected tab matches neither call type, and the error branch
            // then shows it.
            string errMessage = "No Data Found for ";
            string selectedInst = string.Empty;
            string enteredSecID = string.Empty;
            string selectedExpiry = string.Empty;
            string enteredStrikePrice = string.Empty;
            string selectedOptionType = string.Empty;
            try
            {

                selectedInst = cboInstrument.Text.Trim();
                enteredSecID = txtSecurityID.Text.Trim();
                selectedExpiry = dtExpiryDate.Text.Trim();
                enteredStrikePrice = txtStrikePrice.Text.Trim();
                selectedOptionType = cboOptionType.Text.Trim();

                // With "ALL" selected there is nothing to narrow, so the screen is reset and
                // reloaded instead of filtered.
                if (!"ALL".Equals(selectedInst))
                {
                    if (tbResearchCalls.SelectedIndex == (int)ResearchCallType.FUNDAMENTAL)
                    {
                        // The filter changes the tab's stored view in place. A tab that has not
                        // had a successful load reaches here with whatever view it last held.
                        lobjResearchCalls.filterResearchCalls(out errMessage, ref dvFundamentalCalls, selectedInst, enteredSecID, selectedExpiry, enteredStrikePrice, selectedOptionType, ResearchCallType.FUNDAMENTAL);
                    }
                    else if (tbResearchCalls.SelectedIndex == (int)ResearchCallType.TECHNICAL)
                    {
                        lobjResearchCalls.filterResearchCalls(out errMessage, ref dvTechnicalCalls, selectedInst, enteredSecID, selectedExpiry, enteredStrikePrice, selectedOptionType, ResearchCallType.TECHNICAL);
                    }

                    if(string.IsNullOrEmpty(errMessage))
                    {
                        if (tbResearchCalls.SelectedIndex == (int)ResearchCallType.FUNDAMENTAL)
                        {
                            PopulateSpreadByRow(dvFundamentalCalls.ToTable(), fpsFundamentalCalls_Sheet1);
                            // Marks the tab as populated and filtered, so switching away and back
                            // does not filter it again.
                            TrackTabsPopulation(ResearchCallType.FUNDAMENTAL, true, true);
                        }
                        else if (tbResearchCalls.SelectedIndex == (int)ResearchCallType.TECHNICAL)
                        {
                            PopulateSpreadByRow(dvTechnicalCalls.ToTable(), fpsTechnicalCalls_Sheet1);
                            TrackTabsPopulation(ResearchCallType.TECHNICAL, true, true);
                        }
                    }
                    else
                    {                              
                        // The entered security ID is appended to the returned message. For
                        // example, the starting text plus "ABC" gives "No Data Found for ABC".
                        errMessage += enteredSecID;
                        SetErrorMessage(errMessage, clsConstantsEnums.MessageType.ERROR);
                    }
                }

                else
                {
                    // The log call below records only that "ALL" was chosen. RefreshScreen has
                    // already cleared the filters and started a reload.
                    RefreshScreen();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls:PopulateSpreadWithFilter", "Instrumented Selected is ALL");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "PopulateSpread", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method To Populate Research Call Table.
        /// </summary>
        private void PopulateResearchCallTable()
        {
            string errorMessage = string.Empty;
            try
            {
                // Replaces the shared table. A message from the data layer is shown, but the table
                // is assigned either way.
                dtResearchCalls = lobjResearchCalls.getResearchCalls(out errorMessage);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    SetErrorMessage(errorMessage, clsConstantsEnums.MessageType.ERROR);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "PopulateResearchCallTable", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method to clean up control
        /// </summary>
        private void ClearControls()
        {
            try
            {
                // Setting the text to "ALL" can fire the instrument handler, which then disables
                // expiry, strike and option type.
                cboInstrument.Text = "ALL";
                txtSecurityID.Text = string.Empty;
                // With the text just set to "ALL", the first branch blanks the picker. The second
                // branch shows the current date in the dd MMM yyyy format.
                if ("EQUITY".Equals(cboInstrument.Text) || "ALL".Equals(cboInstrument.Text))
                {
                    dtExpiryDate.Format = DateTimePickerFormat.Custom;
                    dtExpiryDate.CustomFormat = " ";
                    dtExpiryDate.Text = string.Empty;
                }
                else
                {
                    dtExpiryDate.Format = DateTimePickerFormat.Custom;
                    dtExpiryDate.CustomFormat = " dd MMM yyyy";
                    dtExpiryDate.Text = DateTime.Now.ToString();
                }
                txtStrikePrice.Text = string.Empty;
                cboOptionType.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "ClearControls", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// This method opens new Securty List Window and loads it.
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                // The security list is one instance held by the MDI parent and shared with other
                // forms. enumForm records which form asked, so the callback can tell whether the
                // selection is meant for this form.
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.SECURITY_LIST_RESEARCH_CALLS;
                    // Subscribed on each open. SetSecurityDataSent removes the handler again once
                    // a security has been taken.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "NSE";
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityID.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text;
                    // Equity searches send only exchange, symbol and instrument. Derivative
                    // searches also pass strike, expiry and option type.
                    if (!"EQUITY".Equals(cboInstrument.Text))
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStrikePrice.Text;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = dtExpiryDate.Text;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptionType.Text;
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.SECURITY_LIST_RESEARCH_CALLS;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "NSE";
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityID.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    if (!"EQUITY".Equals(cboInstrument.Text))
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStrikePrice.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = dtExpiryDate.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptionType.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    // A reused list is reloaded and brought to the front so it reflects the values
                    // just passed in.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "ShowSecurityList", ex, "", clsConstantsEnums.EnumCriticality.DEBUG,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method To Set Security Data Sent
        /// </summary>
        /// <param name="penumForm">EnumForms Argument</param>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // Acts only on selections tagged for this form, and only while the shared list
                // still exists.
                if (penumForm == clsConstantsEnums.EnumForms.SECURITY_LIST_RESEARCH_CALLS && clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    txtSecurityID.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                    if (!"EQUITY".Equals(cboInstrument.Text))
                    {
                        dtExpiryDate.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
                        txtStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                        // The option type list is refilled before its text is set, so the returned
                        // option type can match an item.
                        PopulateOptionType();
                        cboOptionType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                    }
                    // The list is hidden rather than closed, so ShowSecurityList reuses the same
                    // instance next time.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "SetSecurityDataSent", ex, "", clsConstantsEnums.EnumCriticality.DEBUG,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method to set error messgage
        /// </summary>
        /// <param name="error">Error message</param>
        private void SetErrorMessage(string error, clsConstantsEnums.MessageType msgType)
        {
            try
            {
                // ERROR shows red and INFORMATION shows black. Any other message type keeps the
                // current colour, and the text is replaced in every case.
                if (clsConstantsEnums.MessageType.ERROR == msgType)
                {
                    lblErrorMessage.ForeColor = System.Drawing.Color.Red;
                }
                else if (clsConstantsEnums.MessageType.INFORMATION == msgType)
                {
                    lblErrorMessage.ForeColor = System.Drawing.Color.Black;
                }
                lblErrorMessage.Text = error;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "SetErrorMessage", ex, "", clsConstantsEnums.EnumCriticality.DEBUG,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method to set Tracking of Fundamental and Technical tabs
        /// </summary>
        /// <param name="callType">Fundemental or Technical contents</param>
        /// <param name="isPopulated">Tracking Variable to check for populated tabs</param>
        /// <param name="isFiltered">Tracking Variable to check for filtered contents</param>
        private void TrackTabsPopulation(ResearchCallType callType, bool isPopulated, bool isFiltered)
        {
            try
            {
                // A filtered tab always counts as populated. For example, (TECHNICAL, false, true)
                // stores populated true and filtered true.
                if (isFiltered)
                {
                    isPopulated = true;
                }

                // The entry is read into a local, changed and written back, so the update is
                // stored whether or not TrackPopulation is a value type. An unknown call type
                // throws here, and the catch below logs it.
                TrackPopulation lStruct = dictTrackPopulation[callType];
                lStruct.isPopulated = isPopulated;
                lStruct.isFiltered = isFiltered;

                dictTrackPopulation[callType] = lStruct;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "TrackTabsPopulation", ex, "", clsConstantsEnums.EnumCriticality.DEBUG,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method to initialize tracking struct for Call Types.
        /// </summary>
        private void InitializeTrackingDictionary()
        {
            try
            {
                // A new dictionary replaces the old one and discards all earlier flags, so both
                // tabs count as untracked afterwards.
                dictTrackPopulation = new Dictionary<ResearchCallType, TrackPopulation>();
                dictTrackPopulation.Add(ResearchCallType.FUNDAMENTAL, new TrackPopulation());
                dictTrackPopulation.Add(ResearchCallType.TECHNICAL, new TrackPopulation());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "InitializeTrackingDictionary", ex, "", clsConstantsEnums.EnumCriticality.DEBUG,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method to be called for screen refresh on receipt of socket data.
        /// </summary>
        private void RefreshScreen()
        {
            // Invoke runs the call synchronously on the UI thread, and the return stops the
            // worker-thread copy from running the body a second time.
            if (this.InvokeRequired)
            {
                this.Invoke(new delRefreshScreen(RefreshScreen));
                return;
            }
            try
            {
                // Filters are cleared first so the reloaded data is shown unfiltered and the
                // filter controls match it.
                ClearControls();
                // Resetting tracking makes both tabs load again from the new table, each one when
                // it is next viewed.
                InitializeTrackingDictionary();
                PopulateResearchCallTable();
                // Loads only the tab in view. If a population pass is already running, this
                // request is dropped.
                PopulateSpread();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "RefreshScreen", ex, "", clsConstantsEnums.EnumCriticality.DEBUG,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }

        /// <summary>
        /// Method to call RefreshScreen
        /// </summary>
        public void RefreshScreenFromEvent()
        {
            try
            {
                // The event is null after UnloadForm, so a late call on a closed form does
                // nothing.
                if (this.eventRefreshScreen != null)
                {
                    this.eventRefreshScreen();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "RefreshScreenFromEvent", ex, "", clsConstantsEnums.EnumCriticality.DEBUG,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }
        #endregion

        #region Socket events
        /// <summary>
        /// Event handler for TC_INT_RESEARCH_DATA_RESP_Received
        /// </summary>
        /// <param name="bytes">byte array</param>
        private delegate void DelegateForCrossThrading(byte[] bytes);
        /// <summary>
        /// Runs from the socket side and moves itself onto the UI thread with the same payload. The
        /// arrival of a response alone triggers a full refresh; the bytes are not read here.
        /// </summary>
        public void mobjSocketLayer_TC_INT_RESEARCH_DATA_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RESEARCH_DATA_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                this.RefreshScreenFromEvent();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SQUAREOFF, "frmResearchCalls", "mobjSocketLayer_TC_INT_RESEARCH_DATA_RESP_Received", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.TRADE_TERMINAL_RMS);
            }
        }
        #endregion
    }
}
