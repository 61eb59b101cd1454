/*
 * Turns a list of order modify/cancel query responses into rows of two caller-supplied tables, one
 * for buy orders and one for sell orders, and returns both tables, renamed, inside a new DataSet.
 * Each response's sub-record is copied field by field through the shared getString and
 * ConvertToDouble helpers. Product codes pass through a reverse lookup, empty expiry and good-till
 * dates become blanks or "NA", and status letters become short display words. The buy/sell
 * indicator picks the target table. Any exception is logged and swallowed, so the caller always
 * gets a DataSet back, though it may be missing tables.
 */
#region using
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
#endregion using

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This class is used for the Screen MDI Parent.
    /// </summary>
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Both tables must already contain every column written below, including ORD_SOR_REFID
        /// when the organisation is LANNELIA or FENSANOR; a missing column throws and ends the
        /// whole fill through the catch block. An empty list still returns a DataSet holding both
        /// renamed, unchanged tables, while a null list fails on Count and returns an empty
        /// DataSet.
        /// </summary>
        public  DataSet PopulateTableForOrdersOld(DataTable dtRemoteBuyTbl,DataTable dtRemoteSellTbl,List<INT_ORD_MOD_CAN_QRY_RESP_OLD> mlstModCanRespData)
        {
            // Created before the try so the method can return an object even when the fill fails
            // part way.
            DataSet dsOrdData = new DataSet();
            string strBuyTabScreenName = "BuyPending";//constant string defined to differentiate the tables.
            string strSellTabScreenName = "SellPending";//constant string defined to differentiate the tables.

            try
            {
                // The counter runs from 1 to Count, so every access below subtracts one to index
                // the list from 0.
                for (int intCount = 1; intCount <= mlstModCanRespData.Count; intCount++)
                {
                    DataRow dr = null;
                    // Both rows are created on every pass but stay detached from their tables;
                    // only the row chosen below is ever added, and the other is dropped.
                    DataRow drBuy = dtRemoteBuyTbl.NewRow();
                    DataRow drSell = dtRemoteSellTbl.NewRow();

                    //Assign the datarow to buy/ sell row depending on level
                    if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.BuySellInd) == "B") // For buy
                    {
                        dr = drBuy;
                    }
                    else
                    {
                        // Any indicator other than "B" lands here, not just "S"; such rows are
                        // filled but never added at the end of the loop.
                        dr = drSell;
                    }
                    //Set all the values into appropriate columns
                    dr["ORD_EXCH_ID"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.ExcgId);
                    dr["ORD_CLIENT_ID"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.ClientId);
                   
                    //Set product id from the reverse product lookup when available
                    if (clsConstantsEnums.ProductValuesRev.ContainsKey(clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.ProductID)))
                    {
                        dr["ORD_PRODUCTID"] = clsConstantsEnums.ProductValuesRev[clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.ProductID)];
                    }
                    else
                    {
                        dr["ORD_PRODUCTID"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.ProductID);
                    }
                    dr["ORD_SEM_SMST_SECURITY_ID"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.SecurityId);
                    dr["INSTRUMENT"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.Instrument);
                    dr["SYMBOL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.Symbol);

                    DateTime dtExpDate;
                    // A failed parse leaves dtExpDate at DateTime.MinValue, so no exception is
                    // raised for a bad or empty expiry string.
                    DateTime.TryParse(clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.ExpiryDate), out dtExpDate);
                    // formatting to DD-MMM-YYYY
                    string date = dtExpDate.ToString("dd MMM yyyy").Replace(' ', '-');
                    // MinValue formats as "01-Jan-0001" under English month names, and that text
                    // is shown as a blank expiry; under a culture with other month abbreviations
                    // this text check would not match.
                    if (date == "01-Jan-0001")
                    {
                        dr["EXPIRY_DATE"] = string.Empty;
                    }
                    else
                    {
                        dr["EXPIRY_DATE"] = date;
                    }

                    // Read back from the row just filled, so it holds the same text as the
                    // response's Instrument field.
                    string strInstrument = dr["INSTRUMENT"].ToString().Trim();

                    // Strike price and option type are kept only when the instrument is marked as
                    // an option and also as an index or stock instrument; every other case stores
                    // empty strings in both columns.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strInstrument.Trim()] == true)
                    {
                        if ((clsBALCommon.gobjclsVariable.coll_INDEXES[strInstrument.Trim()] == true || clsBALCommon.gobjclsVariable.coll_STOCKS[strInstrument.Trim()] == true))
                        {
                            dr["STRIKE_PRICE"] = mlstModCanRespData[intCount - 1].SubRespRecords.strikeprice.ToString();
                            dr["OPTION_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.OptionType);
                        }
                        else
                        {
                            dr["STRIKE_PRICE"] = "";
                            dr["OPTION_TYPE"] = "";
                        }
                    }
                    else
                    {
                        dr["STRIKE_PRICE"] = "";
                        dr["OPTION_TYPE"] = "";
                    }

                    dr["ORD_QTY_ORIGINAL"] = mlstModCanRespData[intCount - 1].SubRespRecords.Qty;
                    dr["ORD_BTM_BOOK_TYPE"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.BookType));
                    dr["LAST_UPDT_TIME"] = mlstModCanRespData[intCount - 1].IntRespHeader.TimeStamp;
                    dr["ORD_QTY_REMAINING"] = (mlstModCanRespData[intCount - 1].SubRespRecords.QtyRemaining);

                    // A market flag of "1" stores a price of 0 instead of the price carried in the
                    // response; any other flag converts the response price through its string
                    // form.
                    if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.MKTFlag) == "1")//Market Price Column
                    {
                        dr["ORD_ORDER_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble("0");
                    }
                    else
                    {
                        dr["ORD_ORDER_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstModCanRespData[intCount - 1].SubRespRecords.Price.ToString());

                    }
                    dr["ORD_TRIGGER_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstModCanRespData[intCount - 1].SubRespRecords.TriggerPrice.ToString());
                    dr["ORD_REMARKS"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.Remarks));
                    dr["ORD_QTY_DISC_REMAINING"] = mlstModCanRespData[intCount - 1].SubRespRecords.QtyDiscRem;
                    dr["ORD_ORDER_TIME"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.OrdTrdDateTime);
                    dr["EXCH_ORD_ORDER_NO"] = mlstModCanRespData[intCount - 1].SubRespRecords.IntOrderNo.ToString();
                    // The status letter is compared after trimming, one letter at a time, for
                    // example "M" becomes "MOD" and "D" becomes "CXL"; a letter not listed leaves
                    // ORD_STATUS at whatever value the new row already holds.
                    if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.status).Trim() == "C")//STATUS COLUMN
                    {
                        dr["ORD_STATUS"] = "NEW"; //NEW//
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.status).Trim() == "M")
                    {
                        dr["ORD_STATUS"] = "MOD"; //MODIFIED//
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.status).Trim() == "D")
                    {
                        dr["ORD_STATUS"] = "CXL";  //CANCELLED//
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.status).Trim() == "W")
                    {
                        dr["ORD_STATUS"] = "EXPIRED"; //EXPIRED//
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.status).Trim() == "E")
                    {
                        dr["ORD_STATUS"] = "TRANS";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.status).Trim() == "T")
                    {
                        dr["ORD_STATUS"] = "TRD"; //TRADED
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.status).Trim() == "R")
                    {
                        dr["ORD_STATUS"] = "RET"; //REJECTED
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.status).Trim() == "Z")
                    {
                        dr["ORD_STATUS"] = "FROZ"; //FROZEN
                    }
                    //GTD order status
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.status).Trim() == "G")
                    {
                        dr["ORD_STATUS"] = "GTDt Blocked";
                    }

                    dr["ORD_SERIAL_NO"] = mlstModCanRespData[intCount - 1].SubRespRecords.SerialNo;
                    dr["ORD_QTY_DISC"] = mlstModCanRespData[intCount - 1].SubRespRecords.DiscQty;
                    // These two values are fixed for every row, though ORD_ALGO_FLAG is replaced
                    // by "SOR" further down for order type "8" when the organisation branch
                    // applies.
                    dr["ORD_INTERNALREFID"] = "0";
                    dr["ORD_ALGO_FLAG"] = "Manual";
                    dr["ORD_OPEN_CLOSE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.OpenCloseFlg);
                    dr["ORD_COVER_UNCOVER"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.CoverUncoverFlg);
                    dr["ORD_ORDERTYPE_COL"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.OrderType));
                    dr["ORD_MKT_FLG"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.MKTFlag));
                    dr["ORD_MKT_TYPE_ORD_COL"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.MktType));
                    dr["AON_MF_COl"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.AON_MF));
                    dr["MINFILL_FLG"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.MINFillFlg);
                    dr["ORD_COUNTER_BROKER_CODE_COL"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.CBrokerCode));
                    dr["ORD_LEG_NO"] = (mlstModCanRespData[intCount - 1].SubRespRecords.LegNo);
                    dr["ORD_SETTLER_COL"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.Settlor));
                    dr["ORD_ACC_CODE"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.Acccode));
                    dr["ORD_STOP_LOSS_FLG_COL"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.StopLossFlag));
                    dr["ORD_PRO_CLIENT_COL"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.ProCLi));
                    dr["ORD_DQ_FLG_COL"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.DQFlag));
                    dr["ORD_EPM_EM_ENTITY_ID_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.EntityId);
                    dr["ORD_PARTICIPANT_TYPE_COL"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.ParticipantType));
                    dr["SOURCE_FLAG_COL"] = (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.SourceFlg));
                    // The settlement type is converted to text by GetSettlementTypeString rather
                    // than by getString.
                    dr["ORD_CLIENT_SETTLEMENT_TYPE"] = clsBALCommon.gobjclsFunction.GetSettlementTypeString(mlstModCanRespData[intCount - 1].SubRespRecords.ClientSettlemenType);
                    dr["ORD_BUY_SELL_IND"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.BuySellInd); // buysell indicator
                    dr["MULTIPLIER_FACTOR"] = mlstModCanRespData[intCount - 1].SubRespRecords.MultiplierFactor;

                    // Either the text "01 01 0001" or a trimmed "0" is treated as no good-till
                    // date and shown as "NA"; any other text is copied unchanged.
                    if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.GTDayDate) == "01 01 0001" || clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.GTDayDate).Trim()=="0")
                    {
                        dr["ORD_GOOD_TILL_DATE"] = "NA"; //GTD
                    }
                    else
                    {
                        dr["ORD_GOOD_TILL_DATE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.GTDayDate);//GTD
                    }
                    // Only for the two organisations whose table has ORD_SOR_REFID (GetRemoteOITableStructure), as
                    // PopulateTableForOrders does.
                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        // For order type "8" the SOR reference id is read from the same
                        // strikeprice field that can fill STRIKE_PRICE above; every other order
                        // type stores 0.
                        if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.OrderType) == "8")
                        {
                            dr["ORD_ALGO_FLAG"] = "SOR";   //SOR FLAG
                            dr["ORD_SOR_REFID"] = mlstModCanRespData[intCount - 1].SubRespRecords.strikeprice; //SOR REFERENCE ID
                        }
                        else
                        {
                            dr["ORD_SOR_REFID"] = 0;
                        }
                    }
                    // These leg, trailing and book-profit columns get fixed defaults on every row,
                    // whatever the response holds.
                    dr["ORD_LEG2_PRICE"] = 0;
                    dr["ORD_TRAIL_PRICE"] = 0;
                    dr["ORD_TRAIL_AMOUNT"] = 0;
                    dr["ORD_BOOK_PROFIT"] = 0;
                    dr["ORD_TRL_ORD_REFID"] = 0;
                    dr["ORD_AT_ORDER_TYPE"] = "NA";
                    dr["ORD_TRL_AT_MKT_FLAG"] = 'N';

                    // The indicator is checked again here, and only "B" or "S" adds the row; a row
                    // with any other indicator is discarded after being filled.
                    if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.BuySellInd) == "B") // For buy
                    {
                        dtRemoteBuyTbl.Rows.Add(dr);
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[intCount - 1].SubRespRecords.BuySellInd) == "S") //For Sell
                    {
                        dtRemoteSellTbl.Rows.Add(dr);
                    }
                }
                //fill datatables.
                dtRemoteBuyTbl.TableName = strBuyTabScreenName;
                dtRemoteSellTbl.TableName = strSellTabScreenName;
                // Adding moves the caller's tables into the new DataSet; a table that already
                // belongs to another DataSet makes Add throw, which the catch logs, leaving the
                // set without that table.
                dsOrdData.Tables.Add(dtRemoteBuyTbl);
                dsOrdData.Tables.Add(dtRemoteSellTbl);

            }
            catch (Exception Ex)
            {
                // The failing method's name is taken by reflection for the log entry; the
                // exception is not rethrown, so rows added before the failure stay in the caller's
                // tables.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, System.Reflection.MethodBase.GetCurrentMethod().Name, "", Ex, "", clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.NONE);
            }
            // Holds both tables on success, and none or one of them when an exception stopped the
            // fill early.
            return dsOrdData;
        }

    }
}
