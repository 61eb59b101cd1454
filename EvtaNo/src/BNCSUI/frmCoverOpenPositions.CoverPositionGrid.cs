//-----------------------------------------------------------------------------
//Description                     : This Window is used to view the open Cover Orders
//-----------------------------------------------------------------------------


#region Namespaces

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Data;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOpenPositions : Form
    {

        //Function  : mobjSocketLayer_TC_INT_COVER_OPEN_POSITION_DATA_RESP
        //Purpose   : Calls the function which populates the response data to the local collection needed for display
        //Input     : Bytearray of the open cover orders
        //Return    : NA
        private void mobjSocketLayer_TC_INT_COVER_OPEN_POSITION_DATA_RESP(byte[] openpos)
        {
            // Socket responses can arrive on a non-UI thread. BeginInvoke reposts this same call
            // with the same bytes onto the form's thread without waiting, so every control and
            // shared field below is only touched on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new PopulateOpenCoverPositionResp(mobjSocketLayer_TC_INT_COVER_OPEN_POSITION_DATA_RESP), new object[] { openpos });
            }
            else
            {
                try
                {
                    InteractiveStructure.COVER_ORDERS resp = new InteractiveStructure.COVER_ORDERS();
                    // The raw bytes are turned into a COVER_ORDERS record, and Twiddle runs on it
                    // before any field is read, so the header, record count and message type
                    // checks below all see its result.
                    resp = StructureFactory<InteractiveStructure.COVER_ORDERS>.GetStructure(openpos); //invokes the structure.
                    resp.Twiddle();
                    //Error case
                    if (resp.IntRespHeader.ErrorId != 0)
                    {
                        // A failed reply still counts as one finished query, so queryCount goes
                        // down. The View button comes back only when no query is left outstanding;
                        // for example, with two queries sent, the first error leaves the button
                        // disabled.
                        queryCount--;
                        lblErrMsg.Text = "The Error Id is" + resp.IntRespHeader.ErrorId.ToString();
                        if (queryCount == 0)
                        {
                            btnView.Enabled = true;
                        }
                        // Returning here skips the common check at the end, because the button
                        // state has already been handled for this reply.
                        return;
                    }
                    ////no records case
                    else if (resp.IntRespHeader.ErrorId == 0 && resp.NoOfRecords == 0 && !(resp.MsgType == (char)CoverMessageType.TERMINATE && respCount != 0))
                    {
                        // This branch takes an empty page unless it is a TERMINATE that arrives
                        // after earlier pages of the same reply. That case is left to the
                        // TERMINATE branch so the pages already gathered still reach the grid. A
                        // TERMINATE with no records and nothing gathered ends up here and counts
                        // as a finished query.
                        queryCount--;
                        if (queryCount == 0)
                        {
                            btnView.Enabled = true;
                        }
                        lblErrMsg.Text = "No records found";
                        btnView.Enabled = true;
                        return;
                    }
                    //successful response
                    else if (resp.MsgType == (char)CoverMessageType.RESPONSE && queryCount != 0)
                    {
                        // A RESPONSE page is buffered only while a query is outstanding. With
                        // queryCount at zero it matches no branch and is dropped. hasEntered
                        // records that data arrived, so the buffer is reset once all queries
                        // finish.
                        hasEntered = true;
                        respCount++;
                        lstOpenPosition.Add(resp);
                    }
                    else if (resp.MsgType == (char)CoverMessageType.TERMINATE)
                    {
                        // respCount counts the pages of the current reply and is only tested
                        // against zero. A TERMINATE that carries records counts itself, so a reply
                        // made of a single TERMINATE with three records goes from 0 to 1, enters
                        // the branch and is displayed.
                        if (resp.NoOfRecords != 0)
                            respCount++;
                        if (respCount != 0)
                        {
                            hasEntered = true;
                            respCount++;
                            // The terminating message is itself appended when it carries records,
                            // so for a reply of two RESPONSE pages plus one TERMINATE the grid gets three rows.
                            if (resp.NoOfRecords != 0)
                                lstOpenPosition.Add(resp);
                            // The page count is reset before the grid is filled, so the next reply
                            // starts again from zero.
                            respCount = 0;
                            PopulateToSpread();
                            // A new list object is created rather than clearing the old one.
                            // PopulateToSpread keeps the displayed list in lstModifytoMKT, and
                            // clearing the shared object would empty that too.
                            lstOpenPosition = new List<InteractiveStructure.COVER_ORDERS>(); //reinstantiated for next firepop
                            // Only a TERMINATE that completes a reply with data ends a query in
                            // this branch.
                            queryCount--;
                        }
                    }

                    // This runs after every message that was neither an error nor an empty page.
                    // Once no query is outstanding, the button is re-enabled and any buffered
                    // pages are discarded if data was seen.
                    if (queryCount == 0)
                    {
                        btnView.Enabled = true;
                        if (hasEntered)
                        {
                            lstOpenPosition = new List<InteractiveStructure.COVER_ORDERS>();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while parsing or displaying is logged as fatal and swallowed, so
                    // the form stays open.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmCoverOpenPositions_mobjSocketLayer_TC_INT_COVER_OPEN_POSITION_DATA_RESP", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
                }
            }
        }



        //Function  : PopulateToSpread
        //Purpose   : Populate the data from the collection to Spread grid.
        //Input     : --
        //Return    : NA
        public void PopulateToSpread()
        {
            try
            {
                double temp = 0;
                   // Any earlier "No records found" or error text is cleared before the new rows
                   // are shown.
                   lblErrMsg.Text = string.Empty; 

                if (lstOpenPosition.Count > 0 && lstOpenPosition != null)
                {
                    // The checkbox column header gets the checkbox cell type, and the sheet is
                    // sized to exactly one row per record, replacing whatever row count was there
                    // before.
                    fpOpenCover_Sheet1.ColumnHeader.Cells[0, dbChkBoxColumn].CellType = lchkType;
                    fpOpenCover_Sheet1.RowCount = lstOpenPosition.Count;

                    // lstModifytoMKT points at the same list object. The response handler later
                    // swaps lstOpenPosition for a new list, so this reference keeps the rows that
                    // are on screen.
                    lstModifytoMKT = lstOpenPosition;

                    for (int i = 0; i < lstOpenPosition.Count; i++)
                    {
                        // Each row's selection checkbox starts unchecked on every refresh.
                        fpOpenCover_Sheet1.Cells[i, dbChkBoxColumn].Value = false;

                        if (lstOpenPosition.Count > fpOpenCover_Sheet1.RowCount)
                        {
                            fpOpenCover_Sheet1.RowCount++;
                        }

                        // The contract text depends on the instrument chosen in cboInst, not on
                        // the record's own instrument. Futures show symbol-expiry, and options add
                        // strike and option type, so a strike of 150 gives
                        // symbol-expiry-150-optiontype. Anything else shows the security id.
                        if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()])
                        {
                            fpOpenCover_Sheet1.Cells[i, dbContractDetails].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].Symbol) + "-" + clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].ExpiryDate);
                        }
                        else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()])
                        {
                            fpOpenCover_Sheet1.Cells[i, dbContractDetails].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].Symbol) +
                                                            "-" + clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].ExpiryDate) +
                                                            "-" + lstOpenPosition[i].StrikePrice.ToString() + "-" + clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].OptionType);
                        }
                        else
                        {
                            fpOpenCover_Sheet1.Cells[i, dbContractDetails].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].SecurityId);
                        }
                        fpOpenCover_Sheet1.Cells[i, dbInstrument].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].Instrument).ToUpper();
                        fpOpenCover_Sheet1.Cells[i, dbTradedQty].Value = lstOpenPosition[i].TradedQty;
                        fpOpenCover_Sheet1.Cells[i, dbATP].Value = lstOpenPosition[i].TradedATP;
                        fpOpenCover_Sheet1.Cells[i, dbOpenOrderQty].Value = lstOpenPosition[i].OpenOrderQuantity;
                        // The second side column shows the opposite of the position's side. A
                        // closed position shows Closed in both. Any other side value leaves both
                        // cells as they were.
                        if (lstOpenPosition[i].Side == (char)SIDE.BUY)
                        {
                            fpOpenCover_Sheet1.Cells[i, dbSide].Value = "BUY";
                            fpOpenCover_Sheet1.Cells[i, dbSide1].Value = "SELL";
                        }
                        else if (lstOpenPosition[i].Side == (char)SIDE.SELL)
                        {
                            fpOpenCover_Sheet1.Cells[i, dbSide].Value = "SELL";
                            fpOpenCover_Sheet1.Cells[i, dbSide1].Value = "BUY";
                        }
                        else if (lstOpenPosition[i].Side == (char)SIDE.CLOSED)
                        {
                            fpOpenCover_Sheet1.Cells[i, dbSide].Value = "Closed";
                            fpOpenCover_Sheet1.Cells[i, dbSide1].Value = "Closed";

                        }
                        fpOpenCover_Sheet1.Cells[i, dbLimitPrice].Value = lstOpenPosition[i].LimitPrice;
                        fpOpenCover_Sheet1.Cells[i, dbTriggerPrice].Value = lstOpenPosition[i].TriggerPrice;
                        fpOpenCover_Sheet1.Cells[i, dbCMP].Value = lstOpenPosition[i].CMP;
                        fpOpenCover_Sheet1.Cells[i, dbOrdSerialNo].Value = lstOpenPosition[i].SerialNum;
                        fpOpenCover_Sheet1.Cells[i, dbSETTLEMENT_TYPE].Value = lstOpenPosition[i].AccType;
                        // A few columns are located by their column name rather than by a stored
                        // index, so these lines depend on those names existing in the sheet
                        // design.
                        fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_CLIENT_ID"].Index].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].ClientId);

                        // The P&L is a signed amount and is not a percentage despite the column
                        // name. For example, qty 10, ATP 100, CMP 95 gives 10 * (95 - 100) = -50,
                        // a loss. A short position of -10 with ATP 100 and CMP 95 gives
                        // 10 * (100 - 95) = 50, a profit. Zero quantity gives 0.
                        temp = 0;
                        if (lstOpenPosition[i].TradedQty > 0)
                            temp = Math.Abs(lstOpenPosition[i].TradedQty) * (lstOpenPosition[i].CMP - lstOpenPosition[i].TradedATP);
                        else if (lstOpenPosition[i].TradedQty < 0)
                            temp = Math.Abs(lstOpenPosition[i].TradedQty) * (lstOpenPosition[i].TradedATP - lstOpenPosition[i].CMP);
                        fpOpenCover_Sheet1.Cells[i, dbStrikePrice].Value = lstOpenPosition[i].StrikePrice;
                        fpOpenCover_Sheet1.Cells[i, dbPorLpercentage].Value = temp;
                        fpOpenCover_Sheet1.Cells[i, dbBookType].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].BookType);
                        // The order number is turned into text and then parsed as a double, so the
                        // column holds a numeric value.
                        fpOpenCover_Sheet1.Cells[i, dbOrderNumber].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(lstOpenPosition[i].OrderNo.ToString());
                        fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_OPEN_CLOSE"].Index].Value = lstOpenPosition[i].OpenCloseFlg;
                        fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["EXPIRY_DATE"].Index].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].ExpiryDate);
                        fpOpenCover_Sheet1.Cells[i, dbStrikePrice].Value = lstOpenPosition[i].StrikePrice;
                        fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["OPTION_TYPE"].Index].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].OptionType);
                        fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_COVER_UNCOVER"].Index].Value = lstOpenPosition[i].CoverUncoverFlg;
                        fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_EXCH_ID"].Index].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].ExcgId);
                        fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_PRODUCTID"].Index].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].ProductID);
                        fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_SETTLER_COL"].Index].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].Settlor);
                        fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_PRO_CLIENT_COL"].Index].Value = clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].ProCLi);
                        fpOpenCover_Sheet1.Cells[i, dbBuyTradedQty].Value = lstOpenPosition[i].BuyTradedQty;
                        fpOpenCover_Sheet1.Cells[i, dbBookedProfitLoss].Value = lstOpenPosition[i].BookedPrfLoss;
                        fpOpenCover_Sheet1.Cells[i, dbSellTradedQty].Value = lstOpenPosition[i].SellTradedQty;
                        fpOpenCover_Sheet1.Cells[i, dbBasketOrderNumber].Value = lstOpenPosition[i].BasketOrderNo;
                        // Instruments whose segment maps to F get ATP, limit and trigger written
                        // as text with four decimals, so 82.5 shows as 82.5000. Instruments with
                        // another segment, or with no segment entry, keep plain numeric values.
                        if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].Instrument)))
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[clsBALCommon.gobjclsFunction.getString(lstOpenPosition[i].Instrument)] == "F")
                            {
                                fpOpenCover_Sheet1.Cells[i, dbATP].Text = lstOpenPosition[i].TradedATP.ToString("f4");
                                fpOpenCover_Sheet1.Cells[i, dbLimitPrice].Text = lstOpenPosition[i].LimitPrice.ToString("f4");
                                fpOpenCover_Sheet1.Cells[i, dbTriggerPrice].Value = lstOpenPosition[i].TriggerPrice.ToString("f4");
                            }
                            else
                            {
                                fpOpenCover_Sheet1.Cells[i, dbATP].Value = lstOpenPosition[i].TradedATP;
                                fpOpenCover_Sheet1.Cells[i, dbLimitPrice].Value = lstOpenPosition[i].LimitPrice;
                                fpOpenCover_Sheet1.Cells[i, dbTriggerPrice].Value = lstOpenPosition[i].TriggerPrice;
                            }
                        }
                        else
                        {
                            fpOpenCover_Sheet1.Cells[i, dbATP].Value = lstOpenPosition[i].TradedATP;
                            fpOpenCover_Sheet1.Cells[i, dbLimitPrice].Value = lstOpenPosition[i].LimitPrice;
                            fpOpenCover_Sheet1.Cells[i, dbTriggerPrice].Value = lstOpenPosition[i].TriggerPrice;
                        }

                        // The trail order type code is mapped to a label. Code 1 is a trailing
                        // limit and 2 a trailing market order, and each gets the Book Profit
                        // wording when a profit booking price is set. Code 3 is Bracket, and 4 or
                        // any other code is Cover. For example, type 2 with a price of 0 gives
                        // "Trail SL Mkt".
                        string strCoverOrderType = string.Empty;
                        double dblTrlProfitBookingPrc = lstOpenPosition[i].TrlProfitBookingPrice;
                        switch (lstOpenPosition[i].TrlOrdType)
                        {
                            case 1:
                                if (dblTrlProfitBookingPrc != 0)
                                {
                                    strCoverOrderType = "TSL Lmt with Book Profit";
                                }
                                else
                                {
                                    strCoverOrderType = "Trail SL Lmt";
                                }
                                break;
                            case 2:
                                if (dblTrlProfitBookingPrc != 0)
                                {
                                    strCoverOrderType = "TSL Mkt with Book Profit";
                                }
                                else
                                {
                                    strCoverOrderType = "Trail SL Mkt";
                                }
                                break;
                            case 3:
                                strCoverOrderType = "Bracket";
                                break;
                            case 4:
                                strCoverOrderType = "Cover";
                                break;
                            default:
                                strCoverOrderType = "Cover";
                                break;
                        }
                        fpOpenCover_Sheet1.Cells[i, dbTrlOrdType].Value = strCoverOrderType;
                        fpOpenCover_Sheet1.Cells[i, dbTrlProfitBookingPrice].Value = dblTrlProfitBookingPrc;
                        fpOpenCover_Sheet1.Cells[i, dbTrlAtPrice].Value = lstOpenPosition[i].TrlAtPrice;
                        fpOpenCover_Sheet1.Cells[i, dbTrlOrderRefID].Value = lstOpenPosition[i].TrlOrderRefID;
                        fpOpenCover_Sheet1.Cells[i, dbTrlAmount].Value = lstOpenPosition[i].TrlAmount;
                        fpOpenCover_Sheet1.Cells[i, dbTrlLeg2Price].Value = lstOpenPosition[i].TrlLeg2Price;
                        fpOpenCover_Sheet1.Cells[i, dbTrlAtMktFlag].Value = lstOpenPosition[i].TrlAtMktFlag;
                    }
                }
                // Focus moves to the grid even when there were no records to show.
                fpOpenCover.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmCoverOpenPositions_PopulateToSpread", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        //Function  : btnModify_Click
        //Purpose   : To pass values to another window for modifying the selected order.
        //Input     : NA
        //Return    : NA
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                #region MyRegion

                // Nothing happens when the grid holds no data.
                if (fpOpenCover_Sheet1.NonEmptyRowCount == 0)
                    return;
                // A row whose traded quantity reads 0 is a squared-off position. The check
                // compares the displayed text, so it only matches when the cell renders exactly as
                // "0".
                if (fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbTradedQty].Text == "0")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Squarred Off position can not be modified.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                // The contract text is split into at most two pieces. The part before the first
                // separator becomes tempSymbol and everything after it becomes tempExpDt.
                string[] arrtempSymbol = fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbContractDetails].Text.Split(separator, 2);

                if (arrtempSymbol.Length > 1)
                {
                    tempSymbol = arrtempSymbol[0];
                    tempExpDt = arrtempSymbol[1];
                }
                else
                {
                    tempSymbol = arrtempSymbol[0];
                }
                // Users of type H whose STOpType is G are refused before any order window is
                // filled.
                if (clsBALCommon.gobjclsLogin.UserType == 'H')
                {
                    if (clsBALCommon.gobjclsLogin.STOpType.ToString() == "G")
                    {
                        lblErrMsg.Text = "No privilege to modify orders.";
                        return;
                    }
                }

                // The active sheet goes to PopulateOrder together with the symbol and expiry taken
                // from the selected row.
                PopulateOrder(fpOpenCover.ActiveSheet, tempSymbol, tempExpDt);
                #endregion

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmCoverOpenPositions_btnModify_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        //Function  : cboExchId_SelectedIndexChanged
        //Purpose   : To populate the instrument type based on the user selection of exchange Id.
        //Input     : NA
        //Return    : NA
        private void cboExchId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The instrument list is refilled for the newly chosen exchange, and then any
                // message is cleared.
                if (cboExchId.Text != null)
                    PopulateInstrumentType(); //populates the instrument type based on the user/dealer selection of exchange id and instrument.

                lblErrMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmCoverOpenPositions", "frmCoverOpenPositions_cboExchId_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        //Function  : PopulateInstrumentType
        //Purpose   : To populate all instrument types based on the exchangeId for general dealers..
        //Input     : NA
        //Return    : NA
        private void PopulateInstrumentType()
        {
            string strQuery = string.Empty;
            string excgid = string.Empty;
            // The combo is emptied before the query, so a failed or empty lookup leaves no
            // instruments from the previous exchange.
            cboInst.Items.Clear();
            // With interoperability on, instruments are always queried for NSE, whatever exchange
            // is selected.
            if (clsBALCommon.gobjclsVariable.Interoperability)
                excgid = "NSE";
            else
            {
                excgid = cboExchId.Text.Trim();
            }
            try
            {
                // The query selects distinct instrument ids for the exchange. Any single quote in
                // the exchange text is doubled so it stays inside the LIKE literal, and the
                // trailing % matches every exchange id that starts with that text.
                strQuery = @"select distinct INS_INSTRUMENT_ID from INSTRUMENT_MASTER where INS_EXCH_ID like '" + excgid.Replace("'", "''") + "%' and (INS_INSTRUMENT_ID like 'FUT%'or INS_INSTRUMENT_ID like 'OPT%' ) and (INS_SEGMENT = 'DERIVATIVE'or INS_SEGMENT = 'CDX') or INS_INSTRUMENT_ID like 'EQU%' ";
                DataTable dsNestle = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                if (dsNestle != null)
                {
                    cboInst.Items.Clear();
                    if (dsNestle.Rows.Count > 0)
                    {
                        // Each nested check drops an instrument only when it belongs to one of the
                        // four NSE derivative groups and that group's cover flag is off. EQUITY is
                        // also dropped when none of the buy or sell flags is set, or when the
                        // client type is NR.
                        for (int i = 0; i < dsNestle.Rows.Count; i++)
                        {
                            //for NSE FO instruments
                            if (!clsBALCommon.gobjclsFunction.CheckRequiredInstrument(dsNestle.Rows[i]["INS_INSTRUMENT_ID"].ToString().Trim(), clsConstantsEnums.Instruments.NSEFutStk) || (clsVariables.gblnNseFutstkCover))
                            {
                                if (!clsBALCommon.gobjclsFunction.CheckRequiredInstrument(dsNestle.Rows[i]["INS_INSTRUMENT_ID"].ToString().Trim(), clsConstantsEnums.Instruments.NSEFutIdx) || (clsVariables.gblnNseFutidxCover))
                                {
                                    if (!clsBALCommon.gobjclsFunction.CheckRequiredInstrument(dsNestle.Rows[i]["INS_INSTRUMENT_ID"].ToString().Trim(), clsConstantsEnums.Instruments.NSEOptIdx) || (clsVariables.gblnNseOptIdxCover))
                                    {
                                        if (!clsBALCommon.gobjclsFunction.CheckRequiredInstrument(dsNestle.Rows[i]["INS_INSTRUMENT_ID"].ToString().Trim(), clsConstantsEnums.Instruments.NSEOptStk) || (clsVariables.gblnNseOptStkCover))
                                        {
                                            if (!((dsNestle.Rows[i]["INS_INSTRUMENT_ID"].ToString() == "EQUITY") && !(clsVariables.gblnBseBuy || clsVariables.gblnNseBuy || clsVariables.gblnBseSell || clsVariables.gblnNseSell)))
                                            {
                                                //Condition added to not to add EQUITY Instrument if user type login is "NR"
                                                if (!((dsNestle.Rows[i]["INS_INSTRUMENT_ID"].ToString() == "EQUITY") && (clsVariables.gstrOWSClientType == "NR")))
                                                {
                                                    cboInst.Items.Add(dsNestle.Rows[i]["INS_INSTRUMENT_ID"]);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                    // Selecting the first item means an instrument is chosen whenever any passed
                    // the filters.
                    if (cboInst.Items.Count > 0)
                    {
                        cboInst.SelectedItem = cboInst.Items[0]; //sets the index based on a condition
                    }
                }
            }
            catch (Exception ex)
            {
                // Query or filter errors are only logged. The combo keeps whatever items were
                // added before the failure.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GUI, ex);
            }
        }


        //Function  : CloseForm
        //Purpose   : To Release the form from window management.
        //Input     : NA
        //Return    : NA
        public void CloseForm()
        {
            try
            {
                // Events are unsubscribed first, so socket responses stop reaching this form while
                // it closes.
                UnSubscribeEvents();

                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                // The form is released from the MDI parent's management and closed. The parent's
                // shared reference is then cleared, so it no longer holds the closed instance.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.Close();
                clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmCoverOpenPositions_CloseForm", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        //Function  : cboInst_SelectedIndexChanged
        //Purpose   : To Enable or Disable controls based on Instrument Selected.
        //Input     : NA
        //Return    : NA
        private void cboInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Every filter input is reset when the instrument changes, including the option
                // type list, which is unbound before its items are cleared.
                txtSecurityId.Text = string.Empty;
                dtpExpiryDate.Text = null;
                dtpExpiryDate.Text = string.Empty;
                txtStrikePrice.Text = string.Empty;
                cboOptType.DataSource = null;
                cboOptType.Items.Clear();
                lblErrMsg.Text = string.Empty;
                // The grid is wiped only when the instrument differs from the last one seen. After
                // Rows.Clear the count is 0, so the sheet ends with 20 empty rows.
                if (lstrTempInst != cboInst.Text.Trim())
                {
                    fpOpenCover_Sheet1.Rows.Clear();
                    fpOpenCover_Sheet1.Rows.Count = fpOpenCover_Sheet1.Rows.Count + 20;
                }
                // Equity needs no expiry, strike or option type, and its instrument column is
                // hidden. Futures enable only the expiry date, while options enable all three and
                // load the option types. An instrument in none of these groups leaves the controls
                // as they were.
                if (cboInst.Text.Trim() == "EQUITY")
                {
                    lblStrikePrice.Enabled = false;
                    txtStrikePrice.Enabled = false;
                    lblOptionType.Enabled = false;
                    cboOptType.Enabled = false;
                    lblExpDate.Enabled = false;
                    dtpExpiryDate.Enabled = false;
                    fpOpenCover_Sheet1.Columns[dbInstrument].Visible = false;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()])
                {
                    lblStrikePrice.Enabled = false;
                    txtStrikePrice.Enabled = false;
                    lblOptionType.Enabled = false;
                    cboOptType.Enabled = false;
                    lblExpDate.Enabled = true;
                    dtpExpiryDate.Enabled = true;
                    fpOpenCover_Sheet1.Columns[dbInstrument].Visible = true;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()])
                {
                    lblStrikePrice.Enabled = true;
                    txtStrikePrice.Enabled = true;
                    lblOptionType.Enabled = true;
                    cboOptType.Enabled = true;
                    lblExpDate.Enabled = true;
                    dtpExpiryDate.Enabled = true;
                    PopulateOptionType(); //Populates option type based on the instrument selection.
                    fpOpenCover_Sheet1.Columns[dbInstrument].Visible = true;
                }
                // The instrument is remembered so that reselecting the same one keeps the rows
                // already in the grid.
                lstrTempInst = cboInst.Text.Trim();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmCoverOpenPositions", "frmCoverOpenPositions_cboInst_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }



        //Function  : txtClientId_MouseDoubleClick
        //Purpose   : To display the List.
        //Input     : NA
        //Return    : NA
        private void txtClientId_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        //Function  : txtClientId_DoubleClick
        //Purpose   : To display the List.
        //Input     : NA
        //Return    : NA
        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                // Only users of type T get the client list on double-click. For everyone else, the
                // only visible effect is the cleared message.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    ShowClientList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmCoverOpenPositions_txtClientId_DoubleClick", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }


        //Function  : txtSecurityId_KeyPress
        //Purpose   : To restrict space from being entered in textbox
        //Input     : NA
        //Return    : NA
        private void txtSecurityId_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                // Letters, digits, the ampersand and backspace are accepted (inside a character
                // class, \b means backspace). Space and every other character are swallowed by
                // setting Handled.
                if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), @"[A-Za-z0-9&\b]"))//Restricts space client side.
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmCoverOpenPositions", "frmCoverOpenPositions_txtSecurityId_KeyPress", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

    }//class ends

}//namespace ends
