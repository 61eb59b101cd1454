/*
 * Adds the blotter's context-menu actions, a hover tooltip over the first three grid columns, and
 * the checks run before an algo is placed on one or two selected order instructions. The release
 * items raise a shared release flag, build an order snapshot and open either a bulk send form or
 * an order entry window for the row's side. The tooltip path runs from the mouse-move handler to
 * GetTooltipData, which creates or reuses the MDI parent's shared tooltip form, and then to
 * ReadTooltipData, which copies values from the grid row found through tag2tagMap. The mouse
 * handler is attached and detached at run time by the tooltip menu item, and it writes the form's
 * rowIndex and colIndex fields as it goes. AlgoValidations checks the snapshots of the selected
 * rows and returns the available quantity of each leg along with any error text.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread;
using static RaldeVia.MiraVex.clsVariables;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        #region EventsOnMenu
        /// <summary>
        /// Opens the NSE release flow for the selected order instruction or instructions.
        /// </summary>
        private void mnuReleaseNSE_Click(object sender, EventArgs e)
        {
            OrderSnapshot objOROrderSnapShot = new OrderSnapshot();
            // The NSE release flag is raised before the snapshot is taken and the windows are
            // opened, and lowered once they return, so code that runs during these calls sees a
            // release in progress.
            clsVariables.isReleaseNSE = true;
            objOROrderSnapShot = GetOrderSnapShot();
            // With several rows selected, the whole snapshot goes to the bulk send form. With one
            // row, the side code picks the order entry side: "B" and "BSP" open a buy window, "S"
            // and "SSP" open a sell window, and any other code opens nothing.
            if (isBlotterMultiselected)
            {
                clsMain.gobjFrmMdi.OpenfrmBulkOIOrderSendNSE(objOROrderSnapShot);
            }
            else
            {
                if (objOROrderSnapShot.buySell == "B")
                {
                    clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.BUY);
                }
                else if (objOROrderSnapShot.buySell == "S")
                {
                    clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.SELL);
                }
                else if (objOROrderSnapShot.buySell == "BSP")
                {
                    clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.BUY);
                }
                else if (objOROrderSnapShot.buySell == "SSP")
                {
                    clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.SELL);
                }
            }
            clsVariables.isReleaseNSE = false;
        }
        /// <summary>
        /// Works the same way as the NSE release handler, but it raises the BSE flag and opens the
        /// BSE bulk form.
        /// </summary>
        private void mnuReleaseBSE_Click(object sender, EventArgs e)
        {
            OrderSnapshot objOROrderSnapShot = new OrderSnapshot();
            clsVariables.isReleaseBSE = true;
            objOROrderSnapShot = GetOrderSnapShot();
            if (isBlotterMultiselected)
            {
                clsMain.gobjFrmMdi.OpenfrmBulkOIOrderSendBSE(objOROrderSnapShot);
            }
            else
            {
                if (objOROrderSnapShot.buySell == "B")
                {
                    clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.BUY);
                }
                else if (objOROrderSnapShot.buySell == "S")
                {
                    clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.SELL);
                }
                else if (objOROrderSnapShot.buySell == "BSP")
                {
                    clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.BUY);
                }
                else if (objOROrderSnapShot.buySell == "SSP")
                {
                    clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.SELL);
                }
            }
            clsVariables.isReleaseBSE = false;
        }
        /// <summary>
        /// Shows the activity log for the active row's order instruction, using the values in its
        /// OI number, OMS id and client id cells.
        /// </summary>
        private void mnuOIDetails_Click(object sender, EventArgs e)
        {
            double dOIID;
            // If the OI number cell is empty or not numeric, TryParse leaves dOIID at 0 and no log
            // window is opened.
            double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text, out dOIID);
            string sOMSID = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OMSId].Index].Text;
            string sClintID = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[ClientID].Index].Text;
            if (dOIID != 0)
            {
                // The log window is shared through the MDI parent, so an open instance is closed
                // and dropped before a new one is created.
                if (clsMain.gobjFrmMdi.gobjfrmOIActivityLog != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmOIActivityLog.Close();
                    clsMain.gobjFrmMdi.gobjfrmOIActivityLog = null;
                }
                clsMain.gobjFrmMdi.gobjfrmOIActivityLog = new frmOIActivityLog();
                clsMain.gobjFrmMdi.gobjfrmOIActivityLog.MdiParent = clsMain.gobjFrmMdi;
                // The window is shown and made a child of the MDI parent before Display_Audit
                // loads the audit rows for the OI, OMS and client ids.
                clsMain.gobjFrmMdi.gobjfrmOIActivityLog.Show();
                clsMain.gobjFrmMdi.gobjfrmOIActivityLog.Display_Audit(dOIID, sOMSID, sClintID);
            }
        }
        /// <summary>
        /// Hides the grid's context menu as soon as the pointer leaves the header menu.
        /// </summary>
        private void mnuBlotterHeader_MouseLeave(object sender, EventArgs e)
        {
            fpMainSpread.ContextMenuStrip.Visible = false;
        }
        /// <summary>
        /// Saves the whole spread as an .xls file at a path the user picks. A cancelled dialog ends
        /// the method without writing anything.
        /// </summary>
        private void mnuExporttoExcel_Click(object sender, EventArgs e)
        {
            try
            {
                string selectFilePath = string.Empty;
                SaveFileDialog objWindowDialog = new SaveFileDialog();
                objWindowDialog.Filter = "xls(*.xls)|*.xls";
                // The suggested file name is the form's caption followed by an underscore, the
                // current day-month-year and a 12-hour time written with dots, for example
                // "Blotter_dd-MM-yyyy_hh.mm.ss.xls".
                objWindowDialog.FileName = this.Text + DateTime.Now.ToString("_dd-MM-yyyy_hh.mm.ss") + ".xls";
                if (objWindowDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                selectFilePath = objWindowDialog.FileName; //here String type variable "selectFilePath" is used to store the "save file to" path  
                // BothCustomOnly tells the Excel export to include the custom row and column
                // headers. Errors from the dialog or the export are logged, not shown to the user.
                fpMainSpread.SaveExcel(selectFilePath, IncludeHeaders.BothCustomOnly);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "mnuExporttoExcel_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.WHITE, string.Empty, clsConstantsEnums.EnumRequestType.DNR);
            }
        }
        /// <summary>
        /// Stores the grid's column layout and the form's bounds under the "OrderBlotter" key,
        /// first in the blotter-specific settings file and then in the main application settings
        /// file.
        /// </summary>
        private void mnuSaveAlgoBlotterSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each file is loaded just before its Save calls and written by SaveSettings, so the
            // pairs must stay in this order. IsDirty is set only before the first write.
            SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
            SettingsManager.SaveFarPointColumnSettting(fpMainSheet, "OrderBlotter");
            SettingsManager.SaveGridPositionSettings(Top, Left, Width, Height, "OrderBlotter");
            SettingsManager.IsDirty = true;
            SettingsManager.SaveSettings();

            SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
            SettingsManager.SaveFarPointColumnSettting(fpMainSheet, "OrderBlotter");
            SettingsManager.SaveGridPositionSettings(Top, Left, Width, Height, "OrderBlotter");
            SettingsManager.SaveSettings();

            // Runs after both files are written, passing the blotter key and the algo blotter key.
            SettingsManager.GetBlotterColumnSettingsForAlgo("OrderBlotter", "AlgoOrderBlotter");
        }
        /// <summary>
        /// The menu item's caption holds the toggle state: it reads "Enable Tooltip" while the
        /// hover handler is detached and "Disable Tooltip" while it is attached.
        /// </summary>
        private void mnuEnableTooltip_Click(object sender, EventArgs e)
        {
            if (mnuEnableTooltip.Text == "Enable Tooltip")
            {
                fpMainSpread.MouseMove += new System.Windows.Forms.MouseEventHandler(fpMainSpread_MouseMove_1);
                mnuEnableTooltip.Text = "Disable Tooltip";
            }
            else if (mnuEnableTooltip.Text == "Disable Tooltip")
            {
                // Removing a newly built delegate works because delegates with the same target and
                // method compare as equal. The shared tooltip form is hidden so it does not stay
                // on screen after hovering is turned off.
                fpMainSpread.MouseMove -= new System.Windows.Forms.MouseEventHandler(fpMainSpread_MouseMove_1);
                if (clsMain.gobjFrmMdi.gobjfrmToolTip != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmToolTip.Visible = false;
                }
                mnuEnableTooltip.Text = "Enable Tooltip";
            }
        }
        #endregion

        #region MethodToDisplayToolTip
        /// <summary>
        /// Shows the tooltip while the pointer is over columns 0 to 2 of a row that has a Tag, and
        /// hides it over column 3 or beyond or outside the cell viewports.
        /// </summary>
        private void fpMainSpread_MouseMove_1(object sender, MouseEventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.HitTestInformation hti = fpMainSpread.HitTest(e.X, e.Y);

                // Negative viewport indexes mean the pointer is over headers or empty space, so
                // the tooltip is hidden in the else branch.
                if (hti.RowViewport >= 0 && hti.ColumnViewport >= 0)
                {
                    // The cell under the pointer is stored in the form-level rowIndex and colIndex
                    // fields, not in locals.
                    rowIndex = fpMainSpread.GetCellFromPixel(hti.RowViewport, hti.ColumnViewport, e.X, e.Y).Row;
                    colIndex = fpMainSpread.GetCellFromPixel(hti.RowViewport, hti.ColumnViewport, e.X, e.Y).Column;

                    // Over columns 0 to 2 of a row without a Tag, neither branch runs, so the
                    // tooltip keeps its current visibility and data.
                    if (rowIndex > -1 && colIndex > -1 && colIndex < 3 && fpMainSheet.Rows[rowIndex].Tag != null)
                    {
                        GetTooltipData(rowIndex);
                        if (clsMain.gobjFrmMdi.gobjfrmToolTip != null)
                        {
                            // The tooltip is placed relative to the form's Left and Top plus the
                            // mouse position inside the spread, 20 pixels to the right and 130
                            // pixels down. For example, a form at (100, 50) and a pointer at (30,
                            // 40) give (150, 220).
                            clsMain.gobjFrmMdi.gobjfrmToolTip.SetPosition(this.Left + e.X + 20, this.Top + e.Y + 130);
                            clsMain.gobjFrmMdi.gobjfrmToolTip.Visible = true;
                        }

                    }
                    if (colIndex >= 3)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmToolTip != null)
                            clsMain.gobjFrmMdi.gobjfrmToolTip.Visible = false;
                    }
                }
                else
                {
                    if (clsMain.gobjFrmMdi.gobjfrmToolTip != null)
                        clsMain.gobjFrmMdi.gobjfrmToolTip.Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmBlotter-fpMainSpread_MouseMove_1", "frmBlotter-fpMainSpread_MouseMove_1", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.DNR);
            }
        }
        /// <summary>
        /// Makes sure the MDI parent's shared tooltip form exists and is shown, then fills it with
        /// the data read for the given grid row.
        /// </summary>
        private void GetTooltipData(int rowIndex)
        {
            try
            {
                // The form is created on the first hover and then reused. ShowInTaskbar is turned
                // off only at creation, and both branches show it, focus it and reload its data.
                if (clsMain.gobjFrmMdi.gobjfrmToolTip == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmToolTip = new frmToolTip();
                    clsMain.gobjFrmMdi.gobjfrmToolTip.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmToolTip.Show();
                    clsMain.gobjFrmMdi.gobjfrmToolTip.Focus();

                    BlotterDataForTooltip objTooltipData = new BlotterDataForTooltip();
                    objTooltipData = ReadTooltipData(rowIndex);
                    clsMain.gobjFrmMdi.gobjfrmToolTip.ShowDataOnBlotter(objTooltipData);
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmToolTip.Show();
                    clsMain.gobjFrmMdi.gobjfrmToolTip.Focus();
                    BlotterDataForTooltip objTooltipData = new BlotterDataForTooltip();
                    objTooltipData = ReadTooltipData(rowIndex);
                    clsMain.gobjFrmMdi.gobjfrmToolTip.ShowDataOnBlotter(objTooltipData);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmBlotter-getTooltipData", "frmBlotter-getTooltipData", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.DNR);
            }
        }
        /// <summary>
        /// Builds the tooltip data for a row from its OI number and the grid cells of the row
        /// mapped to that OI. Fields that cannot be read stay at their defaults.
        /// </summary>
        private BlotterDataForTooltip ReadTooltipData(int rowIndex)
        {
            BlotterDataForTooltip objTooltipData = new BlotterDataForTooltip();
            try
            {
                double dOIID;
                // A non-numeric OI number becomes 0, which then takes the lookup below.
                if (System.Double.TryParse(fpMainSheet.Cells[rowIndex, fpMainSheet.Columns[OINumber].Index].Text, out dOIID))
                    objTooltipData.OIB_ID = dOIID;
                else
                    objTooltipData.OIB_ID = 0;

                // tag2tagMap maps an OI number to a row key. An OI with no entry returns an object
                // with only OIB_ID set.
                if (!tag2tagMap.ContainsKey(objTooltipData.OIB_ID))
                {
                    return objTooltipData;
                }
                string sRowKey = this.tag2tagMap[objTooltipData.OIB_ID];
                // If 0 is present in the map, its key is fetched but no other fields are filled.
                if (objTooltipData.OIB_ID != 0)
                {
                    // Each value is read from the row found by key. The row's model index is
                    // turned into a view index so the right cell is read even when the grid is
                    // sorted or filtered. A numeric cell that fails to parse becomes 0.
                    if (System.Double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sRowKey].Index), fpMainSheet.Columns[OrderQuantity].Index].Text, out dOIID))
                        objTooltipData.OriginalQuantity = dOIID;
                    else
                        objTooltipData.OriginalQuantity = 0;
                    if (System.Double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sRowKey].Index), fpMainSheet.Columns[ExecutedQty].Index].Text, out dOIID))
                        objTooltipData.ExecutedQuantity = dOIID;
                    else
                        objTooltipData.ExecutedQuantity = 0;
                    if (System.Double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sRowKey].Index), fpMainSheet.Columns[OutStandingQty].Index].Text, out dOIID))
                        objTooltipData.OutStandingQuantity = dOIID;
                    else
                        objTooltipData.OutStandingQuantity = 0;
                    // Status, dealing instruction, security name and client name are copied as
                    // plain text, with no parsing.
                    objTooltipData.status = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sRowKey].Index), fpMainSheet.Columns[Status].Index].Text;
                    if (System.Double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sRowKey].Index), fpMainSheet.Columns[NSEBidPrice].Index].Text, out dOIID))
                        objTooltipData.NSEBuyPrice = dOIID;
                    else
                        objTooltipData.NSEBuyPrice = 0;
                    if (System.Double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sRowKey].Index), fpMainSheet.Columns[NSEAskPrice].Index].Text, out dOIID))
                        objTooltipData.NSESellPrice = dOIID;
                    else
                        objTooltipData.NSESellPrice = 0;
                    if (System.Double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sRowKey].Index), fpMainSheet.Columns[NSELtp].Index].Text, out dOIID))
                        objTooltipData.NSELTP = dOIID;
                    else
                        objTooltipData.NSELTP = 0;
                    if (System.Double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sRowKey].Index), fpMainSheet.Columns[AveragePrice].Index].Text, out dOIID))
                        objTooltipData.AveragePrice = dOIID;
                    else
                        objTooltipData.AveragePrice = 0;
                    objTooltipData.DealingInstrucion = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sRowKey].Index), fpMainSheet.Columns[DealingInstruction].Index].Text;
                    objTooltipData.SecurityName = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sRowKey].Index), fpMainSheet.Columns[SecurityName].Index].Text;
                    objTooltipData.ClientName = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[sRowKey].Index), fpMainSheet.Columns[ClientName].Index].Text;
                }

            }
            catch (Exception ex)
            {
                // An exception is logged and the partly filled object is still returned, so the
                // tooltip can show a mix of read values and defaults.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmBlotter-readTooltipData", "frmBlotter-readTooltipData", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.DNR);
            }
            return objTooltipData;
        }
        #endregion

        #region AlgoMethods
        /// <summary>
        /// The errorMsg parameter is both input and output. On entry it carries a mode tag
        /// ("SINGLE", "CASHARB", "ROLLOVER" as tested below), and on return it carries the
        /// accumulated messages. With a single leg the messages are appended to whatever was passed
        /// in, so the mode tag stays at the front. With two legs it is reset first. Any exception
        /// is logged and the method returns false.
        /// </summary>
        private bool AlgoValidations(BlotterSnapShot snapshot_leg1, BlotterSnapShot snapshot_leg2, out double availableQty_1, out double availableQty_2, ref string errorMsg)
        {
            // Both quantities start at 0, so an early return, or an exception, leaves 0 for any
            // leg that was not checked.
            availableQty_1 = 0;
            availableQty_2 = 0;
            string errMsg1 = string.Empty;
            string errMsg2 = string.Empty;
            string errMsgCommon = string.Empty;

            string status;
            int dealerId;
            string source;
            try
            {
                // An OIB_ID of 0 on the second snapshot marks a single selection. This path stops
                // at the first failed check, so at most one message is added.
                if (snapshot_leg2.OIB_ID == 0) // Single Selection
                {
                    status = snapshot_leg1.Status;
                    dealerId = snapshot_leg1.DealerID;
                    source = snapshot_leg1.Source;

                    // The spread check comes before the mode test and runs in every mode.
                    if (snapshot_leg1.MktType == "SS") //SS
                    {
                        errorMsg = errorMsg + snapshot_leg1.OIB_ID.ToString() + " : Algo is not allowed on Spread OI's" + Environment.NewLine;
                        return false;
                    }

                    // In "SINGLE" mode the trader-control and status checks are skipped. Any other
                    // tag runs them, including "CASHARB" or "ROLLOVER" when only one leg was
                    // given.
                    if (errorMsg != "SINGLE")
                    {
                        // Trader control: an OI whose source is "3" or "4" may be used only by the
                        // dealer whose id equals the logged-in user's id.
                        if ((source == "3" || source == "4") && dealerId != clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID))
                        {
                            errorMsg = errorMsg + snapshot_leg1.OIB_ID.ToString() + " Trader Control" + Environment.NewLine;
                            return false;
                        }

                        // On this path the status must be one of three allowed values. The two-leg
                        // path below instead rejects a listed set of values, and that set includes
                        // "SentFulToExch", which this path allows.
                        if (status != "Dealing" && status != "SentFulToExch" && status != "PendSubmsn@Exch")
                        {
                            errorMsg = errorMsg + snapshot_leg1.OIB_ID.ToString() + " : Invalid OI Status" + Environment.NewLine;
                            return false;
                        }
                    }

                    // The available quantity comes from the order blotter layer. Zero or negative
                    // fails, so the caller always gets a positive quantity back when this path
                    // passes.
                    availableQty_1 = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(snapshot_leg1.OIB_ID);
                    if (availableQty_1 == 0 || availableQty_1 < 0)
                    {
                        errorMsg = errorMsg + snapshot_leg1.OIB_ID.ToString() + " : Insufficient OI Quantity" + Environment.NewLine;
                        return false;
                    }
                }
                else
                {
                    // With two legs, every check runs and its message is collected, so all
                    // problems with both legs are reported together.
                    status = snapshot_leg1.Status;
                    // An empty status is treated like the listed terminal and in-flight states and
                    // is rejected.
                    if (status == "Assigned" || status == "Transit" || status == "Reported" || status == "Cancelled" ||
                        status == "DoneForDay" || status == "" || status == "CancelReq" || status == "AmendReq" || status == "SentFulToExch" || status == "Sliced")
                    {
                        errMsg1 = errMsg1 + " Invalid OI Status" + Environment.NewLine;
                    }

                    
                    if (snapshot_leg1.MktType == "SS") //SS
                    {
                        errMsg1 = errMsg1 + " Invalid MktType" + Environment.NewLine;
                    }

                    source = snapshot_leg1.Source;
                    dealerId = snapshot_leg1.DealerID;
                    // Same trader-control rule as above, applied to leg 1.
                    if ((source == "3" || source == "4") && dealerId != clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID))
                    {
                        errMsg1 = errMsg1 + " Trader Control" + Environment.NewLine;
                    }

                    // Leg 1's available quantity is fetched and returned even when other checks on
                    // the leg fail.
                    availableQty_1 = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(snapshot_leg1.OIB_ID);
                    if (availableQty_1 == 0 || availableQty_1 < 0)
                    {
                        errMsg1 = errMsg1 + " Insufficient OI Quantity" + Environment.NewLine;
                    }

                    // Validation Leg 2

                    status = ""; source = ""; dealerId = 0;

                    // Leg 2 goes through the same status, market type, trader-control and quantity
                    // checks as leg 1, with its messages kept apart in errMsg2.
                    status = snapshot_leg2.Status;
                    if (status == "Assigned" || status == "Transit" || status == "Reported" || status == "Cancelled" ||
                        status == "DoneForDay" || status == "" || status == "CancelReq" || status == "AmendReq" || status == "SentFulToExch" || status == "Sliced")
                    {
                        errMsg2 = errMsg2 + " Invalid OI Status" + Environment.NewLine;
                    }

                    if (snapshot_leg2.MktType == "SS") //SS
                    {
                        errMsg2 = errMsg2 + " Invalid MktType" + Environment.NewLine;
                    }

                    source = snapshot_leg2.Source;
                    dealerId = snapshot_leg2.DealerID;
                    if ((source == "3" || source == "4") && dealerId != clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID))
                    {
                        errMsg2 = errMsg2 + " Trader Control" + Environment.NewLine;
                    }

                    availableQty_2 = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(snapshot_leg2.OIB_ID);
                    if (availableQty_2 == 0 || availableQty_2 < 0)
                    {
                        errMsg2 = errMsg2 + " Insufficient OI Quantity" + Environment.NewLine;
                    }

                    // The mode tag in errorMsg picks the pairing checks. A tag other than
                    // "CASHARB" or "ROLLOVER" skips them, so only the per-leg checks apply.
                    if (errorMsg == "CASHARB")
                    {
                        // Cash arbitrage needs one leg to be EQUITY and the other a future, in
                        // either order. The empty if-block is the passing case.
                        if ((snapshot_leg1.InstrumentType == "EQUITY" && clsBALCommon.gobjclsFunction.CheckRequiredInstrument(snapshot_leg2.InstrumentType.Trim(), clsConstantsEnums.Instruments.FUTURE)) ||
                            (snapshot_leg2.InstrumentType == "EQUITY" && clsBALCommon.gobjclsFunction.CheckRequiredInstrument(snapshot_leg1.InstrumentType.Trim(), clsConstantsEnums.Instruments.FUTURE)))
                        {

                        }
                        else
                        {
                            errMsgCommon = errMsgCommon + " Algo allowed only on Cash-Future Selection" + Environment.NewLine;
                        }

                        // The two legs must share an underlying, as decided by the algo layer from
                        // both security ids and instrument types.
                        if (!clsBALCommon.gobjclsAlgo.IsUnderlyingSecurity(snapshot_leg1.SecurityId, snapshot_leg2.SecurityId, snapshot_leg1.InstrumentType, snapshot_leg2.InstrumentType))
                        {
                            errMsgCommon = errMsgCommon + " Algo allowed only on Same Security" + Environment.NewLine;
                        }

                        if (snapshot_leg1.Side == snapshot_leg2.Side)
                        {
                            errMsgCommon = errMsgCommon + " Algo allowed only on Different Sides" + Environment.NewLine;
                        }
                    }
                    else if(errorMsg== "ROLLOVER")
                    {
                        
                        // A rollover needs two NSE legs with the same security name, opposite
                        // sides, matching non-equity instrument types and different expiry dates.
                        if (snapshot_leg1.Exchange != "NSE" || snapshot_leg2.Exchange != "NSE")
                        {
                            errMsgCommon = errMsgCommon + " Algo allowed only on Exchange NSE" + Environment.NewLine;
                        }

                        if (snapshot_leg1.SecurityName != snapshot_leg2.SecurityName)
                        {
                            errMsgCommon = errMsgCommon + " Algo allowed only on Same Security" + Environment.NewLine;
                        }

                        if (snapshot_leg1.Side == snapshot_leg2.Side)
                        {
                            errMsgCommon = errMsgCommon + " Algo allowed only on Different Sides" + Environment.NewLine;
                        }

                        if (snapshot_leg1.InstrumentType == "EQUITY" || snapshot_leg2.InstrumentType == "EQUITY" ||snapshot_leg1.InstrumentType != snapshot_leg2.InstrumentType)
                        {
                            errMsgCommon = errMsgCommon + " Algo allowed only on Future-Future Selection" + Environment.NewLine;
                        }

                        // The name test here only matters when the names match. Mismatched names
                        // were already reported above, so this adds a message only for same-name
                        // legs with the same expiry.
                        if (snapshot_leg1.SecurityName == snapshot_leg2.SecurityName && snapshot_leg1.ExpiryDate == snapshot_leg2.ExpiryDate)
                        {
                            errMsgCommon = errMsgCommon + " Algo allowed only on Different Expiry Dates" + Environment.NewLine;
                        }

                    }

                    // errorMsg is cleared only after the mode tag has been read, so the tag never
                    // appears in the two-leg output.
                    errorMsg = "";
                    if (errMsg1 == "" && errMsg2 == "" && errMsgCommon == "")
                    {
                        return true;
                    }
                    else
                    {
                        // The output lists leg 1 under its OI id, then leg 2, then a "Common
                        // Validations" block. For example, a cancelled leg 1 on a rollover with
                        // equal expiries gives "<id1> :", " Invalid OI Status", a blank line,
                        // "Common Validations :" and " Algo allowed only on Different Expiry
                        // Dates".
                        if (errMsg1 != "")
                        {
                            errorMsg = snapshot_leg1.OIB_ID.ToString() + " :" + Environment.NewLine + errMsg1 + Environment.NewLine;
                        }
                        if (errMsg2 != "")
                        {
                            errorMsg = errorMsg + snapshot_leg2.OIB_ID.ToString() + " :" + Environment.NewLine + errMsg2 + Environment.NewLine;
                        }
                        if (errMsgCommon != "")
                        {
                            errorMsg = errorMsg + "Common Validations :" + Environment.NewLine + errMsgCommon;
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "AlgoValidations", this.Name + "AlgoValidations", ex, "", clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.WHITE, "", clsConstantsEnums.EnumRequestType.DNR);
                return false;
            }
            // This line is reached only when the single-leg path passes every check, because the
            // two-leg path always returns inside its own branch.
            return true;
        }

        
        #endregion

    }
}
