/*
 * Runs the previous-trades window's lifecycle and its convert-to-delivery flow. A background
 * worker loads buy trades, sell trades or both through a client query object. Its completion
 * handler either reports that no data was found or shows the form, binds the grids and selects the
 * first row of a grid that has rows. That selection sets the BuySpreadSelected/SellSpreadSelected
 * pair, which decides which grid the convert button reads. Conversion then runs in two stages:
 * MarktoDelivery checks the selected row and fills the target-product combo, and
 * SendMultipleProductConversion sends each selected row through the trade-modify form. For some
 * users it waits in a message loop until SendMulProdConvReqPasstoTrdMod records the response.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmPreviousTrades : Form
    {
        /// <summary>
        /// Gives the buy grid priority: if it has any non-empty row, that grid is focused and its
        /// first row is selected. The sell grid gets the same treatment only when the buy grid is
        /// empty. If both grids are empty, neither flag is changed, so the earlier values stay.
        /// </summary>
        public void SelectSpreadRow()
        {
            try
            {
                if (fpSpreadBuy_Sheet1.NonEmptyRowCount > 0)
                {
                    BuySpreadSelected = true;
                    SellSpreadSelected = false;
                    fpSpreadBuy.Focus();
                    // Selects one row, row 0, across every column, so the IsSelected(i, 1) test in
                    // MarktoDelivery counts it as picked.
                    fpSpreadBuy_Sheet1.AddSelection(0, 0, 1, fpSpreadBuy_Sheet1.Columns.Count);
                }
                else if (fpSpreadSell_Sheet1.NonEmptyRowCount > 0)
                {
                    if (fpSpreadSell_Sheet1.NonEmptyRowCount > 0) fpSpreadSell.Focus(); 
                    fpSpreadSell_Sheet1.AddSelection(0, 0, 1, fpSpreadSell_Sheet1.Columns.Count);
                    BuySpreadSelected = false;
                    SellSpreadSelected = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILAYER, "SelectSpreadRow", "Exception", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.LOG_BLACK, "", clsConstantsEnums.EnumRequestType.NONE);

            }
        }

        private void frmPreviousTrades_Activated(object sender, EventArgs e)
        {
            // Records this form as the shared active form each time it is activated, so code that
            // reads ActiveForm finds this window.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        private void frmPreviousTrades_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Unsubscribes from the order-update events so a closed form no longer receives
                // UpdateForm or UpdateSelForm callbacks.
                DbUpdate.UpdatedOrders -= UpdateForm;
                DbUpdate.UpdatedSelOrders -= UpdateSelForm;

                if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades) clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades = false;

                // A trade-modify window that is still open is closed along with this form; the
                // IsDisposed check avoids calling Close on a form that is already torn down.
                if (clsMain.gobjFrmMdi.gobjfrmTrdModify != null && !clsMain.gobjFrmMdi.gobjfrmTrdModify.IsDisposed)
                    clsMain.gobjFrmMdi.gobjfrmTrdModify.Close();

                clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Clears the parent's reference after release, so code that tests
                // gobjfrmPreviousTrades for null, as SendMultipleProductConversion does, treats
                // the window as gone.
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILAYER,
                    "frmPreviousTrades_FormClosing", string.Empty, ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.LOG_BLACK, string.Empty,
                    clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread and touches only the query object, never controls.
        /// The argument must be a clsClientQueries; any other type throws here and is logged. A
        /// BuySellInd of "BUY" or "SELL" loads only that side, and any other value loads both
        /// sides, buy first and then sell.
        /// </summary>
        private void bwprevioustrades_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILAYER, "bwPreviousTrades",
                    " In bwprevioustrades_DoWork " + DateTime.Now);
                // Kept in a field because RunWorkerCompleted reads its DtBuyPendTrade and
                // DtSellPendTrade tables afterwards.
                mobjQuery = (clsClientQueries)e.Argument;
                mobjQuery.GetPartQueries();
                if (mobjQuery.BuySellInd == "BUY") mobjQuery.ShowResultsPreviousTrades(mobjQuery.BuySellInd);
                else if (mobjQuery.BuySellInd == "SELL") mobjQuery.ShowResultsPreviousTrades(mobjQuery.BuySellInd);
                else
                {
                    mobjQuery.ShowResultsPreviousTrades("BUY");
                    mobjQuery.ShowResultsPreviousTrades("SELL");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILAYER,
                    "bwprevioustrades_DoWork", "bwprevioustrades_DoWork", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.LOG_BLACK, string.Empty,
                    clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Runs back on the UI thread after DoWork has finished. When both result tables are empty,
        /// it reports no data and returns before showing anything. Otherwise it shows and fills the
        /// form held by the MDI parent, then closes the client query form if one is open.
        /// </summary>
        private void bwprevioustrades_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // No data is reported only when both sides are empty; one non-empty side is enough
                // to show the window.
                if (mobjQuery.DtBuyPendTrade.Rows.Count == 0 && mobjQuery.DtSellPendTrade.Rows.Count == 0)
                {
                    btnRefresh.Enabled = true;
                    bool ShowCaptionFlag = false;
                    // An open client query form receives the no-data message; without one, the
                    // message goes to this form's error label.
                    if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                    {
                        clsMain.gobjFrmMdi._objfrmClientQuery.ShowPartQryResult(ShowCaptionFlag, clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"));
                    }
                    else
                    {
                        lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG");
                        if (!btnRefresh.Enabled)
                        {
                            pnlButtons.Enabled = true;
                            fpSpreadBuy.Enabled = true;
                            fpSpreadSell.Enabled = true;
                            this.DisplayFormCaption();
                        }
                    }
                    return;
                }

                // Setting Owner to the MDI parent before Show keeps this form above its owner, and
                // turning off ShowInTaskbar means it adds no taskbar button.
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Show();
                // Order matters here: the tables are bound first, and SelectSpreadRow runs last
                // because it picks a grid by NonEmptyRowCount, so the rows must already be in
                // place.
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.BindDatatableToDatasource();
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.ShowPreviousTrades();
                clsMain.gobjFrmMdi.gobjfrmPreviousTrades.SelectSpreadRow();
                if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                    clsMain.gobjFrmMdi._objfrmClientQuery.Close();
                if (!btnRefresh.Enabled)
                {
                    pnlButtons.Enabled = true;
                    fpSpreadBuy.Enabled = true;
                    fpSpreadSell.Enabled = true;
                    DisplayFormCaption();
                }
                Focus();
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILAYER,
                    "bwprevioustrades_RunWorkerCompleted", "bwprevioustrades_RunWorkerCompleted", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.LOG_BLACK, string.Empty,
                    clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Resets the conversion flags and blocks speedex operator users whose
        /// gstrConvertToDelivery is "N". It then closes any open trade-modify window and runs
        /// MarktoDelivery on the grid marked active. The convert button is disabled when
        /// MarktoDelivery returns true or when neither grid flag is set; a false return leaves the
        /// button enabled so the user can try again.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                clsVariables.MarktoDelivery = true;
                clsVariables.ClientTypeCorrection = false;
                clsVariables.ClientCodeCorrection = false;

                if ((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) && (clsVariables.gstrConvertToDelivery == "N"))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to Convert to Delivery", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (clsMain.gobjFrmMdi.gobjfrmTrdModify != null && !clsMain.gobjFrmMdi.gobjfrmTrdModify.IsDisposed)
                    clsMain.gobjFrmMdi.gobjfrmTrdModify.Close();

                if (BuySpreadSelected)
                {
                    if (!MarktoDelivery("B", fpSpreadBuy_Sheet1))
                        return;
                }
                else if (SellSpreadSelected)
                {
                    if (!MarktoDelivery("S", fpSpreadSell_Sheet1))
                        return;
                }
                btnConvert.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILAYER, "btnConvert_Click", "btnConvert_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.LOG_BLACK, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Validates the selection in sheet and prepares the product-conversion panel. It returns
        /// false when no row is active, when a second qualifying row is selected, or when no target
        /// product remains. It returns true when the panel is ready, when no qualifying row exists
        /// (the panel is then hidden), or after a logged exception. The click handler passes "B" or
        /// "S" as buySell.
        /// </summary>
        public bool MarktoDelivery(string buySell, SheetView sheet)
        {
            string strECNID = string.Empty;
            string strProduct = string.Empty;
            string strInstrument = string.Empty;
            string strCliId = string.Empty;
            string mstrInstrument = string.Empty;

            string strClientID = string.Empty;
            string strSelInstrument = string.Empty;
            bool bIsCancel = false;

            try
            {
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = "Select a Record to Modify ";
                    return bIsCancel;
                }
                clsVariables.ModCan = 3;
                mHandInst = "0";
                int j = 0;
                // Only rows selected in column 1 with a non-empty exchange-id cell count toward j.
                // A second such row stops the method with a message, which enforces a single row
                // per conversion.
                for (int i = 0; i < sheet.Rows.Count; i++)
                {
                    if (sheet.IsSelected(i, 1))
                    {
                        if (Convert.ToString(sheet.Cells[i, sheet.Columns[colTrdORD_EXCH_ID].Index].Value) != string.Empty)
                        {
                            mstrInstrument = string.Empty;
                            strProduct = sheet.Cells[i, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString();
                            strInstrument = sheet.Cells[i, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                            strClientID = sheet.Cells[i, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value.ToString();

                            j = j + 1;
                            if (j > 1)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Please select only single row for conversion.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return bIsCancel;
                            }

                            // mstrInstrument holds the counted row's product id, not its
                            // instrument; it is later compared with "COVER" and removed from the
                            // target list.
                            if (mstrInstrument == string.Empty)
                                mstrInstrument = strProduct;
                            else if (mstrInstrument != strProduct)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Multiple Product Conversion is allowed for same Product only", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return bIsCancel;
                            }

                            if (strCliId == string.Empty)
                                strCliId = strClientID;
                            else if (strCliId != strClientID)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Multiple Product Conversion is allowed for same Client only", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return bIsCancel;
                            }
                            if (strSelInstrument == string.Empty)
                                strSelInstrument = strInstrument;
                            else if (strSelInstrument != strInstrument)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Multiple Product Conversion is allowed for same Instrument only", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return bIsCancel;
                            }
                        }
                    }
                }

                if (j > 0)
                {
                    // A COVER product only triggers an informational message; the method still
                    // goes on to build the target list.
                    if (mstrInstrument == "COVER")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(mstrInstrument + " Product can be converted from open position window", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // The exchange id and client id used for the privilege lookup are read from
                    // the active row.
                    string strExcID = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
                    string strClientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value.ToString();

                    IncDecHeight(true);
                    pnlProdConversion.Visible = true;
                    if (mstrInstrument != string.Empty)
                    {
                        // A client whose type lookup returns "NR" gets privileges built from the
                        // instrument's segment, the exchange and the side. Every other client gets
                        // privileges keyed by client id. In both cases PopulateProduct refills
                        // cboToProduct by ref.
                        string SubCliType = clsBALCommon.gobjclsFunction.GetClientType(strClientId);
                        if (SubCliType == "NR")
                        {
                            ProductPrivilage productPrvlg = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI(clsBALCommon.gobjclsVariable.GetSegment[strInstrument], strExcID, buySell);
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboToProduct, productPrvlg, strInstrument, buySell, strExcID, SubCliType);
                        }
                        else
                        {
                            ProductPrivilage productPrvlg = clsBALCommon.gobjclsFunction.InitializeProductPriv(strClientID);
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboToProduct, productPrvlg, strInstrument, buySell, strExcID, string.Empty);
                        }

                        // The row's current product is removed so a trade is not converted to the
                        // product it already has. For example, a MARGIN row offered [MARGIN, CASH]
                        // is left with only CASH, which is then selected.
                        if ((cboToProduct.Items.Contains(mstrInstrument)))
                        {
                            cboToProduct.Items.Remove(mstrInstrument);
                            if (cboToProduct.Items.Count > 0)
                                cboToProduct.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        InitialiseSubCliTypeArray();
                        if (mstrInstrument != string.Empty)
                        {
                            cboToProduct.Items.Clear();
                            for (int iLoop = 1; iLoop < clsBALCommon.gobjclsVariable.ClientTypeName.Count; iLoop++)
                            {
                                if (clsBALCommon.gobjclsVariable.ClientTypeName[iLoop] != mstrInstrument)
                                    cboToProduct.Items.Add(clsBALCommon.gobjclsVariable.ClientTypeName[iLoop]);
                            }
                        }
                    }

                    // ENCASH and PLEDGE-SELL are never offered as targets, whatever the privileges
                    // allow.
                    if (cboToProduct.Items.Contains("ENCASH"))
                        cboToProduct.Items.Remove("ENCASH");

                    if (cboToProduct.Items.Contains("PLEDGE-SELL"))
                        cboToProduct.Items.Remove("PLEDGE-SELL");

                    if (cboToProduct.Items.Count > 0)
                        cboToProduct.SelectedIndex = 0;

                    // An empty list cancels through btnCancel_Click and returns false, so the
                    // click handler leaves the convert button enabled.
                    if (cboToProduct.Items.Count <= 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No product available for conversion.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        btnCancel_Click(this, new EventArgs());
                        return bIsCancel;
                    }
                    // True means the panel is ready; the actual sending happens later in
                    // SendMultipleProductConversion, which uses cboToProduct.Text.
                    bIsCancel = true;
                    return bIsCancel;
                }
                else
                {
                    // With no qualifying row, the panel is hidden and the combo cleared, and the
                    // true return still lets the click handler disable the convert button.
                    pnlProdConversion.Visible = false;
                    cboToProduct.Items.Clear();
                    bIsCancel = true;
                    return bIsCancel;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILAYER, "MarktoDelivery", "MarktoDelivery", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.LOG_BLACK, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
            return true;
        }

        /// <summary>
        /// Fills the first nine slots of SubCliType in a fixed order, so the array must already
        /// hold at least nine elements or the write to index 8 throws.
        /// </summary>
        private void InitialiseSubCliTypeArray()
        {
            SubCliType[0] = "BANK";
            SubCliType[1] = "DFI";
            SubCliType[2] = "FII";
            SubCliType[3] = "MF";
            SubCliType[4] = "INS";
            SubCliType[5] = "CLIENT";
            SubCliType[6] = "NRI";
            SubCliType[7] = "OWN";
            SubCliType[8] = "NPS";
        }

        /// <summary>
        /// Walks the first NonEmptyRowCount rows, and for each row selected in column 1 it checks
        /// the product rules, the client and the modify status. It then loads a snapshot into the
        /// trade-modify form and sends a conversion to cboToProduct.Text. A rule failure returns at
        /// once, leaving later rows unsent and skipping the clean-up at the end. A row not in
        /// confirmed status is skipped with a message, and the loop goes on.
        /// </summary>
        private void SendMultipleProductConversion(string buySell, SheetView sheet)
        {
            string strClientID;
            string strClientName = string.Empty;
            try
            {
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = "Select a Record to Modify ";
                    return;
                }
                clsVariables.ModCan = 3;
                mHandInst = "0";

                for (int iLoop = 0; iLoop < sheet.NonEmptyRowCount; iLoop++)
                {
                    if (sheet.IsSelected(iLoop, 1))
                    {
                        string strInstrument = sheet.Cells[iLoop, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                        string strExcID = sheet.Cells[iLoop, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
                        strClientID = sheet.Cells[iLoop, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value.ToString();

                        // EQUITY rows may convert only from MARGIN, INTRADAY, E-MARGIN or CASH; a
                        // CASH row passes, while a COVER row stops the whole run.
                        if (strInstrument == "EQUITY")
                        {
                            if (sheet.Cells[iLoop, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString() != "MARGIN" &&
                                sheet.Cells[iLoop, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString() != "INTRADAY" &&
                                sheet.Cells[iLoop, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString() != "E-MARGIN" &&
                                sheet.Cells[iLoop, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString() != "CASH")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Only MARGIN/INTRADAY/E-MARGIN/CASH can be converted to Delivery", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        // Non-EQUITY rows must be INTRADAY or MARGIN, and any other product ends
                        // the run with a message on the error label.
                        if (sheet.Cells[iLoop, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString() != "EQUITY")
                        {
                            if (sheet.Cells[iLoop, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString() != "INTRADAY" &&
                                sheet.Cells[iLoop, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString() != "MARGIN")
                            {
                                lblErrMsg.Visible = true;
                                lblErrMsg.Text = "Only Intra-Day trade can be converted for Derivatives";
                                return;
                            }

                            if (sheet.Cells[iLoop, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString() == "ENCASH" ||
                                sheet.Cells[iLoop, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString() == "COVER")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Mark to Delivery not allowed for ENCASH/COVER", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                clsVariables.MarktoDelivery = false;
                                return;
                            }
                        }

                        // Client_Validation fills strClientName by ref, and a client that fails
                        // validation ends the run with an error label.
                        if (!clsBALCommon.gobjclsValidation.Client_Validation(strClientID, string.Empty, ref strClientName))
                        {
                            lblErrMsg.Visible = true;
                            lblErrMsg.Text = "Delivery Not Allowed For This Client";
                            return;
                        }
                        clsVariables.PreviousTradesRemoteClient = clsBALCommon.gobjclsVariable.RemoteClientStatus;

                        if (!CheckModCanStatusforMultipleProdConversion(sheet, iLoop))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Trades with confirmed status only can be modified", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            continue;
                        }
                        // The snapshot built from this row is handed to the trade-modify form
                        // together with its product, serial number and security id, so that form
                        // sends the request for this particular trade.
                        prevTrdSnapShotobj = new PreviousTradesSnapShot();
                        prevTrdSnapShotobj = setPrevTrdSnapshotValuesForMultipleProductConversion(buySell, sheet, iLoop);

                        showTrdModifyForMultipleProdConversion();
                        clsMain.gobjFrmMdi.gobjfrmTrdModify.SnapShot(prevTrdSnapShotobj);
                        clsMain.gobjFrmMdi.gobjfrmTrdModify.SetNewSettlerForMktToDelivery(prevTrdSnapShotobj.TrdProductId);
                        clsMain.gobjFrmMdi.gobjfrmTrdModify.SetSerialNo(prevTrdSnapShotobj.TrdSerialNo);
                        clsMain.gobjFrmMdi.gobjfrmTrdModify.SetSecId(GetSecurityIdForMultipleProdConversion(iLoop));

                        // gintCalledforProdConversion guards the subscription: events are
                        // subscribed once, and setting the flag to 1 stops later rows and later
                        // runs from subscribing again.
                        if (clsVariables.gintCalledforProdConversion == 0)
                        {
                            clsMain.gobjFrmMdi.gobjfrmTrdModify.SubscribeEvents();
                            clsVariables.gintCalledforProdConversion = 1;
                        }
                        // The trade-modify form is hidden because it serves here only as the
                        // sender of the requests.
                        clsMain.gobjFrmMdi.gobjfrmTrdModify.Hide();                      
                        // Speedex operators, and type 'T' users with gbRemoteFlag set, first send
                        // a trade-modify request and wait for its response before sending the
                        // product request. Other users go straight to the remote-client delivery
                        // request.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || ((clsBALCommon.gobjclsLogin.UserType == 'T') && (clsVariables.gbRemoteFlag)))
                        {
                            // Both flags are cleared before sending, so the loop below waits for
                            // this row's response. The loop pumps window messages with DoEvents
                            // until SendMulProdConvReqPasstoTrdMod sets
                            // gbMultipleProdConversionCalled.
                            clsVariables.gbMultipleProdConversionCalled = false;
                            clsVariables.gbErrorReceived = false;
                            clsMain.gobjFrmMdi.gobjfrmTrdModify.SendTrdModReq();
                            while (clsVariables.gbMultipleProdConversionCalled == false)
                            {
                                Application.DoEvents();
                            }
                            // The loop exits only once gbMultipleProdConversionCalled is true, so
                            // the follow-up request depends on gbErrorReceived staying false.
                            // tradeModifyResp is the response stored by
                            // SendMulProdConvReqPasstoTrdMod.
                            if (clsVariables.gbMultipleProdConversionCalled && !clsVariables.gbErrorReceived)
                                clsMain.gobjFrmMdi.gobjfrmTrdModify.MulProdReqOws(tradeModifyResp, cboToProduct.Text);
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmTrdModify.Send_DELIVERY_REQ_REMCLI_FOR_NORBENO_MultipleProdConversion(cboToProduct.Text);
                        }                       
                    }
                }
                // This clean-up runs only when the loop finished without an early return; it
                // re-enables the form's controls, hides the panel and empties the combo.
                if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
                    pnlProdConversion.Visible = false;
                    cboToProduct.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILAYER, "SendMultipleProductConversion", "SendMultipleProductConversion", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.LOG_BLACK, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Receives the trade-modify response for the wait loop in SendMultipleProductConversion.
        /// The response is stored before gbMultipleProdConversionCalled is set, so once the loop is
        /// released it reads this new response. gbErrorReceived is cleared here as well, which lets
        /// MulProdReqOws go ahead.
        /// </summary>
        public void SendMulProdConvReqPasstoTrdMod(TRD_MOD_RESP tradeModifyResp1)
        {
            try
            {
                tradeModifyResp = tradeModifyResp1;
                clsVariables.gbMultipleProdConversionCalled = true;
                clsVariables.gbErrorReceived = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILAYER, "SendMulProdConvReq", "SendMulProdConvReq", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.LOG_BLACK, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
    }
}
