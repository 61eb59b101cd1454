/*
 * Opens algorithmic order creator forms from the blotter's current or multi-selected orders, and
 * keeps the blotter grid in step with algo status changes. AlgoCreater first closes any loaded,
 * visible creator form and reloads the algo collection. It then runs AlgoValidations on order
 * snapshots and opens a single-order, two-leg or bulk creator, handing it the validated data.
 * AlgoStatusCheck and UpdateAlgoStatusOnBlotter derive a display status from the algo binding
 * type, database rows and blotter quantities, and write it into the OIB_STATUS cell. Every grid
 * write finds its row through tag2tagMap and converts model rows to view rows; status writes hold
 * blotterThread through Monitor plus a lock on the form. AlgoModifyClicked reloads the live
 * strategy rows for the current order and opens the matching creator with them for modification.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MiraVex = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter
    {
        #region Algo_Start

        /// <summary>
        /// Entry point for the strategy menu items. AlgoStrategies is a strategy key such as "TWAP"
        /// or "CASHARB", and it is passed unchanged to whichever creator form is opened. The
        /// blotter's selection state and the user's bulk privilege decide which form that is.
        /// </summary>
        public void AlgoCreater(String AlgoStrategies)
        {
            // Holds each selected id after ConvertToInt inside the bulk loop.
            int OINumber;
            MiraVex.BlotterSnapShot beResBlotter = new MiraVex.BlotterSnapShot();
            // Only the two-leg strategies fill this snapshot; the bulk and single paths pass it to
            // AlgoValidations as the fresh, empty snapshot created here.
            MiraVex.BlotterSnapShot beReqBlotter = new MiraVex.BlotterSnapShot();
            // Set true only on the bulk path when more than one id is selected; while it stays
            // false the single-order creator is opened at the end.
            bool isBulkAlgo = false;
            double availableQtty = 0.0;

            double previousQtty = 0.0;
            

            // The four creator forms are checked in turn. A visible form is closed when
            // Is_form_loaded is true; when it is false the whole request is dropped and nothing
            // new opens.
            if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater != null && clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.Visible)
            {
                if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.Is_form_loaded())
                {
                    clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.Close();
                }
                else
                {
                    // A visible form that is not yet loaded ends the call here, before later forms
                    // are checked or the algo collection is reloaded.
                    return;
                }

                
            }
            if (clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater != null && clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater.Visible)
            {
                if (clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater.Is_form_loaded())
                {
                    clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater.Close();
                }
                else
                {
                    return;
                }
            }
            if (clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage != null && clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.Visible)
            {
                if (clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.Is_form_loaded())
                {
                    clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.Close();
                }
                else
                {
                    return;
                }

                
            }
            if (clsMain.gobjFrmMdi.gobjfrmAlgoSwitch != null && clsMain.gobjFrmMdi.gobjfrmAlgoSwitch.Visible)
            {
                if (clsMain.gobjFrmMdi.gobjfrmAlgoSwitch.Is_form_loaded())
                {
                    clsMain.gobjFrmMdi.gobjfrmAlgoSwitch.Close();
                }
                else
                {
                    return;
                }
            }
            
            // Reloaded on every call, as AlgoStatusCheck also does, so the validations below run
            // against the latest algo collection.
            MiraVex.clsBALCommon.gobjclsAlgo.FillupAlgoCollection();

            // Passed by ref to AlgoValidations. Each path seeds it with its mode ("CASHARB",
            // "ROLLOVER" or "SINGLE"), or with empty text for bulk, and the two-leg and bulk paths
            // show whatever text it holds after a failure.
            string errorMessage;

            if (MiraVex.clsVariables.isBlotterMultiselected)
            {
                // The two-leg strategies take the first two selected orders as the two legs. Fewer
                // than two selected ids stop the request.
                if ((AlgoStrategies == "CASHARB" || AlgoStrategies == "ROLLOVER") && bulkSelectedOis.Count < 2)
                {
                    return;
                }
                // The first selected id becomes beResBlotter and the second becomes beReqBlotter;
                // any further ids are ignored. Example: ids 5001, 5002 and 5003 give the legs 5001
                // and 5002.
                if (AlgoStrategies == "CASHARB")
                {
                    errorMessage = "CASHARB";
                    beResBlotter = GetBlotterSnapShot(MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(bulkSelectedOis[0].ToString()));
                    beReqBlotter = GetBlotterSnapShot(MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(bulkSelectedOis[1].ToString()));
                    if (!AlgoValidations(beResBlotter, beReqBlotter, out availableQtty, out previousQtty, ref errorMessage))
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // SetFormDisplay configures the form for the strategy before PopulateData
                    // hands over both legs and the quantities from AlgoValidations. SetFocus then
                    // brings the form forward, and the return means the single path never runs for
                    // a two-leg strategy.
                    clsMain.gobjFrmMdi.OpenMultiLegAlgoCreator();
                    clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.SetFormDisplay(AlgoStrategies);
                    if (clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage != null && !clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.PopulateData(beResBlotter, beReqBlotter, availableQtty, previousQtty, AlgoStrategies);
                    }
                    clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.SetFocus();
                    return;
                }
                else if (AlgoStrategies == "ROLLOVER")
                {
                    // Same steps as the CASHARB branch, with "ROLLOVER" as the mode seed and the
                    // strategy key.
                    errorMessage = "ROLLOVER";
                    beResBlotter = GetBlotterSnapShot(MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(bulkSelectedOis[0].ToString()));
                    beReqBlotter = GetBlotterSnapShot(MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(bulkSelectedOis[1].ToString()));
                    if (!AlgoValidations(beResBlotter, beReqBlotter, out availableQtty, out previousQtty, ref errorMessage))
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    clsMain.gobjFrmMdi.OpenMultiLegAlgoCreator();
                    clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.SetFormDisplay(AlgoStrategies);
                    if (clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage != null && !clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.PopulateData(beResBlotter, beReqBlotter, availableQtty, previousQtty, AlgoStrategies);
                    }
                    clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.SetFocus();
                    return;
                }
                else
                {
                    // Without the bulk privilege nothing happens in this block and isBulkAlgo
                    // stays false, so a multi-selection falls through to the single creator.
                    if (MiraVex.clsBALCommon.gobjclsLogin.gbBulkAlgoPrevilege)
                    {
                        // These form fields are rebuilt on every bulk request before being passed
                        // to the bulk form, so ids and quantities from an earlier selection never
                        // carry over.
                        listAvailableQty = new Dictionary<double, double>();
                        previousQtty = 0.0;
                        BulkAlgoOINumber = new List<double>();
                        errorMessage = string.Empty;
                        for (int index = 0; index < clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count; index++)
                        {
                            // Each selected id is validated on its own; an id that fails is
                            // skipped, and the loop goes on to the next one.
                            OINumber = MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(bulkSelectedOis[index].ToString());
                            beResBlotter = GetBlotterSnapShot(OINumber);
                            if (AlgoValidations(beResBlotter, beReqBlotter, out availableQtty, out previousQtty, ref errorMessage))
                            {
                                BulkAlgoOINumber.Add(beResBlotter.OIB_ID);
                                // A duplicate id is added to BulkAlgoOINumber each time it passes,
                                // but only its first available quantity is kept. Example: ids 101
                                // and 101 give the list [101, 101] and a single dictionary entry
                                // for 101.
                                if (!listAvailableQty.ContainsKey(beResBlotter.OIB_ID))
                                {
                                    listAvailableQty.Add(beResBlotter.OIB_ID, availableQtty);
                                }
                            }
                        }

                        // errorMessage is shared across the whole loop, so at most one message box
                        // appears, after all ids are checked, even when some of them passed.
                        if (errorMessage != string.Empty)
                        {
                            MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        // Open bulk algo form cannot select 1 or less.

                        if (clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count == 1)
                        {
                            isBulkAlgo = false;
                        }

                        // With more than one id the single path is skipped. If no id passed
                        // validation, BulkAlgoOINumber is empty and no form opens at all.
                        if (clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count > 1)
                        {
                            isBulkAlgo = true;

                            if (BulkAlgoOINumber.Count > 0)
                            {
                                clsMain.gobjFrmMdi.OpenBulkAlgoCreator();
                                if (clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater != null && !clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater.IsDisposed)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater.SetBulkAlgoFormControls(AlgoStrategies);
                                    clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater.PopulateData(BulkAlgoOINumber, listAvailableQty, AlgoStrategies);
                                    clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater.SetFocus(AlgoStrategies);
                                }

                            }
                        }
                    }
                }
            }
            // Open Single Algo Create
            if (!isBulkAlgo)
            {
                // Reached when the blotter is not multi-selected, when the user lacks the bulk
                // privilege, or when exactly one id is selected. A failed validation here returns
                // without showing errorMessage.
                availableQtty = 0.0;
                errorMessage = "SINGLE";
                beResBlotter = GetBlotterSnapShot();
                if (!AlgoValidations(beResBlotter, beReqBlotter, out availableQtty, out previousQtty, ref errorMessage))
                {
                    return;
                }
                // OpenAlgoCreator sets gobjfrmAlgoOrderCreater, which is checked for null and
                // disposal before it receives the snapshot, the available quantity and the
                // strategy.
                clsMain.gobjFrmMdi.OpenAlgoCreator();
                if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater != null && !clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.PopulateData(beResBlotter, availableQtty, AlgoStrategies);
                }
            }

        }
        //NSE-Algo
        public void AlgoCreater(String AlgoStrategies,Double OiNumber)
        {
            // Overload for a known order number. It applies the same form guards and algo refresh
            // as the other overload, then always takes the single-order path for OiNumber,
            // whatever the blotter selection.
            MiraVex.BlotterSnapShot beResBlotter = new MiraVex.BlotterSnapShot();
            MiraVex.BlotterSnapShot beReqBlotter = new MiraVex.BlotterSnapShot();
            bool isBulkAlgo = false;
            double availableQtty = 0.0;
            double previousQtty = 0.0;


            if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater != null && clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.Visible)
            {
                if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.Is_form_loaded())
                {
                    clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.Close();
                }
                else
                {
                    return;
                }


            }
            if (clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater != null && clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater.Visible)
            {
                if (clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater.Is_form_loaded())
                {
                    clsMain.gobjFrmMdi.gobjfrmBulkAlgoOrderCreater.Close();
                }
                else
                {
                    return;
                }
            }
            if (clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage != null && clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.Visible)
            {
                if (clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.Is_form_loaded())
                {
                    clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.Close();
                }
                else
                {
                    return;
                }


            }
            if (clsMain.gobjFrmMdi.gobjfrmAlgoSwitch != null && clsMain.gobjFrmMdi.gobjfrmAlgoSwitch.Visible)
            {
                if (clsMain.gobjFrmMdi.gobjfrmAlgoSwitch.Is_form_loaded())
                {
                    clsMain.gobjFrmMdi.gobjfrmAlgoSwitch.Close();
                }
                else
                {
                    return;
                }
            }

            MiraVex.clsBALCommon.gobjclsAlgo.FillupAlgoCollection();             

            if (!isBulkAlgo)
            {
                availableQtty = 0.0;
                string errorMessage = "SINGLE";
                beResBlotter = GetBlotterSnapShot(OiNumber);
                // As in the other overload, a failed validation returns silently, without a
                // message box.
                if (!AlgoValidations(beResBlotter, beReqBlotter, out availableQtty, out previousQtty, ref errorMessage))
                {
                    return;
                }
                clsMain.gobjFrmMdi.OpenAlgoCreator();
                if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater != null && !clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.PopulateData(beResBlotter, availableQtty, AlgoStrategies);
                }
            }


        }

        /// <summary>
        /// Refreshes one order's algo display. It writes the algo status name into the order's row,
        /// may raise the order status to SentToAlgo or Transit for fully bound orders, and
        /// refreshes the average price for multi-leg orders. OldStatus is the status currently
        /// shown. Errors are logged and swallowed.
        /// </summary>
        private void AlgoStatusCheck(double OINumber, string OldStatus)
        {
            string algoType;
            string oiType;
            int childOICount;
            string newStatus = string.Empty;

            try
            {
                MiraVex.clsBALCommon.gobjclsAlgo.FillupAlgoCollection();  // get latest AlgoCollection values

                algoType = MiraVex.clsBALCommon.gobjclsAlgo.GetAlgoStatusName(OINumber);
                // The binding type returned here decides which of the two updates below apply; a
                // type that matches neither leaves only the algo name written.
                oiType = MiraVex.clsBALCommon.gobjclsAlgo.AlgoBoundOI(OINumber, false, out childOICount);
                // Written before any type check, so every call updates the algo column whenever
                // the order has a grid row.
                setAlgoType(algoType, OINumber);

                if (oiType == "SINGLE_FULL" || oiType == "MULTILEG_FULL")
                {
                    // Only Dealing is promoted; any other old status leaves newStatus empty unless
                    // a row below sets Transit.
                    if (OldStatus == "Dealing")
                    {
                        newStatus = "SentToAlgo";
                    }

                    // The query text from SelectStatus is run through ExecuteReader; a null or
                    // empty table skips the scan.
                    string SelectStatus = MiraVex.clsBALCommon.gobjclsAlgo.SelectStatus(OINumber);
                    DataTable dt = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(SelectStatus);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int index = 0; index < dt.Rows.Count; index++)
                        {
                            // Any row with AO_STATUS X or E sets Transit and overrides SentToAlgo.
                            // Example: OldStatus Dealing with rows C and E ends as Transit.
                            if (dt.Rows[index]["AO_STATUS"].ToString() == "X" || dt.Rows[index]["AO_STATUS"].ToString() == "E")
                            {
                                newStatus = "Transit";
                            }
                        }
                    }

                    // Update GUI for raised Algo status change
                    if (newStatus != string.Empty)
                    {
                        // Same pattern as UpdateAlgoStatusOnBlotter. The grid writes are guarded
                        // by blotterThread and then by this, and Exit runs in a finally block.
                        Monitor.Enter(blotterThread);
                        try
                        {
                        if (tag2tagMap.ContainsKey(OINumber))
                        {
                            string viewFPTag = tag2tagMap[OINumber];
                            lock (this)
                            {
                                // The tag gives the model row, and GetViewRowFromModelRow converts
                                // it to the displayed row index used to address the cell.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = newStatus;
                            }
                            // SetStatusColor receives both the new and the old status; it runs
                            // outside the form lock but still under blotterThread.
                            SetStatusColor(viewFPTag, newStatus, OldStatus);
                        }
                        }
                        finally
                        {
                            Monitor.Exit(blotterThread);
                        }
                    }
                }
                // MULTILEG orders get the average price refresh even when not fully bound;
                // MULTILEG_FULL orders get both the status and the price updates.
                if (oiType == "MULTILEG" || oiType == "MULTILEG_FULL")
                {
                    DisplayAlgoAvrPrice(OINumber, 0.0);
                }



            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.TRACE, "frmBlotter-AlgoStatusCheck"
                    , String.Empty, ex, String.Empty, MiraVex.clsConstantsEnums.EnumCriticality.NORMAL
                    , MiraVex.clsConstantsEnums.EnumRespOutputColor.CLIENT,
                    String.Empty, MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }
        #endregion Algo_End
        #region Algo Button click
        /// <summary>
        /// Each menu item passes its fixed strategy key to AlgoCreater, so the form that opens
        /// depends on the current selection, not on the handler.
        /// </summary>
        private void mnuTWAP_Click(object sender, EventArgs e)
        {
            AlgoCreater("TWAP");
        }

        private void mnuVWAP_Click(object sender, EventArgs e)
        {
            AlgoCreater("VWAP");
        }

        private void mnuICEBERG_Click(object sender, EventArgs e)
        {
            AlgoCreater("ICEBERG");
        }
        private void mnuCASHARB_Click(object sender, EventArgs e)
        {
            AlgoCreater("CASHARB");
        }
        private void mnuROLLOVER_Click(object sender, EventArgs e)
        {
            AlgoCreater("ROLLOVER");
        }

        private void mnuSWITCH_Click(object sender, EventArgs e)
        {
            AlgoCreater("SWITCH");
        }

        #endregion
        /// <summary>
        /// Writes the algo name into the AlgoStatusText column of the order's row. Orders with no
        /// tag2tagMap entry are ignored. This write takes only the form lock, not blotterThread.
        /// </summary>
        public void setAlgoType(string algoType, double OINumber)
        {
            if (tag2tagMap.ContainsKey(OINumber))
            {
                string viewFPTag = tag2tagMap[OINumber];
                lock (this)
                {
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index), fpMainSheet.Columns[AlgoStatusText].Index].Text = algoType;
                }
            }
        }
        /// <summary>
        /// Makes the order's row bold and clears its border, the same as the two-argument overload
        /// with isBold true. Unmapped orders are skipped and grid exceptions are logged.
        /// </summary>
        public void UpdateExpAlgoRow(double OINumber)
        {

            try
            {

                if (tag2tagMap.ContainsKey(OINumber))
                {
                    string viewFPTag = tag2tagMap[OINumber];
                    fpMainSheet.Rows[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index)].Font = new System.Drawing.Font(fpMainSpread.Font.FontFamily, fpMainSpread.Font.Size, System.Drawing.FontStyle.Bold);
                    fpMainSheet.Rows[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index)].Border = null;

                }

            }
            catch (Exception exp)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.TRACE, String.Empty,
                    this.Name + " UpdateExpAlgoRow", exp, String.Empty, MiraVex.clsConstantsEnums.EnumCriticality.NORMAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.CLIENT,
                    String.Empty, MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }
        /// <summary>
        /// Reads the NSE and BSE last traded prices from the order's grid row. An unmapped order
        /// returns a snapshot with default fields, and cell text that does not parse as a double
        /// gives 0.0. Example: "1523.45" gives 1523.45 and an empty cell gives 0.0. After an
        /// exception the partly filled snapshot is still returned, with a CRITICAL log entry.
        /// </summary>
        public MiraVex.ALGO_LTP_SNAPSHOT GetAlgoLTPSnapshot(double OINumber)
        {
            MiraVex.ALGO_LTP_SNAPSHOT algoLTPSnapshot = new MiraVex.ALGO_LTP_SNAPSHOT();
            try
            {
                if (!tag2tagMap.ContainsKey(OINumber))
                {
                    return algoLTPSnapshot;
                }
                string viewFPTag = tag2tagMap[OINumber];
                double dOut;
                if (Double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index), fpMainSheet.Columns[NSELtp].Index].Text, out dOut))
                {
                    algoLTPSnapshot.NSELTP = dOut;
                }
                else
                {
                    algoLTPSnapshot.NSELTP = 0.0;
                }

                if (Double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index), fpMainSheet.Columns[BSELtp].Index].Text, out dOut))
                {
                    algoLTPSnapshot.BSELTP = dOut;
                }
                else
                {
                    algoLTPSnapshot.BSELTP = 0.0;
                }
            }
            catch (Exception exp)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.TRACE, "GetAlgoLTPSnapshot"
                    , "", exp, "", MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL
                    , MiraVex.clsConstantsEnums.EnumRespOutputColor.CLIENT,
                    "", MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL);
            }
            return algoLTPSnapshot;
        }

        /// <summary>
        /// isBold true sets bold and false sets regular, both in the spread's font family and size;
        /// the border is cleared either way.
        /// </summary>
        public void UpdateExpAlgoRow(double OINumber, bool isBold)
        {

            try
            {

                if (tag2tagMap.ContainsKey(OINumber))
                {
                    string viewFPTag = tag2tagMap[OINumber];
                    if (isBold)
                    {
                        fpMainSheet.Rows[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index)].Font = new System.Drawing.Font(fpMainSpread.Font.FontFamily, fpMainSpread.Font.Size, System.Drawing.FontStyle.Bold);
                        fpMainSheet.Rows[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index)].Border = null;
                    }
                    else
                    {
                        fpMainSheet.Rows[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index)].Font = new System.Drawing.Font(fpMainSpread.Font.FontFamily, fpMainSpread.Font.Size, System.Drawing.FontStyle.Regular);
                        fpMainSheet.Rows[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index)].Border = null;
                    }

                }

            }
            catch (Exception exp)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.TRACE, String.Empty,
                    this.Name + " UpdateExpAlgoRow", exp, String.Empty, MiraVex.clsConstantsEnums.EnumCriticality.NORMAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.CLIENT,
                    String.Empty, MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Recomputes and shows an order's blotter status. With isTransit true it checks quantity
        /// against the order and sets Transit. With false it derives the status from the latest
        /// ORDER_INSTRUCTION row and the blotter quantities. An empty result leaves the grid
        /// untouched.
        /// </summary>
        public void UpdateAlgoStatusOnBlotter(double OINumber, bool isTransit, double quantity)
        {
            string viewFPTag = string.Empty;
            string algoType = string.Empty;
            MiraVex.BlotterQuantity beResBlotterQ;
            MiraVex.BlotterSnapShot beResBlotterSS;
            double oibOriginalQuantity = 0.0;
            string oibStatus = string.Empty;
            string selectQuery = string.Empty;
            DataTable dt;
            double cumulativeQuantity = 0.0;
            double OIB_PREV_EXEC_QTY = 0.0;
            double OIB_EXEC_QTY = 0.0;
            double OIB_NSE_OUTST_QTY = 0.0;
            double OIB_BSE_OUTST_QTY = 0.0;
            string newStatus = string.Empty;
            string isOldStatusMatched = string.Empty;
            int childOICount;

            try
            {
                // The binding type returned here decides which orders may change status in either
                // branch below.
                algoType = MiraVex.clsBALCommon.gobjclsAlgo.AlgoBoundOI(OINumber, true, out childOICount);

                if (isTransit)
                {
                    beResBlotterSS = GetBlotterSnapShot(OINumber);
                    beResBlotterQ = GetBlotterQuantity(OINumber);

                    // An unknown order (OIB_ID 0) sets no status, so nothing is written.
                    if (beResBlotterSS.OIB_ID != 0)
                    {
                        oibOriginalQuantity = beResBlotterSS.Quantity;
                        // Quantity 0 is accepted only for fully bound orders, and a non-zero
                        // quantity must equal the order's total. Example: an order of 500 with
                        // quantity 500 becomes Transit; with quantity 300 the call returns.
                        if (quantity == 0 && (algoType != "SINGLE_FULL" && algoType != "MULTILEG_FULL"))
                            return;
                        if (quantity != 0 && oibOriginalQuantity != quantity)
                            return;

                        oibStatus = "Transit";
                        newStatus = "Transit";
                    }
                }
                else
                {
                    // Orders bound in part keep their current status on this path.
                    if (algoType != "SINGLE_FULL" && algoType != "MULTILEG_FULL" && algoType != "NONALGO")
                        return;

                    // Takes OIB_STATUS from this order's row with the highest OIB_SL_NO. When no
                    // row is found, oibStatus stays empty, which is not in the excluded list, so
                    // the quantity rules still apply.
                    selectQuery = @"Select OIB_STATUS from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + OINumber.ToString();
                    selectQuery = selectQuery + " and OIB_SL_NO = (select MAX(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + OINumber.ToString() + ")";
                    dt = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(selectQuery);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        oibStatus = dt.Rows[0]["OIB_STATUS"].ToString();
                    }


                    beResBlotterSS = GetBlotterSnapShot(OINumber);
                    beResBlotterQ = GetBlotterQuantity(OINumber);

                    if (beResBlotterQ.OIB_ID != 0)
                    {
                        oibOriginalQuantity = beResBlotterQ.OriginalQuantity;
                        OIB_PREV_EXEC_QTY = beResBlotterQ.PreviousQuantity;
                        OIB_EXEC_QTY = beResBlotterQ.ExecutedQuantity;
                        OIB_NSE_OUTST_QTY = beResBlotterQ.NseOutQuantity;
                        OIB_BSE_OUTST_QTY = beResBlotterQ.BseOutQuantity;

                        // Counts everything already executed or still outstanding at either
                        // exchange. If beResBlotterQ.OIB_ID is 0, every quantity stays 0.0, so the
                        // result is Dealing.
                        cumulativeQuantity = OIB_PREV_EXEC_QTY + OIB_EXEC_QTY + OIB_NSE_OUTST_QTY + OIB_BSE_OUTST_QTY;
                    }
                    if (oibStatus != "DoneForDay" && oibStatus != "AmendReq" && oibStatus != "CancelReq"
                        && oibStatus != "ReassignReq" && oibStatus != "Cancelled" && oibStatus != "Assigned") //While Assigned, BlotterQuantity is not updated
                    {
                        // Example with an original of 1000: cumulative 0 gives Dealing; 400 gives
                        // PendSubmsn@Exch; 1000 with 600 executed gives SentFulToExch; 1000
                        // executed gives Reported. A cumulative of 1200 with 600 executed matches
                        // no branch, so the shown status stays.
                        if (cumulativeQuantity == 0.0)
                        {
                            newStatus = "Dealing";
                        }
                        else if (cumulativeQuantity > 0.0 && cumulativeQuantity < oibOriginalQuantity)
                        {
                            newStatus = "PendSubmsn@Exch";
                        }
                        else if (cumulativeQuantity == oibOriginalQuantity && OIB_EXEC_QTY + OIB_PREV_EXEC_QTY < oibOriginalQuantity)
                        {
                            newStatus = "SentFulToExch";
                        }
                        else if (OIB_EXEC_QTY + OIB_PREV_EXEC_QTY - oibOriginalQuantity == 0.0)
                        {
                            newStatus = "Reported";
                        }

                        // A fully bound order with nothing executed or outstanding shows
                        // SentToAlgo instead of Dealing.
                        if(newStatus == "Dealing" && (algoType == "SINGLE_FULL" || algoType == "MULTILEG_FULL"))
                        {
                            newStatus = "SentToAlgo";
                        }
                        
                    }
                    else  if(oibStatus == "Assigned" && algoType == "NONALGO")
                    {
                        // An Assigned non-algo order is written back as Assigned, so its row can
                        // get the bold style and picture below; the other excluded statuses leave
                        // newStatus empty.
                        newStatus = oibStatus;
                    }
                }

                //Update the GUI with new status
                if (newStatus != string.Empty)
                {
                    // Monitor.Exit runs in a finally block, so blotterThread is released even if
                    // the grid update below throws.
                    Monitor.Enter(blotterThread);
                    try
                    {
                    if (tag2tagMap.ContainsKey(OINumber))
                    {
                        viewFPTag = tag2tagMap[OINumber];
                        lock (this)
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = newStatus;
                        }
                        // Colour, font and picture change only when _statusCellColorDictionary has
                        // a colour for the new status; otherwise only the text changes.
                        if (_statusCellColorDictionary.ContainsKey(newStatus))
                        {                           
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].BackColor = _statusCellColorDictionary[newStatus];
                            // These old statuses give a bold row and a picture from GetImage; all
                            // others get the user's default font and no picture. On the Transit
                            // path oibStatus is Transit, so those rows take the default style.
                            if (oibStatus == "Assigned" || oibStatus == "ReassignReq" || oibStatus == "CancelReq" || oibStatus == "AmendReq" ) //if Tag is Assigned or Reassignreq or CancelReq or AmendReq -->Set it to Bold
                            {
                                fpMainSheet.Rows[viewFPTag].Font = new System.Drawing.Font(userDefFontFamily, userDefFontSize, System.Drawing.FontStyle.Bold);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index), fpMainSheet.Columns[Picture].Index].Value = GetImage(newStatus);
                            }
                            else
                            {
                                fpMainSheet.Rows[viewFPTag].Font = new System.Drawing.Font(userDefFontFamily, userDefFontSize, userDefFonStyle);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewFPTag].Index), fpMainSheet.Columns[Picture].Index].Value = null;
                            }

                        }
                    }
                    }
                    finally
                    {
                        Monitor.Exit(blotterThread);
                    }
                }
            }
            catch (Exception exp)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.TRACE, String.Empty,
                    this.Name + " UpdateAlgoStatusOnBlotter", exp, String.Empty, MiraVex.clsConstantsEnums.EnumCriticality.NORMAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.CLIENT,
                    String.Empty, MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL);
            }
        }

        /// <summary>
        /// Reopens the strategy of the current blotter order for editing. A null query result does
        /// nothing, and zero rows show a message asking for a ClientOrderBook update. A strategy
        /// key outside the six handled below loads the rows but opens no form. Exceptions are
        /// logged.
        /// </summary>
        public void AlgoModifyClicked(String AlgoStrategies)
        {
            try
            {
                MiraVex.BlotterSnapShot beResBlotter = GetBlotterSnapShot();
                double OINO = beResBlotter.OIB_ID;

                // For each child order, keeps the row whose serial number is the highest among
                // that child's AO_STATUS 'C' rows. Children that have any 'D' row are dropped, as
                // is child number 9999, and the rows are limited to this order.
                string query = "select b.* from ALGO_OIB b where b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB" +
                               " a where a.AO_CHILD_OIB_NUM not in" +
                               " (select c.AO_CHILD_OIB_NUM from ALGO_OIB c where AO_STATUS = 'D') and a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM and" +
                               " a.AO_STATUS = 'C') and b.AO_OIB_NUM = " + OINO.ToString() + " and b.AO_CHILD_OIB_NUM!=9999 order by 1";

                DataTable dt_details = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(query);

                if (dt_details != null)
                {
                    if (dt_details.Rows.Count == 0)
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Strategy does not exist, Please Update ClientOrderBook ",
                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (AlgoStrategies == "POV" || AlgoStrategies == "TWAP" || AlgoStrategies == "VWAP" || AlgoStrategies == "ICEBERG")
                    {
                        clsMain.gobjFrmMdi.OpenAlgoCreator();
                        if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater != null && !clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.IsDisposed)
                        {
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.PopulateDataForModification(beResBlotter, dt_details, AlgoStrategies);
                        }
                        // Show is called on the form field straight after it is populated for
                        // modification.
                        clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.Show();
                    }


                    else if (AlgoStrategies == "CASHARB" || AlgoStrategies == "ROLLOVER")
                    {
                        clsMain.gobjFrmMdi.OpenMultiLegAlgoCreator();
                        clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.SetFormDisplay(AlgoStrategies);
                        if (clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage != null && !clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.IsDisposed)
                        {
                            clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.PopulateDataForModification(beResBlotter, dt_details, AlgoStrategies);
                        }

                        // A user of type 'H' editing an order whose DealerID differs from their
                        // converted LoginID has the form changed through SetAlgoFormControlsforST,
                        // after the modification data is loaded.
                        if (MiraVex.clsBALCommon.gobjclsLogin.UserType == 'H'
                            && beResBlotter.DealerID !=
                            MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(
                                MiraVex.clsBALCommon.gobjclsVariable.LoginID))
                        {
                            clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.SetAlgoFormControlsforST();
                        }

                    }

                }
            }
            catch (Exception exp)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.TRACE, String.Empty,
                    this.Name + " AlgoModifyClicked", exp, String.Empty, MiraVex.clsConstantsEnums.EnumCriticality.NORMAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.CLIENT,
                    String.Empty, MiraVex.clsConstantsEnums.EnumRequestType.INTERNAL);

            }

        }
        
    }
}
