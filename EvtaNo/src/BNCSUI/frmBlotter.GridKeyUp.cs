/*
 * Handles key releases on the main order-instruction blotter grid and turns them into actions on
 * the active row or on the multi-row selection. Space sends market-data, market-watch and VWAP
 * requests for the row, and Up/Down with Shift or Ctrl change the selection. F12 refreshes one
 * OI's orders on a background thread while the UI thread pumps messages until a shared flag is
 * cleared. Shift and Ctrl combinations open algo, modify, cancel, manual-fill, slice and
 * order-book actions, and F5 opens the pending-submission query. Most branches read the active
 * row's status, source, dealer and OI number cells and gate the action on status strings, source
 * codes, menu Enabled flags and the login's user type. Shared state moves through global flags
 * such as isBlotterMultiselected and isSingleOIOrdersUpdate and the form's bulkSelectedOis list of
 * row tags.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;

using Microsoft.VisualBasic;
using RKLib.ExportData;
using System.Threading;

using System.Collections.Concurrent;
using System.Security.Cryptography;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {

        /// <summary>
        /// Dispatches on e.KeyCode. Space, Up, Down and F12 are handled directly, and every other
        /// key falls through to the modifier-combination handling in the final else. Because
        /// combinations are detected on key-up, each one also polls GetKeyState for its letter, so
        /// it still fires when Shift or Ctrl is the key released last.
        /// </summary>
        private void fpMainSpread_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // GetBlotterSnapShot supplies every field used by the Space handling; nothing
                    // below in this branch reads the grid directly.
                    BlotterSnapShot objfptomainsheet = GetBlotterSnapShot();
                    string strTestToken = string.Empty;
                    string strTestExc = string.Empty;
                    string strTestMarketType = string.Empty;
                    string strTestInstrumentType = string.Empty;
                    // A snapshot whose Exchange is null or empty is ignored entirely, so no
                    // market-data, market-watch or VWAP request is sent for it.
                    if (objfptomainsheet.Exchange != string.Empty && objfptomainsheet.Exchange != null)
                    {
                        strTestExc = objfptomainsheet.Exchange;
                        strTestMarketType = objfptomainsheet.MktType;
                        strTestInstrumentType = objfptomainsheet.InstrumentType;
                        // For market type SS the row's Token identifies the security.
                        // GetMBPForBlotter builds the request bytes for that exchange and token,
                        // and they go out unchanged through SendDataToOrs.
                        if (objfptomainsheet.MktType == "SS")
                        {
                            strTestToken = objfptomainsheet.Token;
                            byte[] testmbp;
                            testmbp = clsBALCommon.gobjclsorderBlotter.GetMBPForBlotter(strTestExc, strTestToken);
                            clsMain.gobjFrmMdi.SendDataToOrs(testmbp);
                        }
                        else
                        {
                            // Any other market type is keyed by SecurityId. An empty id returns
                            // here, before gsSingleSec is set and before the VWAP request below is
                            // built.
                            strTestToken = objfptomainsheet.SecurityId;
                            if (strTestToken == string.Empty)
                            {
                                return;
                            }
                            // The market type sent with both watch requests is forced to "NL",
                            // whatever the snapshot held.
                            strTestMarketType = "NL";


                            // Both branches make the same calls with the same arguments: one
                            // market-watch subscription for NSE, then one for BSE, for the same
                            // security id. gsSingleSec is raised after both.
                            if (strTestInstrumentType == "EQUITY")
                            {
                                strTestExc = "NSE";
                                clsMain.gobjFrmMdi.Start_MktWatch_Tcp(strTestToken, strTestExc, strTestMarketType, strTestInstrumentType);
                                strTestExc = "BSE";
                               
                                clsMain.gobjFrmMdi.Start_MktWatch_Tcp(strTestToken, strTestExc, strTestMarketType, strTestInstrumentType);
                                clsVariables.gsSingleSec = true;

                            }
                            else
                            {
                                strTestExc = "NSE";
                                clsMain.gobjFrmMdi.Start_MktWatch_Tcp(strTestToken, strTestExc, strTestMarketType, strTestInstrumentType);
                                strTestExc = "BSE";
                                 
                                clsMain.gobjFrmMdi.Start_MktWatch_Tcp(strTestToken, strTestExc, strTestMarketType, strTestInstrumentType);
                                clsVariables.gsSingleSec = true;

                            }
                        }

                        // The VWAP request carries "E" for EQUITY rows and "D" for every other
                        // instrument type, so a non-EQUITY row on either exchange sends "D".
                        string str;
                        str = "E";
                        if (objfptomainsheet.InstrumentType != "EQUITY")
                        {
                            str = "D";
                        }

                        // SendVWAPReq builds the request bytes from the row's OIB_ID, the constant
                        // 1 and the type letter. This step runs after both the SS path and the
                        // market-watch path.
                        byte[] bufdata1 = clsBALCommon.gobjclsorderBlotter.SendVWAPReq(objfptomainsheet.OIB_ID, 1, str);
                        clsMain.gobjFrmMdi.SendDataToOrs(bufdata1);
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // Shift takes precedence when Shift and Ctrl are both held. A plain arrow key
                    // does nothing extra here and leaves the grid's own navigation as it is.
                    if (e.Shift)
                    {                        
                        SelectAndDeselectRow(SHIFTKEYVALUE);
                    }
                    else if (e.Control)
                    {                       
                        SelectAndDeselectRow(CTRLKEYVALUE);
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (e.Shift)
                    {
                        SelectAndDeselectRow(SHIFTKEYVALUE);
                    }
                    else if (e.Control)
                    {                        
                        SelectAndDeselectRow(CTRLKEYVALUE);
                    }

                    if (fpMainSheet.ActiveRowIndex == fpMainSheet.NonEmptyRowCount)
                    {
                        return;
                    }
                }
                else if (e.KeyCode == Keys.F12)
                {
                    // F12 proceeds only when each of the six OI download flags is NOTDONE or DONE.
                    // The four order FTP flags may also be ERROR. If any flag holds any other
                    // DownladStatus value, the key is ignored.
                    if (((clsMain.gobjFrmMdi.mblnDrvOIJnDone == DownladStatus.NOTDONE
                                     || clsMain.gobjFrmMdi.mblnDrvOIJnDone == DownladStatus.DONE) &&
                                     (clsMain.gobjFrmMdi.mblnEqOIJnDone == DownladStatus.NOTDONE
                                     || clsMain.gobjFrmMdi.mblnEqOIJnDone == DownladStatus.DONE) &&
                                     (clsMain.gobjFrmMdi.mblnEqAlgoOIDone == DownladStatus.NOTDONE
                                     || clsMain.gobjFrmMdi.mblnEqAlgoOIDone == DownladStatus.DONE) &&
                                     (clsMain.gobjFrmMdi.mblnDrvAlgoOIDone == DownladStatus.NOTDONE
                                     || clsMain.gobjFrmMdi.mblnDrvAlgoOIDone == DownladStatus.DONE) &&
                                     (clsMain.gobjFrmMdi.mblnDrvOIDone == DownladStatus.NOTDONE
                                     || clsMain.gobjFrmMdi.mblnDrvOIDone == DownladStatus.DONE) &&
                                     (clsMain.gobjFrmMdi.mblnEqOIDone == DownladStatus.NOTDONE
                                     || clsMain.gobjFrmMdi.mblnEqOIDone == DownladStatus.DONE) &&
                                     (clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone == DownladStatus.NOTDONE
                                     || clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone == DownladStatus.DONE
                                     || clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone == DownladStatus.ERROR) &&
                                     (clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone == DownladStatus.NOTDONE
                                     || clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone == DownladStatus.DONE
                                     || clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone == DownladStatus.ERROR) &&
                                     (clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone == DownladStatus.NOTDONE
                                     || clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone == DownladStatus.DONE
                                     || clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone == DownladStatus.ERROR) &&
                                     (clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone == DownladStatus.NOTDONE
                                     || clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone == DownladStatus.DONE
                                     || clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone == DownladStatus.ERROR)))
                    {

                            // This flag is raised before the map lookup. The wait loop below spins
                            // until it is cleared somewhere outside this method.
                            clsVariables.isSingleOIOrdersUpdate = true;
                            string result = string.Empty;

                            // tag2tagMap is keyed by the active row's OI number converted to
                            // double. Its value is a row key that the lines below pass to
                            // Rows[...] to find the mapped row.
                            if (tag2tagMap.ContainsKey(clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text)))
                            {                                
                                result = tag2tagMap[clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text)];
                                // GetViewRowFromModelRow converts the mapped row's model index to
                                // its displayed index before the cells are read, so the exchange
                                // and instrument are read from that row as it is currently shown.
                                string strTestExc = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[result].Index), fpMainSheet.Columns[ExchangeId].Index].Text;
                                string strTestInstrumentType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[result].Index), fpMainSheet.Columns[Instrument].Index].Text;

                                bool isNse = false;
                                bool isBse = false;
                                bool isDrvNse = false;
                                bool isDrvBse = false;

                                // Exchange and instrument type decide which books to refresh. ALL
                                // sets both equity flags and neither derivative flag. NSE and BSE
                                // split on EQUITY versus anything else; for example, BSE with a
                                // non-EQUITY instrument sets only bseDrv. Any other exchange text
                                // leaves all four flags false.
                                if (strTestExc == "ALL")
                                {
                                    isNse = true;
                                    isBse = true;
                                }
                                else if (strTestExc == "NSE" && strTestInstrumentType == "EQUITY")
                                {
                                    isNse = true;
                                }
                                else if (strTestExc == "NSE" && strTestInstrumentType != "EQUITY")
                                {
                                    isDrvNse = true;
                                }
                                else if (strTestExc == "BSE" && strTestInstrumentType == "EQUITY")
                                {
                                    isBse = true;
                                }
                                else if (strTestExc == "BSE" && strTestInstrumentType != "EQUITY")
                                {
                                    isDrvBse = true;
                                }

                                
                                // The struct carries the four segment flags and the OI number to
                                // the worker thread as its single object argument.
                                OIWiseStruct oisWiseStruct = new OIWiseStruct();
                                oisWiseStruct.nseEqu = isNse;
                                oisWiseStruct.nseDrv = isDrvNse;
                                oisWiseStruct.bseEqu = isBse;
                                oisWiseStruct.bseDrv = isDrvBse;
                                // The OI number is read again from the mapped row, not from the
                                // active row used for the lookup.
                                oisWiseStruct.internalOINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[result].Index), fpMainSheet.Columns[OINumber].Index].Text);

                        // The CSV exports are chosen by the global segment flags, not by the flags
                        // just computed. Either derivative segment produces the DRV_ORDERS and
                        // PENDING_DRV_ORDERS exports, and either equity segment produces ORDERS
                        // and PENDING_ORDERS, each passed this OI number.
                        if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
						{
							clsBALCommon.gobjclsFunction.CreateCSV("DRV_ORDERS", oisWiseStruct.internalOINumber);
							clsBALCommon.gobjclsFunction.CreateCSV("PENDING_DRV_ORDERS", oisWiseStruct.internalOINumber);
						}
                        if (clsVariables.gblnNSE || clsVariables.gblnBSE)
						{
							clsBALCommon.gobjclsFunction.CreateCSV("ORDERS", oisWiseStruct.internalOINumber);
							clsBALCommon.gobjclsFunction.CreateCSV("PENDING_ORDERS", oisWiseStruct.internalOINumber);
						}
                                // tmrReassign is enabled before the worker starts.
                                // UpdateOrdersTradesOIWise receives oisWiseStruct through
                                // ParameterizedThreadStart.
                                tmrReassign.Enabled = true;
                                Thread updateThread = new Thread(new ParameterizedThreadStart(UpdateOrdersTradesOIWise));
                                updateThread.Start(oisWiseStruct);
                                isNse = false;
                                isBse = false;
                        isDrvNse = false;
                        isDrvBse = false;
                        // The UI thread busy-waits here while Application.DoEvents keeps the form
                        // processing messages. The handler therefore returns only after
                        // isSingleOIOrdersUpdate is cleared.
                        while (clsVariables.isSingleOIOrdersUpdate)
                                {
                                    Application.DoEvents();
                                }
                            }


                        }

                       
                    }
                else 
                {
                    try
                    {
                        // This branch is entered when Shift is held with the released key, or when
                        // Shift itself is the key released. In the second case the letter checks
                        // rely on GetKeyState to see that the letter is still down.
                        if (e.Shift || e.KeyCode == Keys.ShiftKey)
                    {
                        // T, P, I, X, A, 1 and 2 are available only to logins with the algo
                        // privilege. The blocks are separate ifs, so more than one can run on a
                        // single key-up.
                        if (clsBALCommon.gobjclsLogin.gbAlgoPrivilege)
                        {
                            // For Shift+T, EnableDisableMenus runs first so that the mnuTWAP and
                            // mnuTWAPModify Enabled flags are refreshed before they are read
                            // below.
                            if (e.KeyCode == Keys.T || clsFunctions.GetKeyState(Strings.Asc('T')) == -127 || clsFunctions.GetKeyState(Strings.Asc('T')) == -128)
                            {
                                EnableDisableMenus();
                                double freeze_OINumber;
                                freeze_OINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Value.ToString());

                                var test_status = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                                // Rows whose OI number converts to 0 do nothing.
                                if (freeze_OINumber != 0)
                                {
                                    //Fill Bound OI field
                                    int is_PARENT;
                                    // A status of SINGLE_FULL routes to modifying the TWAP when
                                    // mnuTWAPModify is enabled. Any other status creates one, but
                                    // only when mnuTWAP is enabled and the row's OIB_STATUS is not
                                    // Reported, DoneForDay, Cancelled or Assigned. The is_PARENT
                                    // output is not read.
                                    string status = clsBALCommon.gobjclsAlgo.AlgoBoundOI(freeze_OINumber, true, out is_PARENT);
                                    if (status != "SINGLE_FULL")
                                    {
                                        if (mnuTWAP.Enabled && test_status != "Reported" && test_status != "DoneForDay" && test_status != "Cancelled" && test_status != "Assigned")
                                        {
                                            AlgoCreater("TWAP");
                                        }
                                    }
                                    else if (mnuTWAPModify.Enabled)
                                    {
                                        AlgoModifyClicked("TWAP");
                                    }
                                }
                            }
                                
                            // Shift+P mirrors Shift+T for POV. Here AlgoBoundOI and the status
                            // read run before the zero check, so the bound-OI call is made even
                            // when the OI number converts to 0.
                            if (e.KeyCode == Keys.P || clsFunctions.GetKeyState(Strings.Asc('P')) == -127 || clsFunctions.GetKeyState(Strings.Asc('P')) == -128)
                            {
                               EnableDisableMenus();
                                double freeze_OINumber;
                                freeze_OINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Value.ToString());
                                //Fill Bound OI field
                                int is_PARENT;
                                string status = clsBALCommon.gobjclsAlgo.AlgoBoundOI(freeze_OINumber, true, out is_PARENT);
                                var test_status = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                                if (freeze_OINumber != 0)
                                {
                                    if (status != "SINGLE_FULL")
                                    {
                                        if (mnuPOV.Enabled && test_status != "Reported" && test_status != "DoneForDay" && test_status != "Cancelled" && test_status != "Assigned")
                                        {
                                            AlgoCreater("POV");
                                        }
                                    }
                                    else if (mnuPOVModify.Enabled)
                                    {
                                        AlgoModifyClicked("POV");
                                    }
                                }
                            }
                                
                            if (e.KeyCode == Keys.I || clsFunctions.GetKeyState(Strings.Asc('I')) == -127 || clsFunctions.GetKeyState(Strings.Asc('I')) == -128)
                            {
                                EnableDisableMenus();
                                double freeze_OINumber;
                                freeze_OINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Value.ToString());
                                var test_status = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                                if (freeze_OINumber != 0)
                                {

                                    //Fill Bound OI field
                                    int is_PARENT;
                                    string status = clsBALCommon.gobjclsAlgo.AlgoBoundOI(freeze_OINumber, true, out is_PARENT);
                                    if (status != "SINGLE_FULL")
                                    {
                                        if (mnuICEBERG.Enabled && test_status != "Reported" && test_status != "DoneForDay" && test_status != "Cancelled" && test_status != "Assigned")
                                        {
                                            AlgoCreater("ICEBERG");
                                        }
                                    }
                                    else if (mnuICEBERGModify.Enabled)
                                    {
                                        AlgoModifyClicked("ICEBERG");
                                    }
                                }
                            }
                                
                            // Shift+X cancels the running algo. Unlike creation, Assigned rows are
                            // allowed here; only Reported, DoneForDay and Cancelled are refused,
                            // and mnuCancelAlgo must be enabled.
                            if (e.KeyCode == Keys.X || clsFunctions.GetKeyState(Strings.Asc('X')) == -127 || clsFunctions.GetKeyState(Strings.Asc('X')) == -128)
                            {
                                EnableDisableMenus();
                                var test_status = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                                // Stop the algo
                                if (mnuCancelAlgo.Enabled && test_status != "Reported" && test_status != "DoneForDay" && test_status != "Cancelled")
                                {
                                    AlgoCancelClicked();
                                }
                            }
                            // Shift+A opens the algo order blotter without checking the row or its
                            // status.
                            if (e.KeyCode == Keys.A || clsFunctions.GetKeyState(Strings.Asc('A')) == -127 || clsFunctions.GetKeyState(Strings.Asc('A')) == -128)
                            {
                                clsMain.gobjFrmMdi.ShowAlgoOrderBlotter();                           

                            }
                            // Shift+1 creates a CASHARB algo only for a multi-selection of exactly
                            // two OIs whose OI cells are both non-empty. bulkSelectedOis holds row
                            // tags and is used as last built; it is not rebuilt here.
                            if (e.KeyCode == Keys.D1 || clsFunctions.GetKeyState(Strings.Asc('1')) == -127 || clsFunctions.GetKeyState(Strings.Asc('1')) == -128)
                            {
                                EnableDisableMenus();
                                if (clsVariables.isBlotterMultiselected && bulkSelectedOis.Count == 2 &&
                                   fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[0]].Index), fpMainSheet.Columns[OINumber].Index].Text != string.Empty &&
                                    fpMainSheet.Cells[fpMainSheet.Rows[bulkSelectedOis[1]].Index, fpMainSheet.Columns[OINumber].Index].Text != string.Empty &&
                                    mnuCASHARB.Enabled)
                                {
                                    AlgoCreater("CASHARB");
                                }
                            }
                            // Shift+2 applies the same two-OI test for ROLLOVER, gated on
                            // mnuROLLOVER.Enabled.
                            if (e.KeyCode == Keys.D2 || clsFunctions.GetKeyState(Strings.Asc('2')) == -127 || clsFunctions.GetKeyState(Strings.Asc('2')) == -128)
                            {
                                EnableDisableMenus();
                                if (clsVariables.isBlotterMultiselected && bulkSelectedOis.Count == 2 &&
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[0]].Index), fpMainSheet.Columns[OINumber].Index].Text != string.Empty &&
                                    fpMainSheet.Cells[fpMainSheet.Rows[bulkSelectedOis[1]].Index, fpMainSheet.Columns[OINumber].Index].Text != string.Empty &&
                                    mnuROLLOVER.Enabled)
                                {
                                    AlgoCreater("ROLLOVER");
                                }
                            }


                        }
                        // Shift+F7 opens the security list for a fresh snapshot. activeFrmLeft
                        // holds this form's Left position during the call and is reset to 0
                        // afterwards.
                        if (e.KeyCode == Keys.F7 || clsFunctions.GetKeyState(118) == -127 || clsFunctions.GetKeyState(118) == -128)
                        {
                            clsBALCommon.gobjclsVariable.activeFrmLeft = this.Left;
                            BlotterSnapShot data = GetBlotterSnapShot();
                            ShowSecurityList(data);
                            clsBALCommon.gobjclsVariable.activeFrmLeft = 0;
                        }
                        // Shift+G generates multiple orders. For a single row, the listed closed
                        // or in-flight statuses, including an empty status, return at once.
                        if (e.KeyCode == Keys.G || clsFunctions.GetKeyState(Strings.Asc('G')) == -127 || clsFunctions.GetKeyState(Strings.Asc('G')) == -128)
                        {
                            var test_status = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                            var source = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Source].Index].Text;
                            int test_dealer = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[DealerId].Index].Text);
                            double test_intOINum;
                            test_intOINum = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text);

                            if (!clsVariables.isBlotterMultiselected)
                            {
                                if (test_status == string.Empty || test_status == "Transit" || test_status == "Assigned"
                                    || test_status == "Reported" || test_status == "Cancelled" || test_status == "SentFulToExch" || test_status == "DoneForDay")
                                {
                                    return;
                                }

                                // Source "3" and source "4" require the row's dealer to equal the
                                // login id, while source "9" allows any dealer. Any other source
                                // does nothing. For example, source 4 with dealer 17 proceeds for
                                // login 17 but not for login 18.
                                if (source == "3" && test_dealer == clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID))
                                {

                                    mnuGenMulOrders_Click(sender, new EventArgs());
                                }
                                else if (source == "9")
                                {
                                    mnuGenMulOrders_Click(sender, new EventArgs());
                                }
                                else if (source == "4" && test_dealer == clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID))
                                {
                                    mnuGenMulOrders_Click(sender, new EventArgs());
                                }
                            }
                            else
                            {
                                // With a multi-selection, the tag list is rebuilt from rows below
                                // NonEmptyRowCount that are both selected and visible, so hidden
                                // selected rows are dropped. For example, three selected rows with
                                // one filtered out give two tags and stay multi-select. If one tag
                                // or none remains, the flag is cleared before the click handler
                                // runs.
                                bulkSelectedOis.Clear();
                                for (int activeRow = 0; activeRow < fpMainSheet.NonEmptyRowCount; activeRow++)
                                {
                                    if (fpMainSheet.IsSelected(activeRow, -1) && fpMainSheet.Rows[activeRow].Visible)
                                    {
                                        bulkSelectedOis.Add(fpMainSheet.Rows[activeRow].Tag.ToString());
                                    }
                                }
                                if (bulkSelectedOis.Count <= 1)
                                {
                                    clsVariables.isBlotterMultiselected = false;
                                }

                                mnuGenMulOrders_Click(sender, new EventArgs());
                            }
                        }
                        // Shift+M modifies the OI and is refused for multi-selections. It reads
                        // the SourceText column and compares it with clsConstantsEnums.Source
                        // entries, whereas Shift+G compares raw codes from the Source column.
                        if (e.KeyCode == Keys.M || clsFunctions.GetKeyState(Strings.Asc('M')) == -127 || clsFunctions.GetKeyState(Strings.Asc('M')) == -128)
                        {
                            if (clsVariables.isBlotterMultiselected)
                            {
                                return;
                            }
                            var test_status = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                            var source = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SourceText].Index].Text;
                            int test_dealer = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[DealerId].Index].Value.ToString());

                            double test_intOINum;
                            test_intOINum = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Value.ToString());
                            // Rows that are empty, CancelReq or DoneForDay are skipped without a
                            // message.
                            if (test_status == string.Empty || test_status == "CancelReq" || test_status == "DoneForDay")
                            {
                                return;
                            }
                            // Rows whose source text matches Source['3'] get a message instead of
                            // a modify.
                            if (source == clsConstantsEnums.Source['3'])
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow(" FIX OI can not be modified", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            // For source '9', the listed working statuses raise IsShiftMPressed
                            // before mnuModifyOI_Click is invoked. Any other status does nothing.
                            if (source == clsConstantsEnums.Source['9'].ToString())
                            {
                                if (test_status == "Dealing" || test_status == "Sliced" || test_status == "PendSubmsn@Exch" || test_status == "SentFulToExch" || test_status == "Reported"
                                    || test_status == "SentToAlgo")
                                {

                                    clsBALCommon.gobjclsVariable.IsShiftMPressed = true;
                                    mnuModifyOI_Click(sender, new EventArgs());
                                }
                            }
                            else if (source == clsConstantsEnums.Source['4'])
                            {
                                // Source '4' rows need user type "H" and a dealer id other than 0
                                // and -1. Otherwise a message refuses the modify.
                                if (clsVariables.gstrUserType == "H" && test_dealer != 0 && test_dealer != -1)
                                {
                                    if (test_status == "Dealing" || test_status == "Sliced" || test_status == "PendSubmsn@Exch" || test_status == "SentFulToExch"
                                        || test_status == "Reported" || test_status == "AmendReq" || test_status == "SentToAlgo" || test_status == "Assigned")
                                    {
                                        //query to check pending reassign or pending cancel request present for the OI:
                                        string strquery = "SELECT count(*) from ORDER_INSTRUCTION where (OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq') and OIB_INT_ORDINSTRUCT_ID=" + test_intOINum;
                                        // The count query runs only for the listed statuses. The
                                        // modify goes ahead only when fewer than one ReassignReq
                                        // or CancelReq row exists for this OI. A null table or a
                                        // table with no rows ends the key-up with no action and no
                                        // message.
                                        DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strquery);
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            if (clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0][0].ToString()) < 1)
                                            {
                                                clsBALCommon.gobjclsVariable.IsShiftMPressed = true;
                                                mnuModifyOI_Click(sender, new EventArgs());
                                            }
                                            else
                                            {
                                                clsBALCommon.gobjclsFunction.MessageBoxShow(" Can not modify because this OI has pending cancellation/reassignment request.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                return;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow(" Can not modify this OI.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                            }
                        }
                        // Shift+C cancels the OI. It uses the same source split as Shift+M, but
                        // Reported also returns early. On every path that reaches a cancel,
                        // MessageBoxShowReturn must return 1 to continue; any other value returns.
                        if (e.KeyCode == Keys.C || clsFunctions.GetKeyState(Strings.Asc('C')) == -127 || clsFunctions.GetKeyState(Strings.Asc('C')) == -128)
                        {
                            var test_status = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                            var source = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SourceText].Index].Text;
                            int test_dealer = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[DealerId].Index].Value.ToString());
                            double test_intOINum;
                            test_intOINum = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Value.ToString());
                            if (test_status == string.Empty || test_status == "CancelReq" || test_status == "DoneForDay" || test_status == "Reported")
                            {
                                return;
                            }
                            if (source == clsConstantsEnums.Source['3'])
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow(" FIX OI can not be cancelled", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if (source == clsConstantsEnums.Source['9'].ToString())
                            {
                                // Source '9' cancellation covers Dealing, Sliced, PendSubmsn@Exch,
                                // SentFulToExch and SentToAlgo. Menus are refreshed just before
                                // mnuCancelOI_Click runs.
                                if (test_status == "Dealing" || test_status == "Sliced" || test_status == "PendSubmsn@Exch" || test_status == "SentFulToExch" || test_status == "SentToAlgo")
                                {
                                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to continue with the cancellation ?", MessageBoxIcon.Question) == 1)
                                    {
                                        EnableDisableMenus();
                                        mnuCancelOI_Click(sender, new EventArgs());
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                            else if (source == clsConstantsEnums.Source['4'])
                            {
                                // Source '4' repeats the user-type and dealer gate, then the same
                                // pending-request count. Confirmation is asked only when the count
                                // is below 1.
                                if (clsVariables.gstrUserType == "H" && test_dealer != 0 && test_dealer != -1)
                                {

                                    if (test_status == "Dealing" || test_status == "Sliced" || test_status == "PendSubmsn@Exch" || test_status == "SentFulToExch" || test_status == "Assigned"
                                        || test_status == "AmendReq" || test_status == "SentToAlgo")
                                    {
                                        //query to check pending reassign or pending cancel request present for the OI:
                                        string strquery = "SELECT count(*) from ORDER_INSTRUCTION where (OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq') and OIB_INT_ORDINSTRUCT_ID=" + test_intOINum;
                                        DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strquery);
                                        if (dt != null && dt.Rows.Count > 0)
                                        {
                                            if (clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0][0].ToString()) < 1)
                                            {
                                                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to continue with the cancellation ?", MessageBoxIcon.Question) == 1)
                                                {
                                                    EnableDisableMenus();
                                                    mnuCancelOI_Click(sender, new EventArgs());
                                                }
                                                else
                                                {
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                clsBALCommon.gobjclsFunction.MessageBoxShow("Can not cancel because this OI has pending cancellation/reassignment request.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                return;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow(" Can not cancel this OI..", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                            }
                        }
                        // Shift+F opens manual fills. The checks run in order: an empty status
                        // returns silently, blocked statuses warn, a source other than "3" warns,
                        // and then a type-H login may fill only rows whose dealer id matches
                        // LoginID when both are compared as strings.
                        if (e.KeyCode == Keys.F || clsFunctions.GetKeyState(Strings.Asc('F')) == -127 || clsFunctions.GetKeyState(Strings.Asc('F')) == -128)
                        {
                            BlotterSnapShot objfptomainsheet = GetBlotterSnapShot();
                            if (objfptomainsheet.Status == string.Empty)
                            {
                                return;
                            }
                            if (objfptomainsheet.Status == "Cancelled" || objfptomainsheet.Status == "ReassignReq" || objfptomainsheet.Status == "Transit" || objfptomainsheet.Status == "Assigned"
                                || objfptomainsheet.Status == "Reported" || objfptomainsheet.Status == "DoneForDay")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Manual Fill is not available for OI in " + objfptomainsheet.Status + " state", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            if (objfptomainsheet.Source != "3")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Manual Fill is  available for FIX OI only", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // This check reads gobjclsLogin.UserType as a char, not
                            // clsVariables.gstrUserType, which Shift+M and Shift+C use.
                            if (clsBALCommon.gobjclsLogin.UserType == 'H' && objfptomainsheet.DealerID.ToString() != clsBALCommon.gobjclsVariable.LoginID)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Manual Fill cannot be done on Assigned OIs " + "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            clsMain.gobjFrmMdi.OpenManualFills(objfptomainsheet);
                        }
                        // Shift+F7 also satisfies this check. This call passes a newly taken
                        // snapshot and leaves activeFrmLeft at the 0 set above.
                        if (e.KeyCode == Keys.F7 || clsFunctions.GetKeyState(118) == -127 || clsFunctions.GetKeyState(118) == -128)
                        {
                            BlotterSnapShot objfptomainsheet = GetBlotterSnapShot();
                            ShowSecurityList(objfptomainsheet);
                        }
                        // Shift+S opens the modify/cancel slice action for a row that has an OI
                        // number. The tag list is cleared and then refilled only while
                        // multi-select is on, so a single-row call reaches the menu handler with
                        // an empty list.
                        if (e.KeyCode == Keys.S || clsFunctions.GetKeyState(Strings.Asc('S')) == -127 || clsFunctions.GetKeyState(Strings.Asc('S')) == -128)
                        {
                            if (fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text != string.Empty)
                            {
                                bulkSelectedOis.Clear();
                                for (int activeRow = 0; activeRow < fpMainSheet.NonEmptyRowCount; activeRow++)
                                {
                                    if (clsVariables.isBlotterMultiselected && fpMainSheet.IsSelected(activeRow, -1) && fpMainSheet.Rows[activeRow].Visible)
                                    {
                                        bulkSelectedOis.Add(fpMainSheet.Rows[activeRow].Tag.ToString());
                                    }
                                }
                                // The item is enabled first because a ToolStripMenuItem raises no
                                // Click from PerformClick while it is disabled.
                                mnuModCancelSlice.Enabled = true;
                                mnuModCancelSlice.PerformClick();
                            }
                        }
                    }

                    // Ctrl+L, or L still held when Ctrl is released, reopens the order-book form.
                    // Any open instance is closed and its reference cleared even when the active
                    // row turns out to have no OI.
                    if (e.Control || e.KeyCode == Keys.ControlKey)
                    {
                        if (e.KeyCode == Keys.L || clsFunctions.GetKeyState(Strings.Asc('L')) == -127 || clsFunctions.GetKeyState(Strings.Asc('L')) == -128)
                        {
                            if (clsMain.gobjFrmMdi.gobjfrmOBDec != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmOBDec.Close();
                                clsMain.gobjFrmMdi.gobjfrmOBDec = null;
                            }
                            // The active row is captured before IncrementalPercentage runs, and
                            // ShowfrmOBDec opens the form for that row.
                            int currentRow = fpMainSheet.ActiveRowIndex;
                            if (fpMainSheet.Cells[currentRow, fpMainSheet.Columns[OINumber].Index].Text == string.Empty)
                            {
                                return;
                            }
                            IncrementalPercentage();

                            ShowfrmOBDec(currentRow);
                        }
                    }
                    // F5 is checked outside both modifier blocks, so it fires with or without
                    // Shift or Ctrl held.
                    if (e.KeyCode == Keys.F5)//pending submission of OI's
                    {
                        clsMain.gobjFrmMdi.ShowPendingTradesSelectionQuery();
                    }
                        
                }

                catch (Exception ex)
                {
                    // Failures in the modifier and F5 handling are logged at HIGH criticality with
                    // a WARNING request type under their own label and are not rethrown.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UICEP, "frmBlotter-key Dwon", string.Empty, ex, string.Empty,
                                                               clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.EXCEPTION, string.Empty, clsConstantsEnums.EnumRequestType.WARNING);
                }
                }

            }
            catch (Exception ex)
            {
                // Failures in the Space, arrow and F12 handling are logged here and swallowed, so
                // no exception from this key-up reaches the grid.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UICEP, "frmBlotter-key UP", string.Empty, ex, string.Empty,
                                                           clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.EXCEPTION, string.Empty, clsConstantsEnums.EnumRequestType.WARNING);
            }
        }
    }
}
