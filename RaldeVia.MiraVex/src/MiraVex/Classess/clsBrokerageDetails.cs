/*
 * Replaces the stored brokerage scheme details with those in a list of scheme responses. It first
 * clears BROKERAGE_SCHEME_DETAILS, then inserts one row per sub-record of every response, and
 * finally records the refresh in the history table. A failed insert is logged and skipped. Any
 * other failure ends the whole update and is logged as critical.
 */
using System;
using System.Collections.Generic;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using Microsoft.VisualBasic;

namespace RaldeVia.MiraVex.Classess
{
    public class clsBrokerageDetails
    {
        /// <summary>
        /// Starts empty, so ClientId yields an empty string rather than null until it is set.
        /// </summary>
        string clientId = string.Empty;

        public string ClientId
        {
            get { return clientId; }
            set { clientId = value; }
        }

        /// <summary>
        /// The list is taken by ref but never reassigned here. Each item supplies NoofRecs, which
        /// is used as the number of entries to read from its SubBrokerageDetails.
        /// </summary>
        public void TcpUpdateBrokerageDetails(ref List<INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP> lstArrBrokeDetails)
        {
            int iCnt;
            object[] objSQLParm = null;
            try
            {
                // Deleting before any insert leaves the table holding only this batch. An empty
                // list therefore leaves the table empty while the history entry is still written.
                clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from BROKERAGE_SCHEME_DETAILS");
                int count = 0;
                for (iCnt = 0; iCnt <= lstArrBrokeDetails.Count - 1; iCnt++)
                {
                    // For example, two items with NoofRecs 3 and 0 give three inserts. If NoofRecs
                    // exceeds the array length, the indexing below throws outside the inner try.
                    // The outer catch then stops the loop, leaving the table partly filled and the
                    // history not updated.
                    for (int iRow = 0; iRow <= lstArrBrokeDetails[iCnt].NoofRecs - 1; iRow++)
                    {
                        count++;
                        // Builds 23 values, one per column, in the same order as the @ parameters
                        // of the insert below. Most fields go through ToString().ToCharArray()
                        // before getString. Segment, OptBrokerageFlg and BrokerageType are passed
                        // to getString as they are.
                        objSQLParm = new object[]{clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].SchemeId.ToString().ToCharArray()), clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].Segment)
                     , clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].GST.ToString().ToCharArray()), clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].STT.ToString().ToCharArray()),
                     clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].STO.ToString().ToCharArray()), clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].ETO.ToString().ToCharArray()),
                     clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].SD.ToString().ToCharArray()), clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].Buy.ToString().ToCharArray()),
                     clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].Sell.ToString().ToCharArray()), clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].SqrOffBuy.ToString().ToCharArray()),
                     clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].SqrOffSell.ToString().ToCharArray()), clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].OptBrokerageFlg)
                     , clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].MinBrokVal.ToString().ToCharArray()), clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].OptLotBrokVal.ToString().ToCharArray())
                     , clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].BuyFixBrokerage.ToString().ToCharArray()), clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].SellFixBrokerage.ToString().ToCharArray())
                     , clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].BuySqrFixBrokerage.ToString().ToCharArray()), clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].SellSqrFixBrokerage.ToString().ToCharArray()),
                     clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].OptionSTTBrokerage.ToString().ToCharArray()), clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].BSESTTBrokerage.ToString().ToCharArray())
                     , clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].BrokerageType), clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].FlatBrokerageValue.ToString().ToCharArray()), clsBALCommon.gobjclsFunction.getString(lstArrBrokeDetails[iCnt].SubBrokerageDetails[iRow].EMarginBrokerage.ToString().ToCharArray()) };
                        // The try covers only the insert, so one bad row is logged and the
                        // remaining sub-records are still processed.
                        try
                        {
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpUpdtBrokerageDet", "insert into BROKERAGE_SCHEME_DETAILS " +
                                "( BD_SCHEME_ID , BD_SEGMENT , BD_GST , BD_STT , BD_STO , BD_ETO , BD_SD , BD_BUY , BD_SELL , BD_SQR_OFF_BUY , " +
                                "BD_SQR_OFF_SELL , BD_OPT_BROKERAGE_FLAG , BD_MIN_BROKERAGE_VALUE , BD_OPT_LOT_BROKERAGE_VALUE , BD_BUY_FIX_BROKERAGE , BD_SELL_FIX_BROKERAGE , " +
                                "BD_BUY_SQUARED_OFF_FIX_BROKERAGE , BD_SELL_SQUARED_OFF_FIX_BROKERAGE, BD_OPTION_STT_BROKERAGE, BD_BSE_STT_BROKERAGE, BD_BROKERAGE_TYPE, BD_FLAT_BROKERAGE_VALUE, BD_EMARGIN_BROKERAGE ) " +
                                "values ( @BD_SCHEME_ID ,  @BD_SEGMENT ,  @BD_GST ,  @BD_STT ,  @BD_STO ,  @BD_ETO ,  @BD_SD ,  @BD_BUY ,  @BD_SELL ,  @BD_SQR_OFF_BUY ,  @BD_SQR_OFF_SELL ,  @BD_OPT_BROKERAGE_FLAG ,  @BD_MIN_BROKERAGE_VALUE , " +
                                "@BD_OPT_LOT_BROKERAGE_VALUE ,  @BD_BUY_FIX_BROKERAGE ,  @BD_SELL_FIX_BROKERAGE ,  @BD_BUY_SQUARED_OFF_FIX_BROKERAGE , " +
                                "@BD_SELL_SQUARED_OFF_FIX_BROKERAGE ,  @BD_OPTION_STT_BROKERAGE ,  @BD_BSE_STT_BROKERAGE ,  @BD_BROKERAGE_TYPE ,  @BD_FLAT_BROKERAGE_VALUE ,  @BD_EMARGIN_BROKERAGE ) ", ref objSQLParm);
                        }
                        catch (Exception ex)
                        {
                            // The log holds the whole parent response item, not just the failing
                            // sub-record.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpUpdateBrokerageDetails", "TcpUpdateBrokerageDetails Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstArrBrokeDetails[iCnt]) + Constants.vbNewLine + "Error:" + ex.Message);
                        }
                    }
                }
                // Runs after the loops even when some inserts failed, stamping the refresh with
                // today's date as text.
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("BROKERAGE_SCHEME_DETAILS", true, 0, Microsoft.VisualBasic.DateAndTime.Today.ToString());
            }
            catch (Exception exp)
            {
                // Reached when the delete fails, building parameters throws, or the history update
                // fails. Rows inserted before the error stay in the table.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS,
                    "frmClientAuthSuccess", "TcpUpdateEntityBankDetails", exp, string.Empty,
                    clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                    System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

    }
}
