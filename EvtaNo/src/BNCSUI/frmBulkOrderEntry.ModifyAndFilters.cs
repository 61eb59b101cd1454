/*
 * Handles the modify button, a one-shot timer tick and the filter and sort controls of the bulk
 * order grid fpsBulkOrder_Sheet1. Modify reads the grid's active row and opens an entry form
 * through clsMain.gobjFrmMdi: the equity form, the derivative form or the spread form. It puts
 * that form in modify mode and fills it from the row. The exchange, segment and buy/sell combos
 * clear all ticks, reload rows with Populate_Offline from the current combo texts, sort by client
 * ID or by column 6 and call SetColor. The tick handler sets _goAdd or _goModify depending on
 * IsAddPressedOnBulkOrder and IsModifyPressedOnBulkOrder; the modify button sets the latter.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;

using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsOrderEntry;
using static RaldeVia.MiraVex.clsBALCommon;
using EnumOrderMode = RaldeVia.MiraVex.clsOrderEntry.EnumOrderMode;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens an order entry form in modify mode for the grid's active row, in two passes. First
        /// it picks a segment code and calls ShowOrderEntry so the right form is loaded and marked
        /// IsBulkOrderEntry. Then it looks up the row's token again to choose which form gets
        /// orderMode Modify and the row's values. It relies on this column layout: 1 exchange, 2
        /// side (B or S), 5 exchange token, 6 symbol, 7 sec, 8 spread token and 9 leg info. Any
        /// exception, such as ToString on a null cell, ends the method and is only logged.
        /// </summary>
        private void btnOrdModify_Click(object sender, EventArgs e)
        {
            string _exchange = string.Empty, _ExchToken = string.Empty, _LegStr = string.Empty,
                        _sec = string.Empty, _symbol = string.Empty, _ExchTokenSS = string.Empty, _LegInfo = string.Empty, _side = string.Empty;
            int _serialNo = 0;

            try
            {
                // Set before the empty-grid check, so the flag is true even when the method
                // returns at once; tmr_portfolio_LTP_Tick reads it to decide whether to set
                // _goModify.
                IsModifyPressedOnBulkOrder = true;
                if (fpsBulkOrder_Sheet1.NonEmptyRowCount <= 0)
                {
                    return;
                }

                int ln_rowCount = 0;
                // ActiveRowIndex is the row with focus, not a ticked row. IndexOfRowToBeModified
                // keeps it on the form, and later blocks read ActiveRowIndex again rather than
                // ln_rowCount.
                ln_rowCount = fpsBulkOrder_Sheet1.ActiveRowIndex;
                IndexOfRowToBeModified = ln_rowCount;
                string _Segment = string.Empty;
                // Column 5 is the exchange token, the key used for GetSegment, coll_FUTURES and
                // coll_OPTIONS below.
                _ExchToken = fpsBulkOrder_Sheet1.Cells[ln_rowCount, 5].Value.ToString();

                // For EQUITY the equity form is opened with the exchange text from column 1 and an
                // empty token. A side of B gives Buy, and any other value gives Sell.
                if (cboSegment.Text == "EQUITY")
                {
                    _Segment = "E";
                    if (fpsBulkOrder_Sheet1.Cells[ln_rowCount, 2].Value.ToString() == "B")
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString(), "", frmMDI.EnumLoadUnload.Load, EnumOrderSide.Buy);
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString(), "", frmMDI.EnumLoadUnload.Load, EnumOrderSide.Sell);
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.IsBulkOrderEntry = true;
                }
                // Derivative and currency each choose between the spread form, when the market
                // type is SS, and the single-leg derivative form. Derivative uses code D and
                // currency uses code F, but both set IsBulkOrderEntry on gobjfrmOrderEntryDrv.
                if (cboSegment.Text == "DERIVATIVE")
                {
                    // For SS the spread form is opened by the exchange combo text and the token,
                    // with BSP for side B and SSP for side S. A side that is neither skips
                    // ShowOrderEntry, but IsBulkOrderEntry is still set on
                    // gobjfrmSpreadOrderEntry.
                    if (cboMktType.Text == "SS")
                    {
                        _Segment = "SS";
                        _ExchToken = fpsBulkOrder_Sheet1.Cells[ln_rowCount, 5].Value.ToString();
                        _side = fpsBulkOrder_Sheet1.Cells[ln_rowCount, 2].Value.ToString();
                        if (_side == "B")
                        {
                            clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, cboExchange.Text, _ExchToken,
                            frmMDI.EnumLoadUnload.Load, EnumOrderSide.BSP);
                        }
                        else if (_side == "S")
                        {
                            clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, cboExchange.Text, _ExchToken,
                            frmMDI.EnumLoadUnload.Load, EnumOrderSide.SSP);
                        }
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.IsBulkOrderEntry = true;
                    }
                    else
                    {
                        _Segment = "D";
                        if (fpsBulkOrder_Sheet1.Cells[ln_rowCount, 2].Value.ToString() == "B")
                        {
                            clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString(), "", frmMDI.EnumLoadUnload.Load, EnumOrderSide.Buy);
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString(), "", frmMDI.EnumLoadUnload.Load, EnumOrderSide.Sell);
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.IsBulkOrderEntry = true;
                    }
                }
                else if (cboSegment.Text == "CURRENCY")
                {
                    if (cboMktType.Text == "SS")
                    {
                        // Same spread path as the derivative SS case; currency differs only in its
                        // single-leg branch, which uses code F.
                        _Segment = "SS";
                        _ExchToken = fpsBulkOrder_Sheet1.Cells[ln_rowCount, 5].Value.ToString();
                        _side = fpsBulkOrder_Sheet1.Cells[ln_rowCount, 2].Value.ToString();
                        if (_side == "B")
                        {
                            clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, cboExchange.Text, _ExchToken,
                            frmMDI.EnumLoadUnload.Load, EnumOrderSide.BSP);
                        }
                        else if (_side == "S")
                        {
                            clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, cboExchange.Text, _ExchToken,
                            frmMDI.EnumLoadUnload.Load, EnumOrderSide.SSP);
                        }
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.IsBulkOrderEntry = true;
                    }
                    else
                    {
                        _Segment = "F";
                        if (fpsBulkOrder_Sheet1.Cells[ln_rowCount, 2].Value.ToString() == "B")
                        {
                            clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString(), "", frmMDI.EnumLoadUnload.Load, EnumOrderSide.Buy);
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString(), "", frmMDI.EnumLoadUnload.Load, EnumOrderSide.Sell);
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.IsBulkOrderEntry = true;
                    }
                }
                else if (clsBALCommon.gobjclsVariable.GetSegment[_ExchToken] == "E")
                {
                    // Reached when the segment combo is neither DERIVATIVE nor CURRENCY. Here the
                    // segment comes from the token's GetSegment entry: E opens the equity form, F
                    // opens the derivative form with code F, and any other value falls through to
                    // code D.
                    _Segment = "E";
                    if (fpsBulkOrder_Sheet1.Cells[ln_rowCount, 2].Value.ToString() == "B")
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString(), "", frmMDI.EnumLoadUnload.Load, EnumOrderSide.Buy);
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString(), "", frmMDI.EnumLoadUnload.Load, EnumOrderSide.Sell);
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.IsBulkOrderEntry = true;
                }
                else if (clsBALCommon.gobjclsVariable.GetSegment[_ExchToken] == "F")
                {
                    _Segment = "F";
                    if (fpsBulkOrder_Sheet1.Cells[ln_rowCount, 2].Value.ToString() == "B")
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString(), "", frmMDI.EnumLoadUnload.Load, EnumOrderSide.Buy);
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString(), "", frmMDI.EnumLoadUnload.Load, EnumOrderSide.Sell);
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.IsBulkOrderEntry = true;
                }
                else
                {
                    // Any GetSegment value other than E or F ends here, so the derivative form is
                    // the default.
                    _Segment = "D";
                    if (fpsBulkOrder_Sheet1.Cells[ln_rowCount, 2].Value.ToString() == "B")
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString(), "", frmMDI.EnumLoadUnload.Load, EnumOrderSide.Buy);
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry(_Segment, fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString(), "", frmMDI.EnumLoadUnload.Load, EnumOrderSide.Sell);
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.IsBulkOrderEntry = true;
                }

                // Row values are read after the form is shown. _ExchToken is reread from column 5,
                // so the second pass always uses the row's own token.
                _exchange = fpsBulkOrder_Sheet1.Cells[ln_rowCount, 1].Value.ToString();
                // frmBulkOrderEntry_SRNO is the serial number column. ConvertToInt turns its text
                // into the number that AssignValuesToOrderSnapshot receives.
                _serialNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpsBulkOrder_Sheet1.Cells[ln_rowCount, frmBulkOrderEntry_SRNO].Value.ToString());
                _ExchToken = fpsBulkOrder_Sheet1.Cells[ln_rowCount, 5].Value.ToString();
                _sec = fpsBulkOrder_Sheet1.Cells[ln_rowCount, 7].Value.ToString();
                _symbol = fpsBulkOrder_Sheet1.Cells[ln_rowCount, 6].Value.ToString();
                _ExchTokenSS = fpsBulkOrder_Sheet1.Cells[ln_rowCount, 8].Value.ToString();
                _LegInfo = fpsBulkOrder_Sheet1.Cells[ln_rowCount, 9].Value.ToString();

                // ordSnapshotAdd carries the row to SetPFcontrol or SetDrvcontrol. The spread path
                // never fills or passes it.
                RaldeVia.MiraVex.clsVariables.StrutForBulkAddOrdentry ordSnapshotAdd = new RaldeVia.MiraVex.clsVariables.StrutForBulkAddOrdentry();
                // Second pass: a GetSegment entry of E fills the equity form. Otherwise a token
                // found in coll_FUTURES or coll_OPTIONS, and then every other token, go on to the
                // leg type check.
                if (clsBALCommon.gobjclsVariable.GetSegment[_ExchToken] == "E")
                {
                    // Modify mode is set on the form's order object first, then the snapshot fills
                    // the form. The spread token and leg info arguments are passed as empty
                    // strings.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = EnumOrderMode.Modify;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(AssignValuesToOrderSnapshot(
                    _serialNo, _exchange, _ExchToken, _symbol, _sec, string.Empty, string.Empty));

                    // The top of the method already returned when this count was zero or less, so
                    // on this path the block always runs.
                    if (fpsBulkOrder_Sheet1.NonEmptyRowCount > 0)
                    {
                        ordSnapshotAdd.Exchange = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 1].Value.ToString();
                        ordSnapshotAdd.serialno = clsBALCommon.gobjclsFunction.ConvertToInt(fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_SRNO].Value.ToString());
                        ordSnapshotAdd.instrument = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 5].Value.ToString();
                        // Column 7 is written to _sec while secId takes column 6, the same cells
                        // read earlier into _sec and _symbol.
                        _sec = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 7].Value.ToString();
                        ordSnapshotAdd.secId = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 6].Value.ToString();
                        ordSnapshotAdd.mktprice = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_Price].Value.ToString();
                        ordSnapshotAdd.buySell = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 2].Value.ToString();

                        ordSnapshotAdd.procli = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_Pro_Client].Value.ToString();
                        ordSnapshotAdd.clientid = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_ClientID].Value.ToString();
                        ordSnapshotAdd.settler = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_Settler].Value.ToString();
                        ordSnapshotAdd.qty = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_OrderQty].Value.ToString();
                        ordSnapshotAdd.discQty = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_DiscQty].Value.ToString();
                        // The market protection cell may be empty. Calling ToString on a null
                        // Value would throw, so an empty cell becomes the text 0.
                        if (fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_MProt].Value != null)
                        {
                            ordSnapshotAdd.mProt = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_MProt].Value.ToString();
                        }
                        else
                        {
                            ordSnapshotAdd.mProt = "0";
                        }
                        // After SetPFcontrol the equity form is shown, and the derivative form is
                        // hidden if it exists, so it does not stay visible beside it.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.SetPFcontrol(ordSnapshotAdd, clsConstantsEnums.BulkOrderOperationType.Modify);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Hide();
                        }
                    }
                }

                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[_ExchToken.Trim()] ||
                    clsBALCommon.gobjclsVariable.coll_OPTIONS[_ExchToken.Trim()])
                {
                    // Reached when GetSegment is not E and the trimmed token is in coll_FUTURES or
                    // coll_OPTIONS; GetSegment itself is keyed with the untrimmed token.
                    _LegStr = fpsBulkOrder_Sheet1.Cells[ln_rowCount, frmBulkOrderEntry_LegType].Value.ToString();
                    // A leg type of BSP or SSP marks a two-leg row. The spread form gets the row
                    // with the spread token from column 8 and the leg info from column 9, and
                    // ordSnapshotAdd is left unfilled.
                    if (_LegStr == "BSP" || _LegStr == "SSP")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.orderMode = EnumOrderMode.Modify;
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.PopulateOrderData(AssignValuesToOrderSnapshot(
                                                                                     _serialNo, _exchange, _ExchToken, _symbol, _sec,
                                                                                     _ExchTokenSS, _LegInfo));
                    }
                    else
                    {
                        // Single-leg derivative row: the same snapshot fields as the equity path
                        // are copied, except discQty and mProt.
                        ordSnapshotAdd.Exchange = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 1].Value.ToString();
                        ordSnapshotAdd.serialno = clsBALCommon.gobjclsFunction.ConvertToInt(fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_SRNO].Value.ToString());
                        ordSnapshotAdd.instrument = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 5].Value.ToString();
                        _sec = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 7].Value.ToString();
                        ordSnapshotAdd.secId = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 6].Value.ToString();
                        ordSnapshotAdd.mktprice = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_Price].Value.ToString();
                        ordSnapshotAdd.buySell = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 2].Value.ToString();
                        ordSnapshotAdd.procli = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_Pro_Client].Value.ToString();
                        ordSnapshotAdd.clientid = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_ClientID].Value.ToString();
                        ordSnapshotAdd.settler = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_Settler].Value.ToString();
                        ordSnapshotAdd.qty = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_OrderQty].Value.ToString();

                        // The order is mode first, then PopulateOrderData with the row snapshot,
                        // then SetDrvcontrol with ordSnapshotAdd and the Modify operation type.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = EnumOrderMode.Modify;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(AssignValuesToOrderSnapshot(
                                                                                  _serialNo, _exchange, _ExchToken, _symbol, _sec,
                                                                                  _ExchTokenSS, _LegInfo));
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.SetDrvcontrol(ordSnapshotAdd, clsConstantsEnums.BulkOrderOperationType.Modify);
                    }
                }

                else
                {
                    // Tokens found in neither collection take the same leg-type split as futures
                    // and options, so they still open the spread form or the derivative form.
                    _LegStr = fpsBulkOrder_Sheet1.Cells[ln_rowCount, frmBulkOrderEntry_LegType].Value.ToString();
                    if (_LegStr == "BSP" || _LegStr == "SSP")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.orderMode = EnumOrderMode.Modify;
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.PopulateOrderData(AssignValuesToOrderSnapshot(
                                                                                     _serialNo, _exchange, _ExchToken, _symbol, _sec,
                                                                                     _ExchTokenSS, _LegInfo));
                    }
                    else
                    {
                        ordSnapshotAdd.Exchange = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 1].Value.ToString();
                        ordSnapshotAdd.serialno = clsBALCommon.gobjclsFunction.ConvertToInt(fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_SRNO].Value.ToString());
                        ordSnapshotAdd.instrument = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 5].Value.ToString();
                        _sec = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 7].Value.ToString();
                        ordSnapshotAdd.secId = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 6].Value.ToString();
                        ordSnapshotAdd.mktprice = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_Price].Value.ToString();
                        ordSnapshotAdd.buySell = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, 2].Value.ToString();
                        ordSnapshotAdd.procli = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_Pro_Client].Value.ToString();
                        ordSnapshotAdd.clientid = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_ClientID].Value.ToString();
                        ordSnapshotAdd.settler = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_Settler].Value.ToString();
                        ordSnapshotAdd.qty = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_OrderQty].Value.ToString();

                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.orderMode = EnumOrderMode.Modify;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(AssignValuesToOrderSnapshot(
                                                                                  _serialNo, _exchange, _ExchToken, _symbol, _sec,
                                                                                  _ExchTokenSS, _LegInfo));
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.SetDrvcontrol(ordSnapshotAdd, clsConstantsEnums.BulkOrderOperationType.Modify);
                    }
                }
            }
            catch (Exception Ex)
            {
                // The error is logged under this method's name and not shown to the user; any form
                // already opened above stays as it is.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.BRAVERELStockTrading, "btnOrdModify_Click", "", Ex, "",
                                                            EnumCriticality.CriticalityGreen, EnumRespOutputColor.Red,
                                                            "", EnumRequestType.SocketCall);
            }
        }

        /// <summary>
        /// One-shot: the timer stops on its first tick and clears isResponseReceived. It then sets
        /// _goAdd if an add is pending, or else _goModify if a modify is. Add wins when both flags
        /// are true, and neither handle is set when both are false.
        /// </summary>
        private void tmr_portfolio_LTP_Tick(object sender, EventArgs e)
        {
            isResponseReceived = false;
            tmr_portfolio_LTP.Stop();
            if (IsAddPressedOnBulkOrder == true)
            {
                _goAdd.Set();
            }
            else if (IsModifyPressedOnBulkOrder == true)
            {
                _goModify.Set();
            }
        }
        private void cboSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Header cell (0,0) is the select-all tick, and Convert.ToBoolean treats a null
                // value as false. When it is set, it and every row tick in column 0 are cleared,
                // so the reloaded grid starts with nothing ticked. Rows whose column 1 is null
                // hold no order and are skipped.
                if (Convert.ToBoolean(fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value) == true)
                {
                    fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
                    {
                        if ((fpsBulkOrder_Sheet1.Cells[i, 1].Value != null))
                        {
                            fpsBulkOrder_Sheet1.Cells[i, 0].Value = false;
                        }
                    }
                }
                int _cbIndex = cboExchange.SelectedIndex;
                // For ALL, the exchange combo is also set to ALL before Populate_Offline reads
                // cboExchange.Text.
                if (cboSegment.Text == "ALL")
                {
                    cboExchange.Text = "ALL";
                    
                }
                // Columns 7 to 9 hold sec, the spread token and the leg info, which the modify
                // path reads. They are hidden only for EQUITY and shown for every other segment,
                // ALL included.
                if (cboSegment.Text == "EQUITY")
                {
                    fpsBulkOrder_Sheet1.Columns[7].Visible = false;
                    fpsBulkOrder_Sheet1.Columns[8].Visible = false;
                    fpsBulkOrder_Sheet1.Columns[9].Visible = false;
                }
                else
                {
                    fpsBulkOrder_Sheet1.Columns[7].Visible = true;
                    fpsBulkOrder_Sheet1.Columns[8].Visible = true;
                    fpsBulkOrder_Sheet1.Columns[9].Visible = true;
                }
                // PopulateMktType runs before the reload, which then reads cboMktType.Text.
                PopulateMktType();
                // The sort key follows the radio buttons: the client ID column when rdoClient is
                // checked, otherwise column 6, the symbol column.
                if (rdoClient.Checked)
                {
                    SortSpreadByCol(frmBulkOrderEntry_ClientID);
                }
                else
                {
                    SortSpreadByCol(6);
                }
                SetColor();
                // In this handler sorting and SetColor run before Populate_Offline, the reverse of
                // the order used by the exchange and buy/sell handlers.
                Populate_Offline(cboExchange.Text, cboBuySell.Text, cboMktType.Text);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.BRAVERELStockTrading, "frmBulkOrderEntry-cboSegment_SelectedIndexChanged", string.Empty,
                                                                         ex, string.Empty,
                                                                         EnumCriticality.CriticalityNone, EnumRespOutputColor.Red, string.Empty,
                                                                         EnumRequestType.SocketCall);
            }
        }

        private void rdoEquity_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoDerivative_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdoBoth_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same tick reset as the segment handler: the select-all tick and all data-row
                // ticks are cleared before the reload.
                if (Convert.ToBoolean(fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value) == true)
                {
                    fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
                    {
                        if ((fpsBulkOrder_Sheet1.Cells[i, 1].Value != null))
                        {
                            fpsBulkOrder_Sheet1.Cells[i, 0].Value = false;
                        }
                    }
                }
                // Reloads the grid with the current exchange, buy/sell and market type texts, then
                // sorts with the chosen key and recolors the new rows.
                Populate_Offline(cboExchange.Text, cboBuySell.Text, cboMktType.Text);
                if (rdoClient.Checked)
                {
                    SortSpreadByCol(frmBulkOrderEntry_ClientID);
                }
                else
                {
                    SortSpreadByCol(6);
                }
                SetColor();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.BRAVERELStockTrading, "frmBulkOrderEntry-cboExchange_SelectedIndexChanged", string.Empty,
                                                                         ex, string.Empty,
                                                                         EnumCriticality.CriticalityNone, EnumRespOutputColor.Red, string.Empty,
                                                                         EnumRequestType.SocketCall);
            }
        }

        private void cboBuySell_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same reset, reload, sort and recolor sequence as the exchange handler, triggered
                // by the buy/sell filter.
                if (Convert.ToBoolean(fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value) == true)
                {
                    fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
                    {
                        if ((fpsBulkOrder_Sheet1.Cells[i, 1].Value != null))
                        {
                            fpsBulkOrder_Sheet1.Cells[i, 0].Value = false;
                        }
                    }
                }
                Populate_Offline(cboExchange.Text, cboBuySell.Text, cboMktType.Text);
                if (rdoClient.Checked)
                {
                    SortSpreadByCol(frmBulkOrderEntry_ClientID);
                }
                else
                {
                    SortSpreadByCol(6);
                }
                SetColor();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.BRAVERELStockTrading, "frmBulkOrderEntry-cboBuySell_SelectedIndexChanged", string.Empty,
                                                                      ex, string.Empty,
                                                                      EnumCriticality.CriticalityNone, EnumRespOutputColor.Red, string.Empty,
                                                                      EnumRequestType.SocketCall);
            }
        }

        private void rdoSymbol_CheckedChanged(object sender, EventArgs e)
        {
            // Column 6 is the symbol column, the same cell the modify path reads as _symbol.
            // SetColor is reapplied after the sort.
            SortSpreadByCol(6);
            SetColor();
        }

        private void rdoClient_CheckedChanged(object sender, EventArgs e)
        {
            // Sorts by the client ID column, then reapplies SetColor to the reordered rows.
            SortSpreadByCol(frmBulkOrderEntry_ClientID);
            SetColor();
        }


    }
}
