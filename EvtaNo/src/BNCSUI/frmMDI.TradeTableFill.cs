/*
 * Turns a list of trade query response records into rows of two caller-supplied tables, one for
 * buy trades and one for sell trades, and returns both in a new DataSet. Each record is read field
 * by field from its SubRespRecords part, with its IntRespHeader part used only for the segment
 * check. Single-letter codes are rewritten as display text: product, status and the AT order type.
 * The caller must pass tables that already hold every column written here. After the loop the
 * tables are renamed and attached to the DataSet, which is returned even when an exception was
 * logged.
 */
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;
using FarPoint.Win;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Populate the buy and sell trade tables from the trade query responses
        /// </summary>
        public DataSet PopulateTableForTradeOrders(DataTable dtRemoteTradeBuyTbl, DataTable dtRemoteTradeSellTbl, List<INT_TRADES_MOD_CAN_QRY_RESP> mlstTrdRespData)
        {
            // Created before the try block, so the catch path still returns a DataSet; it has no
            // tables if the failure came before the tables were attached.
            DataSet dsTradeOrders = new DataSet();
            string strBuyTblName = "BuyTraded";
            string strSellTblName = "SellTraded";

            try
            {
                // The counter runs from 1, so every record is read as intCnt - 1. A null list
                // throws on Count and ends in the catch with an empty DataSet.
                for (int intCnt = 1; intCnt <= mlstTrdRespData.Count; intCnt++)
                {
                    DataRow dr = null;

                    // A row is made from each table on every pass, but NewRow does not attach it.
                    // Only the row chosen below can be added, and the other is dropped.
                    DataRow drBuy = dtRemoteTradeBuyTbl.NewRow();
                    DataRow drSell = dtRemoteTradeSellTbl.NewRow();

                    // Only an exact "B" picks the buy row. Every other indicator, including "S"
                    // and any unexpected code, fills a sell-table row.
                    if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.BuySellInd) == "B")
                    {
                        dr = drBuy;
                    }
                    else
                    {
                        dr = drSell;
                    }

                    dr["ORD_EXCH_ID"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.ExcgId);//2
                    dr["ORD_CLIENT_ID"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.ClientId);

                  
                    // Known product codes are swapped for their mapped value through
                    // ProductValuesRev. An unknown code is stored as received, so the column can
                    // hold either form.
                    if (clsConstantsEnums.ProductValuesRev.ContainsKey(clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.ProductID)))
                    {
                        dr["ORD_PRODUCTID"] = clsConstantsEnums.ProductValuesRev[clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.ProductID)];
                    }
                    else
                    {
                        dr["ORD_PRODUCTID"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.ProductID);//3
                    }

                    dr["INSTRUMENT"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.Instrument);
                    // SYMBOL is written only when an instrument is present. With an empty
                    // instrument the column keeps the row's default value.
                    if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.Instrument) != string.Empty)
                    {
                        // GetSegment is indexed by the instrument name. Segment "E" shows the
                        // SecurityId as the symbol, and every other segment shows the Symbol
                        // field.
                        if (clsBALCommon.gobjclsVariable.GetSegment[clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.Instrument)] == "E")
                        {
                            dr["SYMBOL"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.SecurityId);
                        }
                        else
                        {
                            dr["SYMBOL"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.Symbol);
                        }
                    }
                    // If parsing fails, mExpiry stays at DateTime.MinValue. It then formats as "01
                    // JAN 0001", which the branch below treats as no date.
                    DateTime.TryParse(clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.ExpiryDate), out DateTime mExpiry);
                    // The month name comes out upper case. For example, an expiry parsed as 26
                    // March 2025 becomes "26 MAR 2025".
                    string Expiry = mExpiry.ToString("dd MMM yyyy").ToUpper();

                    // The segment here is read from the response header, not from the instrument
                    // lookup above. For segment 'E', the parsed date is shown as the good-till
                    // date and the expiry column is left empty.
                    if (mlstTrdRespData[intCnt - 1].IntRespHeader.Segment == 'E')
                    {
                        if (Expiry == "01 JAN 0001" || Expiry == "0")
                        {
                            dr["ORD_GOOD_TILL_DATE"] = "NA";
                        }
                        else
                        {
                            dr["ORD_GOOD_TILL_DATE"] = Expiry;
                        }
                        dr["EXPIRY_DATE"] = string.Empty;
                    }
                    else
                    {
                        // In other segments the expiry is copied without the MinValue check. A
                        // date that could not be parsed shows as "01 JAN 0001" here.
                        dr["EXPIRY_DATE"] = Expiry;
                        dr["ORD_GOOD_TILL_DATE"] = "NA";
                    }
                    string mInstName = dr["INSTRUMENT"].ToString();
                    // A strike and an option type are shown only when the trimmed instrument is in
                    // the options collection and also in the index or stock collection. Otherwise
                    // both columns are blanked below.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[mInstName.Trim()] && (clsBALCommon.gobjclsVariable.coll_INDEXES[mInstName.Trim()] || clsBALCommon.gobjclsVariable.coll_STOCKS[mInstName.Trim()]))
                    {
                        dr["STRIKE_PRICE"] = mlstTrdRespData[intCnt - 1].SubRespRecords.strikeprice.ToString();//4
                        dr["OPTION_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.OptionType);
                    }
                    else
                    {
                        // For non-option instruments with order type "8", the strikeprice field is
                        // read as the SOR reference ID. Every other order type is marked manual
                        // with reference 0. Only for the two organisations whose table has these
                        // columns (GetRemoteTradeTableStructure), as PopulateTableForOrders does.
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.OrderType) == "8")
                            {
                                dr["ORD_ALGO_FLAG"] = "SOR";
                                dr["ORD_SOR_REFID"] = mlstTrdRespData[intCnt - 1].SubRespRecords.strikeprice.ToString();
                            }
                            else
                            {
                                dr["ORD_ALGO_FLAG"] = "Manual";
                                dr["ORD_SOR_REFID"] = 0;
                            }
                        }
                        dr["STRIKE_PRICE"] = "";
                        dr["OPTION_TYPE"] = "";
                    }
                    // From this point the fields apply to every record, whatever its side or
                    // instrument.
                    dr["ORD_TRADE_QTY"] = mlstTrdRespData[intCnt - 1].SubRespRecords.Qty;//5
                    dr["ORD_BTM_BOOK_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.BookType);//6                   
                    // Prices go through text and then ConvertToDouble, so the columns receive
                    // doubles, not the record's own numeric type.
                    dr["ORD_TRADE_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstTrdRespData[intCnt - 1].SubRespRecords.Price.ToString());//7
                    dr["ORD_SETTLER"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.Settlor);//8
                    dr["ORD_TRADE_TIME"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.OrdTrdDateTime);//9
                    dr["ORD_EXCH_ORDER_NO"] = mlstTrdRespData[intCnt - 1].SubRespRecords.IntOrderNo.ToString();

                    // Status codes C, M, D, E, W and G map to the six texts below after trimming.
                    // Any other code leaves ORD_TRADE_STATUS unset on the row.
                    if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.status).Trim() == "C")
                    {
                        dr["ORD_TRADE_STATUS"] = "NEW";//10
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.status).Trim() == "M")
                    {
                        dr["ORD_TRADE_STATUS"] = "MOD";//10
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.status).Trim() == "D")
                    {
                        dr["ORD_TRADE_STATUS"] = "CXL";//10
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.status).Trim() == "E")
                    {
                        dr["ORD_TRADE_STATUS"] = "TRANS";//10
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.status).Trim() == "W")
                    {
                        dr["ORD_TRADE_STATUS"] = "EXPIRED";//10
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.status).Trim() == "G")
                    {
                        dr["ORD_TRADE_STATUS"] = "GTDt Blocked";//10
                    }
                    dr["ORD_SETTLER"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.Settlor);//11
                    dr["ORD_TRD_EXCH_TRADE_NO"] = mlstTrdRespData[intCnt - 1].SubRespRecords.ExchOrdTrdNo;//12
                    dr["ORD_CA_CLIENT_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.CAClientType);//13
                    // The settlement type is written as text from GetSettlementTypeString, not as
                    // the raw value.
                    dr["ORD_CLIENT_SETTLEMENT_TYPE"] = clsBALCommon.gobjclsFunction.GetSettlementTypeString(mlstTrdRespData[intCnt - 1].SubRespRecords.ClientSettlemenType);
                    dr["MULTIPLIER_FACTOR"] = mlstTrdRespData[intCnt - 1].SubRespRecords.MultiplierFactor;
                    dr["TRD_OPEN_CLOSE"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.OpenCloseFlg);

                    dr["TRD_COVER_UNCOVER"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.CoverUncoverFlg);
                    dr["ORD_GIVE_UP_FLG"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.c_GiveupFlag);
                    dr["ORD_BTM_EMM_MKT_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.MktType);
                    dr["ORD_SERIAL_NO"] = mlstTrdRespData[intCnt - 1].SubRespRecords.SerialNo;
                    dr["ORD_LEG2_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstTrdRespData[intCnt - 1].SubRespRecords.Leg2Price.ToString());
                    dr["ORD_TRAIL_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstTrdRespData[intCnt - 1].SubRespRecords.TrailPrice.ToString());
                    dr["ORD_TRAIL_AMOUNT"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstTrdRespData[intCnt - 1].SubRespRecords.TrailAmt.ToString());
                    dr["ORD_BOOK_PROFIT"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstTrdRespData[intCnt - 1].SubRespRecords.BookProfit.ToString());
                    dr["ORD_TRL_ORD_REFID"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstTrdRespData[intCnt - 1].SubRespRecords.TrailingOrderRefID.ToString());


                    // Types 1 and 2 are each split by BookProfit. Zero gives a plain trailing
                    // stop-loss, and non-zero adds "with Book Profit": ATOrderType 2 with
                    // BookProfit 12.5 gives "TSL Mkt with Book Profit". Types 3 and 4 ignore
                    // BookProfit, and any other value gives "NA".
                    if (clsBALCommon.gobjclsFunction.ConvertToShort(mlstTrdRespData[intCnt - 1].SubRespRecords.ATOrderType.ToString()) == 1 && clsBALCommon.gobjclsFunction.ConvertToDouble(mlstTrdRespData[intCnt - 1].SubRespRecords.BookProfit.ToString()) == 0)
                    {
                        dr["ORD_AT_ORDER_TYPE"] = "Trail SL Lmt";//12
                    }
                    else if (clsBALCommon.gobjclsFunction.ConvertToShort(mlstTrdRespData[intCnt - 1].SubRespRecords.ATOrderType.ToString()) == 1 && clsBALCommon.gobjclsFunction.ConvertToDouble(mlstTrdRespData[intCnt - 1].SubRespRecords.BookProfit.ToString()) != 0)
                    {
                        dr["ORD_AT_ORDER_TYPE"] = "TSL Lmt with Book Profit";//12
                    }
                    else if (clsBALCommon.gobjclsFunction.ConvertToShort(mlstTrdRespData[intCnt - 1].SubRespRecords.ATOrderType.ToString()) == 2 && clsBALCommon.gobjclsFunction.ConvertToDouble(mlstTrdRespData[intCnt - 1].SubRespRecords.BookProfit.ToString()) == 0)
                    {
                        dr["ORD_AT_ORDER_TYPE"] = "Trail SL Mkt";//12
                    }
                    else if (clsBALCommon.gobjclsFunction.ConvertToShort(mlstTrdRespData[intCnt - 1].SubRespRecords.ATOrderType.ToString()) == 2 && clsBALCommon.gobjclsFunction.ConvertToDouble(mlstTrdRespData[intCnt - 1].SubRespRecords.BookProfit.ToString()) != 0)
                    {
                        dr["ORD_AT_ORDER_TYPE"] = "TSL Mkt with Book Profit";//12
                    }
                    else if (clsBALCommon.gobjclsFunction.ConvertToShort(mlstTrdRespData[intCnt - 1].SubRespRecords.ATOrderType.ToString()) == 3)
                    {
                        dr["ORD_AT_ORDER_TYPE"] = "Bracket";//12
                    }
                    else if (clsBALCommon.gobjclsFunction.ConvertToShort(mlstTrdRespData[intCnt - 1].SubRespRecords.ATOrderType.ToString()) == 4)
                    {
                        dr["ORD_AT_ORDER_TYPE"] = "Cover";//12
                    }
                    else
                    {
                        dr["ORD_AT_ORDER_TYPE"] = "NA";//12
                    }

                    // A row is added only for an indicator of exactly "B" or "S". A sell-side row
                    // filled for any other code is never added, so that record does not appear in
                    // either table.
                    if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.BuySellInd) == "B")
                    {
                        dtRemoteTradeBuyTbl.Rows.Add(dr);
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstTrdRespData[intCnt - 1].SubRespRecords.BuySellInd) == "S")
                    {
                        dtRemoteTradeSellTbl.Rows.Add(dr);
                    }
                }
                // The names are set after the loop, so they replace whatever names the caller's
                // tables had.
                dtRemoteTradeBuyTbl.TableName = strBuyTblName;
                dtRemoteTradeSellTbl.TableName = strSellTblName;

                // A DataTable can belong to only one DataSet. If either table already belongs to
                // another set, Add throws, the catch logs it, and the returned set lacks that
                // table. The rows added above stay in the caller's tables either way.
                dsTradeOrders.Tables.Add(dtRemoteTradeBuyTbl);
                dsTradeOrders.Tables.Add(dtRemoteTradeSellTbl);

            }
            catch (Exception ex)
            {
                // Any failure inside the loop stops processing at that record. Rows already added
                // remain in the tables, but the tables are not attached to the returned DataSet.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_BUSINESS, "PopulateTableForOrders", "", ex);
            }
            // Callers get a DataSet in every case, so they must check its Tables count rather than
            // test for null.
            return dsTradeOrders;
        }

    }
}
