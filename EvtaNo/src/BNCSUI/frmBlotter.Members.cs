using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter
    {
        /// <summary>
        /// Sets the context menu to the active row: requests can be accepted or rejected, open
        /// instructions modified, cancelled or closed for the day, and algo users get the create
        /// menus, plus the modify menu of the strategy a fully bound OI runs.
        /// </summary>
        private void EnableDisableMenus()
        {
            try
            {
                string status = string.Empty, source = string.Empty;
                double oiNumber = 0;
                if (fpMainSheet.ActiveRowIndex >= 0 && fpMainSheet.ActiveRowIndex < fpMainSheet.NonEmptyRowCount)
                {
                    status = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Status].Index].Text;
                    source = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Source].Index].Text;
                    oiNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text);
                }
                bool hasOI = oiNumber != 0;
                // A sales trader's (H) own instruction to a dealer (source 4) is none of his to accept or close for the day (its
                // executor's); Assigned or AmendReq, he modifies or cancels it (the Shift+M / Shift+C rules).
                bool isOwn = clsVariables.gstrUserType == "H" && source == "4";
                bool isRequest = (status == "Assigned" || status == "AmendReq") && !isOwn || status == "CancelReq" || status == "ReassignReq";
                bool isClosed = status == "Reported" || status == "Cancelled" || status == "DoneForDay" || status == "Transit";

                mnuAcceptRequest.Enabled = hasOI && isRequest && !isOwn;
                mnuRejectRequest.Enabled = hasOI && isRequest && !isOwn;
                mnuModifyOI.Enabled = hasOI && !isRequest && !isClosed;
                mnuCancelOI.Enabled = hasOI && !isRequest && !isClosed;
                mnuDFD.Enabled = hasOI && !isRequest && !isClosed && !isOwn;
                mnuModCancelSlice.Enabled = hasOI;
                mnuOIDetails.Enabled = hasOI;

                mnuSendToAlgo.Enabled = false;
                mnuModifyAlgo.Enabled = false;
                mnuCancelAlgo.Enabled = false;
                if (hasOI && clsBALCommon.gobjclsLogin.gbAlgoPrivilege)
                {
                    EnableAlgoMenus();
                    int strategyId;
                    if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(oiNumber, false, out strategyId) == "SINGLE_FULL")
                    {
                        EnableAlgoModifySubMenus(strategyId);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Critical, "frmBlotter", "EnableDisableMenus", ex);
            }
        }

        /// <summary>
        /// Shift with an arrow adds the row the cursor moved to to the selection; Control with an
        /// arrow toggles that row in or out of it.
        /// </summary>
        private void SelectAndDeselectRow(int keyValue)
        {
            int row = fpMainSheet.ActiveRowIndex;
            if (row < 0 || row >= fpMainSheet.NonEmptyRowCount)
            {
                return;
            }
            if (keyValue == CTRLKEYVALUE && fpMainSheet.IsSelected(row, -1))
            {
                fpMainSheet.RemoveSelection(row, -1, 1, -1);
            }
            else
            {
                fpMainSheet.AddSelection(row, -1, 1, -1);
            }
        }

        /// <summary>
        /// Opens the shared security list on the row's security, or on all securities for an
        /// empty row. The blotter takes nothing from it: a selection only closes the list.
        /// </summary>
        private void ShowSecurityList(BlotterSnapShot snapShot)
        {
            if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
            }
            clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmBlotter;
            clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(gobjfrmSecurityList_SetSecurityDataSent);
            clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = string.IsNullOrEmpty(snapShot.Exchange) ? "ALL" : snapShot.Exchange;
            clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = snapShot.SecurityName ?? string.Empty;
            clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = string.IsNullOrEmpty(snapShot.InstrumentType) ? "EQUITY" : snapShot.InstrumentType;
            clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
            clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
        }

        private void gobjfrmSecurityList_SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.frmBlotter && clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(gobjfrmSecurityList_SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
            }
        }

        /// <summary>
        /// Runs on its own thread once the last reassigned OI has arrived: the orders and trades of
        /// every OI collected in BlotterReassignOI ("OINumber:Segment") are downloaded again.
        /// </summary>
        private void UpdateOrdersRequest()
        {
            List<string> ois;
            lock (BlotterReassignOI)
            {
                ois = new List<string>(BlotterReassignOI.Values);
                BlotterReassignOI.Clear();
            }
            foreach (string oi in ois)
            {
                string[] parts = oi.Split(':');
                bool derivative = parts.Length > 1 && parts[1] == "D";
                OIWiseStruct oiStruct = new OIWiseStruct { nseEqu = !derivative, bseEqu = !derivative, nseDrv = derivative, bseDrv = derivative, internalOINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(parts[0]) };
                UpdateOrdersTradesOIWise(oiStruct);
            }
        }

        /// <summary>
        /// Off the UI thread after a TCP download: rebuilds the order instructions and algo OIs
        /// from the downloaded orders.
        /// </summary>
        private bool UpdateOITable()
        {
            clsBALCommon.gobjclsorderBlotter.Update_OrderInstruction_From_Orders();
            clsBALCommon.gobjclsorderBlotter.Update_AlgoOI_From_Orders_OIWise(0);
            return true;
        }

        /// <summary>
        /// Completion of UpdateOITable: the blotter is filled again from the database.
        /// </summary>
        private void UpdateBlotter(IAsyncResult result)
        {
            try
            {
                ((UIThreadResp)((AsyncResult)result).AsyncDelegate).EndInvoke(result);
                GetBlotterUPdated();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Critical, "UpdateBlotterAfterTCPDownload", "UpdateBlotter", ex);
            }
        }

        /// <summary>
        /// True while the blotter holds an OI assigned to this dealer through FIX (source "3")
        /// that has not been taken up yet.
        /// </summary>
        private bool GetFixAssignedStatus()
        {
            for (int row = 0; row < fpMainSheet.NonEmptyRowCount; row++)
            {
                if (fpMainSheet.Cells[row, fpMainSheet.Columns[Status].Index].Text == "Assigned" &&
                    fpMainSheet.Cells[row, fpMainSheet.Columns[Source].Index].Text == "3" &&
                    fpMainSheet.Cells[row, fpMainSheet.Columns[DealerId].Index].Text == clsBALCommon.gobjclsVariable.LoginID)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
