/*
 * Turns raw response messages from the socket layer into the order and trade windows of the main
 * form. Each event handler first moves itself onto the UI thread with Invoke, then reads the bytes
 * into a structure through StructureFactory and Twiddle. The mod/cancel and GTD handlers keep
 * partly received batches in the form's list fields between calls. When a message whose MsgType is
 * not 'D' ends a batch, they pass the whole list on and set the field to null.
 * GetRemoteTradeTableStructure defines the columns that PopulateTableForTradeOrdersOld writes, and
 * both test clsVariables.gstrOrganisation for the SOR columns, so the two must agree.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.MarketWatch;
using EvtaNo.BNCSUI;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {

        #region Populate Table


        /// <summary>
        /// Splits old-format trade query responses into the given buy and sell tables and returns
        /// both inside a new DataSet. Each response yields one row filled from its SubRespRecords,
        /// mostly through getString. The tables must carry the columns made by
        /// GetRemoteTradeTableStructure, because the row indexers name them directly and a missing
        /// column throws. Any exception is logged and ends the loop. The DataSet then holds no
        /// tables, while rows added so far stay in the caller's tables.
        /// </summary>
        public DataSet PopulateTableForTradeOrdersOld(DataTable dtRemoteTradeBuyTbl, DataTable dtRemoteTradeSellTbl, List<INT_TRADES_MOD_CAN_QRY_RESP_OLD> mlstTrdRespData)
        {
            DataSet lobjRemoteTradeSet = new DataSet();
            string lstrBuyTblName = "BuyTraded";
            string lstrSellTblName = "SellTraded";

            try
            {
                // Counts from 1 and reads element iCount - 1, so each element is visited once. An
                // empty list skips the loop, and two empty tables are still named and returned.
                for (int iCount = 1; iCount <= mlstTrdRespData.Count; iCount++)
                {
                    DataRow dr = null;
                    // A fresh row is made from each table on every pass, and dr points at the one
                    // matching the buy/sell indicator; the other row is never added and is simply
                    // dropped.
                    DataRow drBuy = dtRemoteTradeBuyTbl.NewRow();
                    DataRow drSell = dtRemoteTradeSellTbl.NewRow();
                    // Any indicator other than "B" selects the sell row here, but the row is added
                    // further down only when the indicator is exactly "B" or "S".
                    if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.BuySellInd) == "B")
                    {
                        dr = drBuy;
                    }
                    else
                    {
                        dr = drSell;
                    }

                    dr["ORD_EXCH_ID"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.ExcgId);
                    dr["ORD_CLIENT_ID"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.ClientId);
                    // Product IDs found in ProductValuesRev are shown as their mapped value;
                    // unknown IDs are stored as received.
                    if (clsConstantsEnums.ProductValuesRev.ContainsKey(clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.ProductID)))
                    {
                        dr["ORD_PRODUCTID"] = clsConstantsEnums.ProductValuesRev[clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.ProductID)];
                    }
                    else
                    {
                        dr["ORD_PRODUCTID"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.ProductID);
                    }

                    dr["INSTRUMENT"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.Instrument);
                    // With an empty instrument, SYMBOL stays unset (DBNull). Otherwise the
                    // instrument is looked up in GetSegment: for segment "E" the security ID is
                    // shown as the symbol, and for any other segment the Symbol field is used.
                    if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.Instrument) != string.Empty)
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.Instrument)] == "E")
                        {
                            dr["SYMBOL"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.SecurityId);
                        }
                        else
                        {
                            dr["SYMBOL"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.Symbol);
                        }
                    }

                    DateTime expiryDate;
                    // The result of TryParse is ignored: an empty or unparsable expiry leaves
                    // expiryDate at DateTime.MinValue. Under a culture with English month names,
                    // the format below turns that into "01 JAN 0001", the value the equity branch
                    // tests for.
                    DateTime.TryParse(clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.ExpiryDate), out expiryDate);
                    string ExpDateNew = expiryDate.ToString("dd MMM yyyy").ToUpper();

                    // The header segment decides where the date goes. Segment 'E' puts it in
                    // ORD_GOOD_TILL_DATE, or "NA" when it is the empty date, and blanks
                    // EXPIRY_DATE. Every other segment puts it in EXPIRY_DATE and sets
                    // ORD_GOOD_TILL_DATE to "NA".
                    if (mlstTrdRespData[iCount - 1].IntRespHeader.Segment == 'E')
                    {
                        if (ExpDateNew == "01 JAN 0001" || ExpDateNew == "0")
                        {
                            dr["ORD_GOOD_TILL_DATE"] = "NA";
                        }
                        else
                        {
                            dr["ORD_GOOD_TILL_DATE"] = ExpDateNew;
                        }
                        dr["EXPIRY_DATE"] = string.Empty;
                    }
                    else
                    {
                        dr["EXPIRY_DATE"] = ExpDateNew;
                        dr["ORD_GOOD_TILL_DATE"] = "NA";
                    }

                    string lstrinstrument = dr["INSTRUMENT"].ToString();
                    // Strike and option type are filled only when the trimmed instrument is
                    // flagged in coll_OPTIONS and also in coll_INDEXES or coll_STOCKS. Otherwise
                    // both are written as empty strings after the SOR handling.
                    if ((clsBALCommon.gobjclsVariable.coll_OPTIONS[lstrinstrument.Trim()] &&
                                (clsBALCommon.gobjclsVariable.coll_INDEXES[lstrinstrument.Trim()] ||
                                clsBALCommon.gobjclsVariable.coll_STOCKS[lstrinstrument.Trim()])))//nsefo
                    {
                        dr["STRIKE_PRICE"] = mlstTrdRespData[iCount - 1].SubRespRecords.strikeprice.ToString();
                        dr["OPTION_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.OptionType);
                    }
                    else
                    {
                        // Outside options, the strikeprice field holds the smart order routing
                        // reference when the order type is "8". For example, order type "8" with
                        // strikeprice 1234 shows "SOR" and reference "1234". Any other type shows
                        // "Manual" with reference 0.
                        // ORD_ALGO_FLAG and ORD_SOR_REFID exist only when the table comes from
                        // GetRemoteTradeTableStructure for the two organisations it checks, so
                        // they are written for those alone (as PopulateTableForOrders does).
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.OrderType) == "8") //sor
                            {
                                dr["ORD_ALGO_FLAG"] = "SOR";
                                dr["ORD_SOR_REFID"] = mlstTrdRespData[iCount - 1].SubRespRecords.strikeprice.ToString();
                            }
                            else
                            {
                                dr["ORD_ALGO_FLAG"] = "Manual";
                                // The int 0 goes into a string column, so the cell holds "0".
                                dr["ORD_SOR_REFID"] = 0;
                            }
                        }
                        dr["STRIKE_PRICE"] = "";
                        dr["OPTION_TYPE"] = "";
                    }
                    // Qty lands in a double column, so the DataRow converts the value on
                    // assignment.
                    dr["ORD_TRADE_QTY"] = mlstTrdRespData[iCount - 1].SubRespRecords.Qty;
                    dr["ORD_BTM_BOOK_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.BookType);
                    // Price goes through its string form and ConvertToDouble before landing in the
                    // double ORD_TRADE_PRICE column.
                    dr["ORD_TRADE_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstTrdRespData[iCount - 1].SubRespRecords.Price.ToString());

                    dr["ORD_SETTLER"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.Settlor);
                    dr["ORD_TRADE_TIME"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.OrdTrdDateTime);
               
                    dr["ORD_EXCH_ORDER_NO"] = mlstTrdRespData[iCount - 1].SubRespRecords.IntOrderNo.ToString();


                    // Maps the trimmed status letter to a display word; for example, "M" becomes
                    // "MOD" and "D" becomes "CXL". A letter matching none of the six branches
                    // leaves ORD_TRADE_STATUS unset (DBNull).
                    if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.status).Trim() == "C")
                    {
                        dr["ORD_TRADE_STATUS"] = "NEW";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.status).Trim() == "M")
                    {
                        dr["ORD_TRADE_STATUS"] = "MOD";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.status).Trim() == "D")
                    {
                        dr["ORD_TRADE_STATUS"] = "CXL";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.status).Trim() == "E")
                    {
                        dr["ORD_TRADE_STATUS"] = "TRANS";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.status).Trim() == "W")
                    {
                        dr["ORD_TRADE_STATUS"] = "EXPIRED";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.status).Trim() == "G")
                    {
                        dr["ORD_TRADE_STATUS"] = "GTDt Blocked";
                    }
                    dr["ORD_SETTLER"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.Settlor);
                    // ORD_TRD_EXCH_TRADE_NO, MULTIPLIER_FACTOR and ORD_SERIAL_NO are int columns.
                    // A value that cannot be converted to Int32 makes its assignment throw, which
                    // ends the whole loop through the catch.
                    dr["ORD_TRD_EXCH_TRADE_NO"] = mlstTrdRespData[iCount - 1].SubRespRecords.ExchOrdTrdNo;
                    dr["ORD_CA_CLIENT_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.CAClientType);
                    dr["ORD_CLIENT_SETTLEMENT_TYPE"] = clsBALCommon.gobjclsFunction.GetSettlementTypeString(mlstTrdRespData[iCount - 1].SubRespRecords.ClientSettlemenType);
                    dr["MULTIPLIER_FACTOR"] = mlstTrdRespData[iCount - 1].SubRespRecords.MultiplierFactor;
                    dr["TRD_OPEN_CLOSE"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.OpenCloseFlg);
                    dr["TRD_COVER_UNCOVER"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.CoverUncoverFlg);
                    dr["ORD_GIVE_UP_FLG"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.c_GiveupFlag);
                    dr["ORD_BTM_EMM_MKT_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.MktType);
                    dr["ORD_SERIAL_NO"] = mlstTrdRespData[iCount - 1].SubRespRecords.SerialNo; //SerialNo
                    // strategy fields set to 0 to avoid empty fields
                    dr["ORD_LEG2_PRICE"] = 0;
                    dr["ORD_TRAIL_PRICE"] = 0;
                    dr["ORD_TRAIL_AMOUNT"] = 0;
                    dr["ORD_BOOK_PROFIT"] = 0;
                    dr["ORD_TRL_ORD_REFID"] = 0;
                    // ORD_AT_ORDER_TYPE is a string column, so it gets "NA" where the numeric
                    // strategy columns get 0.
                    dr["ORD_AT_ORDER_TYPE"] = "NA";
                    // Rows are added only after every column is set. An indicator that is neither
                    // "B" nor "S" leaves the filled row unattached, so that response appears in
                    // neither table.
                    if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.BuySellInd) == "B")
                    {
                        dtRemoteTradeBuyTbl.Rows.Add(dr);
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[iCount - 1].SubRespRecords.BuySellInd) == "S")
                    {
                        dtRemoteTradeSellTbl.Rows.Add(dr);
                    }
                }

                // Distinct names are set before adding, because a DataSet refuses two tables with
                // the same name.
                dtRemoteTradeBuyTbl.TableName = lstrBuyTblName;
                dtRemoteTradeSellTbl.TableName = lstrSellTblName;
                // A DataTable can belong to only one DataSet. Tables already held by another
                // DataSet make Add throw, which the catch logs.
                lobjRemoteTradeSet.Tables.Add(dtRemoteTradeBuyTbl);
                lobjRemoteTradeSet.Tables.Add(dtRemoteTradeSellTbl);
               

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "PopulateTableForOrdersOld", "", ex, "", clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.TradePosition);
            }
            return lobjRemoteTradeSet;
        }


        /// <summary>
        /// Builds an empty table with the trade columns and display captions that
        /// PopulateTableForTradeOrdersOld fills. Quantity, price and the strategy fields are
        /// double; trade number, multiplier and serial number are int; the rest are string.
        /// ORD_ALGO_FLAG and ORD_SOR_REFID are added only for the two organisation values tested,
        /// so rows may write them only under the same test. Each call returns a new table, so one
        /// call per buy or sell table gives them separate instances. If a step throws, the error is
        /// logged and the columns added so far are returned.
        /// </summary>
        public DataTable GetRemoteTradeTableStructure()
        {
            DataTable dt = new DataTable();

            try
            {
                // Caption is the display header; the population code indexes cells by ColumnName.
                dt.Columns.Add("ORD_EXCH_ID", typeof(string));
                dt.Columns["ORD_EXCH_ID"].Caption = "Exch";
                dt.Columns.Add("ORD_CLIENT_ID", typeof(string));
                dt.Columns["ORD_CLIENT_ID"].Caption = "Client ID";

                dt.Columns.Add("ORD_SETTLER", typeof(string));
                dt.Columns["ORD_SETTLER"].Caption = "Settlor";

                dt.Columns.Add("ORD_PRODUCTID", typeof(string));
                dt.Columns["ORD_PRODUCTID"].Caption = "Product";


                dt.Columns.Add("INSTRUMENT", typeof(string));
                dt.Columns["INSTRUMENT"].Caption = "Instrument";
                dt.Columns.Add("SYMBOL", typeof(string));
                dt.Columns["SYMBOL"].Caption = "Symbol";
                dt.Columns.Add("OPTION_TYPE", typeof(string));
                dt.Columns["OPTION_TYPE"].Caption = "Opt";

                dt.Columns.Add("EXPIRY_DATE", typeof(string));
                dt.Columns["EXPIRY_DATE"].Caption = "Exp Dt";

                dt.Columns.Add("STRIKE_PRICE", typeof(string));
                dt.Columns["STRIKE_PRICE"].Caption = "Strike Price";


                dt.Columns.Add("ORD_BTM_BOOK_TYPE", typeof(string));
                dt.Columns["ORD_BTM_BOOK_TYPE"].Caption = "Book Type";


                dt.Columns.Add("ORD_TRADE_QTY", typeof(double));
                dt.Columns["ORD_TRADE_QTY"].Caption = "Qty";
                dt.Columns.Add("ORD_TRADE_PRICE", typeof(double));
                dt.Columns["ORD_TRADE_PRICE"].Caption = "Price";

                dt.Columns.Add("ORD_TRADE_TIME", typeof(string));
                dt.Columns["ORD_TRADE_TIME"].Caption = "Time";

                dt.Columns.Add("ORD_TRD_EXCH_TRADE_NO", typeof(int));
                dt.Columns["ORD_TRD_EXCH_TRADE_NO"].Caption = "Trd No";

                dt.Columns.Add("ORD_TRADE_STATUS", typeof(string));
                dt.Columns["ORD_TRADE_STATUS"].Caption = "Status";

                dt.Columns.Add("ORD_EXCH_ORDER_NO", typeof(string));
                dt.Columns["ORD_EXCH_ORDER_NO"].Caption = "Order No";

                dt.Columns.Add("ORD_CA_CLIENT_TYPE", typeof(string));
                dt.Columns["ORD_CA_CLIENT_TYPE"].Caption = "Client Type";

                dt.Columns.Add("ORD_CLIENT_SETTLEMENT_TYPE", typeof(string));
                dt.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Caption = "Sett Type";

                // Adding the SOR status column here places it between the settlement type and
                // multiplier columns for these organisations.
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    dt.Columns.Add("ORD_ALGO_FLAG", typeof(string));
                    dt.Columns["ORD_ALGO_FLAG"].Caption = "SOR Status";
                } 
                dt.Columns.Add("MULTIPLIER_FACTOR", typeof(int));
                dt.Columns["MULTIPLIER_FACTOR"].Caption = "Multiplier Factor";

                dt.Columns.Add("TRD_OPEN_CLOSE", typeof(string));
                dt.Columns["TRD_OPEN_CLOSE"].Caption = "Open Close";


                dt.Columns.Add("TRD_COVER_UNCOVER", typeof(string));
                dt.Columns["TRD_COVER_UNCOVER"].Caption = "Cover Uncover";

                dt.Columns.Add("ORD_GIVE_UP_FLG", typeof(string));
                dt.Columns["ORD_GIVE_UP_FLG"].Caption = "Give Up";

                dt.Columns.Add("ORD_BTM_EMM_MKT_TYPE", typeof(string));
                dt.Columns["ORD_BTM_EMM_MKT_TYPE"].Caption = "Mkt Type";

                dt.Columns.Add("ORD_SERIAL_NO", typeof(int));
                dt.Columns["ORD_SERIAL_NO"].Caption = "Trd Serial No";

                dt.Columns.Add("ORD_GOOD_TILL_DATE", typeof(string));
                dt.Columns["ORD_GOOD_TILL_DATE"].Caption = "ORD_GOOD_TILL_DATE";
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    dt.Columns.Add("ORD_SOR_REFID", typeof(string));
                    dt.Columns["ORD_SOR_REFID"].Caption = "ORD_SOR_REFID";
                } 
                // These six strategy columns get no Caption, so their caption is the column name
                // itself.
                dt.Columns.Add("ORD_LEG2_PRICE", typeof(double));                
                dt.Columns.Add("ORD_TRAIL_PRICE", typeof(double));
                dt.Columns.Add("ORD_TRAIL_AMOUNT", typeof(double));
                dt.Columns.Add("ORD_BOOK_PROFIT", typeof(double));
                dt.Columns.Add("ORD_AT_ORDER_TYPE", typeof(string));
                dt.Columns.Add("ORD_TRL_ORD_REFID", typeof(double));

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "GetRemoteTradeTableStructure", "", ex, "", clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.TradePosition);
            }
            return dt;
        }

        #endregion
   
        #region Events



        /// <summary>
        /// Handles the order/trade response header for a query. ErrorId 0 first sends message code
        /// 3 to any open client query forms. Zero records then set code 1, and a non-zero ErrorId
        /// sets code 2. That code goes to the first open form among client query, spread client
        /// query and pending order. During a bulk order entry from the net position window, the
        /// handler instead sets pendingStatusfromOrs, calls checkingForSquareOff and returns before
        /// any later message.
        /// </summary>
        private void mobjSocketLayer_TC_INT_D2C1_ORD_TRD_RESP_HDR_Received(byte[] data)
        {
            int OrderRecordCount = 0;
            // Socket events arrive off the UI thread. Invoke reruns this method on the form's
            // thread and blocks until it finishes, and the return keeps the original call from
            // running the body a second time.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_D2C1_ORD_TRD_RESP_HDR_Received), new object[] { data });
                return;
            }
            INT_D2C1_ORD_TRD_RESP_HEADER lobjOrdModCanRespRcvd1 = new INT_D2C1_ORD_TRD_RESP_HEADER();
            try
            {
                // A parsing or Twiddle failure falls to the catch, which logs it as critical
                // before any form has been touched.
                lobjOrdModCanRespRcvd1 = StructureFactory<INT_D2C1_ORD_TRD_RESP_HEADER>.GetStructure(data);
                lobjOrdModCanRespRcvd1.Twiddle();
                if (lobjOrdModCanRespRcvd1.IntRespHeader.ErrorId == 0)
                {
                    if (_objfrmClientQuery != null)
                        _objfrmClientQuery.DisplayErrorMsg(3);
                    if (_objfrmSpreadClientQuery != null)
                        _objfrmSpreadClientQuery.DisplayErrorMsg(3);
                    // Example: ErrorId 0, NoOfRecord 0 and no bulk entry give DisplayErrorMsg(3)
                    // and then DisplayErrorMsg(1) on an open client query form, and re-enable the
                    // pending order, previous trades and net position buttons.
                    if (lobjOrdModCanRespRcvd1.NoOfRecord == 0)
                    {
                        OrderRecordCount = 1;
                        // checkingForSquareOff runs with pendingStatusfromOrs false on this path
                        // and true on the non-empty one. The return skips the button re-enabling
                        // and the code 1 message.
                        if (clsBALCommon.gobjclsVariable.bulkOrderEntryFromNetPositn)
                        {
                            clsBALCommon.gobjclsVariable.pendingStatusfromOrs = false;
                            clsMain.gobjFrmMdi.gobjfrmNetPosition.checkingForSquareOff();
                            return;
                        }
                        
                        // These three calls run only on the empty-result path; a non-empty result
                        // leaves the buttons unchanged in this handler.
                        if (gobjfrmPendingOrder != null) gobjfrmPendingOrder.DisableEnableButtons(true);
                        if (gobjfrmPreviousTrades != null) gobjfrmPreviousTrades.EnableControls(true);
                        if (gobjfrmNetPosition != null) gobjfrmNetPosition.DisableEnableButtons(true);


                    }
                    else
                    {
                        // With records present and no bulk entry, OrderRecordCount stays 0, so no
                        // second message is shown.
                        if (clsBALCommon.gobjclsVariable.bulkOrderEntryFromNetPositn)
                        {
                            clsBALCommon.gobjclsVariable.pendingStatusfromOrs = true;
                            clsMain.gobjFrmMdi.gobjfrmNetPosition.checkingForSquareOff();
                            return;
                        }
                    }
                }
                else
                {
                    // A non-zero ErrorId skips the code 3 calls and both bulk-entry checks and
                    // reports code 2.
                    OrderRecordCount = 2;
                }
                // The else-if chain stops at the first non-null form, so an open client query form
                // keeps the code from reaching the spread and pending order forms.
                if (OrderRecordCount != 0)
                {
                    if (_objfrmClientQuery != null)
                    {
                        _objfrmClientQuery.DisplayErrorMsg(OrderRecordCount);
                    }
                    else if (_objfrmSpreadClientQuery != null)
                    {
                        _objfrmSpreadClientQuery.DisplayErrorMsg(OrderRecordCount);
                    }
                    else if (gobjfrmPendingOrder != null)
                    {
                        gobjfrmPendingOrder.EnableAllontrolsWithErrorMessage(true);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application,
                    "mobjSocketLayer_TC_INT_D2C1_ORD_TRD_RESP_HDR_Received",
                    string.Empty,
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Critical,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.TradePosition);
            }
        }



        /// <summary>
        /// Collects mod/cancel client query responses into a batch and shows them once a closing
        /// message arrives. clsVariables.oldORS equal to 1 selects the old structures and list, and
        /// any other value selects the current ones. Example: messages with MsgType 'D', 'D' and
        /// then another type give one populate call with three entries, after UnloadClientQuery
        /// runs.
        /// </summary>
        private void mobjSocketLayer_TC_EQTY_MOD_CAN_CLI_QRY_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_EQTY_MOD_CAN_CLI_QRY_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                if (clsVariables.oldORS == 1)
                {

                    INT_ORD_MOD_CAN_QRY_RESP_OLD lobjOrdModCanRespRcvdOld = new INT_ORD_MOD_CAN_QRY_RESP_OLD();
                    lobjOrdModCanRespRcvdOld = StructureFactory<INT_ORD_MOD_CAN_QRY_RESP_OLD>.GetStructure(data);
                    lobjOrdModCanRespRcvdOld.Twiddle();
                    // Segment 'M' responses return before being added, so they neither join nor
                    // end a batch.
                    if (lobjOrdModCanRespRcvdOld.IntRespHeader.Segment == 'M')
                    {//commodities
                        return;
                    }
                    // The list is created when needed, because it is set back to null after each
                    // completed batch.
                    if (mlstModCanRespDataOld == null)
                    {
                        mlstModCanRespDataOld = new List<INT_ORD_MOD_CAN_QRY_RESP_OLD>();
                    }
                    mlstModCanRespDataOld.Add(lobjOrdModCanRespRcvdOld);
                    // While 'D' messages keep arriving, the records wait in the list; the first
                    // other type ends the batch and is itself included.
                    if (lobjOrdModCanRespRcvdOld.MsgType != 'D')
                    {
                        UnloadClientQuery();
                        Populate_Remote_ModCanOrderDetailsOld(mlstModCanRespDataOld);
                        // Resetting to null makes the next response start a new batch instead of
                        // being appended to one already shown.
                        mlstModCanRespDataOld = null;
                    }

                }


                else
                {
                    INT_ORD_MOD_CAN_QRY_RESP lobjOrdModCanRespRcvd = new INT_ORD_MOD_CAN_QRY_RESP();
                    lobjOrdModCanRespRcvd = StructureFactory<INT_ORD_MOD_CAN_QRY_RESP>.GetStructure(data);
                    lobjOrdModCanRespRcvd.Twiddle();
                    if (lobjOrdModCanRespRcvd.IntRespHeader.Segment == 'M')
                    {//commodities
                        return;
                    }
                    if (mlstModCanRespData == null)
                    {
                        mlstModCanRespData = new List<INT_ORD_MOD_CAN_QRY_RESP>();
                    }
                    mlstModCanRespData.Add(lobjOrdModCanRespRcvd);
                    if (lobjOrdModCanRespRcvd.MsgType != 'D')
                    {
                        UnloadClientQuery();
                        Populate_Remote_ModCanOrderDetails(mlstModCanRespData);
                        mlstModCanRespData = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application,
                    "mobjSocketLayer_TC_EQTY_MOD_CAN_CLI_QRY_RESP_Received",
                    string.Empty,
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Critical,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.TradePosition);
            }
        }



        /// <summary>
        /// Batches GTD order book responses. Messages of type 'T' are never stored. A 'T' arriving
        /// while nothing has been collected makes the GTD order book form show its error message
        /// and disable its buttons. Any non-'D' message while the list holds records passes the
        /// list to Populate_GTD_OrderDetails and resets it to null. Example: 'D', 'D', 'T' gives
        /// one call with two records, and a lone 'T' gives the error.
        /// </summary>
        private void mobjSocketLayer_TC_INT_GTD_ORDER_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_GTD_ORDER_RESP_Received), new object[] { data });
                return;
            }
            try
            {
             
                    INT_GTDT_ORD_BOOK_RESP lobjResp = new INT_GTDT_ORD_BOOK_RESP();

                    lobjResp = StructureFactory<INT_GTDT_ORD_BOOK_RESP>.GetStructure(data);
                    lobjResp.Twiddle();
                if (mlstGTDRespData == null)
                {
                    mlstGTDRespData = new List<INT_GTDT_ORD_BOOK_RESP>();
                }

                if (lobjResp.MsgType != 'T')
                {

                    mlstGTDRespData.Add(lobjResp);
                }
                if (lobjResp.MsgType == 'T' && mlstGTDRespData.Count == 0)
                {

                    gobjfrmGTDOrderBook.ShowErrorMessage();
                    gobjfrmGTDOrderBook.DisableButtonsWhenNoData(false);
                }
                // The count test keeps a lone 'T' from calling Populate_GTD_OrderDetails with an
                // empty list.
                if (lobjResp.MsgType != 'D' && mlstGTDRespData.Count > 0)
                {
                    Populate_GTD_OrderDetails(mlstGTDRespData);
                    mlstGTDRespData = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application,
                    "mobjSocketLayer_TC_EQTY_MOD_CAN_CLI_QRY_RESP_Received",
                    string.Empty,
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Critical,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.TradePosition);
            }
        }


        #endregion
        #region Delegates and Events
        public event PopulateOrders populateOrders;
        public event PopulateOrdersOld populateOrdersOld;

        #endregion
         #region popUp Dialog methods

        /// <summary>
        /// Posts Populate_Remote_ModCanOrderDetails to this form's UI thread through
        /// Control.BeginInvoke. Exceptions thrown inside it are not caught by this try.
        /// </summary>
        private void PopulateRemoteOrders(List<INT_ORD_MOD_CAN_QRY_RESP> mlstModCanRespData)
        {
            try
            {
                OpenRemoteOrdersTrad lobjOpenRemoteOrders = new OpenRemoteOrdersTrad(Populate_Remote_ModCanOrderDetails);
                // BeginInvoke posts the call and returns without waiting, so the list object
                // itself is handed over. It should not be cleared or refilled until the posted
                // call has run. BeginInvoke throws if the form's window handle does not exist yet,
                // and the catch logs that.
                this.BeginInvoke(lobjOpenRemoteOrders, mlstModCanRespData);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application,
                    "PopulateRemoteOrders",
                    string.Empty,
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Critical,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.TradePosition);
            }
        }


        #endregion
    }
}
