/*
 * Manages the portfolio side of the bulk order grid: socket responses, worker-thread entry points
 * for adding or modifying a security, copying orders into spread rows, and rescaling portfolio
 * quantities by market-cap weight. The portfolio-security handler stores the returned LTP and
 * issue size in _LTP and _IssueSize. It then signals _goAdd or _goModify, depending on which flag
 * Thread_AddSecurity or Thread_ForModifySecurity set beforehand. Grid rows, mclsOrderEntryList,
 * lintRowCounter and the global clsVariables.gblSrNoForBulkOrder counter are shared by the
 * grid-filling methods. Portfolio orders live in the offline order tables as pairs of serial
 * numbers n and n+1, and the update and delete steps here treat both rows together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : Form
    {
        /// <summary>
        /// Stops the LTP timer and sets isResponseReceived before parsing anything. The waiting
        /// thread is then released even when the response carries an error, because the signal
        /// below does not depend on ErrorId.
        /// </summary>
        private void mobjSocket_TC_INT_PORTFOLIO_SECURITY_RESP(byte[] data)
        {
            PORTFOLIO_SECURITY_RESP portfolioResponse = new PORTFOLIO_SECURITY_RESP();
            try
            {
                // The timer is stopped first so it is already off if parsing below throws.
                tmr_portfolio_LTP.Stop();
                tmr_portfolio_LTP.Enabled = false;
                isResponseReceived = true;

                // The structure is built from the raw bytes, and twiddle is called on it before
                // any field is read.
                portfolioResponse = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<PORTFOLIO_SECURITY_RESP>.GetStructure(data);
                portfolioResponse.twiddle();
                // On a nonzero ErrorId, _LTP and _IssueSize keep whatever values they held before
                // this response.
                if (portfolioResponse.IntRespHeader.ErrorId == 0)
                {
                    _LTP = portfolioResponse.LTP;
                    _IssueSize = portfolioResponse.IssueSize;
                }

                // Add is checked before modify, so if both flags are set only _goAdd is signalled.
                if ((_addPressedOnThread))
                {
                    _goAdd.Set();
                }
                else if ((_modifyPressedOnThread))
                {
                    _goModify.Set();
                }
            }
            catch (Exception ex)
            {
                // If an exception occurs before the Set calls, neither wait handle is signalled
                // for this response.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "BulkOrder", "mobjSocket_TC_INT_PORTFOLIO_SECURITY_RESP", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        private void mobjSocket_TC_INT_BASKET_ORDER_REQ_Recieved(byte[] pbyteReceived)
        {
            try
            {
                // Socket callbacks can arrive off the UI thread, so the method re-enters itself
                // through Invoke with the same bytes before it touches message boxes.
                if (this.InvokeRequired)
                {
                    ORSResp orsResp = new ORSResp(mobjSocket_TC_INT_BASKET_ORDER_REQ_Recieved);
                    this.Invoke(orsResp, pbyteReceived);
                    return;
                }
                BASKET_ORDER_CREATION_RESP resp = new BASKET_ORDER_CREATION_RESP();
                resp = (BASKET_ORDER_CREATION_RESP)clsBALCommon.ConvertByteTOStructure(pbyteReceived, resp.GetType());
                resp.Twiddle();
                // basketresponse is set for any response that parses, whether or not it reports an
                // error.
                basketresponse = true;
                // A confirmation is shown only when ErrorId is 0, MsgCode is -8893, SeqNo is 99
                // and Action is "P"; any other successful response shows nothing.
                if (resp.IntRespHeader.ErrorId == 0 && resp.IntRespHeader.MsgCode == -8893)
                {
                    if (resp.IntRespHeader.SeqNo == 99 && resp.Action.ToString() == "P")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Basket saved successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (resp.IntRespHeader.ErrorId == -1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow((" Database error has been encountered :contact N/W"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (resp.IntRespHeader.ErrorId == frmBulkOrderEntry_LegNo)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Basket name already exists", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (File.Exists(msFileName))
                    {
                        File.Delete(msFileName);
                    }
                    return;
                }
                // Every response handled without an exception ends with msFileName deleted,
                // whichever branch ran above.
                if (File.Exists(msFileName))
                {
                    File.Delete(msFileName);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmbulkorderentry", "mobjSocket_TC_INT_BASKET_ORDER_REQ_Recieved", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        #region

        /// <summary>
        /// The flag is set before the recalculation starts, so a portfolio response arriving during
        /// it signals _goModify. There is no try/catch here, so a failed cast surfaces on the
        /// calling thread.
        /// </summary>
        public void Thread_ForModifySecurity(Object lobjstruct1)
        {
            _modifyPressedOnThread = true;
            clsOrderEntry lobjstruct = (clsOrderEntry)lobjstruct1;
            RecalculateWeightageForModifySecurity(lobjstruct);
        }

        public void Thread_AddSecurity(Object lobjstruct1)
        {
            string lstrSqlQuery = string.Empty;
            try
            {
                // Setting this flag first makes the portfolio response handler release _goAdd for
                // this add.
                _addPressedOnThread = true;
                clsVariables.StrutForAddBulk lobjstruct = new clsVariables.StrutForAddBulk();
                lobjstruct = (clsVariables.StrutForAddBulk)lobjstruct1;
                // errCode and successFlag are passed by ref, so the recalculation's outcome is
                // read back from lobjstruct afterwards.
                RecalculateWeightageForAddSecurity(lobjstruct.serialNo, lobjstruct.secId, lobjstruct.mktFlag, lobjstruct.Exchange, lobjstruct.mProt, lobjstruct.buySell, ref lobjstruct.errCode, ref lobjstruct.successFlag);

                if (lobjstruct.successFlag == true)
                {

                    // On success, the grid is refreshed for this serial number as an ADD
                    // operation.
                    BulkOrderEntryRefresh(0, lobjstruct.serialNo, lobjstruct.Exchange, string.Empty, clsConstantsEnums.BulkOrderOperationType.ADD);
                }
                else
                {
                    // On failure, both rows of the pair are removed: serialNo and serialNo + 1.
                    // For example, serial 40 deletes rows 40 and 41.
                    lstrSqlQuery = "Delete from equity_orders_offline where " + " ORDO_SERIAL_NO IN (" + lobjstruct.serialNo.ToString() + "," + (lobjstruct.serialNo + 1).ToString() + ")";
                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrSqlQuery);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmBulkOrderEntry-Thread_AddSecurity", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        #endregion

        private int IndexOfRowToBeModified
        {
            get { return _indexOfRowToBeModified; }
            set { _indexOfRowToBeModified = value; }
        }

        /// <summary>
        /// Chooses which order entry form gets a fresh clsOrderEntry. The equity form is used for
        /// segment EQUITY or ALL, the spread form for other segments with market type "SS", and the
        /// derivatives form otherwise. BuySellIndicator is the first character of cboBuySell's
        /// text; an empty text makes Substring throw, and the exception is logged.
        /// </summary>
        private void SendDataToOrderEntry()
        {
            try
            {
                if (cboSegment.Text == "EQUITY" || cboSegment.Text == "ALL")
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = new clsOrderEntry();
                    // Only the equity path maps exchange "ALL" to the user's own exchange; the
                    // other two copy the combo text as is.
                    if ((cboExchange.Text.ToUpper()) == "ALL".ToUpper())
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.Exchange = clsBALCommon.gobjclsVariable.UserExchange;
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.Exchange = cboExchange.Text;
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.BuySellIndicator = Convert.ToChar(cboBuySell.Text.Substring(0, 1));
                }
                else if (cboMktType.Text != "SS")
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = new clsOrderEntry();
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.Exchange = cboExchange.Text;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder.BuySellIndicator = Convert.ToChar(cboBuySell.Text.Substring(0, 1));
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder = new clsOrderEntry();
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.Exchange = cboExchange.Text;
                    clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.mobjSpreadOrder.BuySellIndicator = Convert.ToChar(cboBuySell.Text.Substring(0, 1));
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmBulkOrderEntry", "frmBulkOrderEntry_SendDataToOrderEntry", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// mintModifySrNo other than -1 selects modify mode, which replaces the list entry at that
        /// index and repaints the grid row with the same index. Otherwise the order is appended as
        /// a new row at lintRowCounter.
        /// </summary>
        private void ShowDataInGrid(clsOrderEntry lobjOrder)
        {
            try
            {
                if ((mintModifySrNo != -1))
                {
                    mclsOrderEntryList[mintModifySrNo] = lobjOrder;

                    // The loop only looks for the row whose index equals mintModifySrNo. If that
                    // index is past NonEmptyRowCount, the list entry is still replaced but no row
                    // is repainted.
                    for (int i = 0; i < fpsBulkOrder_Sheet1.NonEmptyRowCount; i++)
                    {
                        if (i == mintModifySrNo)
                        {
                            PopulateDataGridRow(i, lobjOrder);
                            fpsBulkOrder_Sheet1.Cells[lintRowCounter, 0].Locked = false;
                            EnableDisableButtons(true);
                            break;
                        }
                    }
                    // The reset happens after PopulateDataGridRow, which still reads
                    // mintModifySrNo to number the row.
                    mintModifySrNo = -1;//to reset  

                }
                else
                {
                    // Once lintRowCounter exceeds frmBulkOrderEntry_Series, an extra row is
                    // inserted at index frmBulkOrderEntry_Series - 1 before the append.
                    if ((lintRowCounter > frmBulkOrderEntry_Series))
                    {   //add new row
                        fpsBulkOrder_Sheet1.Rows.Add(frmBulkOrderEntry_Series - 1, 1);
                    }

                    fpsBulkOrder_Sheet1.Rows.Add(fpsBulkOrder_Sheet1.NonEmptyRowCount, 1);
                    // The SRNO cell first gets the count before the add. PopulateDataGridRow later
                    // overwrites it: with 3 entries the cell briefly shows 3, SeqNumber becomes 4,
                    // and the list grows to 4.
                    fpsBulkOrder_Sheet1.Cells[lintRowCounter, frmBulkOrderEntry_SRNO].Value = mclsOrderEntryList.Count;
                    lobjOrder.SeqNumber = mclsOrderEntryList.Count + 1;
                    mclsOrderEntryList.Add(lobjOrder);
                    PopulateDataGridRow(lintRowCounter, lobjOrder);
                    // The counter is bumped after PopulateDataGridRow wrote it, so the row shows
                    // the pre-increment value. When IsFromPortfolioOrderEntry is true,
                    // PopulateDataGridRow also bumps it first, so it rises by two per added row.
                    RaldeVia.MiraVex.clsVariables.gblSrNoForBulkOrder++;
                    fpsBulkOrder_Sheet1.Cells[lintRowCounter, 0].Locked = false;
                    EnableDisableButtons(true);
                    lintRowCounter = lintRowCounter + 1;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "Bulk Order SHOW Data in grid", "", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Writes one clsOrderEntry into a spread row. Some columns use fixed indices (1 to 9 and
        /// 16) and the rest use the frmBulkOrderEntry_ column constants. Any exception is logged
        /// and leaves the row partly filled.
        /// </summary>
        private void PopulateDataGridRow(int lintRow, clsOrderEntry lobjOrder)
        {

            try
            {
                if (IsFromPortfolioOrderEntry)
                {
                    clsVariables.gblSrNoForBulkOrder++;
                }
                fpsBulkOrder_Sheet1.Cells[lintRow, 1].Value = lobjOrder.Exchange.ToString();
                fpsBulkOrder_Sheet1.Cells[lintRow, 6].Value = lobjOrder.Symbol;
                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Series].Value = "";
                fpsBulkOrder_Sheet1.Cells[lintRow, 2].Value = lobjOrder.BuySellIndicator.ToString();
                fpsBulkOrder_Sheet1.Cells[lintRow, 3].Value = lobjOrder.OC.ToString();
                fpsBulkOrder_Sheet1.Cells[lintRow, 4].Value = lobjOrder.UV.ToString();
                fpsBulkOrder_Sheet1.Cells[lintRow, 5].Value = lobjOrder.Instrument.ToString();

                // Equity rows have no expiry, so "---" is shown.
                if (lobjOrder.Instrument == "EQUITY")
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, 7].Value = "---";
                }
                else
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, 7].Value = lobjOrder.ExpDt;
                }

                // Strike price and option type are blanked for equity and for instruments that
                // coll_FUTURES, looked up by the trimmed instrument name, marks as futures.
                if (lobjOrder.Instrument == "EQUITY" || clsBALCommon.gobjclsVariable.coll_FUTURES[lobjOrder.Instrument.Trim()])
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, 8].Value = "---";
                    fpsBulkOrder_Sheet1.Cells[lintRow, 9].Value = "---";
                }
                else
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, 8].Value = lobjOrder.StrikePrice;
                    fpsBulkOrder_Sheet1.Cells[lintRow, 9].Value = lobjOrder.OptType;
                }

                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_OrderQty].Value = lobjOrder.TotQty;

                // A price of 0 is shown as "MKT". For equity, both exchange branches put Mprot
                // into the cell unchanged; non-equity market orders show "---".
                if (lobjOrder.OrdPrice == 0)
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Price].Value = "MKT";

                    if (lobjOrder.Instrument == "EQUITY")
                    {
                        if (lobjOrder.Exchange == "BSE")
                        {
                            fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_MProt].Value = lobjOrder.Mprot == -1 ? -1 : lobjOrder.Mprot;
                        }
                        else
                        {
                            fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_MProt].Value = lobjOrder.Mprot == 0 ? 0 : lobjOrder.Mprot;
                        }
                    }
                    else
                    {
                        fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_MProt].Value = "---";
                    }

                }
                else
                {

                    // Limit orders show the price and Mprot as stored, whatever the instrument.
                    fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Price].Value = lobjOrder.OrdPrice;
                    fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_MProt].Value = lobjOrder.Mprot;
                }

                fpsBulkOrder_Sheet1.Cells[lintRow, 16].Value = lobjOrder.MktType.ToString();
                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Book].Value = lobjOrder.BookType.ToString();
                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_AON].Value = lobjOrder.AONFlg;
                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_MFQty].Value = lobjOrder.MinFillQty;
                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_TrgPrice].Value = lobjOrder.TrgPrice;

                // The counter-broker and good-till-date cells are left untouched when those fields
                // are null, so earlier values in a reused row remain.
                if ((lobjOrder.CBrokerCode != null))
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_CounterBroker].Value = lobjOrder.CBrokerCode;
                }
                // A stored order time is parsed and shown in 12-hour form with seconds and AM/PM,
                // for example 02:05:09 PM. A null or empty time falls back to the current time of
                // day.
                if (lobjOrder.OrderTime != null && lobjOrder.OrderTime != string.Empty)
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_OrderTime].Value = Convert.ToDateTime(lobjOrder.OrderTime).ToString("hh:mm:ss tt");
                }
                else
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_OrderTime].Value = clsBALCommon.gobjclsFunction.GetTimeComponent(DateTime.Now.TimeOfDay, false);
                }

                if ((lobjOrder.GoodTillDt != null))
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_GTDt].Value = lobjOrder.GoodTillDt;
                }

                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_GTDays].Value = lobjOrder.GoodTillDays;
                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_DiscQty].Value = lobjOrder.DiscQty;

                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Pro_Client].Value = lobjOrder.ProCli;


                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_ClientID].Value = lobjOrder.ClientID;

                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Settler].Value = lobjOrder.Settler;
                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Remarks].Value = lobjOrder.Remarks;

                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_SerialNo].Value = lobjOrder.SerialNo;

                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_LegNo].Value = "";


                // An empty order type is shown as "---". A null OrdType does not equal
                // string.Empty and is written as null.
                if (lobjOrder.OrdType == string.Empty)
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_OrdType].Value = "---";
                }
                else
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_OrdType].Value = lobjOrder.OrdType;
                }

                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_SecurityID].Value = lobjOrder.SecurityID;
                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_ErrorMsg].Value = lobjOrder.ErrMsg;
                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Product].Value = lobjOrder.Product;
                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Session].Value = "";
                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Settlement_Type].Value = lobjOrder.SettType;

                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_DrvFlag].Value = lobjOrder.DrvFlag;

                // A modify that comes from the bulk grid rather than the portfolio shows the
                // 1-based position, so mintModifySrNo 2 shows 3. All other cases show the global
                // counter.
                if (IsModifyPressedOnBulkOrder && IsFromPortfolioOrderEntry == false)
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_SRNO].Value = mintModifySrNo + 1;
                }
                else
                {
                    fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_SRNO].Value = clsVariables.gblSrNoForBulkOrder;
                }
                fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_CustID].Text = lobjOrder.CustID;

                // Column 0 is left editable because RecalculateWeightage reads it as the row's
                // cancel tick.
                fpsBulkOrder_Sheet1.Cells[lintRow, 0].Locked = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "BulkOrderEntry-PopulateDataGridRow()", "BulkOrderEntry-PopulateDataGridRow()", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }


        /// <summary>
        /// The four action buttons are always switched together; rows being added call this with
        /// true.
        /// </summary>
        private void EnableDisableButtons(bool flag)
        {
            btnOrdCancel.Enabled = flag;
            btnOrdModify.Enabled = flag;
            btnSave.Enabled = flag;
            btnSend.Enabled = flag;
        }

        /// <summary>
        ///update the portfolio weightage when there is some change in file
        /// </summary>
        private void RecalculateWeightage()
        {
            // Works in two passes over the portfolio rows (flag P, reverse flag N) for the
            // selected exchange. The first pass sums market cap and deletes every matching grid
            // row whose column 0 is ticked, subtracting its cap from the total. The second pass
            // sizes the remaining rows by their share of that reduced total.
            DataTable lobjDatatable;
            string lstrSqlQuery = string.Empty;
            bool flag = false;

            double marketCapTotal = 0;
            double cancelledTotal = 0;
            int seriNo = 0;
            double indexValue = 0;
            try
            {
                lstrSqlQuery = "select ORDO_SERIAL_NO,ORDO_MKT_CAP,ORDO_TRANSACTION_VALUE,ORDO_LTP from Equity_Orders_offline where ORDO_PORTFOLIO_FLG = 'P' and ORDO_PORTFOLIO_FLG_REV='N' and ORDO_EXCH_ID = '" + cboExchange.Text.Replace("'", "''") + "'";
                lobjDatatable = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrSqlQuery);
                if (lobjDatatable.Rows.Count != 0)
                {
                    // The index value is taken from the first returned row only and applied to
                    // every row.
                    indexValue = Convert.ToDouble(lobjDatatable.Rows[0]["ORDO_TRANSACTION_VALUE"].ToString());

                    foreach (DataRow dr in lobjDatatable.Rows)
                    {
                        marketCapTotal = marketCapTotal + double.Parse(dr["ORDO_MKT_CAP"].ToString());
                        for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
                        {
                            // Any grid row whose SRNO cell is null throws here, and the whole
                            // recalculation is abandoned and logged.
                            seriNo = Convert.ToInt32(fpsBulkOrder_Sheet1.Cells[i, frmBulkOrderEntry_SRNO].Value.ToString());
                            if (seriNo == Convert.ToInt32(dr["ORDO_SERIAL_NO"].ToString()))
                            {
                                // A null cell or text that does not parse as a boolean leaves flag
                                // false, so the row is kept.
                                if (fpsBulkOrder_Sheet1.Cells[i, 0].Value == null)
                                {
                                    flag = false;
                                }
                                else
                                {
                                    bool.TryParse(fpsBulkOrder_Sheet1.Cells[i, 0].Value.ToString(), out flag);
                                }

                                if (flag)
                                {
                                    cancelledTotal = cancelledTotal + Convert.ToDouble(dr["ORDO_MKT_CAP"].ToString());
                                    // The delete removes the spread row, so the row indices shift;
                                    // break ends the search for this database row.
                                    DeleteRowFromSpreadAndDatabaseForCancel(i, seriNo);
                                    i--;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Cancelled rows drop out of the denominator, so the remaining rows absorb the
                // cancelled weight.
                marketCapTotal -= cancelledTotal;
                double noofshares = 0;

                foreach (DataRow dr in lobjDatatable.Rows)
                {
                    for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
                    {
                        seriNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpsBulkOrder_Sheet1.Cells[i, frmBulkOrderEntry_SRNO].Value.ToString());
                        if (seriNo == Convert.ToInt32(dr["ORDO_SERIAL_NO"].ToString()))
                        {
                            // Shares = cap / total cap * (index value * 100000) / LTP, rounded to
                            // whole shares. For example, cap 200, total 1000, index 5 and LTP 100
                            // give 200/1000*500000/100 = 1000. The (double) casts unbox directly,
                            // so the columns must hold doubles or an InvalidCastException is
                            // logged.
                            noofshares = (Math.Round(((double)dr["ORDO_MKT_CAP"] / marketCapTotal * (indexValue * 100000)) / (double)dr["ORDO_LTP"], 0));
                            lstrSqlQuery = string.Empty;
                            // Original, remaining and filled-today quantities are all set to the
                            // new share count for this serial, and the grid cell is updated to
                            // match.
                            lstrSqlQuery = "update equity_orders_offline set ORDO_QTY_ORIGINAL = " + noofshares + " , ORDO_QTY_REMAINING = " + noofshares;
                            lstrSqlQuery += " , ORDO_QTY_FILLED_TODAY = " + noofshares + " where ORDO_SERIAL_NO = " + seriNo;
                            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrSqlQuery);
                            fpsBulkOrder_Sheet1.Cells[i, frmBulkOrderEntry_OrderQty].Value = noofshares;
                            lstrSqlQuery = string.Empty;
                            int tempserial;

                            // The paired row at serial + 1 receives the same quantities.
                            tempserial = seriNo + 1;
                            lstrSqlQuery = "update equity_orders_offline set ORDO_QTY_ORIGINAL = " + noofshares + " , ORDO_QTY_REMAINING = " + noofshares;
                            lstrSqlQuery += " , ORDO_QTY_FILLED_TODAY = " + noofshares + " where ORDO_SERIAL_NO = " + tempserial;
                            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrSqlQuery);

                            break;

                        }
                    }
                }
                // portfoliochange is set only when both passes finish without an exception.
                portfoliochange = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "BulkOrder", "RecalculateWeightage", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }


        /// <summary>
        /// Deletes one order from the offline table chosen by segment: EQUITY_ORDERS_OFFLINE,
        /// CDX_ORDERS_OFFLINE, or ORDERS_OFFLINE for any other segment. It then removes the spread
        /// row and decrements lintRowCounter.
        /// </summary>
        private void DeleteRowFromSpreadAndDatabaseForCancel(int rowNumber, int serialno)
        {
            try
            {
                string lStrPrefix = string.Empty;
                string lStrquery = string.Empty;

                if (cboSegment.Text == "EQUITY")
                {
                    lStrPrefix = "delete from EQUITY_ORDERS_OFFLINE ";
                }
                else if (cboSegment.Text == "CURRENCY")
                {
                    lStrPrefix = "delete from CDX_ORDERS_OFFLINE ";
                }
                else
                {
                    lStrPrefix = "delete from ORDERS_OFFLINE ";
                }
                lStrquery = lStrPrefix + "where ORDO_SERIAL_NO =" + Convert.ToString(serialno);
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lStrquery);

                // The paired serial + 1 row is also deleted only when portfolio orders are being
                // viewed and the reverse-portfolio flag is off.
                if (clsBALCommon.gobjclsVariable.viewPortfolioOrders && clsBALCommon.gobjclsVariable.reverseportfolio == false)
                {
                    lStrquery = lStrPrefix + "where ORDO_SERIAL_NO =" + Convert.ToString(serialno + 1);
                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lStrquery);
                }

                // The spread row is removed only after the database deletes succeed; if a query
                // throws, the row and lintRowCounter stay as they were.
                fpsBulkOrder_Sheet1.Rows.Remove(rowNumber, 1);
                lintRowCounter--;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmBulkOrderEntry", "frmBulkOrderEntry_DeleteRowFromSpreadAndDatabaseForCancel", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

    }
}
