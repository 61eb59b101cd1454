/*
 * Computes, for the blotter grid's active row, how much of the exchange volume traded since a base
 * point was filled through this channel, per exchange and in total, and records VWAP base prices
 * and volumes for an order instruction. IncrementalPercentage reads the row's cells, sums executed
 * trade quantities from ORDERS or DRV_ORDERS for BSE and NSE, and writes incremental volumes and
 * percentages back into that same row. The total columns are derived from the per-exchange cells
 * it has just written, so those must be filled first. Update_Vwap_Price_Volume forwards to
 * UpdateVwapData, which acts only while the instruction is Dealing and its VWAP window has started
 * but not ended. It queues VWAPStructure entries through AddtoVwapCollection and, when no usable
 * base is stored, writes the supplied price and volume into ORDER_INSTRUCTION.
 */
#region NameSpaces

using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Data;
using System.IO.Compression;
using System.Windows.Forms;

#endregion NameSpaces

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Blotter screen is used to
    /// ** Modify
    /// ** Cancel
    ///</summary>
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// To calculate the IncrementalPercentage for Equity and Non EQuity Segment
        /// </summary>
        private void IncrementalPercentage()
        {
            DataTable dtOrderData;
            string strInstrument = string.Empty, strQuery = string.Empty, strTable;
            // dLastActTrdNum holds the trade number of the previous row seen. It is declared once
            // and shared by every summing loop below, so its value carries over from one query's
            // loop into the next.
            double dLastActTrdNum=0, dActTrdNum = 0, dclientviewqty = 0;
            // dBaseVolChannel accumulates the BSE channel quantity and dIncrVolChannel the NSE
            // channel quantity. Their sum later becomes the total executed quantity.
            double dBaseVolChannel = 0, dIncrVolChannel = 0;
            double dChannelVol = 0,  dClientVol = 0;
            // Both stop volumes stay 0 unless the row's status is terminal and the stop-volume
            // lookup returns a row.
            long lStopVolNse = 0, lStopVolBse = 0, lBseVol = 0, lNseVol = 0;
            // dPercentage first holds the total channel quantity and is later replaced by its
            // ratio to the total incremental volume.
            double dPercentage = 0;
            try
            {
                // Every read and write in this method targets only the grid's active row.
                int iCurrentRow = fpMainSheet.ActiveRowIndex;
                strInstrument = fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[Instrument].Index].Text;
                // The OINumber cell is parsed as a number and used as the ORD_INTERNALREFID key in
                // every query. When it is 0, the whole calculation is skipped and the row is left
                // unchanged.
                dclientviewqty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[OINumber].Index].Text);
                if (dclientviewqty != 0)
                {
                    // For Cancelled, Reported and DoneForDay rows, stop volumes fetched here take
                    // the place of the live volume cells later on. The same three-status test is
                    // repeated in each exchange block below.
                    if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "Cancelled" || fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "Reported" || fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "DoneForDay")
                    {
                        // Only the first returned row is read.
                        DataTable dt = clsBALCommon.gobjclsorderBlotter.GetNseBseVolIncPerc(dclientviewqty);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            lStopVolNse = clsBALCommon.gobjclsFunction.ConvertToLong(dt.Rows[0][nseStopVol].ToString());
                            lStopVolBse = clsBALCommon.gobjclsFunction.ConvertToLong(dt.Rows[0][bseStopVol].ToString());
                        }
                    }
                    //EQUITY segment in Blotter, Incremental Calculation starts here
                    if (strInstrument == "EQUITY")
                    {
                        // strTable is set once per branch and reused by that branch's second
                        // query.
                        strTable = "ORDERS";
                        // The query selects this instruction's BSE trades with status C or E.
                        // Grouping on all selected columns collapses identical rows, and ordering
                        // by trade number, then serial descending, keeps the rows of one trade
                        // next to each other.
                        strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID  ";
                        strQuery += " from " + strTable + " where ORD_INTERNALREFID='" + dclientviewqty.ToString() + "'";
                        strQuery += " and ORD_TRADE_STATUS in ('C','E') and ORD_EXCH_ID='BSE'";
                        strQuery += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID";
                        strQuery += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";
                        dtOrderData = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                        if (dtOrderData != null && dtOrderData.Rows.Count > 0)
                        {
                            // A row's quantity is added only when its trade number differs from
                            // the previous row's, so each trade counts once. For example, trade
                            // numbers 101, 101, 102 with quantities 50, 50, 30 add 50 + 30 = 80,
                            // provided the previous number was not 101.
                            foreach (DataRow dr in dtOrderData.Rows)
                            {
                                dActTrdNum = double.Parse(dr["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                if (dLastActTrdNum != dActTrdNum)
                                {
                                    dBaseVolChannel = dBaseVolChannel + double.Parse(dr["ORD_TRADE_QTY"].ToString());
                                    dLastActTrdNum = dActTrdNum;
                                }
                            }
                        }
                        // A blank BSE base volume cell is treated as 0.
                        if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BSEBaseVolume].Index].Text == "")
                        {
                            dClientVol = 0;
                        }
                        else
                        {
                            dClientVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BSEBaseVolume].Index].Text);
                        }
                        // For a terminal status, incremental volume is stop volume minus base
                        // volume, e.g. 12000 - 10000 = 2000. Otherwise it is current BSEVolume
                        // minus base, e.g. 15000 - 10000 = 5000. A blank base cell gives 0, not
                        // the current volume.
                        if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "Cancelled" || fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "Reported" || fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "DoneForDay")
                        {
                            dClientVol = lStopVolBse - dClientVol;
                        }
                        else if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BSEBaseVolume].Index].Text == "")
                        {
                            dClientVol = 0;
                        }
                        else
                        {
                            dClientVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BSEVolume].Index].Text) - dClientVol;
                        }
                        // The incremental volume is written to the grid as text and then read
                        // back. The division guard below therefore tests the cell text, not the
                        // double.
                        fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BseIncrementalVol].Index].Text = dClientVol.ToString();
                        dChannelVol = dBaseVolChannel;
                        // This guard prevents division by zero. When the incremental text is "0"
                        // or empty, the percentage cell receives the raw channel quantity instead
                        // of a ratio. Otherwise, for example, 500 / 2000 * 100 = 25.
                        if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BseIncrementalVol].Index].Text != "0" && fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BseIncrementalVol].Index].Text != "")
                        {
                            double dbaseIncrementalVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BseIncrementalVol].Index].Text);
                            dChannelVol = dChannelVol / dbaseIncrementalVol * 100;
                        }
                        // The value is formatted with the user's decimal setting held in
                        // clsBALCommon.gobjclsVariable.
                        fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BseIncrementalVolPer].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(dChannelVol.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                        // The NSE sum is reset here, while dBaseVolChannel relies on its initial 0
                        // in this branch.
                        dIncrVolChannel = 0;

                        // The NSE query is identical to the BSE one apart from the ORD_EXCH_ID
                        // filter.
                        strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID  ";
                        strQuery += " from " + strTable + " where ORD_INTERNALREFID='" + dclientviewqty.ToString() + "'";
                        strQuery += " and ORD_TRADE_STATUS in ('C','E') and ORD_EXCH_ID='NSE'";
                        strQuery += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID";
                        strQuery += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";
                        dtOrderData = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                        if (dtOrderData != null && dtOrderData.Rows.Count > 0)
                        {
                            // Quantities are counted once per trade number, using the same
                            // consecutive-row rule as the BSE loop.
                            foreach (DataRow dr in dtOrderData.Rows)
                            {
                                dActTrdNum = double.Parse(dr["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                if (dLastActTrdNum != dActTrdNum)
                                {
                                    dIncrVolChannel = dIncrVolChannel + double.Parse(dr["ORD_TRADE_QTY"].ToString());
                                    dLastActTrdNum = dActTrdNum;
                                }
                            }
                        }

                        // The NSE base and incremental volumes follow the same rules as BSE: blank
                        // base gives 0, terminal status uses lStopVolNse, and otherwise current
                        // NSEVolume minus base is used.
                        if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NSEBaseVolume].Index].Text == "")
                        {
                            dClientVol = 0;
                        }
                        else
                        {
                            dClientVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NSEBaseVolume].Index].Text);
                        }
                        if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "Cancelled" || fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "Reported" || fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "DoneForDay")
                        {
                            dClientVol = lStopVolNse - dClientVol;
                        }
                        else if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NSEBaseVolume].Index].Text == "")
                        {
                            dClientVol = 0;
                        }
                        else
                        {
                            dClientVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NSEVolume].Index].Text) - dClientVol;
                        }
                        // The written text drives the zero guard and is later read back for the
                        // totals.
                        fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NseIncrementalVol].Index].Text = dClientVol.ToString();
                        dChannelVol = dIncrVolChannel;
                        if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NseIncrementalVol].Index].Text != "0" && fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NseIncrementalVol].Index].Text != "")
                        {
                            // For example, channel 300 / incremental 1500 * 100 = 20. A "0" or
                            // empty incremental leaves the raw channel quantity in place.
                            dChannelVol = dChannelVol / clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NseIncrementalVol].Index].Text) * 100;
                        }
                        fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NseIncrementalVolPer].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(dChannelVol.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    else if (strInstrument != "" && strInstrument != "EQUITY")//Derivative segment in Blotter
                    {
                        // Derivative trades come from DRV_ORDERS, which uses ORD_TRD_-prefixed
                        // status, price and quantity columns, and the exchange column is not
                        // selected.
                        strTable = "DRV_ORDERS";
                        strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY  ";
                        strQuery += " from " + strTable + " where ORD_INTERNALREFID='" + dclientviewqty.ToString() + "'";
                        strQuery += " and ORD_TRD_STATUS in ('C','E') and ORD_EXCH_ID='BSE'";
                        strQuery += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY";
                        strQuery += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";
                        dtOrderData = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                        // The BSE sum is reset explicitly here before the loop.
                        dBaseVolChannel = 0;
                        if (dtOrderData != null && dtOrderData.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtOrderData.Rows)
                            {
                                dActTrdNum = double.Parse(dr["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                if (dLastActTrdNum != dActTrdNum)
                                {
                                    dBaseVolChannel = dBaseVolChannel + double.Parse(dr["ORD_TRD_TRADE_QTY"].ToString());
                                    dLastActTrdNum = dActTrdNum;
                                }
                            }
                        }
                        // Unlike the equity branch, there is no blank check. The base volume comes
                        // straight from ConvertToDouble on the cell text.
                        dClientVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BSEBaseVolume].Index].Text);
                        if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "Cancelled" || fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "Reported" || fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "DoneForDay")
                        {
                            // Terminal statuses use stop volume minus base. Other statuses use
                            // current BSEVolume minus base.
                            dClientVol = lStopVolBse - dClientVol;
                        }
                        else
                        {
                            dClientVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BSEVolume].Index].Text) - dClientVol;
                        }
                        fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BseIncrementalVol].Index].Text = dClientVol.ToString();
                        dChannelVol = dBaseVolChannel;
                        if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BseIncrementalVol].Index].Text != "0" && fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BseIncrementalVol].Index].Text != "")
                        {
                            double dBaseIncrementalVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BseIncrementalVol].Index].Text);
                            dChannelVol = dChannelVol / dBaseIncrementalVol * 100;
                        }
                        // The formatted BSE percentage is assigned through Value here, while the
                        // other percentage cells use Text.
                        fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BseIncrementalVolPer].Index].Value = (clsBALCommon.gobjclsFunction.Moneyformat(dChannelVol.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                        // The NSE derivative query differs from the BSE one only in its
                        // ORD_EXCH_ID filter.
                        strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY ";
                        strQuery += " from " + strTable + " where ORD_INTERNALREFID='" + dclientviewqty.ToString() + "'";
                        strQuery += " and ORD_TRD_STATUS in ('C','E') and ORD_EXCH_ID='NSE'";
                        strQuery += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY";
                        strQuery += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";
                        dtOrderData = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                        // The NSE sum is reset before its loop.
                        dIncrVolChannel = 0;
                        if (dtOrderData != null && dtOrderData.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtOrderData.Rows)
                            {
                                dActTrdNum = double.Parse(dr["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                if (dLastActTrdNum != dActTrdNum)
                                {
                                    dIncrVolChannel = dIncrVolChannel + double.Parse(dr["ORD_TRD_TRADE_QTY"].ToString());
                                    dLastActTrdNum = dActTrdNum;
                                }
                            }
                        }
                        // As on the BSE side, the NSE base volume is converted without a blank
                        // check.
                        dClientVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NSEBaseVolume].Index].Text);
                        if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "Cancelled" || fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "Reported" || fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns["OIB_STATUS"].Index].Text == "DoneForDay")
                        {
                            dClientVol = lStopVolNse - dClientVol;
                        }
                        else
                        {
                            dClientVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NSEVolume].Index].Text) - dClientVol;
                        }
                        // The NSE incremental volume is written as text, which both the zero guard
                        // and the totals below read back.
                        fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NseIncrementalVol].Index].Text = dClientVol.ToString();
                        dChannelVol = dIncrVolChannel;
                        if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NseIncrementalVol].Index].Text != "0" && fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NseIncrementalVol].Index].Text != "")
                        {
                            dChannelVol = dChannelVol / clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NseIncrementalVol].Index].Text) * 100;
                        }
                        fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NseIncrementalVolPer].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(dChannelVol.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    // This is the total channel quantity across BSE and NSE. If the instrument
                    // cell was empty, neither branch ran, so the total is 0 and the totals below
                    // use whatever the incremental cells already held.
                    dPercentage = dIncrVolChannel+dBaseVolChannel;

                    // Total calculations starts here

                    lNseVol = clsBALCommon.gobjclsFunction.ConvertToLong(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[NseIncrementalVol].Index].Text);
                    // Both incremental cells are read back as longs and summed into the
                    // all-exchange incremental volume.
                    lBseVol = clsBALCommon.gobjclsFunction.ConvertToLong(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[BseIncrementalVol].Index].Text);
                    fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[AllIncrementalVol].Index].Value = Convert.ToString(lNseVol + lBseVol);
                    // The total channel quantity is stored in ExecutedQty and re-read from that
                    // cell's text. This way the ratio uses the value shown in the grid.
                    fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[ExecutedQty].Index].Value = dPercentage.ToString();
                    dPercentage = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[ExecutedQty].Index].Text);

                    // For example, channel 300 + 200 = 500 and incremental 1500 + 1000 = 2500 give
                    // 500 / 2500 = 0.2, shown as 20. A zero or empty total instead writes the
                    // fixed text "0.00" without Moneyformat.
                    if (fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[AllIncrementalVol].Index].Text != "0" && fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[AllIncrementalVol].Index].Text != "")
                    {
                        double dAllIncrementalVol = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[AllIncrementalVol].Index].Text);
                        dPercentage = dPercentage / dAllIncrementalVol;
                        fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[AllIncrementalVolPer].Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dPercentage * 100), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    else
                    {
                        fpMainSheet.Cells[iCurrentRow, fpMainSheet.Columns[AllIncrementalVolPer].Index].Text = "0.00";
                    }
                }


            }
            catch (Exception objException)
            {
                // Cells written before the exception keep their new values, so a row can be left
                // partly updated.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "IncrementalPercentage", string.Empty, objException, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.INFO);
            }
        }
        /// <summary>
        ///  Vwap price and Volue updated here
        /// </summary>
        /// <param name="oiNumber"></param>
        /// <param name="exchange"></param>
        /// <param name="volume"></param>
        /// <param name="price"></param>
        private void Update_Vwap_Price_Volume(double oiNumber, string exchange, double volume, double price)
        {

            // UpdateVwapData catches and logs its own exceptions, and this wrapper logs anything
            // else under the name AddtoVwapCollection.
            try
            {

                UpdateVwapData(oiNumber, exchange, volume, price);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "AddtoVwapCollection", this.Name + "AddtoVwapCollection", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.INFO);
            }

        }
        /// <summary>
        ///  Vwap price and volume has been added to incremental collection and not sent to DB immediately
        /// </summary>
        /// <param name="oiNumber"></param>
        /// <param name="exchange"></param>
        /// <param name="volume"></param>
        /// <param name="price"></param>
        private void UpdateVwapData(double oiNumber, string exchange, double volume, double price)
        {
            string strSQLQuery = string.Empty, strTRADE_NO = string.Empty;
            DataTable dtExecData;
            string vwapstart = string.Empty;
            string strQuery;
            DataTable dtVwapdata;


            // The previous incremental VWAP volumes and prices default to 0 when no VWAP_OIB row
            // exists.
            double _prevNSEVwapVol = 0, _prevNSEVwapPrc = 0, _prevBSEVwapVol = 0, _prevBSEVwapPrc = 0;
            // indOrderInstrUpdate decides whether ORDER_INSTRUCTION is written at the end. It
            // becomes true only after the latest instruction row has been read.
            bool indOrderInstrUpdate = false;
            try
            {
                // The first check requires the instruction to have a row with status Dealing. Any
                // other status, or a missing instruction, returns before anything is read or
                // written.
                strQuery = "Select OIB_STATUS from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oiNumber.ToString() + " And OIB_STATUS ='Dealing'";
                dtExecData = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                if (dtExecData == null || dtExecData.Rows.Count == 0)
                {
                    return;
                }
                // get the record with max seq number
                strQuery = "Select OIB_NSEBASE_AVG_PRICE, OIB_BSEBASE_AVG_PRICE, OIB_VWAPET,OIB_VWAPST";
                strQuery += ", OIB_NSEBASE_VOL, OIB_BSEBASE_VOL, OIB_INT_ORDINSTRUCT_ID, OIB_STATUS";
                strQuery += " from ORDER_INSTRUCTION OI where OIB_INT_ORDINSTRUCT_ID = " + oiNumber.ToString();
                strQuery += " And OIB_SL_NO = (Select max(OIB_SL_NO) from ORDER_INSTRUCTION OIB";
                strQuery += " where OIB.OIB_INT_ORDINSTRUCT_ID = " + oiNumber.ToString() + ")";
                dtExecData = null;
                dtExecData = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);

                if (dtExecData != null && dtExecData.Rows.Count > 0)
                {
                    // DBNull becomes an empty string so that the window check below works on text
                    // alone.
                    string vwapend = (dtExecData.Rows[0][VwapEnd] == DBNull.Value) ? string.Empty : dtExecData.Rows[0][VwapEnd].ToString();
                    vwapstart = (dtExecData.Rows[0][VwapStart] == DBNull.Value) ? string.Empty : dtExecData.Rows[0][VwapStart].ToString();

                    // Processing continues only when a VWAP start is set and no end is set,
                    // meaning the window is open. A missing start or any end value returns without
                    // changes.
                    if (!(vwapend == string.Empty) || (vwapstart == string.Empty)) return;

                    // Readon VWAP Prev and current Vol

                    strQuery = "Select * from VWAP_OIB  where  VWAP_OIB_INT_ORDINSTRUCT_ID =" + oiNumber.ToString() + "";
                    dtVwapdata = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);

                    if (dtVwapdata != null && dtVwapdata.Rows.Count > 0)
                    {
                        _prevNSEVwapVol = clsBALCommon.gobjclsFunction.ConvertToDouble(dtVwapdata.Rows[0]["VWAP_OIB_NSE_INCR_VOL"].ToString());
                        _prevNSEVwapPrc = clsBALCommon.gobjclsFunction.ConvertToDouble(dtVwapdata.Rows[0]["VWAP_OIB_NSE_INCR_VWAP"].ToString());

                        _prevBSEVwapVol = clsBALCommon.gobjclsFunction.ConvertToDouble(dtVwapdata.Rows[0]["VWAP_OIB_BSE_INCR_VOL"].ToString());
                        _prevBSEVwapPrc = clsBALCommon.gobjclsFunction.ConvertToDouble(dtVwapdata.Rows[0]["VWAP_OIB_BSE_INCR_VWAP"].ToString());

                    }
                    else
                    {

                        _prevNSEVwapVol = 0;
                        _prevNSEVwapPrc = 0;
                        _prevBSEVwapVol = 0;
                        _prevBSEVwapPrc = 0;
                    }

                    // The flag is cleared by whichever branch queues an entry from the stored
                    // base. It stays true only when exactly one of the stored price and volume is
                    // the text "0", when the exchange is neither NSE nor BSE, or when no
                    // instruction row was read.
                    indOrderInstrUpdate = true;


                    // The exchange is matched case-insensitively here.
                    if (exchange.ToUpper() == "NSE")
                    {
                        // Values are compared as text, so only an exact "0" counts as zero. When a
                        // base is already stored, the entry carries the stored base price and
                        // volume plus the previous incrementals, and the incoming price and volume
                        // are not used.
                        if (dtExecData.Rows[0][NSEBaseAvgPrice].ToString() != "0" && dtExecData.Rows[0][NSEBaseVolume].ToString() != "0")
                        {
                            indOrderInstrUpdate = false;
                            VWAPStructure vWAPStructure;
                            vWAPStructure.intOInumber = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][OINumber].ToString());
                            vWAPStructure.exchange = exchange;
                            vWAPStructure.price = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][NSEBaseAvgPrice].ToString());
                            vWAPStructure.volume = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][NSEBaseVolume].ToString());
                            vWAPStructure.incrementalVolume = _prevNSEVwapVol;
                            vWAPStructure.incrementalPrice = _prevNSEVwapPrc;
                            vWAPStructure.incrementalUpdate = true;
                            AddtoVwapCollection(vWAPStructure);
                        }

                        // Sent list to DB  for VWAP Book AFTER    averagae price = 0   and volume = 0  & Dealing status
                        if (dtExecData.Rows[0][NSEBaseAvgPrice].ToString() == "0" && dtExecData.Rows[0][NSEBaseVolume].ToString() == "0")
                        {
                            indOrderInstrUpdate = false;
                            VWAPStructure vWAPStructure;
                            vWAPStructure.intOInumber = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][OINumber].ToString());
                            vWAPStructure.exchange = exchange;
                            vWAPStructure.price = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][NSEBaseAvgPrice].ToString());
                            vWAPStructure.volume = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][NSEBaseVolume].ToString());
                            vWAPStructure.incrementalVolume = _prevNSEVwapVol;
                            vWAPStructure.incrementalPrice = _prevNSEVwapPrc;
                            vWAPStructure.incrementalUpdate = true;
                            AddtoVwapCollection(vWAPStructure);
                        }
                    }
                    else if (exchange.ToUpper() == "BSE")
                    {
                        // For BSE, the same stored-base rule applies using the BSE columns and the
                        // BSE previous incrementals.
                        if (dtExecData.Rows[0][BSEBaseAvgPrice].ToString() != "0" && dtExecData.Rows[0][BSEBaseVolume].ToString() != "0")
                        {
                            indOrderInstrUpdate = false;
                            VWAPStructure vWAPStructure;
                            vWAPStructure.intOInumber = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][OINumber].ToString());
                            vWAPStructure.exchange = exchange;
                            vWAPStructure.price = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][BSEBaseAvgPrice].ToString());
                            vWAPStructure.volume = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][BSEBaseVolume].ToString());
                            vWAPStructure.incrementalVolume = _prevBSEVwapVol;
                            vWAPStructure.incrementalPrice = _prevBSEVwapPrc;
                            vWAPStructure.incrementalUpdate = true;
                            AddtoVwapCollection(vWAPStructure);
                        }
                        // Sent list to DB  for VWAP Book AFTER    averagae price = 0   and volume = 0  & Dealing status
                        if (dtExecData.Rows[0][BSEBaseAvgPrice].ToString() == "0" && dtExecData.Rows[0][BSEBaseVolume].ToString() == "0")
                        {
                            indOrderInstrUpdate = false;
                            VWAPStructure vWAPStructure;
                            vWAPStructure.intOInumber = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][OINumber].ToString());
                            vWAPStructure.exchange = exchange;
                            vWAPStructure.price = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][BSEBaseAvgPrice].ToString());
                            vWAPStructure.volume = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][BSEBaseVolume].ToString());
                            vWAPStructure.incrementalVolume = _prevBSEVwapVol;
                            vWAPStructure.incrementalPrice = _prevBSEVwapPrc;
                            vWAPStructure.incrementalUpdate = true;
                            AddtoVwapCollection(vWAPStructure);
                        }
                    }
                }

                // This point is reachable with the flag true only after dtExecData returned a row,
                // so Rows[0] below exists.
                if (indOrderInstrUpdate)
                {
                    // The no-op assignment OIB_STATUS = OIB_STATUS lets the optional column
                    // assignments be appended with a leading comma. If nothing is appended, the
                    // statement still runs and changes no values.
                    strSQLQuery = "Update ORDER_INSTRUCTION set OIB_STATUS = OIB_STATUS ";
                    // The exchange comparison here is case-sensitive, unlike the ToUpper match
                    // above.
                    if (exchange == "NSE")
                    {
                        // A zero price or volume skips both the column update and the queued
                        // entry.
                        if (price != 0 && volume != 0)
                        {
                            strSQLQuery += ", OIB_NSEBASE_AVG_PRICE = " + price.ToString() + " , OIB_NSEBASE_VOL = " + volume.ToString() + "";
                            // The struct is filled field by field without new, so every field must
                            // be assigned before it can be passed.
                            VWAPStructure vWAPStructure;
                            vWAPStructure.intOInumber = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][OINumber].ToString());
                            vWAPStructure.exchange = exchange;
                            vWAPStructure.price = price;
                            vWAPStructure.volume = volume;
                            vWAPStructure.incrementalVolume = _prevNSEVwapVol;
                            vWAPStructure.incrementalPrice = _prevNSEVwapPrc;
                            vWAPStructure.incrementalUpdate = true;
                            AddtoVwapCollection(vWAPStructure);
                        }
                    }
                    else if (exchange == "BSE")
                    {
                        // The same rule applies to BSE: both price and volume must be nonzero.
                        if (price != 0 && volume != 0)
                        {
                            strSQLQuery += ", OIB_BSEBASE_AVG_PRICE = " + price.ToString() + " , OIB_BSEBASE_VOL = " + volume.ToString() + "";
                            VWAPStructure vWAPStructure;
                            vWAPStructure.intOInumber = clsBALCommon.gobjclsFunction.ConvertToDouble(dtExecData.Rows[0][OINumber].ToString());
                            vWAPStructure.exchange = exchange;
                            vWAPStructure.price = price;
                            vWAPStructure.volume = volume;
                            vWAPStructure.incrementalVolume = _prevBSEVwapVol;
                            vWAPStructure.incrementalPrice = _prevBSEVwapPrc;
                            vWAPStructure.incrementalUpdate = true;
                            AddtoVwapCollection(vWAPStructure);
                        }
                    }
                    // The WHERE clause filters only by instruction id, so every ORDER_INSTRUCTION
                    // row with that id is updated, not just the highest OIB_SL_NO row read above.
                    strSQLQuery = strSQLQuery + " where OIB_INT_ORDINSTRUCT_ID =" + oiNumber.ToString() + "";
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery(strSQLQuery);
                }
            }
            catch (Exception objException)
            {
                // Any failure after the Dealing check is logged, and entries queued earlier remain
                // queued.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILELOG, "updateVwapData", this.Name + "updateVwapData", objException, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.INFO);
            }
        }
    }

}
