/*
 * Handles the blotter's context-menu commands for the selected order instruction (OI) or a
 * multi-row selection. Assign and delegate actions write a mode into the shared
 * gobjclsVariable.OIValues and then open the new-OI screen, which runs with that mode. When
 * several rows are selected, those two actions instead store an action name in OIBulkAction and
 * open the bulk screen. Slice, filter and hide actions open or reuse shared forms held on
 * clsMain.gobjFrmMdi, or change row visibility and the hiddenRowsList. Change series checks the OI
 * against the database, asks for the new security, packs a fixed-width request struct and sends
 * its bytes through SendDataToOrs. Most single-row paths read the active row of fpMainSheet, so a
 * row must be active.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using EvtaNo.BNCSUI;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Data;
using System.Data.OleDb;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;
using Row = FarPoint.Win.Spread.Row;
using Timer = System.Windows.Forms.Timer;
namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Picks the assign/reassign mode from the active row's dealer id, source and status,
        /// stores it in OIValues, and opens the new-OI screen. For example, an 'H' user on a row
        /// with source "3" and status "Dealing" gets PREASSIGN_POST_REDELEGATE. If no branch
        /// matches, such as an 'H' user with source "3" and status "Transit", OIValues keeps its
        /// earlier value.
        /// </summary>
        private void mnuAssignReassign_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The flag is cleared on every entry, before any of the early returns below.
                clsBALCommon.gobjclsVariable.isShiftF12Done = false;
                // If a new-OI form is already open, the handler does nothing, so only one such
                // form exists at a time.
                if ((clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction != null))
                {
                    return;
                }

                // With a multi-row selection the single-row cell reads are skipped. BulkAssignLoad
                // receives the action through the OIBulkAction string set here.
                if (clsVariables.isBlotterMultiselected)
                {
                    clsBALCommon.gobjclsVariable.OIBulkAction = "mnuReassign";
                    clsMain.gobjFrmMdi.BulkAssignLoad();
                    return;
                }
                //'--- DECLARING VARIABLE
                double lngDealerId;
                string strOISource;
                string strOIStatus;
                // Convert.ToInt32 throws on an empty or non-numeric dealer cell, and a null cell
                // Value throws on ToString. Either exception goes to the catch below, so no screen
                // opens.
                lngDealerId = Convert.ToInt32(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[DealerId].Index].Value.ToString());
                strOISource = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Source].Index].Value.ToString();
                strOIStatus = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Status].Index].Value.ToString();
                // 'H'.ToString() is the one-character string "H", compared with the logged-in user
                // type.
                if ((clsVariables.gstrUserType == 'H'.ToString()))
                {
                    // The source cell is compared as text, so only the exact string "3" takes this
                    // branch.
                    if ((strOISource == 3.ToString()))
                    {
                        if (strOIStatus == "Assigned")
                        {
                            clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.POSTASSIGN_POST_REDELEGATE;
                        }
                        else if ((strOIStatus == "Dealing") || (strOIStatus == "PendSubmsn@Exch"))
                        {
                            clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.PREASSIGN_POST_REDELEGATE;
                        }
                    }
                    else if (lngDealerId == 0)
                    {
                        //'--- IF THERE IS NO DEALERID THEN PRE ASSIGN
                        clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.PREASSIGNED;
                    }
                    else
                    {
                        // This is reached when the row has a non-zero dealer id and a source other
                        // than "3".
                        clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.PREASSIGN_POST_REDELEGATE;
                    }

                }
                else
                {
                    // For users who are not 'H': source "3" with "Assigned" gives
                    // ASSIGNED_INTERNET, and any other status except "Transit" gives
                    // TRADE_INTERNET. Source "9" always gives TRADE_INTERNET. Every other source
                    // leaves OIValues unchanged.
                    if (strOISource == 3.ToString())
                    {
                        if ((strOIStatus == "Assigned"))
                        {
                            clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.ASSIGNED_INTERNET;
                        }
                        else if (strOIStatus != "Transit")
                        {
                            clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.TRADE_INTERNET;
                        }
                    }
                    else if ((strOISource == 9.ToString()))
                    {
                        clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.TRADE_INTERNET;
                    }
                }
                // Reached on every path that did not return early, whether or not a mode was set
                // above.
                clsMain.gobjFrmMdi.ShowNewOIInstruction();
            }
            catch (Exception ex)
            {
                // Any exception from the cell reads or from opening the screen is logged with HIGH
                // criticality, and the handler then returns normally.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATION, "frmBlotter", "AssignReassign", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.FONTRED, string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
            }
        }

        /// <summary>
        /// Opens the new-OI screen in TRADE mode when the OI's stored sales-trader id equals the
        /// current login id, and in DELIGATED_REDELIGATE mode otherwise. Multi-row selections go to
        /// the bulk screen instead.
        /// </summary>
        private void mnuDelegateRedelegate_Click(System.Object sender, System.EventArgs e)
        {
            string strQuery = string.Empty;
            DataTable dtDelgateOrder;
            double lngRefId = 0;
            string strOMSId = string.Empty;
            try
            {
                clsBALCommon.gobjclsVariable.isShiftF12Done = false;
                if ((clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction != null))
                {
                    return;
                }

                if (clsVariables.isBlotterMultiselected)
                {
                    clsBALCommon.gobjclsVariable.OIBulkAction = "mnuRedelegate";
                    clsMain.gobjFrmMdi.BulkAssignLoad();
                    return;
                }

                // double.Parse throws on an empty or non-numeric OI cell, which ends up in the
                // catch below.
                lngRefId = double.Parse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text);
                strOMSId = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OMSId].Index].Text;
                // The OI number is inserted as a number. In the OMS id each single quote is
                // doubled, so a quote stays inside the SQL literal; for example, O'1 becomes
                // 'O''1'.
                strQuery = " SELECT OIB_DSALESTRADER_ID FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + lngRefId + " and OIB_CLORD_ID='" + (strOMSId ?? string.Empty).Replace("'", "''") + "'";
                dtDelgateOrder = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                // If the query returns null or no rows, no screen opens and the user gets no
                // message.
                if ((dtDelgateOrder != null))
                {

                    if ((dtDelgateOrder.Rows.Count > 0))
                    {
                        // Only the first returned row is checked, and the comparison is an exact
                        // string match against LoginID.
                        if (dtDelgateOrder.Rows[0]["OIB_DSALESTRADER_ID"].ToString() == clsBALCommon.gobjclsVariable.LoginID)
                        {
                            clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.TRADE;
                            clsMain.gobjFrmMdi.ShowNewOIInstruction();
                        }
                        else
                        {
                            clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.DELIGATED_REDELIGATE;
                            clsMain.gobjFrmMdi.ShowNewOIInstruction();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATION, "Blotter", "mnuDelegateRedelegate_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.FONTRED, string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
            }
        }

        /// <summary>
        /// Opens the modify/cancel screen for sliced orders. For a multi-row selection it lists the
        /// sliced OIs; for one row it finds the exchanges that hold the OI's non-bulk slices. It
        /// returns without opening anything when the selection has no sliced OIs or a query returns
        /// no rows.
        /// </summary>
        private void mnuModCancelSlice_Click(System.Object sender, System.EventArgs e)
        {
            double lngOIId;
            string strQuery = string.Empty;
            DataTable dtExchange;
            string strExchange = string.Empty;
            BlotterSnapShot udtBlotterSnapShot = default(BlotterSnapShot);

            int intCounter;
            string strBulkOINumber = string.Empty;

            try
            {
                if (clsVariables.isBlotterMultiselected)
                {
                    // Builds a comma-separated list of OIB_ID values for the selected OIs whose
                    // snapshot status, trimmed, is "Sliced". For example, sliced OIs 101 and 105
                    // give "101,105".
                    for (intCounter = 0; intCounter < clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count; ++intCounter)
                    {
                        int oiNumber = clsBALCommon.gobjclsFunction.ConvertToInt(clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis[intCounter].ToString());
                        udtBlotterSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(oiNumber);
                        if (udtBlotterSnapShot.Status.Trim() == "Sliced")
                        {
                            if (strBulkOINumber != string.Empty)
                                strBulkOINumber = strBulkOINumber + "," + udtBlotterSnapShot.OIB_ID;
                            else
                                strBulkOINumber = udtBlotterSnapShot.OIB_ID.ToString();
                        }
                    }
                    // If none of the selected OIs is sliced, nothing opens.
                    if (strBulkOINumber == string.Empty)
                        return;
                    // The id list is placed directly inside the IN clause and counts only non-bulk
                    // slices.
                    strQuery = "Select count(*) from ORDER_SLICING WHERE OS_InternalRefId in ( " + strBulkOINumber + ") and  OS_BULK_SLICE='N'";
                    dtExchange = clsBALCommon.gobjclsorderBlotter.GetSliceData(strQuery);
                    if ((dtExchange == null) || (dtExchange.Rows.Count <= 0))
                        return;

                }
                else
                {
                    // ConvertToDouble turns the active row's OI number into a number, which is
                    // placed into the distinct-exchange query.
                    lngOIId = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text);
                    strQuery = "Select distinct OS_EXCH_ID from ORDER_SLICING WHERE OS_InternalRefId = " + lngOIId + " and OS_BULK_SLICE='N'";
                }
                // Runs whichever query was built above. The single-row path gets its exchange list
                // only from this call.
                dtExchange = clsBALCommon.gobjclsorderBlotter.GetSliceData(strQuery);
                // The snapshot from the parameterless overload is used only by PopulateData in the
                // single-row branch.
                udtBlotterSnapShot =GetBlotterSnapShot();

                if ((dtExchange != null) && (dtExchange.Rows.Count > 0))
                {
                    if (clsVariables.isBlotterMultiselected)
                    {
                        // The exchange becomes "ALL" only when both the NSE and BSE flags are set;
                        // otherwise it is the user's own exchange.
                        if (clsVariables.gblnNSE && clsVariables.gblnBSE)
                            strExchange = "ALL";
                        else
                            strExchange = clsBALCommon.gobjclsVariable.UserExchange;
                        // Both branches build a new form in the same way, and
                        // gobjfrmModCanSlicedOrder is overwritten whether or not a form already
                        // existed.
                        if (clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder == null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder = new frmModCanSlicedOrder();
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.StartPosition = FormStartPosition.CenterScreen;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Owner = clsMain.gobjFrmMdi;
                            // In bulk mode the active row still supplies SelectedOINumber, while
                            // BulkOINumberList carries the sliced ids. The exchange is set after
                            // Show, and then the records are loaded with modify turned off.
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.SelectedOINumber = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.BulkOINumberList = strBulkOINumber;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Show();
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Focus();
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.SetExchnage(strExchange);
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.DisplayRecords(strBulkOINumber, string.Empty, string.Empty);
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.EnableDisableModify(false);

                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder = new frmModCanSlicedOrder();
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.StartPosition = FormStartPosition.CenterScreen;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Owner = clsMain.gobjFrmMdi;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.SelectedOINumber = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.BulkOINumberList = strBulkOINumber;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Show();
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Focus();
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.SetExchnage(strExchange);
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.DisplayRecords(strBulkOINumber, string.Empty, string.Empty);
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.EnableDisableModify(false);
                        }
                    }
                    else
                    {
                        // More than one distinct exchange gives "ALL". For example, slices on NSE
                        // and BSE produce two rows and therefore "ALL". A single row gives that
                        // row's OS_EXCH_ID.
                        if ((dtExchange != null) && (dtExchange.Rows.Count > 1))
                        {
                            strExchange = "ALL";
                        }
                        else
                        {
                            // The outer check guarantees at least one row, so Rows[0] exists.
                            strExchange = dtExchange.Rows[0]["OS_EXCH_ID"].ToString();
                        }
                        if (clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder == null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder = new frmModCanSlicedOrder();
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.StartPosition = FormStartPosition.CenterScreen;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Owner = clsMain.gobjFrmMdi;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.SelectedOINumber = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text;
                            // Unlike the bulk path, this path also passes the OMS id and fills the
                            // form from the snapshot after Show and before the exchange is set.
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.SelectedOMSID = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OMSId].Index].Text;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Show();
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.PopulateData(udtBlotterSnapShot);
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Focus();
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.SetExchnage(strExchange);

                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder = new frmModCanSlicedOrder();
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.StartPosition = FormStartPosition.CenterScreen;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Owner = clsMain.gobjFrmMdi;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.SelectedOINumber = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.SelectedOMSID = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OMSId].Index].Text;
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Show();
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.PopulateData(udtBlotterSnapShot);
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.Focus();
                            clsMain.gobjFrmMdi.gobjfrmModCanSlicedOrder.SetExchnage(strExchange);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATION, "Blotter", "mnuModCancelSlice_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.FONTRED, string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
            }
        }

        /// <summary>
        /// Creates frmFilter once and keeps it on the MDI form, shows it, loads its settings in
        /// Show mode, and then loads the OI filter. ReadConfig runs before LoadOIFilter.
        /// </summary>
        private void mnuSetFilter_Click(object sender, EventArgs e)
        {


            if ((clsMain.gobjFrmMdi.gobjfrmFilter == null))
            {
                clsMain.gobjFrmMdi.gobjfrmFilter = new frmFilter();
                clsMain.gobjFrmMdi.gobjfrmFilter.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmFilter.StartPosition = FormStartPosition.CenterScreen;
                clsMain.gobjFrmMdi.gobjfrmFilter.Show();
                clsMain.gobjFrmMdi.gobjfrmFilter.Focus();
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmFilter.Show();
                clsMain.gobjFrmMdi.gobjfrmFilter.Focus();
            }
            clsMain.gobjFrmMdi.gobjfrmFilter.ReadConfig(clsConstantsEnums.EnumFilter.Show);

            clsMain.gobjFrmMdi.gobjfrmFilter.LoadOIFilter();
        }

        /// <summary>
        /// Uses the same shared frmFilter but keeps it hidden, and calls ReadConfig in Apply mode,
        /// so no filter window is displayed.
        /// </summary>
        private void mnuApplyFilter_Click(object sender, EventArgs e)
        {


            if ((clsMain.gobjFrmMdi.gobjfrmFilter == null))
            {
                clsMain.gobjFrmMdi.gobjfrmFilter = new frmFilter();
                clsMain.gobjFrmMdi.gobjfrmFilter.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmFilter.StartPosition = FormStartPosition.CenterScreen;
                clsMain.gobjFrmMdi.gobjfrmFilter.Hide();
                clsMain.gobjFrmMdi.gobjfrmFilter.Focus();
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmFilter.Hide();
                clsMain.gobjFrmMdi.gobjfrmFilter.Focus();
            }
            clsMain.gobjFrmMdi.gobjfrmFilter.ReadConfig(clsConstantsEnums.EnumFilter.Apply);
        }

        /// <summary>
        /// Hides rows in the grid and records their OI numbers in hiddenRowsList with no
        /// duplicates. A row whose OI number does not parse as a double is still hidden but is not
        /// recorded.
        /// </summary>
        private void mnuHideRow_Click(object sender, EventArgs e)
        {
            try
            {
                string index = string.Empty;
                double currentOINo;
                if (clsVariables.isBlotterMultiselected)
                {
                    for (int i = 0; i < bulkSelectedOis.Count; i++)
                    {
                        // Each selected entry is used as a key into Rows and mapped from a model
                        // row to a view row. This mapping is repeated below when the row is
                        // hidden.
                        index = bulkSelectedOis[i].ToString();
                        if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index), fpMainSheet.Columns[OINumber].Index].Text, out currentOINo))
                        {
                            if (!hiddenRowsList.Contains(currentOINo))
                            {
                                hiddenRowsList.Add(currentOINo);
                            }
                        }
                        fpMainSheet.Rows[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[index].Index)].Visible = false;
                    }
                    // The bulk selection is emptied after hiding, and the active row moves to the
                    // last grid row.
                    bulkSelectedOis.Clear();
                    fpMainSheet.ActiveRowIndex = fpMainSheet.RowCount - 1;
                }
                else
                {
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text, out currentOINo))
                    {
                        if (!hiddenRowsList.Contains(currentOINo))
                        {
                            hiddenRowsList.Add(currentOINo);
                        }
                    }
                    // In single-row mode only the active row is hidden.
                    fpMainSheet.ActiveRow.Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATION, "frmBlotter", "mnuHideRow_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.FONTRED, string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
            }

        }

        /// <summary>
        /// SwapOI does all the work. Its exceptions are logged here with NORMAL criticality rather
        /// than HIGH.
        /// </summary>
        private void mnuSwapOI_Click(object sender, EventArgs e)
        {
            try
            {
                SwapOI();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATION, "mnuSwapOI_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.FONTRED, string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
            }

        }

        /// <summary>
        /// Changes the security series of the active OI. It checks user type, pending orders,
        /// slices and the available series, and returns with a message at the first failed check.
        /// It then sends a series-change request to ORS.
        /// </summary>
        private void mnuChangeSeries_Click(object sender, EventArgs e)
        {
            string Sqry = "";
            DataTable dtChangeSeries, dtRowCheck;
            string _SelectedDemat = string.Empty;
            string _NewDemat = string.Empty;
            double _OI_No = 0;
            string Status = string.Empty;
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_SERIES_CHANGE_REQUEST InputData;
            InputData = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_SERIES_CHANGE_REQUEST);

            byte[] _Data;
            double lngOutQty = 0.0;
            string strLastActivity = string.Empty;

            #region "Funtions"

            try
            {


                // Reads the OI number, security id, status (from the column named "OIB_STATUS"),
                // quantity outstanding at the exchange, and source, all from the active row.
                _OI_No = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text);
                _SelectedDemat = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SecurityId].Index].Text;
                Status = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                lngOutQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[TotalOutAtExchange].Index].Text);
                strLastActivity =
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex,
                        fpMainSheet.Columns[Source].Index].Text;
                // For an 'H' user on a source "4" row the handler always returns, but the warning
                // appears only when the status is "Dealing".
                if (clsVariables.gstrUserType == 'H'.ToString() && strLastActivity == "4")
                    //if logged in user is salestrader then change series will be restricted for OIs placed on dectradee
                {
                    if (Status == "Dealing")
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Salestrader can not change the series for this OI ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }

                //'Check for Pending Orders
                Sqry = "select OIB_CLORD_ID,OIB_SL_NO, OIB_NSE_OUT_QTY,OIB_BSE_OUT_QTY,OIB_SOURCE_FLAG " +
                    " from order_instruction where OIB_STATUS ='Dealing' and OIB_INT_ORDINSTRUCT_ID = " + _OI_No + " and OIB_SL_NO = (select max(OIB_SL_NO) from " +
                    " order_instruction where OIB_INT_ORDINSTRUCT_ID = " + _OI_No + ")";

                // Returns a row only when the OI's highest serial number row is in "Dealing"
                // state. For example, with serials 1 and 2, a row comes back only if serial 2 is
                // Dealing.
                dtRowCheck = clsBALCommon.gobjclsFunction.ExecuteReader(Sqry);

                if (dtRowCheck != null && dtRowCheck.Rows.Count > 0)
                {
                    // The latest row is Dealing but some quantity is still out at the exchange, so
                    // the change is blocked.
                    if (lngOutQty > 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are some pending orders for the OI. Pls cancel them and then change the series", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // No Dealing row was found for the latest serial. If the grid still shows
                    // "Dealing", the user is told to acknowledge amend or cancel requests; any
                    // other status is rejected as not Dealing.
                    if (Status == "Dealing")
                        clsBALCommon.gobjclsFunction.MessageBoxShow("The OI has some Amends/Cancel Request. Pls acknowledge them first", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Only OIs in Dealing state can be effected a series change", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }
                //'Check for sliced orders
                Sqry = "select count(*) from order_slicing where OS_InternalRefId = " + _OI_No;
                // Any slicing row for the OI blocks the change. The check reads the count in the
                // first cell and treats anything other than "0" as present.
                dtChangeSeries = clsBALCommon.gobjclsorderBlotter.GetSliceData(Sqry);

                if (dtChangeSeries != null && dtChangeSeries.Rows.Count>0 && dtChangeSeries.Rows[0][0].ToString() != "0")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There are some sliced orders for the OI. Pls cancel them and then change the series", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Lists every series that shares the ISIN of the current security. Single quotes
                // in the security id are doubled.
                Sqry = " select BDD_ISIN_CODE, BDD_SERIES from ILSementSecurity " +
                " where BDD_ISIN_CODE = (select BDD_ISIN_CODE from ILSementSecurity " +
                " where BDD_SECURITY_ID ='" + (_SelectedDemat ?? string.Empty).Replace("'", "''") + "') ";

                dtChangeSeries = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(Sqry);

                // At least two rows, meaning the current series plus another, are needed before a
                // choice is offered. With one row or none the change is refused.
                if (dtChangeSeries != null && dtChangeSeries.Rows.Count > 1)
                {
                    clsMain.gobjFrmMdi.gobjfrmDecimal = new frmDecimal();
                    // The cancel flag is reset before the dialog, so only a cancel in this dialog
                    // ends the handler.
                    clsVariables.gbFrmDecimalCancel = false;
                    clsMain.gobjFrmMdi.gobjfrmDecimal.FrmDecimalSetting(_SelectedDemat, false, true, string.Empty, string.Empty, string.Empty, 0, string.Empty, string.Empty, string.Empty);

                    if (clsVariables.gbFrmDecimalCancel)
                        return;

                    // The chosen security is read from BlotterDefaultSecurity. An empty value
                    // means no series was picked.
                    if (clsBALCommon.gobjclsVariable.BlotterDefaultSecurity != string.Empty)
                        _NewDemat = clsBALCommon.gobjclsVariable.BlotterDefaultSecurity;
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Series Change cannot be done", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {

                    clsBALCommon.gobjclsFunction.MessageBoxShow("This security is not active on IL series. Hence series change is not possible", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }
                // Choosing the current security again is refused before any request is built.
                if (_SelectedDemat == _NewDemat)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("The changed series is same as the current one. Pls check", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Text fields are fixed-width char arrays padded with spaces. The exchange is 6
                // characters ("NSE" becomes "NSE   "), client order ids are 68 and security ids
                // are 12.
                InputData.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                InputData.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.InteractiveSeriesChange);
                // MsgLength is the marshalled size of the whole request struct, which does not
                // depend on the values filled in.
                InputData.IntReqHeader.MsgLength = (short)Marshal.SizeOf(InputData);
                InputData.IntReqHeader.Segment = "E".ToCharArray();
                InputData.IntReqHeader.SeqNo = 0;
                InputData.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                InputData.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The client order id comes from the OMS id column of the pending-order query row,
                // not from the grid. The original client order id is sent blank.
                InputData.cClOrdId_a = dtRowCheck.Rows[0][OMSId].ToString().PadRight(68).ToCharArray();
                InputData.cIntSecId_a = _NewDemat.PadRight(12).ToCharArray();
                InputData.cIntSecId_Old_a = _SelectedDemat.PadRight(12).ToCharArray();
                InputData.cOrgClOrdId_a = string.Empty.PadRight(68).ToCharArray();
                InputData.intOrdNum = _OI_No;
                // TryParse sets the serial to 0 when OIB_SL_NO cannot be parsed as a 16-bit
                // integer.
                Int16.TryParse(dtRowCheck.Rows[0]["OIB_SL_NO"].ToString(), out InputData.oiSerialNo);
                // Twiddle runs after every field is set and before RawSerialize turns the struct
                // into the byte array.
                InputData.Twiddle();
                _Data = clsBALCommon.RawSerialize(InputData);

                // The bytes are sent without waiting for or handling a reply in this method.
                clsMain.gobjFrmMdi.SendDataToOrs(_Data);
            }
            catch (Exception ex)
            {
                // Exceptions from the cell reads, queries or serialization are logged with NORMAL
                // criticality, and no request is sent.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFORMATION, "mnuChangeSeries_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.FONTRED, string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
            }
            #endregion


        }
    }

}
