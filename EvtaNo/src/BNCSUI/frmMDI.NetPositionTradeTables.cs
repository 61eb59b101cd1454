/*
 * Builds the net-position grid table from query responses and assembles trade-done query replies
 * into the previous-trades window. GetRemoteNetPositionTableStructure creates an empty schema, and
 * PopulateTableForNetPositions fills it with one row per sub-record, scaling values by each
 * record's multiplier factor and negating the sell side. The socket handler moves itself onto the
 * UI thread and decodes each byte buffer into one of two response layouts, chosen by
 * clsVariables.oldORS. It collects packets in a form-level list until one arrives whose MsgType is
 * not 'D', then passes the whole batch to Populate_Remote_TradeDetails or its Old counterpart.
 * Those methods may close other grid windows, make sure a trades window exists, and fill it,
 * sharing flags held in clsBALCommon.gobjclsVariable and clsVariables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InterLib;


using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name


namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Public functions

        /// <summary>
        /// this function returns the new datatable structure for getting the net position data
        /// </summary>
        /// <returns>the new datatable structure</returns>
        public DataTable GetRemoteNetPositionTableStructure()
        {
            // The table is created outside the try, so if adding a column throws, the caller still
            // gets a table with every column added before the failure.
            DataTable dtRemoteNetPositionTbl = new DataTable();
            try 
            {
                // Column names are the keys PopulateTableForNetPositions writes to, and captions
                // are the header text. Renaming a column here needs the same change there, or
                // setting the row value throws.
                dtRemoteNetPositionTbl.Columns.Add("ORD_EXCH_ID", typeof(string));
                dtRemoteNetPositionTbl.Columns["ORD_EXCH_ID"].Caption = "Exch";
                dtRemoteNetPositionTbl.Columns.Add("ORD_CLIENT_ID", typeof(string));
                dtRemoteNetPositionTbl.Columns["ORD_CLIENT_ID"].Caption = "Client ID";
                dtRemoteNetPositionTbl.Columns.Add("ORD_PRODUCTID", typeof(string));
                dtRemoteNetPositionTbl.Columns["ORD_PRODUCTID"].Caption = "ProductID";
                dtRemoteNetPositionTbl.Columns.Add("ORD_SEM_SMST_SECURITY_ID", typeof(string));
                dtRemoteNetPositionTbl.Columns["ORD_SEM_SMST_SECURITY_ID"].Caption = "Security";
                dtRemoteNetPositionTbl.Columns.Add("INSTRUMENT", typeof(string));
                dtRemoteNetPositionTbl.Columns["INSTRUMENT"].Caption = "Instrument";
                dtRemoteNetPositionTbl.Columns.Add("SYMBOL", typeof(string));
                dtRemoteNetPositionTbl.Columns["SYMBOL"].Caption = "Symbol";
                dtRemoteNetPositionTbl.Columns.Add("OPTIONTYPE", typeof(string));
                dtRemoteNetPositionTbl.Columns["OPTIONTYPE"].Caption = "Opt";
                dtRemoteNetPositionTbl.Columns.Add("EXPDATE", typeof(string));
                dtRemoteNetPositionTbl.Columns["EXPDATE"].Caption = "Exp Dt";
                // STRIKEPRICE is a text column so non-option rows can hold an empty string instead
                // of a number.
                dtRemoteNetPositionTbl.Columns.Add("STRIKEPRICE", typeof(string));
                dtRemoteNetPositionTbl.Columns["STRIKEPRICE"].Caption = "Strike Price";
                // Value and price columns are double and quantity columns are int, matching the
                // numbers the populate method stores in them.
                dtRemoteNetPositionTbl.Columns.Add("buy_value", typeof(double));
                dtRemoteNetPositionTbl.Columns["buy_value"].Caption = "TotBuyVal";
                dtRemoteNetPositionTbl.Columns.Add("buy_qty", typeof(int));
                dtRemoteNetPositionTbl.Columns["buy_qty"].Caption = "BuyQty";
                dtRemoteNetPositionTbl.Columns.Add("BUY_AVGPRICE", typeof(double));
                dtRemoteNetPositionTbl.Columns["BUY_AVGPRICE"].Caption = "BuyAvgPrice";
                dtRemoteNetPositionTbl.Columns.Add("SELL_AVGPRICE", typeof(double));
                dtRemoteNetPositionTbl.Columns["SELL_AVGPRICE"].Caption = "SellAvgPrice";
                dtRemoteNetPositionTbl.Columns.Add("sell_qty", typeof(int));
                dtRemoteNetPositionTbl.Columns["sell_qty"].Caption = "SellQty";
                dtRemoteNetPositionTbl.Columns.Add("sell_value", typeof(double));
                dtRemoteNetPositionTbl.Columns["sell_value"].Caption = "TotSellVal";
                dtRemoteNetPositionTbl.Columns.Add("NETQTY", typeof(int));
                dtRemoteNetPositionTbl.Columns["NETQTY"].Caption = "NetQty";
                dtRemoteNetPositionTbl.Columns.Add("NETVALUE", typeof(double));
                dtRemoteNetPositionTbl.Columns["NETVALUE"].Caption = "TotNetVal";
                dtRemoteNetPositionTbl.Columns.Add("NETAVGPRICE", typeof(double));
                dtRemoteNetPositionTbl.Columns["NETAVGPRICE"].Caption = "NetAvgPrice";
                dtRemoteNetPositionTbl.Columns.Add("ORD_BTM_BOOK_TYPE", typeof(string));
                dtRemoteNetPositionTbl.Columns["ORD_BTM_BOOK_TYPE"].Caption = "Book Type";
                dtRemoteNetPositionTbl.Columns.Add("GROSSQTY", typeof(int));
                dtRemoteNetPositionTbl.Columns["GROSSQTY"].Caption = "GrossQty";
                dtRemoteNetPositionTbl.Columns.Add("GROSSVALUE", typeof(double));
                dtRemoteNetPositionTbl.Columns["GROSSVALUE"].Caption = "TotGrossVal";
                dtRemoteNetPositionTbl.Columns.Add("M2M", typeof(double));
                dtRemoteNetPositionTbl.Columns["M2M"].Caption = "M2M";
                dtRemoteNetPositionTbl.Columns.Add("ORD_CLIENT_SETTLEMENT_TYPE", typeof(string));
                dtRemoteNetPositionTbl.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Caption = "Sett.Type";
                dtRemoteNetPositionTbl.Columns.Add("MKT_TYPE_ORD_COL", typeof(string));
                dtRemoteNetPositionTbl.Columns["MKT_TYPE_ORD_COL"].Caption = "MKT_TYPE_ORD_COL";
                dtRemoteNetPositionTbl.Columns.Add("LastTradedPrice", typeof(double));
                dtRemoteNetPositionTbl.Columns["LastTradedPrice"].Caption = "LastTradedPrice";
                dtRemoteNetPositionTbl.Columns.Add("MULTIPLIER_FACTOR", typeof(int));
                dtRemoteNetPositionTbl.Columns["MULTIPLIER_FACTOR"].Caption = "Multiplier Factor";
               
                // ORD_GOOD_TILL_DATE and EXPIRY_DATE are filled in opposite ways depending on the
                // response segment; see the segment branch in PopulateTableForNetPositions.
                dtRemoteNetPositionTbl.Columns.Add("ORD_GOOD_TILL_DATE", typeof(string));
                dtRemoteNetPositionTbl.Columns["ORD_GOOD_TILL_DATE"].Caption = "ORD_GOOD_TILL_DATE";
                dtRemoteNetPositionTbl.Columns.Add("EXPIRY_DATE", typeof(string));
                dtRemoteNetPositionTbl.Columns["EXPIRY_DATE"].Caption = "Exp Dt";
               
            }
            catch (Exception ex)
            {
                // Failures are logged as Critical, and the method still returns the table,
                // possibly with only some of its columns.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGINTERACTIVE, "GetRemoteNetPositionTableStructure", "", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Black, "", EnumRequestType.Unknown);
            }
            return dtRemoteNetPositionTbl;
        }

        /// <summary>
        /// this function populate the datatable with values from structure
        /// </summary>
        /// <param name="dtRemoteNetTbl">the datatable to be populated</param>
        /// <param name="mlstNetPosRespData">the values from the response</param>
        /// <returns>data to be displayed in the spread</returns>
        public DataSet PopulateTableForNetPositions(DataTable dtRemoteNetTbl, List<INT_NETPOS_QRY_RESP> mlstNetPosRespData)
        {
            // If anything below throws, this DataSet is returned without any table in it.
            DataSet dtNetPositionDS = new DataSet();
            string tableName = "NetPositions";
            try
            {
                // Both loops count from 1 and subtract 1 when indexing. Each response adds
                // TotRecords rows, so TotRecords must not exceed the length of SubRespRecords. If
                // it does, the index exception is caught below, and the rows added so far stay in
                // the caller's table.
                for (int i = 1; i <= mlstNetPosRespData.Count; i++)
                {

                    for (int k = 1; k <= mlstNetPosRespData[i - 1].TotRecords; k++)
                    {
                        // NewRow takes the caller's schema, so dtRemoteNetTbl must have every
                        // column written below, as the table from
                        // GetRemoteNetPositionTableStructure does. A missing column makes the
                        // assignment throw.
                        DataRow dr = dtRemoteNetTbl.NewRow();
                        dr["ORD_EXCH_ID"] = clsBALCommon.gobjclsFunction.getString(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].ExcgId);
                        dr["ORD_CLIENT_ID"] = clsBALCommon.gobjclsFunction.getString(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].ClientId);
                        dr["ORD_BTM_BOOK_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].BookType);
                        dr["ORD_SEM_SMST_SECURITY_ID"] = clsBALCommon.gobjclsFunction.getString(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].SecurityId);

                        // ProductValuesRev turns the raw product id into its display value. An id
                        // that is not in the map is shown as the raw string.
                        if (clsConstantsEnums.ProductValuesRev.ContainsKey(clsBALCommon.gobjclsFunction.getString(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].ProductID)))
                        {
                            dr["ORD_PRODUCTID"] = clsConstantsEnums.ProductValuesRev[clsBALCommon.gobjclsFunction.getString(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].ProductID)];
                        }
                        else
                        {
                            dr["ORD_PRODUCTID"] = clsBALCommon.gobjclsFunction.getString(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].ProductID);
                        }

                        // Quantities are stored as they arrive, while the total values are
                        // multiplied by MultiplierFactor. For example, TotBuyVal 500 with factor
                        // 100 gives buy_value 50000.
                        dr["buy_qty"] = mlstNetPosRespData[i - 1].SubRespRecords[k - 1].BuyQty;
                        dr["buy_value"] = (mlstNetPosRespData[i - 1].SubRespRecords[k - 1].TotBuyVal *
                                                      mlstNetPosRespData[i - 1].SubRespRecords[k - 1].MultiplierFactor);
                        dr["BUY_AVGPRICE"] =
                            clsBALCommon.gobjclsFunction.ConvertToDouble(
                                mlstNetPosRespData[i - 1].SubRespRecords[k - 1].BuyAvg.ToString());
                        // The sell side is negated. SellQty 25 becomes -25, and TotSellVal 400
                        // with factor 50 becomes -20000. The -1.0 makes the value product use
                        // double arithmetic.
                        dr["sell_qty"] = (-1) * mlstNetPosRespData[i - 1].SubRespRecords[k - 1].SellQty;
                        dr["sell_value"] = (-1.0) * mlstNetPosRespData[i - 1].SubRespRecords[k - 1].TotSellVal *
                                                       mlstNetPosRespData[i - 1].SubRespRecords[k - 1].MultiplierFactor;
                        dr["SELL_AVGPRICE"] =
                            clsBALCommon.gobjclsFunction.ConvertToDouble(
                                mlstNetPosRespData[i - 1].SubRespRecords[k - 1].SellAvg.ToString());
                        dr["NETQTY"] = mlstNetPosRespData[i - 1].SubRespRecords[k - 1].NetQty;
                        // NETVALUE and GROSSVALUE are scaled by the multiplier like buy and sell
                        // values, while NETQTY and GROSSQTY are not.
                        dr["NETVALUE"] = (mlstNetPosRespData[i - 1].SubRespRecords[k - 1].TotNetVal *
                                                     mlstNetPosRespData[i - 1].SubRespRecords[k - 1].MultiplierFactor);
                        dr["GROSSQTY"] = mlstNetPosRespData[i - 1].SubRespRecords[k - 1].GrossQty;
                        dr["NETAVGPRICE"] =
                            clsBALCommon.gobjclsFunction.ConvertToDouble(
                                mlstNetPosRespData[i - 1].SubRespRecords[k - 1].NetAvg.ToString());

                        dr["GROSSVALUE"] = (mlstNetPosRespData[i - 1].SubRespRecords[k - 1].TotGrossVal *
                                                       mlstNetPosRespData[i - 1].SubRespRecords[k - 1].MultiplierFactor);

                        dr["INSTRUMENT"] = clsBALCommon.gobjclsFunction.getString(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].Instrument);
                        dr["SYMBOL"] = clsBALCommon.gobjclsFunction.getString(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].Symbol);

                        // If TryParse fails, mdtExpDate is left at DateTime.MinValue. That formats
                        // as "01 Jan 0001" and then "01-Jan-0001" once spaces are replaced, which
                        // the segment 'E' branch turns into "NA".
                        DateTime mdtExpDate;
                        DateTime.TryParse(clsBALCommon.gobjclsFunction.getString(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].ExpiryDate),
                            out mdtExpDate);
                        string expDate = mdtExpDate.ToString("dd MMM yyyy").Replace(' ', '-');
                        // Segment 'E' rows put the date in ORD_GOOD_TILL_DATE and leave both
                        // expiry columns blank. Every other segment writes the date into both
                        // expiry columns and sets good-till to "NA".
                        if (mlstNetPosRespData[i - 1].IntRespHeader.Segment == 'E')
                        {
                            if (expDate == "01-Jan-0001" || expDate == "0")
                            {
                                dr["ORD_GOOD_TILL_DATE"] = "NA";
                            }
                            else
                            {
                                dr["ORD_GOOD_TILL_DATE"] = expDate;
                            }
                            dr["EXPIRY_DATE"] = string.Empty;
                            dr["EXPDATE"] = "";
                        }
                        else
                        {
                            dr["EXPDATE"] = expDate;
                            dr["EXPIRY_DATE"] = expDate;
                            dr["ORD_GOOD_TILL_DATE"] = "NA";
                        }
                        // Strike price and option type are filled only when the trimmed instrument
                        // is flagged true in coll_OPTIONS and also in coll_INDEXES or coll_STOCKS.
                        // Every other case gets empty strings.
                        string _instrument = dr["INSTRUMENT"].ToString().Trim();
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[_instrument.Trim()])
                        {
                            if (clsBALCommon.gobjclsVariable.coll_INDEXES[_instrument.Trim()] || clsBALCommon.gobjclsVariable.coll_STOCKS[_instrument.Trim()])
                            {
                                dr["STRIKEPRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].strikeprice.ToString());
                                dr["OPTIONTYPE"] = clsBALCommon.gobjclsFunction.getString(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].OptionType);
                            }
                            else
                            {
                                dr["STRIKEPRICE"] = "";
                                dr["OPTIONTYPE"] = "";
                            }
                        }
                        else
                        {
                            dr["STRIKEPRICE"] = "";
                            dr["OPTIONTYPE"] = "";
                        }
                        // LastTradedPrice and M2M go through ToString and ConvertToDouble and are
                        // not multiplied by the factor, unlike the value columns.
                        dr["LastTradedPrice"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].LastTradedPrice.ToString());
                        dr["M2M"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].M2M.ToString());
                        dr["ORD_CLIENT_SETTLEMENT_TYPE"] =
                            clsBALCommon.gobjclsFunction.GetSettlementTypeString(
                                mlstNetPosRespData[i - 1].SubRespRecords[k - 1].SettlementType);
                        dr["MKT_TYPE_ORD_COL"] =
                            clsBALCommon.gobjclsFunction.getString(mlstNetPosRespData[i - 1].SubRespRecords[k - 1].MktType);
                        // The unscaled multiplier is kept in its own column next to the values it
                        // has already been applied to.
                        dr["MULTIPLIER_FACTOR"] = mlstNetPosRespData[i - 1].SubRespRecords[k - 1].MultiplierFactor;
                        // Rows are appended to the caller's table, so calling this twice with the
                        // same table adds to it rather than replacing it.
                        dtRemoteNetTbl.Rows.Add(dr);
                    }

                }

                // A DataTable can belong to only one DataSet. Passing a table that already belongs
                // to another DataSet makes Tables.Add throw, which is then logged and leaves the
                // returned DataSet empty.
                dtRemoteNetTbl.TableName = tableName;
                dtNetPositionDS.Tables.Add(dtRemoteNetTbl);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGINTERACTIVE, "PopulateTableForNetPosition", "", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Black, "", EnumRequestType.Unknown);
            }
            return dtNetPositionDS;
        }


        /// <summary>
        /// Handles one packet of the trade-done query reply. It may be raised off the UI thread.
        /// </summary>
        void mobjSocketLayer_TC_EQTY_D2C1_TRADESDONE_QRY_RESP_Received(byte[] data)
        {
            // Invoke runs this same method on the UI thread and waits for it. The return stops the
            // calling thread from processing the packet a second time, and it keeps all list and
            // form work on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_EQTY_D2C1_TRADESDONE_QRY_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                // oldORS equal to 1 selects the older reply layout. Each layout has its own
                // accumulation list and populate method.
                if (clsVariables.oldORS == 1)
                {
                    INT_TRADES_MOD_CAN_QRY_RESP_OLD objResp = new INT_TRADES_MOD_CAN_QRY_RESP_OLD();
                    // Twiddle is called on the decoded structure before MsgType or any other field
                    // is read.
                    objResp = StructureFactory<INT_TRADES_MOD_CAN_QRY_RESP_OLD>.GetStructure(data);
                    objResp.Twiddle();
                    // The list is created on the first packet of a batch and set back to null when
                    // the batch completes, so each query starts with an empty list.
                    if (mlstTrdRespDataOld == null)
                    {
                        mlstTrdRespDataOld = new List<INT_TRADES_MOD_CAN_QRY_RESP_OLD>();
                    }

                    mlstTrdRespDataOld.Add(objResp);

                    // A 'D' packet means more are coming, and any other MsgType closes the batch.
                    // For example, two 'D' packets followed by one other packet hand all three to
                    // the populate call at once.
                    if (objResp.MsgType != 'D')
                    {
                        // UnloadClientQuery runs before the trades window is filled.
                        UnloadClientQuery();
                        Populate_Remote_TradeDetailsOld(mlstTrdRespDataOld);
                        mlstTrdRespDataOld = null;
                    }
                }
                else
                {
                    INT_TRADES_MOD_CAN_QRY_RESP objResp = new INT_TRADES_MOD_CAN_QRY_RESP();
                    objResp = StructureFactory<INT_TRADES_MOD_CAN_QRY_RESP>.GetStructure(data);
                    objResp.Twiddle();

                    // Same batching as the old layout: packets are appended until one arrives that
                    // is not marked 'D'.
                    if (mlstTrdRespData == null)
                    {
                        mlstTrdRespData = new List<INT_TRADES_MOD_CAN_QRY_RESP>();
                    }

                    mlstTrdRespData.Add(objResp);

                    if (objResp.MsgType != 'D')
                    {
                        UnloadClientQuery();
                        Populate_Remote_TradeDetails(mlstTrdRespData);
                        mlstTrdRespData = null;
                    }
                }
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGINTERACTIVE, "mobjSocketLayer_TC_EQTY_D2C1_TRADESDONE_QRY_RESP_Received", String.Empty, ex, String.Empty, EnumCriticality.Normal, EnumRespOutputColor.Black, String.Empty, EnumRequestType.Unknown);
            }
        }

        /// <summary>
        /// Fills the previous-trades window from a completed batch. Under the
        /// D2C1_TRADESDONE_Modify query it first makes that window the only grid window open.
        /// </summary>
        void Populate_Remote_TradeDetails(List<INT_TRADES_MOD_CAN_QRY_RESP> mlstTrdRespData)
        {
            DataTable dtRemoteTradeTbl = new DataTable();
            DataTable dtTradeTbl = new DataTable();

            DataSet dsD2TradeDS = new DataSet();
            // The remote flag is set before anything else, even when no window ends up being
            // filled.
            clsVariables.gbRemoteFlag = true;
            try
            {
                // The windows are rearranged only for the D2C1_TRADESDONE_Modify query. Under
                // other queries, an existing trades window is simply refilled.
                if (clsBALCommon.gobjclsVariable.Queries ==
                   EnumQueries.D2C1_TRADESDONE_Modify)
                {
                    clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades = false;
                    clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;

                    // Only the first packet's header is checked. The list is never empty here,
                    // because the handler adds a packet before calling this method.
                    if (mlstTrdRespData[0].IntRespHeader.MsgCode == -7768)
                    {
                        clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades = true;
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.IsSpreadPendingOrders = false;
                        clsBALCommon.gobjclsVariable.IsSpreadActivityLog = false;
                        clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades = false;
                    }

                    // The other grid windows are closed and their references cleared, so later
                    // checks find null and the trades window is the one left open.
                    if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
                        clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
                    }

                    if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null && !clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null && !clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
                        clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
                    }

                    if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null && !clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed) { clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close(); clsMain.gobjFrmMdi.gobjfrmPendingTrades = null; }

                    // A hidden trades window is dropped so that a new one is created below, while
                    // a visible one is kept and reused.
                    if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                    {
                        if (!clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Visible)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
                        }
                    }

                    if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades == null || clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
                    {
                        // The new window gets the socket layer, and it is owned by the MDI form,
                        // so it stays in front of it and closes with it. It is also kept off the
                        // taskbar.
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades = new frmPreviousTrades(mobjSocketLayer);
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Show();
                    }
                }

                // This reads this instance's field, while the code above writes through
                // clsMain.gobjFrmMdi. They are the same field only when this form is
                // clsMain.gobjFrmMdi.
                if (gobjfrmPreviousTrades != null)
                {
                    // Two tables with the same schema are built for PopulateTableForTradeOrders,
                    // whose DataSet is then handed to the window. The title shows refreshClientId.
                    dtRemoteTradeTbl = GetRemoteTradeTableStructure();
                    dtTradeTbl = GetRemoteTradeTableStructure();
                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Text = " Trade Details for Client " + refreshClientId.ToString();
                    dsD2TradeDS = PopulateTableForTradeOrders(dtTradeTbl, dtRemoteTradeTbl, mlstTrdRespData);
                    gobjfrmPreviousTrades.PopulateD2C1Trades(dsD2TradeDS);
                }
                // This clears only the parameter. The handler clears its own list field after the
                // call returns.
                mlstTrdRespData = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGINTERACTIVE, "Populate_Remote_TradeDetails", String.Empty, ex, String.Empty, EnumCriticality.Normal, EnumRespOutputColor.Black, String.Empty, EnumRequestType.Unknown);
            }
        }


        /// <summary>
        /// Old-layout version of Populate_Remote_TradeDetails. It skips the MsgCode check, so
        /// IsSpreadPreviousTrades stays false and the pending-order and activity-log flags are left
        /// untouched. It fills the window through PopulateTableForTradeOrdersOld.
        /// </summary>
        void Populate_Remote_TradeDetailsOld(List<INT_TRADES_MOD_CAN_QRY_RESP_OLD> mlstTrdRespData)
        {
            DataTable dtRemoteTradeTbl = new DataTable();
            DataTable dtTradeTbl = new DataTable();

            DataSet dsD2TradeDS = new DataSet();
            clsVariables.gbRemoteFlag = true;
            try
            {
                // As in the new layout, windows are rearranged only for the D2C1_TRADESDONE_Modify
                // query. Otherwise, an existing trades window is refilled.
                if (clsBALCommon.gobjclsVariable.Queries ==
                   EnumQueries.D2C1_TRADESDONE_Modify)
                {
                    clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades = false;
                    clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;

                    if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
                        clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
                    }

                    if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null && !clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null && !clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
                        clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
                    }

                    if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null && !clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed) { clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close(); clsMain.gobjFrmMdi.gobjfrmPendingTrades = null; }

                    // A hidden trades window is discarded so the check below creates and shows a
                    // fresh one.
                    if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                    {
                        if (!clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Visible)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
                        }
                    }

                    if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades == null || clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades = new frmPreviousTrades(mobjSocketLayer);
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Show();
                    }
                }

                if (gobjfrmPreviousTrades != null)
                {
                    dtRemoteTradeTbl = GetRemoteTradeTableStructure();
                    dtTradeTbl = GetRemoteTradeTableStructure();
                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Text = " Trade Details for Client " + refreshClientId.ToString();
                    dsD2TradeDS = PopulateTableForTradeOrdersOld(dtTradeTbl, dtRemoteTradeTbl, mlstTrdRespData);
                    gobjfrmPreviousTrades.PopulateD2C1Trades(dsD2TradeDS);
                }
                // This clears only the local parameter. The caller's mlstTrdRespDataOld field is
                // reset to null by the handler.
                mlstTrdRespData = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGINTERACTIVE, "Populate_Remote_TradeDetailsOld", String.Empty, ex, String.Empty, EnumCriticality.Normal, EnumRespOutputColor.Black, String.Empty, EnumRequestType.Unknown);
            }
        }
        #endregion
    }
}
