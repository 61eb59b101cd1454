/*
 * Reads one order row of the blotter grid into a BlotterQuantity snapshot and puts it on a queue
 * for slicing, and also holds two context-menu handlers and the form's Dispose. Both reader
 * methods work the same way. If called off the UI thread, each re-runs itself there through
 * Invoke. It then finds the row key for the given OI number in tag2tagMap and parses each quantity
 * cell, using 0 when a cell does not parse. The two readers differ only in the queue they fill:
 * mobjQueue for single slicing and mobjQueueBulkSlicing for bulk slicing. A row must already be
 * registered in tag2tagMap, or the call enqueues nothing.
 */
using System;
using RaldeVia.MiraVex;
using System.Data.SqlClient;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Builds a BlotterQuantity from the grid row mapped to oiNumber and enqueues it on
        /// mobjQueue; whatever reads that queue gets one item per successful call.
        /// </summary>
        public void GetBlotterQuantityForSlicing(double oiNumber)
        {
            if (this.InvokeRequired)
            {
                // Invoke runs this same method on the UI thread and blocks the caller until it
                // finishes, so the grid is only read from the thread that owns it. The return
                // stops the worker-thread call from running the body a second time.
                this.Invoke(new DelegateThreading(GetBlotterQuantityForSlicing), new object[] { oiNumber });
                return;
            }

            string tag;
            double nOut;
            int nOrdLot;
            BlotterQuantity blotterQuantity = new BlotterQuantity();
            // OIB_ID starts at 0, which later marks the snapshot as having no usable order number.
            blotterQuantity.OIB_ID = 0;


            // An OI number with no entry in tag2tagMap returns without enqueuing anything, so the
            // consumer gets no item at all rather than a zeroed one.
            if (!this.tag2tagMap.ContainsKey(oiNumber))
                return;
            tag = this.tag2tagMap[oiNumber];
            try
            {
                // The row is found by its tag, its model index is converted with
                // GetViewRowFromModelRow, and the result addresses Cells together with the index
                // of the column tagged OINumber. Every later read repeats this lookup for one
                // column each.
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OINumber].Index].Text, out nOut) == true)
                {
                    blotterQuantity.OIB_ID = nOut;
                }
                else
                {
                    blotterQuantity.OIB_ID = 0;
                }
                // When the OI number cell is empty or unparsable, OIB_ID stays 0 and the remaining
                // fields are left unset. The object is still enqueued below. For example, cell
                // text "abc" fails TryParse, sets OIB_ID to 0, skips this block, and an empty
                // snapshot reaches the queue.
                if (blotterQuantity.OIB_ID != 0)
                {
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OrderQuantity].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.OriginalQuantity = nOut;
                    }
                    else
                    {
                        blotterQuantity.OriginalQuantity = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[NSEOutQty].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.NseOutQuantity = nOut;
                    }
                    else
                    {
                        blotterQuantity.NseOutQuantity = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[BSEOutQty].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.BseOutQuantity = nOut;
                    }
                    else
                    {
                        blotterQuantity.BseOutQuantity = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.PreviousQuantity = nOut;
                    }
                    else
                    {
                        blotterQuantity.PreviousQuantity = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[ExecutedQty].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.ExecutedQuantity = nOut;
                    }
                    else
                    {
                        blotterQuantity.ExecutedQuantity = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OutStandingQty].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.OutStandingQuantity = nOut;
                    }
                    else
                    {
                        blotterQuantity.OutStandingQuantity = 0;
                    }

                    // Status is copied as raw cell text with no parsing. It is the only column
                    // addressed by a literal key rather than a named column tag.
                    blotterQuantity.status = (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text);


                    // Lot size is parsed as an int, so text with a decimal point such as "50.0"
                    // fails int.TryParse and becomes 0.
                    if (int.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OrdLot].Index].Text, out nOrdLot) == true)
                    {
                        blotterQuantity.LotSize = nOrdLot;
                    }
                    else
                    {
                        blotterQuantity.LotSize = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[NSEBaseVolume].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.NSEBaseVolume = nOut;
                    }
                    else
                    {
                        blotterQuantity.NSEBaseVolume = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[BSEBaseVolume].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.BSEBaseVolume = nOut;
                    }
                    else
                    {
                        blotterQuantity.BSEBaseVolume = 0;
                    }
                }
                // Both the valid and the zero-OI paths reach this enqueue. Only an exception
                // thrown while reading the grid keeps the snapshot off the queue.
                mobjQueue.Enqueue(blotterQuantity);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller is not told that no item
                // was queued. Both reader methods log under the same name
                // "frmBlotter-GetBlotterQuantity".
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.frmMain, "frmBlotter-GetBlotterQuantity", string.Empty, ex, string.Empty, EnumCriticality.Medium, EnumRespOutputColor.Red, string.Empty, EnumRequestType.NONE);
            }
        }
        /// <summary>
        /// Same row read as GetBlotterQuantityForSlicing, with the same Invoke marshalling, zero
        /// defaults and tag2tagMap check, but the result goes to mobjQueueBulkSlicing so bulk
        /// slicing is fed separately.
        /// </summary>
        public void GetBlotterQuantityForSlicingForBulk(double oiNumber)
        {
            if (this.InvokeRequired)
            {
                // Re-enters on the UI thread and blocks the caller until done; the return keeps
                // the body from also running on the calling thread.
                this.Invoke(new DelegateThreading(GetBlotterQuantityForSlicingForBulk), new object[] { oiNumber });
                return;
            }

            string tag;
            double nOut;
            int nOrdLot;
            BlotterQuantity blotterQuantity = new BlotterQuantity();
            blotterQuantity.OIB_ID = 0;
            // An unmapped OI number returns before anything is queued for bulk slicing.
            if (!this.tag2tagMap.ContainsKey(oiNumber))
                return;
            tag = this.tag2tagMap[oiNumber];
            try
            {
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OINumber].Index].Text, out nOut) == true)
                {
                    blotterQuantity.OIB_ID = nOut;
                }
                else
                {
                    blotterQuantity.OIB_ID = 0;
                }
                // A zero or unparsable OI number leaves the other fields unset, but the snapshot
                // is still enqueued at the end.
                if (blotterQuantity.OIB_ID != 0)
                {
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OrderQuantity].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.OriginalQuantity = nOut;
                    }
                    else
                    {
                        blotterQuantity.OriginalQuantity = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[NSEOutQty].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.NseOutQuantity = nOut;
                    }
                    else
                    {
                        blotterQuantity.NseOutQuantity = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[BSEOutQty].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.BseOutQuantity = nOut;
                    }
                    else
                    {
                        blotterQuantity.BseOutQuantity = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.PreviousQuantity = nOut;
                    }
                    else
                    {
                        blotterQuantity.PreviousQuantity = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[ExecutedQty].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.ExecutedQuantity = nOut;
                    }
                    else
                    {
                        blotterQuantity.ExecutedQuantity = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OutStandingQty].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.OutStandingQuantity = nOut;
                    }
                    else
                    {
                        blotterQuantity.OutStandingQuantity = 0;
                    }

                    blotterQuantity.status = (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text);


                    // Only whole-number text parses here; any fractional text leaves LotSize at 0.
                    if (int.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OrdLot].Index].Text, out nOrdLot) == true)
                    {
                        blotterQuantity.LotSize = nOrdLot;
                    }
                    else
                    {
                        blotterQuantity.LotSize = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[NSEBaseVolume].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.NSEBaseVolume = nOut;
                    }
                    else
                    {
                        blotterQuantity.NSEBaseVolume = 0;
                    }

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[BSEBaseVolume].Index].Text, out nOut) == true)
                    {
                        blotterQuantity.BSEBaseVolume = nOut;
                    }
                    else
                    {
                        blotterQuantity.BSEBaseVolume = 0;
                    }
                }
                // Reached on both paths unless reading the grid throws.
                mobjQueueBulkSlicing.Enqueue(blotterQuantity);
            }
            catch (Exception ex)
            {
                // Logs under the same name as the single-slicing reader, so log entries do not
                // show which queue missed its item.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.frmMain, "frmBlotter-GetBlotterQuantity", string.Empty, ex, string.Empty, EnumCriticality.Medium, EnumRespOutputColor.Red, string.Empty, EnumRequestType.NONE);
            }
        }
        /// <summary>
        /// Opens the algo order blotter through the MDI form; any error is logged at High
        /// criticality and goes no further.
        /// </summary>
        private void mnuAlgoBlotter_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.ShowAlgoOrderBlotter();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.frmMain, "mnuAlgoBlotter_Click", "", ex, "", EnumCriticality.High, EnumRespOutputColor.Red, "", EnumRequestType.NONE);
            }
        }

        private void mnuAlgoActivityLog_Click(object sender, EventArgs e)
        {
            double OINumberValue;
            // The OI number is read from the active row index as it stands, without the
            // model-to-view conversion the slicing readers use. Unparsable text leaves
            // OINumberValue at 0.
            double.TryParse(fpMainSheet.Cells[(fpMainSheet.ActiveRowIndex), fpMainSheet.Columns[OINumber].Index].Text, out OINumberValue);
            try
            {
                // A zero value means the active row has no usable order number, so no activity log
                // window is opened.
                if (OINumberValue != 0)
                {
                    // An open activity log window is closed and its reference cleared before a new
                    // one is made, so the MDI form's field points to at most one window, the one
                    // for the latest row.
                    if (clsMain.gobjFrmMdi.gobjfrmAlgoActivityLog != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlgoActivityLog.Close();
                        clsMain.gobjFrmMdi.gobjfrmAlgoActivityLog = null;
                    }
                    clsMain.gobjFrmMdi.gobjfrmAlgoActivityLog = new frmAlgoActivityLog(OINumberValue);
                    // Owning the window by the MDI form keeps it tied to the main window, and with
                    // ShowInTaskbar false it gets no taskbar entry of its own. Show opens it
                    // without blocking.
                    clsMain.gobjFrmMdi.gobjfrmAlgoActivityLog.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmAlgoActivityLog.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmAlgoActivityLog.StartPosition = FormStartPosition.CenterScreen;
                    clsMain.gobjFrmMdi.gobjfrmAlgoActivityLog.Show();
                }
            }
            catch (Exception ex)
            {
                // Failures while closing or opening the log window are logged at Medium
                // criticality and swallowed.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.frmMain, "frmMDI OpenAlgoCreator", "frmMDI : OpenAlgoCreator", ex, "", EnumCriticality.Medium, EnumRespOutputColor.Red, "", EnumRequestType.NONE);
            }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed during an explicit dispose and when the designer created
            // a container; base.Dispose then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
