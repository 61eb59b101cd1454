/*
 * Cancels pending orders shown in the buy and sell grids, either as a bulk pass over every ticked
 * spread row in both grids or for the single active row of a given sheet. Each path reads order
 * fields from grid columns picked by the global remote flag, runs checks on order-instruction
 * ownership, trade privilege, market session and serial numbers, and only then passes the order to
 * a send method on the MDI form. A failing check writes its reason to lblErrMsg and the caller
 * stops, mostly after DisableEnableButtons(true). IsBulkCancel on the shared variable object is
 * reset to 0 after several of the sends.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread.CellType;
using System.Data.OleDb;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrders : Form
    {
        /// <summary>
        /// Cancels every ticked spread row in fpBuy_Sheet1 and then fpSell_Sheet1 after one
        /// confirmation. Rows go out one at a time, so a check that fails on a row ends the pass
        /// while earlier rows stay sent.
        /// </summary>
        private void SpreadBulkOrderCancellation()
        {
            bool _RowSelected;
            double _Double;
            int _Int;
            // The two max-serial values live outside the loops, so a row that does not set them
            // keeps the previous selected row's values (0 for the first row).
            int maxSerialNumberBuy = 0;
            int maxSerialNumberSell = 0;
            string _SymbolName;
            string _SPStrikePrice;
            string _SPOptionType;
            double _InternalRefId;
            double dblOrderNo;
            string bookType;

            try
            {
               

                // First pass only counts ticked rows in column 0 of both sheets. For example, two
                // ticked buy rows and one ticked sell row give 3, which leads to a single prompt
                // for the whole batch.
                int countOfExecutedOrders = 0;
                for (int i = 0; i < fpBuy_Sheet1.RowCount; i++)
                {
                    if (fpBuy_Sheet1.Cells[i, 0].Value != null)
                    {
                        // A cell whose text is not "True" or "False" leaves _RowSelected false, so
                        // that row counts as unticked.
                        bool.TryParse(fpBuy_Sheet1.Cells[i, 0].Value.ToString(), out _RowSelected);
                        if (_RowSelected)
                            countOfExecutedOrders++;
                    }
                }

                for (int i = 0; i < fpSell_Sheet1.RowCount; i++)
                {
                    if (fpSell_Sheet1.Cells[i, 0].Value != null)
                    {
                        bool.TryParse(fpSell_Sheet1.Cells[i, 0].Value.ToString(), out _RowSelected);
                        if (_RowSelected)
                            countOfExecutedOrders++;
                    }
                }

                // Nothing ticked: the buttons are re-enabled and no prompt is shown.
                if (countOfExecutedOrders == 0)
                {
                    lblErrMsg.Text = "Please Check Row for Cancellation";
                    DisableEnableButtons(true);
                    return;
                }

                if (countOfExecutedOrders > 0)
                {
                    // Any answer other than Yes re-enables the buttons and leaves every row
                    // untouched. Yes disables them for the sends that follow.
                    DialogResult blnConfirm = MessageBox.Show("Do you want to cancel the order?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (blnConfirm != DialogResult.Yes)
                    {
                        DisableEnableButtons(true);
                        return;
                    }
                    if (blnConfirm == DialogResult.Yes)
                    {
                        DisableEnableButtons(false);
                    }
                    // Second pass over the buy sheet repeats the tick test, because the count
                    // above kept no row indexes.
                    for (int i = 0; i < fpBuy_Sheet1.RowCount; i++)
                    {
                        if (fpBuy_Sheet1.Cells[i, 0].Value != null)
                        {
                            bool.TryParse(fpBuy_Sheet1.Cells[i, 0].Value.ToString(), out _RowSelected);
                            if (_RowSelected)
                            {
                                // An order number that does not parse becomes 0 and is still sent
                                // down the local path.
                                double.TryParse(fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out _Double);
                                dblOrderNo = _Double;
                                int.TryParse(fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out _Int);
                                string _Segments = string.Empty;
                                // Remote and local grids carry the instrument under different
                                // column names, so the flag picks which column feeds the segment
                                // lookup.
                                if (clsVariables.gbRemoteFlag)
                                {
                                    _Segments = fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["INSTRUMENT"].Index].Value.ToString();
                                }
                                else
                                {
                                    _Segments = fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                                }

                                // The instrument text is trimmed and upper-cased before the
                                // GetSegment lookup, so spacing and case in the cell do not change
                                // the segment found.
                                _Segments = clsBALCommon.gobjclsVariable.GetSegment[_Segments.Trim().ToUpper()];

                                string exchageType = fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                                double.TryParse(fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out _Double);
                                _InternalRefId = _Double;
                                bookType = fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();

                                // Symbol, strike and option type come from the local SCM_* columns
                                // or the remote INSTRUMENT/STRIKE_PRICE/OPTION_TYPE columns.
                                // Strike uses the cell's display Text, not its Value.
                                if (!clsVariables.gbRemoteFlag)
                                {
                                    _SymbolName = fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                                    _SPStrikePrice = fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["SCM_STRIKE_PRICE1"].Index].Text.ToString();
                                    _SPOptionType = fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["SCM_OPTION_TYPE1"].Index].Value.ToString();
                                }
                                else
                                {
                                    _SymbolName = fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["INSTRUMENT"].Index].Value.ToString();
                                    _SPStrikePrice = fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["STRIKE_PRICE"].Index].Text.ToString();
                                    _SPOptionType = fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["OPTION_TYPE"].Index].Value.ToString();
                                }


                                // A row that fails the ownership check ends the whole bulk pass
                                // here, after earlier rows have already been sent.
                                if (!OICheckForSpread(_InternalRefId))
                                {
                                    DisableEnableButtons(true);
                                    return;
                                }

                                // In case of Remote, Max SerialNumber is not required.
                                if (!clsVariables.gbRemoteFlag)
                                {
                                    // Locally, the "1" query result becomes the buy serial and the
                                    // "2" result the sell serial. Only segments "D" and "F" are
                                    // queried.
                                    if (_Segments == "D")
                                    {
                                        int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(dblOrderNo, "1", "D").ToString(), out _Int);
                                        maxSerialNumberBuy = _Int;
                                        int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(dblOrderNo, "2", "D").ToString(), out _Int);
                                        maxSerialNumberSell = _Int;
                                    }
                                    else if (_Segments == "F")
                                    {
                                        int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(dblOrderNo, "1", "F").ToString(), out _Int);
                                        maxSerialNumberBuy = _Int;
                                        int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(dblOrderNo, "2", "F").ToString(), out _Int);
                                        maxSerialNumberSell = _Int;
                                    }
                                }
                                else
                                {
                                    // The remote path replaces the internal order number with the
                                    // exchange order number and takes the buy serial from the
                                    // grid's ORD_SERIAL_NO. The sell serial is not set on this
                                    // path.
                                    double.TryParse(fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out _Double);
                                    dblOrderNo = _Double;
                                    int.TryParse(fpBuy_Sheet1.Cells[i, fpBuy_Sheet1.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out _Int);
                                    // Serial number must be check for Remote
                                    maxSerialNumberBuy = _Int;
                                }


                                if (!clsVariables.gbRemoteFlag)
                                {
                                    // Users of the OPERATOR_SPEEDEX_USER type skip the zero-serial
                                    // test but still go through the quantity comparison below.
                                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                    {
                                        if (!clsVariables.gbRemoteFlag)
                                        {
                                            // If either leg has no serial (0), the pass returns
                                            // here without re-enabling the buttons, and later
                                            // ticked rows are not processed.
                                            if (maxSerialNumberBuy == 0 || maxSerialNumberSell == 0)
                                            {
                                                lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                                                return;
                                            }
                                        }
                                    }

                                    // Leg quantities are read with side "1" for buy and "2" for
                                    // sell. A value that does not parse becomes 0.
                                    int.TryParse(mobjSpreadClientQuery.getOrderQuantity(dblOrderNo, "1", _Segments).ToString(), out _Int);
                                    int intBuyQuantity = _Int;
                                    int.TryParse(mobjSpreadClientQuery.getOrderQuantity(dblOrderNo, "2", _Segments).ToString(), out _Int);
                                    int intSellQuantity = _Int;

                                    // The cancellation goes out only when both legs match. For
                                    // example, 50 and 50 sends, while 50 and 25 skips the row
                                    // silently and the loop goes on.
                                    if (intBuyQuantity == intSellQuantity)

                                        clsMain.gobjFrmMdi.SendSpreadOrderCancellation(_Segments, dblOrderNo, maxSerialNumberBuy, maxSerialNumberSell, _SymbolName, _SPStrikePrice, _SPOptionType, bookType);
                                }
                                else
                                {
                                    DataTable buySpread = new DataTable();
                                    DataTable sellSpread = new DataTable();

                                    // buyGridSelected and sellGridSelected decide which grid table
                                    // fills each spread argument. In both loops the tables reach
                                    // SendRemoteSpreadOrderCancellation as fpSell then fpBuy when
                                    // buyGridSelected is set, and fpBuy then fpSell when
                                    // sellGridSelected is set. With neither flag set, two empty
                                    // tables are passed.
                                    if (buyGridSelected)
                                    {
                                        sellSpread = (DataTable)fpBuy.DataSource;
                                        buySpread = (DataTable)fpSell.DataSource;
                                    }
                                    else if (sellGridSelected)
                                    {
                                        buySpread = (DataTable)fpBuy.DataSource;
                                        sellSpread = (DataTable)fpSell.DataSource;
                                    }
                                    
                                    // Pass Spread Legs
                                    
                                    clsMain.gobjFrmMdi.SendRemoteSpreadOrderCancellation(buySpread, sellSpread, _Segments, dblOrderNo, maxSerialNumberBuy, maxSerialNumberSell, _SymbolName, _SPStrikePrice, _SPOptionType, bookType);
                                    // If loop starts again
                                    clsBALCommon.gobjclsVariable.IsBulkCancel = 0;
                                }
                            }
                        }
                    }

                    // The sell sheet goes through the same steps as the buy sheet. Only the sheet
                    // and the table assignment differ.
                    for (int i = 0; i < fpSell_Sheet1.RowCount; i++)
                    {
                        if (fpSell_Sheet1.Cells[i, 0].Value != null)
                        {
                            bool.TryParse(fpSell_Sheet1.Cells[i, 0].Value.ToString(), out _RowSelected);
                            if (_RowSelected)
                            {
                                double.TryParse(fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out _Double);
                                dblOrderNo = _Double;
                                int.TryParse(fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out _Int);
                                string _Segments = string.Empty;
                                if (clsVariables.gbRemoteFlag)
                                {
                                    _Segments = fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["INSTRUMENT"].Index].Value.ToString();
                                }
                                else
                                {
                                    _Segments = fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                                }

                                _Segments = clsBALCommon.gobjclsVariable.GetSegment[_Segments.Trim().ToUpper()];

                                string exchageType = fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString();

                                double.TryParse(fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out _Double);
                                _InternalRefId = _Double;
                                bookType = fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();

                                if (!clsVariables.gbRemoteFlag)
                                {
                                    _SymbolName = fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                                    _SPStrikePrice = fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["SCM_STRIKE_PRICE1"].Index].Text.ToString();
                                    _SPOptionType = fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["SCM_OPTION_TYPE1"].Index].Value.ToString();
                                }
                                else
                                {
                                    _SymbolName = fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["INSTRUMENT"].Index].Value.ToString();
                                    _SPStrikePrice = fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["STRIKE_PRICE"].Index].Text.ToString();
                                    _SPOptionType = fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["OPTION_TYPE"].Index].Value.ToString();
                                }


                                // As in the buy loop, an ownership failure stops the remaining
                                // sell rows too.
                                if (!OICheckForSpread(_InternalRefId))
                                {
                                    DisableEnableButtons(true);
                                    return;
                                }

                                // In case of Remote, Max SerialNumber is not required.
                                if (!clsVariables.gbRemoteFlag)
                                {
                                    if (_Segments == "D")
                                    {
                                        int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(dblOrderNo, "1", "D").ToString(), out _Int);
                                        maxSerialNumberBuy = _Int;
                                        int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(dblOrderNo, "2", "D").ToString(), out _Int);
                                        maxSerialNumberSell = _Int;
                                    }
                                    else if (_Segments == "F")
                                    {
                                        int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(dblOrderNo, "1", "F").ToString(), out _Int);
                                        maxSerialNumberBuy = _Int;
                                        int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(dblOrderNo, "2", "F").ToString(), out _Int);
                                        maxSerialNumberSell = _Int;
                                    }
                                }
                                else
                                {
                                   
                                    double.TryParse(fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out _Double);
                                    dblOrderNo = _Double;
                                    int.TryParse(fpSell_Sheet1.Cells[i, fpSell_Sheet1.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out _Int);
                                    // Serial number must be check for Remote
                                    maxSerialNumberBuy = _Int;
                                }

                                if (!clsVariables.gbRemoteFlag)
                                {
                                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                    {
                                        if (!clsVariables.gbRemoteFlag)
                                        {
                                            // The same early return as in the buy loop applies.
                                            // Buy rows sent in this pass are not undone.
                                            if (maxSerialNumberBuy == 0 || maxSerialNumberSell == 0)
                                            {
                                                lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                                                return;
                                            }
                                        }
                                    }

                                    int.TryParse(mobjSpreadClientQuery.getOrderQuantity(dblOrderNo, "1", _Segments).ToString(), out _Int);
                                    int intBuyQuantity = _Int;
                                    int.TryParse(mobjSpreadClientQuery.getOrderQuantity(dblOrderNo, "2", _Segments).ToString(), out _Int);
                                    int intSellQuantity = _Int;

                                    if (intBuyQuantity == intSellQuantity)
                                        clsMain.gobjFrmMdi.SendSpreadOrderCancellation(_Segments, dblOrderNo, maxSerialNumberBuy, maxSerialNumberSell, _SymbolName, _SPStrikePrice, _SPOptionType, bookType);
                                }
                                else
                                {
                                    DataTable buySpread = new DataTable();
                                    DataTable sellSpread = new DataTable();

                                    // The assignments here are the reverse of the buy loop and the
                                    // arguments are passed as (sellSpread, buySpread). The net
                                    // order sent is therefore the same as in the buy loop for each
                                    // grid flag.
                                    if (buyGridSelected)
                                    {
                                        buySpread = (DataTable)fpBuy.DataSource;
                                        sellSpread = (DataTable)fpSell.DataSource;
                                    }
                                    else if (sellGridSelected)
                                    {
                                        sellSpread = (DataTable)fpBuy.DataSource;
                                        buySpread = (DataTable)fpSell.DataSource;
                                    }

                                    // Pass Spread Legs
                                    clsMain.gobjFrmMdi.SendRemoteSpreadOrderCancellation(sellSpread, buySpread, _Segments, dblOrderNo, maxSerialNumberBuy, maxSerialNumberSell, _SymbolName, _SPStrikePrice, _SPOptionType, bookType);
                                    // If loop starts again
                                    clsBALCommon.gobjclsVariable.IsBulkCancel = 0;
                                }
                            }
                        }
                    }
                    // After All selected orders cancellation
                    clsBALCommon.gobjclsVariable.IsBulkCancel = 0;
                }
            }
            catch (Exception expErr)
            {
                // Any exception, including a null cell value reaching ToString, is logged and ends
                // the pass. The buttons are not re-enabled here.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InformationLOG, "frmPendingOrders-SpreadBulkOrderCancellation", "", expErr, string.Empty);
            }
        }

        /// <summary>
        /// Returns false only when the latest 'Dealing' instruction for oiNO belongs to another
        /// dealer and the login type is 'H'. Every other outcome, including an exception, returns
        /// true so the cancellation proceeds.
        /// </summary>
        private bool OICheckForSpread(double oiNO)
        {
            DataTable dtTable = new DataTable();

            try
            {
                // An internal reference of 0 (also the result of a failed parse in the callers)
                // skips the query and allows the cancel.
                if (oiNO != 0)
                {
                    // The inner select picks the highest OIB_SL_NO among 'Dealing' rows for the
                    // same instruction id, so at most the latest dealing row is checked.
                    dtTable = clsBALCommon.gobjclsFunction.ExecuteReader(String.Format("select OIB_SOURCE_FLAG,OIB_DEALER_ID  from order_instruction OO where OIB_INT_ORDINSTRUCT_ID  ={0} and OIB_STATUS = 'Dealing' and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = 'Dealing' )", oiNO.ToString()));

                    // No dealing instruction on record means there is no owner to check against.
                    if (dtTable.Rows.Count == 0)
                    {
                        return true;
                    }

                    // Ownership is enforced only for the 'H' login type. Other types are allowed
                    // without looking at the row.
                    if (clsBALCommon.gobjclsLogin.UserType == 'H')
                    {
                        // Source flag "4" blocks every 'H' user. Flag "3" blocks unless
                        // OIB_DEALER_ID equals the logged-in UserId. Any other flag allows the
                        // cancel.
                        if (dtTable.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "4")
                        {
                            lblErrMsg.Text = "Can not cancel this order. This order was placed by other dealer";
                            return false;
                        }
                        else if (dtTable.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "3" && dtTable.Rows[0]["OIB_DEALER_ID"].ToString() != clsBALCommon.gobjclsLogin.UserId)
                        {
                            lblErrMsg.Text = "Can not cancel this order. This order was placed by other dealer";
                            return false;
                        }
                        return true;
                    }
                    else
                    {
                        return true;
                    }

                }
                else
                {
                    return true;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InformationLOG, "frmPendingOrders-OICheckForSpread", "frmPendingOrders-OICheckForSpread", exp, string.Empty);
            }
            // Reached only after the catch has logged an exception, so a failed query still
            // permits the cancel.
            return true;

        }

        /// <summary>
        /// Same ownership rules as OICheckForSpread, but the instruction row comes from
        /// mobjQuery.GetOIDtls instead of the inline select. Only the first returned row is
        /// examined.
        /// </summary>
        private bool OICheck(double oiNO)
        {
            DataTable dtTable = new DataTable();

            try
            {

                if (oiNO != 0)
                {
                    // Whatever GetOIDtls returns is checked as-is; its row selection is not shown
                    // here.
                    dtTable = mobjQuery.GetOIDtls(oiNO);

                    if (dtTable.Rows.Count == 0)
                    {
                        return true;
                    }

                    // As above, only the 'H' login type is checked. Flag "4", or flag "3" with
                    // another dealer's id, yields false.
                    if (clsBALCommon.gobjclsLogin.UserType == 'H')
                    {
                        if (dtTable.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "4")
                        {
                            lblErrMsg.Text = "Can not cancel this order. This order was placed by other dealer";
                            return false;
                        }
                        else if (dtTable.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "3" && dtTable.Rows[0]["OIB_DEALER_ID"].ToString() != clsBALCommon.gobjclsLogin.UserId)
                        {
                            lblErrMsg.Text = "Can not cancel this order. This order was placed by other dealer";
                            return false;
                        }
                        return true;
                    }
                    else
                    {
                        return true;
                    }

                }
                else
                {
                    return true;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InformationLOG, "frmPendingOrders-OICheck", "frmPendingOrders-OICheck", exp, string.Empty);
            }
            return true;
            
        }


        /// <summary>
        /// Scans every structProdPriv entry and fails if any entry for this exchange lacks
        /// TradePriv. It re-enables the buttons itself before returning false.
        /// </summary>
        private bool CheckPriv(string exch)
        {
            try
            {

                // The loop does not stop at the first match, so a later duplicate entry for the
                // same exchange without trade privilege still blocks.
                for (int j = 0; j <= clsVariables.structProdPriv.Length - 1; j++)
                {
                    if (clsVariables.structProdPriv[j].exch == exch)
                    {
                        if (!clsVariables.structProdPriv[j].TradePriv)
                        {
                            lblErrMsg.Text = "No privilege to trade on " + exch + " Exchange";
                            DisableEnableButtons(true);
                            return false;
                        }
                    }
                }
                // An exchange with no entry at all passes the check.
                return true;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InformationLOG, "frmPendingOrders-CheckPriv", "frmPendingOrders-CheckPriv", exp, string.Empty);
            }
            // Reached only after an exception has been logged, and it allows the action.
            return true;

        }

        /// <summary>
        /// Blocks only stop-loss orders during the PostClose and PreOpen sessions. OrdType is used
        /// only to word the message.
        /// </summary>
        private bool CheckSession(string exch, string bookType, string ordSegment, string OrdType, string symbol)
        {
            try
            {
                // Convert Book string to MKt string
                string strBookType = string.Empty;
                // The grid's book type is converted to a market-type string because GetMktStatus
                // is queried per exchange, segment and market type.
                strBookType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(bookType);

                string strMarketStatus = clsBALCommon.gobjclsFunction.GetMktStatus(exch, ordSegment, strBookType);


                // Any status other than these two, including an empty one, passes.
                if (strMarketStatus == "PostClose" || strMarketStatus == "PreOpen")
                {
                    // The test is on the raw book type, not the converted string. For example,
                    // "SL" in PreOpen gives "SL Order Cancellation not allowed in PreOpen
                    // session".
                    if (bookType == "SL")
                    {
                        lblErrMsg.Text = "SL Order " + OrdType + " not allowed in " + strMarketStatus + " session";
                        DisableEnableButtons(true);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InformationLOG, "frmPendingOrders-CheckSession", "frmPendingOrders-CheckSession", exp, string.Empty);
            }
            // Reached only after a logged exception, so a failed status lookup lets the
            // cancellation through.
            return true;
        }

        /// <summary>
        /// Cancels the active row of the given sheet. Guards run in order: row selection, COVER
        /// product, confirmed status, in-transit status, ownership, privilege and session. The
        /// order is then sent by segment, locally with a serial number looked up from the database
        /// or remotely with the grid's own serial.
        /// </summary>
        private void PopulateOrderCancellation(FarPoint.Win.Spread.SheetView sheet)
        {
            double _Double;
            int _Int;
            double dblInternalORdNo = 0;
            string exchageType = string.Empty;
            string ordSegment = string.Empty;
            string bookType = string.Empty;
            double _InternalRefId = 0;
            int intMaxSerialNumber = 0;
            string strSymbol = string.Empty;
            try
            {
                
                // ActiveRowIndex is negative when no row is active.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                    return;
                }
                // A sheet with no filled rows cannot hold an order to cancel even if a row index
                // is active.
                if (sheet.NonEmptyRowCount == 0)
                {
                    lblErrMsg.Text = "Please select Proper row";
                    return;
                }
                // COVER product orders are refused with a message box, not lblErrMsg, and the
                // buttons are left as they were.
                if((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Value).ToString() == "COVER")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("COVER Orders cancellation not allowed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The local order number comes from ORD_ORDER_NO and the remote one from
                // EXCH_ORD_ORDER_NO. An unparsable value becomes 0.
                if (!clsVariables.gbRemoteFlag)
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString(), out _Double);
                    dblInternalORdNo = _Double;
                }
                else if (clsVariables.gbRemoteFlag)
                {
                    double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out _Double);
                    dblInternalORdNo = _Double;
                }
                // Unlike the bulk path, the instrument text is used as the GetSegment key without
                // trimming or upper-casing.
                string _Instrumet = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value).ToString().ToString();
                ordSegment = clsBALCommon.gobjclsVariable.GetSegment[_Instrumet];

                exchageType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();

                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out _Double);
                _InternalRefId = _Double;
                bookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();

                strSymbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();

                // If order is not confirmed then can't place modification orders
                if (!CheckModCanStatus(sheet))
                {
                    lblErrMsg.Text = "Orders with confirmed status C only can be Cancelled ";
                    DisableEnableButtons(true);
                    return;
                }

                // The in-transit check runs only locally, and a failed check blocks only the 'H'
                // and 'T' login types. Other types carry on to the next checks.
                if (!clsVariables.gbRemoteFlag)
                {
                    if (!CheckPreviousStatusForModCancel(dblInternalORdNo, ordSegment))
                    {
                        // Special Privilege for Hyd Int users
                        if (clsBALCommon.gobjclsLogin.UserType == 'H' || clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            lblErrMsg.Text = "This order no already exists in transit awaiting response from Exch. try after sometime  ";

                            DisableEnableButtons(true);
                            return;
                        }
                    }
                }

                // Check OI for order
                if (!OICheck(_InternalRefId))
                {
                    DisableEnableButtons(true);
                    return;
                }

                // OICheck, CheckPriv and CheckSession run in this order, and the first false stops
                // the cancellation. CheckPriv and CheckSession re-enable the buttons themselves,
                // and this method re-enables them again.
                if (!CheckPriv(exchageType))
                {
                    DisableEnableButtons(true);
                    return;
                }

                if (!CheckSession(exchageType, bookType, ordSegment, "Cancellation", strSymbol))
                {
                    DisableEnableButtons(true);
                    return;
                }

            

                // Only segments "E", "D", "F" and "G" send anything. Any other segment falls
                // through with no message and no send.
                if (ordSegment == "E")
                {
                    // Max serial number is not required for remote TWS 
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !clsVariables.gbRemoteFlag)
                    {
                        // GTC orders (flag "1") take their serial from the GTD serial query. Other
                        // orders use the segment query with "E".
                        if (((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_GTC_FLG"].Index].Value).ToString() == "1"))
                        {
                            int.TryParse(mobjQuery.GetMaxGTDSerialNo(dblInternalORdNo).ToString(), out _Int);
                            intMaxSerialNumber = _Int;
                        }
                        else
                        {
                            int.TryParse(mobjQuery.GetMaxSerialNo(dblInternalORdNo, "E").ToString(), out _Int);
                            intMaxSerialNumber = _Int;
                        }

                        // A serial of 0 means no pending row was found, so nothing is sent and the
                        // user is asked to refresh.
                        if (intMaxSerialNumber == 0)
                        {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }
                        // IsBulkCancel is reset only on this local send path. The remote branch
                        // below leaves it unchanged.
                        clsMain.gobjFrmMdi.SendOrderCancellation(ordSegment, dblInternalORdNo, intMaxSerialNumber);
                        clsBALCommon.gobjclsVariable.IsBulkCancel = 0;
                    }
                    else
                    {
                        // Serial number must be check for Remote
                        int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out _Int);
                        // This branch covers both remote mode and OPERATOR_SPEEDEX_USER logins.
                        // Both send the serial shown in the grid along with the sheet itself.
                        intMaxSerialNumber = _Int;
                        clsMain.gobjFrmMdi.Send_Remote_Ord_Cancel(ordSegment, dblInternalORdNo, intMaxSerialNumber, sheet, String.Empty);
                    }
                }
                else if (ordSegment == "D" || ordSegment == "F" || ordSegment == "G")
                {

                    // Max serial number is not required for remote TWS 
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !clsVariables.gbRemoteFlag)
                    {
                        // D, F and G share one serial query keyed by the segment, with no GTC
                        // distinction.
                        int.TryParse(mobjQuery.GetMaxSerialNo(dblInternalORdNo, ordSegment).ToString(), out _Int);
                        intMaxSerialNumber = _Int;
                        if (intMaxSerialNumber == 0)
                        {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }
                        clsMain.gobjFrmMdi.SendOrderCancellation(ordSegment, dblInternalORdNo, intMaxSerialNumber);
                        clsBALCommon.gobjclsVariable.IsBulkCancel = 0;
                    }
                    else
                    {
                        // Serial number must be check for Remote
                        int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out _Int);
                        intMaxSerialNumber = _Int;
                        clsMain.gobjFrmMdi.Send_Remote_Ord_Cancel(ordSegment, dblInternalORdNo, intMaxSerialNumber, sheet, String.Empty);
                    }

                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InformationLOG, "frmPendingOrders_PopulateOrderCancellation", "frmPendingOrders_PopulateOrderCancellation", exp, string.Empty);
            }
        }
       

        /// <summary>
        /// Returns "N" whatever client id is passed.
        /// </summary>
        private string GetD2C1Flag(string clientID)
        {
            return "N";
        }
    }
}
