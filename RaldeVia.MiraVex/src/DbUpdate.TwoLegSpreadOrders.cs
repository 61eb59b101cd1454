/*
 * Handles exchange confirmations for modified two-leg spread orders. The raw bytes are decoded
 * into ORDER_SPREAD_2L and then take one of two routes. If D2C1Flag is 'Y', they only feed an
 * auto-refresh. Otherwise each leg is upserted into the order and pending-order tables, through
 * DRV_ORDERS for segment "D" or CDX_ORDERS for segment "F". For BSP/SSP spreads tied to an
 * internal reference, the change in quantity is then added to the linked ORDER_INSTRUCTION row,
 * the refreshed row is pushed out through SendOIUpdates, and the order view is refreshed.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Data;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using System.ServiceProcess;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Net.Mail;
using System.Web;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Maps a decoded spread response into two DRV_ORDERS records. Header and order-level
        /// fields are filled once, and leg-specific fields are read from Spread_leg[0] and
        /// Spread_leg[1]. Each leg's security is looked up in SECURITY_EXCH_MAP to get instrument,
        /// symbol, expiry, strike and option type. Spread_leg must therefore hold at least two
        /// entries, or the indexing throws.
        /// </summary>
        DRV_ORDERS[] GetSpreadDrvOrd(ORDER_SPREAD_2L eocResp)
        {
            string strExchange = "";
            string OrdParticipantCode = "P";
            string OrdCustodianCode = "C";
            int fillDisclosedQty = 0;
            string strDate1;
            int GTD1, Comp, Sol;
            Comp = 0;
            Sol = 0;
            strDate1 = ""; GTD1 = 0;
            string strBuySell = "1";
            string Book_Mkt_Type = "";           
            string strSQL;

            //Step 1: DRV_ORDER

            DRV_ORDERS objDrv = new DRV_ORDERS();
            DRV_ORDERS objDrvLeg1 = new DRV_ORDERS();

            objDrv.ORD_ERROR_CODE = eocResp.IntRespHeader.ErrorId;

            strExchange = clsBALCommon.gobjclsFunction.getString(eocResp.IntRespHeader.ExcgId).Trim();
            objDrv.ORD_SOURCE_FLG = "T";
            objDrv.ORD_UM_USER_ID = eocResp.IntRespHeader.UserIdOrLogPktId.ToString();

            DateTime TimeStamp = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.IntRespHeader.TimeStamp);

            DateTime EntryTime = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.EntryTime);
            DateTime OrderTime = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.LastModifiedTime);


            // Defaults to "1L" and changes only for the listed spread confirmation message codes.
            // Any other message code keeps "1L", which later stops the ORDER_INSTRUCTION quantity
            // update, since that update only runs for "BSP" or "SSP".
            string strOrdType = "1L";
            if (eocResp.IntRespHeader.MsgCode == (int)CM_SPREAD_2L_MESSAGE_TYPES.CM_SPREADMKT_CONFIRMATION
                || eocResp.IntRespHeader.MsgCode == (int)CM_SPREAD_2L_MESSAGE_TYPES.CM_MODIFY_SPREAD_CONFIRMARION
                || eocResp.IntRespHeader.MsgCode == (int)CM_SPREAD_2L_MESSAGE_TYPES.CM_SPREADLMT_CONFIRMATION
                || eocResp.IntRespHeader.MsgCode == (int)CM_SPREAD_2L_MESSAGE_TYPES.CM_SPREADSTP_CONFIRMATION
                || eocResp.IntRespHeader.MsgCode == (int)CM_SPREAD_2L_MESSAGE_TYPES.CM_SPREADSTPLMT_CONFIRMATION
                || eocResp.IntRespHeader.MsgCode == (int)ReplyMessageTypes.CM_SPREAD_2L_CONFIRM_REMARK)
            {
                // The spread type is chosen only from leg 0's side: a BuyOrSell of 1 gives "SSP",
                // and any other value gives "BSP".
                if (eocResp.Spread_leg[0].BuyOrSell == 1)
                    strOrdType = "SSP";
                else
                    strOrdType = "BSP";
            }


            string ProCli = "";
            string Acc = clsBALCommon.gobjclsFunction.getString(eocResp.Acccode).Trim();
            string SettlorId = clsBALCommon.gobjclsFunction.getString(eocResp.Settlor).Trim();
            string ClientId = clsBALCommon.gobjclsFunction.getString(eocResp.ClientId).Trim();

            // ProCLi 1 maps to "C" and 3 maps to "F". Every other value, including 0 or 2, falls
            // through to "P".
            if (eocResp.ProCLi == 1)
                ProCli = "C";
            else if (eocResp.ProCLi == 3)
                ProCli = "F";
            else ProCli = "P";


            // The raw GoodTillDate number is stored as the days value, and the same number,
            // converted through Convert_To_Date, is stored as the date string.
            GTD1 = eocResp.GoodTillDate;

            strDate1 = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.GoodTillDate).ToString();

            // When the response carries no settlor, the settlor of the first configured exchange
            // user is used instead. This needs ExchUserDetail to have at least one entry.
            if (SettlorId == "")
                SettlorId = clsVariables.ExchUserDetail[0].Settlor.ToString();

            objDrv.ORD_EXCH_ID = strExchange;
            objDrv.ORD_ORDER_NO = eocResp.OrderNum;
            objDrv.ORD_EXCH_ID = strExchange;
            objDrv.ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(eocResp.EntityId).Trim();
            objDrv.ORD_EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.getString(eocResp.BseExchOrderNum).Trim();
            objDrv.ORD_CLIENT_ID = ClientId;
            objDrv.ORD_ENTRY_DATE = EntryTime.Date.ToString();
            objDrv.ORD_ORDER_TIME = OrderTime.ToString();
            objDrv.ORD_DISC_QTY_FLG = fillDisclosedQty;
            objDrv.ORD_GOOD_TILL_DAYS = GTD1;
            objDrv.ORD_GOOD_TILL_DATE = strDate1;
            objDrv.ORD_ACC_CODE = Acc;
            objDrv.ORD_SETTLEMENT_DAYS = System.Convert.ToInt32(eocResp.SettlementDays);
            objDrv.ORD_COMPETITOR_PERIOD = Comp;
            objDrv.ORD_SOLICITOR_PERIOD = Sol;
            objDrv.ORD_PRO_CLIENT = ProCli;
            objDrv.ORD_PARTICIPANT_TYPE = eocResp.ParticipantType.ToString();
            objDrv.ORD_PARTICIPANT_CODE = OrdParticipantCode;
            objDrv.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(eocResp.CBrokerCode).Trim();
            objDrv.ORD_CUSTODIAN_CODE = OrdCustodianCode;
            objDrv.ORD_SETTLER = SettlorId;
            objDrv.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(eocResp.Remarks).Trim();
            objDrv.ORD_SOURCE_FLG = Convert.ToString(eocResp.SourceFlag);
            objDrv.ORD_INTERNALREFID = eocResp.InternalRefID;
            objDrv.ORD_PRODUCTID = Convert.ToString(eocResp.ProductID);
            objDrv.ORD_ORIGIN = Convert.ToString(eocResp.OrderSessionType);
            objDrv.ORD_BOB_BASKET_ORD_NO = 0;
            objDrv.ORD_CLIENT_SETTLEMENT_TYPE = 0;
            objDrv.ORD_ORDER_TYPE = strOrdType;
            objDrv.ORD_SPREAD_PRICE_DIFF = System.Convert.ToInt32(eocResp.PriceDiff);
            objDrv.ORD_MIT_FLG = 0;
            objDrv.ORD_ERROR_CODE = eocResp.ReasonCode;
            objDrv.ORD_GIVE_UP_FLG = "P";
            objDrv.ReasonCode = eocResp.ReasonCode;
            objDrv.HandlInst = eocResp.HandleInst.ToString();

            objDrvLeg1 = objDrv;
            objDrv.ORD_LEG_NO = "1";
            objDrvLeg1.ORD_LEG_NO = "2";

            // A BuyOrSell of 1 becomes "B", and any other value becomes "S". Leg 1 below follows
            // the same rule.
            if (eocResp.Spread_leg[0].BuyOrSell == 1)
                objDrv.ORD_BUY_SELL_IND = "B";
            else objDrv.ORD_BUY_SELL_IND = "S";

            if (eocResp.Spread_leg[1].BuyOrSell == 1)
                objDrvLeg1.ORD_BUY_SELL_IND = "B";
            else objDrvLeg1.ORD_BUY_SELL_IND = "S";

            objDrv.ORD_SERIAL_NO = eocResp.OrdSerialNo;
            objDrvLeg1.ORD_SERIAL_NO = eocResp.OrdSerialNo2;

            objDrv.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(eocResp.Spread_leg[0].SecurityId).Trim();

            // Looks up leg 0's security in the master data. Single quotes in the id are doubled so
            // that the id stays inside the SQL string literal.
            strSQL = "SELECT INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + objDrv.ORD_SEM_SMST_SECURITY_ID.Replace("'", "''") + "'";
            DataTable dtSymbol = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("selSec", strSQL);
            if (dtSymbol.Rows.Count != 0)
            {
                objDrv.INSTRUMENT = dtSymbol.Rows[0]["INSTRUMENT_NAME"].ToString();
                objDrv.SYMBOL = dtSymbol.Rows[0]["SYMBOL"].ToString();
                objDrv.EXPIRY_DATE = dtSymbol.Rows[0]["EXPIRY_DATE"].ToString();
                objDrv.STRIKE_PRICE = (double)dtSymbol.Rows[0]["STRIKE_PRICE"];
                objDrv.OPTION_TYPE = dtSymbol.Rows[0]["OPTION_TYPE"].ToString();
            }
            else
            {
                // When the security is not in SECURITY_EXCH_MAP, fixed placeholders are stored:
                // empty text, a strike of -0.01 and option type "XX".
                objDrv.INSTRUMENT = "";
                objDrv.SYMBOL = "";
                objDrv.EXPIRY_DATE = "";
                objDrv.STRIKE_PRICE = -.01;
                objDrv.OPTION_TYPE = "XX";
            }

            objDrvLeg1.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(eocResp.Spread_leg[1].SecurityId).Trim();

            strSQL = "SELECT INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + objDrvLeg1.ORD_SEM_SMST_SECURITY_ID.Replace("'", "''") + "'";
            DataTable dtSymbol1 = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("selSec", strSQL);
            if (dtSymbol1.Rows.Count != 0)
            {
                objDrvLeg1.INSTRUMENT = dtSymbol1.Rows[0]["INSTRUMENT_NAME"].ToString();
                objDrvLeg1.SYMBOL = dtSymbol1.Rows[0]["SYMBOL"].ToString();
                objDrvLeg1.EXPIRY_DATE = dtSymbol1.Rows[0]["EXPIRY_DATE"].ToString();
                objDrvLeg1.STRIKE_PRICE = (double)dtSymbol1.Rows[0]["STRIKE_PRICE"];
                objDrvLeg1.OPTION_TYPE = dtSymbol1.Rows[0]["OPTION_TYPE"].ToString();
            }
            else
            {
                objDrvLeg1.INSTRUMENT = "";
                objDrvLeg1.SYMBOL = "";
                objDrvLeg1.EXPIRY_DATE = "";
                objDrvLeg1.STRIKE_PRICE = -.01;
                objDrvLeg1.OPTION_TYPE = "XX";
            }

            objDrv.ORD_OPEN_CLOSE = eocResp.Spread_leg[0].OpenCloseFlg.ToString();
            objDrvLeg1.ORD_OPEN_CLOSE = eocResp.Spread_leg[1].OpenCloseFlg.ToString();
            objDrv.ORD_COVER_UNCOVER = eocResp.Spread_leg[0].CoverUncoverFlg.ToString();
            objDrvLeg1.ORD_COVER_UNCOVER = eocResp.Spread_leg[1].CoverUncoverFlg.ToString();
            // The first out value is written to the book type and the second to the market type.
            // The local named strBuySell is reused here to hold the book type.
            GetBookMktType(strExchange, eocResp.Spread_leg[0].BookType, out strBuySell, out Book_Mkt_Type);
            objDrv.ORD_BTM_EMM_MKT_TYPE = Book_Mkt_Type;
            objDrv.ORD_BTM_BOOK_TYPE = strBuySell;
            GetBookMktType(strExchange, eocResp.Spread_leg[1].BookType, out strBuySell, out Book_Mkt_Type);
            objDrvLeg1.ORD_BTM_EMM_MKT_TYPE = Book_Mkt_Type;
            objDrvLeg1.ORD_BTM_BOOK_TYPE = strBuySell;
            objDrv.ORD_QTY_ORIGINAL = eocResp.Spread_leg[0].TotalQty;
            objDrvLeg1.ORD_QTY_ORIGINAL = eocResp.Spread_leg[1].TotalQty;
            objDrv.ORD_QTY_REMAINING = eocResp.Spread_leg[0].TotalQtyRemaining;
            objDrvLeg1.ORD_QTY_REMAINING = eocResp.Spread_leg[1].TotalQtyRemaining;
            objDrv.ORD_QTY_DISC = Convert.ToInt32(eocResp.Spread_leg[0].DiscQty);
            objDrvLeg1.ORD_QTY_DISC = Convert.ToInt32(eocResp.Spread_leg[1].DiscQty);
            objDrv.ORD_QTY_DISC_REMAINING = eocResp.Spread_leg[0].DiscQtyRemaining;
            objDrvLeg1.ORD_QTY_DISC_REMAINING = eocResp.Spread_leg[1].DiscQtyRemaining;
            objDrv.ORD_QTY_FILLED_TODAY = eocResp.Spread_leg[0].QtyFilledToday;
            objDrvLeg1.ORD_QTY_FILLED_TODAY = eocResp.Spread_leg[1].QtyFilledToday;
            objDrv.ORD_ORDER_PRICE = System.Convert.ToDouble(eocResp.Spread_leg[0].Price);
            objDrvLeg1.ORD_ORDER_PRICE = System.Convert.ToDouble(eocResp.Spread_leg[1].Price);
            objDrv.ORD_TRIGGER_PRICE = System.Convert.ToDouble(eocResp.Spread_leg[0].TriggerPrice);
            objDrvLeg1.ORD_TRIGGER_PRICE = System.Convert.ToDouble(eocResp.Spread_leg[1].TriggerPrice);
            objDrv.ORD_GTC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.GTCTerm.ToString());
            objDrvLeg1.ORD_GTC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.GTCTerm.ToString());
            objDrv.ORD_DAY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.DayTerm.ToString());
            objDrvLeg1.ORD_DAY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.DayTerm.ToString());
            objDrv.ORD_IOC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.IOCTerm.ToString());
            objDrvLeg1.ORD_IOC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.IOCTerm.ToString());
            objDrv.ORD_MIN_FILL_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.MFTerm.ToString());
            objDrvLeg1.ORD_MIN_FILL_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.MFTerm.ToString());
            objDrv.ORD_MKT_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.Market.ToString());
            objDrvLeg1.ORD_MKT_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.Market.ToString());
            objDrv.ORD_STOP_LOSS_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.StopLossTerm.ToString());
            objDrvLeg1.ORD_STOP_LOSS_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.StopLossTerm.ToString());
            objDrv.ORD_AON_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.AONTerm.ToString());
            objDrvLeg1.ORD_AON_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.AONTerm.ToString());
            objDrv.ORD_MIN_FILL_QTY = eocResp.Spread_leg[0].MinFillQty;
            objDrvLeg1.ORD_MIN_FILL_QTY = eocResp.Spread_leg[1].MinFillQty;

            // The disclosed flag is 0 when the whole quantity is disclosed and 1 otherwise. For
            // example, TotalQty 500 with DiscQty 500 gives 0, while TotalQty 500 with DiscQty 100
            // gives 1.
            if (eocResp.Spread_leg[0].TotalQty == eocResp.Spread_leg[0].DiscQty)
                objDrv.ORD_DISC_QTY_FLG = 0;
            else objDrv.ORD_DISC_QTY_FLG = 1;
            if (eocResp.Spread_leg[1].TotalQty == eocResp.Spread_leg[1].DiscQty)
                objDrvLeg1.ORD_DISC_QTY_FLG = 0;
            else objDrvLeg1.ORD_DISC_QTY_FLG = 1;

            objDrv.ORD_TRL_AT_MKT_FLAG = 'N';
            objDrvLeg1.ORD_TRL_AT_MKT_FLAG = 'N';

            // Element 0 carries what was assigned through objDrv and element 1 what was assigned
            // through objDrvLeg1. The caller writes [0] and [1] to the tables in that order.
            return new DRV_ORDERS[] { objDrv, objDrvLeg1 };
        }

        /// <summary>
        /// Processes one modify confirmation for a two-leg spread. Exceptions from the auto-refresh
        /// path and from the database path are caught and logged separately, and none propagate to
        /// the caller.
        /// </summary>
        void Exch2LSpreadOrderModConfirmation(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode)
        {
            ORDER_SPREAD_2L eocResp = new ORDER_SPREAD_2L();
            // The structure is built from the received bytes and has Twiddle applied before any
            // field is read. Every check below depends on the fields after that call.
            eocResp = StructureFactory<ORDER_SPREAD_2L>.GetStructure(dbDataReceived.pbyteReceived);
            eocResp.Twiddle();

            try
            {
                // Responses flagged 'Y' trigger only a targeted refresh for this client, exchange,
                // product, leg 0 security and segment. They return before any table is written.
                if (eocResp.D2C1Flag == 'Y')
                {
                    clsConstantsEnums.AutoRefreshParameters objAutoRefreshData;
                    objAutoRefreshData.Client = clsBALCommon.gobjclsFunction.getString(eocResp.ClientId);
                    objAutoRefreshData.Exch = clsBALCommon.gobjclsFunction.getString(eocResp.IntRespHeader.ExcgId);
                    objAutoRefreshData.isTradesOrConfimation = false;
                    objAutoRefreshData.ProductType = Convert.ToString(eocResp.ProductID);
                    objAutoRefreshData.SecurityId = clsBALCommon.gobjclsFunction.getString(eocResp.Spread_leg[0].SecurityId);
                    objAutoRefreshData.Segment = Convert.ToString(eocResp.IntRespHeader.Segment);
                    UpdateOrsers(objAutoRefreshData);

                    return;
                }
            } 
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:Exch2LSpreadOrderModConfirmation", "", ex, clsBALCommon.gobjclsFunction.StructureToString(eocResp), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);

                // Even if building or sending the refresh fails, a 'Y' response still stops here,
                // so it never reaches the order-table writes.
                if (eocResp.D2C1Flag == 'Y')
                    return;

            }
            string strQuery;
            StringBuilder strIns = new StringBuilder();
            // Both deltas start at zero. When no previous quantity is found, or the exchange is
            // neither BSE nor NSE, the instruction update adds zero but still reselects the row
            // and sends it.
            double dNSEOutQty = 0;
            double dBSEOutQty = 0;
            try
            {
                // The segment picks the record type: "D" uses DRV_ORDERS and "F" uses CDX_ORDERS.
                // Any other segment writes nothing and only refreshes orders at the end.
                if (eocResp.IntRespHeader.Segment.ToString() == "D")
                {
                    DRV_ORDERS[] objDrvLeg;
                    objDrvLeg = GetSpreadDrvOrd(eocResp);
                    objDrvLeg[0].ORD_STATUS = "C";
                    objDrvLeg[1].ORD_STATUS = "C";
                    objDrvLeg[0].ORD_TRANS_CODE = (int)ReplyTransactionCodes.CM_SPREAD_MODIFY_CONFIRMATION;
                    objDrvLeg[1].ORD_TRANS_CODE = (int)ReplyTransactionCodes.CM_SPREAD_MODIFY_CONFIRMATION;
                    objDrvLeg[0].ORD_TRL_AT_MKT_FLAG = 'N';
                    objDrvLeg[1].ORD_TRL_AT_MKT_FLAG = 'N';
                    // Each write is an upsert. The update runs first, and the insert runs only
                    // when the update touched zero rows. The same pattern is applied to the order
                    // table and then the pending table, for leg 0 and then leg 1.
                    strQuery = objDrvLeg[0].UpdSpreadExchOrdResp();

                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
                    {
                        strQuery = objDrvLeg[0].InsertDrvOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                    }

                    strQuery = objDrvLeg[0].UpdSpreadPendExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
                    {
                        strQuery = objDrvLeg[0].InsertDrvPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                    }

                    strQuery = objDrvLeg[1].UpdSpreadExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
                    {
                        strQuery = objDrvLeg[1].InsertDrvOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                    }

                    strQuery = objDrvLeg[1].UpdSpreadPendExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
                    {
                        strQuery = objDrvLeg[1].InsertDrvPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                    }


                    // The ORDER_INSTRUCTION adjustment runs only for spread types chosen in
                    // GetSpreadDrvOrd and only when an internal reference id links the order to an
                    // instruction.
                    if ((objDrvLeg[0].ORD_ORDER_TYPE == "BSP" || objDrvLeg[0].ORD_ORDER_TYPE == "SSP") && objDrvLeg[0].ORD_INTERNALREFID != 0)
                    {
                        strQuery = objDrvLeg[0].GetDrvPrevOrdQty();
                        DataTable dtPrevQty = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
                        if (dtPrevQty.Rows.Count != 0)
                        {
                            if (objDrvLeg[0].ORD_EXCH_ID == "BSE")
                            {
                                dNSEOutQty = 0;
                                // The delta is the new original quantity minus the first column of
                                // the first row from GetDrvPrevOrdQty. For example, a previous
                                // value of 100 and a new quantity of 150 add 50 to the BSE
                                // outstanding quantity. A reduction from 150 to 100 subtracts 50.
                                dBSEOutQty = -clsBALCommon.gobjclsFunction.ConvertToDouble(dtPrevQty.Rows[0][0].ToString()) + objDrvLeg[0].ORD_QTY_ORIGINAL;
                            }
                            else if (objDrvLeg[0].ORD_EXCH_ID == "NSE")
                            {
                                dNSEOutQty = -clsBALCommon.gobjclsFunction.ConvertToDouble(dtPrevQty.Rows[0][0].ToString()) + objDrvLeg[0].ORD_QTY_ORIGINAL;
                                dBSEOutQty = 0;
                            }
                        }


                        // The values are in the order the placeholders first appear in the
                        // statement: NSE delta, BSE delta, then the internal reference id.
                        object[] oParam = new object[] { dNSEOutQty, dBSEOutQty, objDrvLeg[0].ORD_INTERNALREFID };
                        DataSet ds = new DataSet();

                        // The update adds the deltas to the outstanding columns. The select in the
                        // same batch returns the instruction row only if its status is one of the
                        // five listed, newest serial number first.
                        ds = clsBALCommon.gobjSqlLiteDB.ExecuteQueries("mstrUpdateSpreadOIByRefID", "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = OIB_NSE_OUT_QTY + @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY + @OIB_BSE_OUT_QTY where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit') order by OIB_SL_NO desc", ref oParam);

                        // When the batch returns tables, only the first one, the select result, is
                        // passed on to SendOIUpdates.
                        if (ds.Tables.Count != 0)
                        {
                            SendOIUpdates(ds.Tables[0]);
                        }
                    }

                }
                else if (eocResp.IntRespHeader.Segment.ToString() == "F")
                {


                    // The "F" segment repeats the same sequence with CDX_ORDERS built by
                    // GetSpreadCdxOrd: upsert the order and pending rows for both legs, then
                    // adjust the linked instruction.
                    CDX_ORDERS[] objCdx;
                    objCdx = GetSpreadCdxOrd(eocResp);
                    objCdx[0].ORD_STATUS = "C";
                    objCdx[1].ORD_STATUS = "C";
                    objCdx[0].ORD_TRANS_CODE = (int)ReplyTransactionCodes.CM_SPREAD_MODIFY_CONFIRMATION;
                    objCdx[1].ORD_TRANS_CODE = (int)ReplyTransactionCodes.CM_SPREAD_MODIFY_CONFIRMATION;
                    strQuery = objCdx[0].UpdCDXSpreadExchOrdResp();

                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
                    {
                        strQuery = objCdx[0].InsertCDXOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                    }

                    strQuery = objCdx[0].UpdCDXSpreadPendExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
                    {
                        strQuery = objCdx[0].InsertCDXPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                    }
                    strQuery = objCdx[1].UpdCDXSpreadExchOrdResp();

                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
                    {
                        strQuery = objCdx[1].InsertCDXOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                    }

                    strQuery = objCdx[1].UpdCDXSpreadPendExchOrdResp();
                    if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
                    {
                        strQuery = objCdx[1].InsertCDXPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                    }

                    // As in the "D" branch, only BSP/SSP spreads with a non-zero internal
                    // reference id adjust ORDER_INSTRUCTION.
                    if (objCdx[0].ORD_ORDER_TYPE == "BSP" || objCdx[0].ORD_ORDER_TYPE == "SSP")
                    {
                        if (objCdx[0].ORD_INTERNALREFID != 0)
                        {
                            strQuery = objCdx[0].GetCDXPrevOrdQty();
                            DataTable dtPrevQty1 = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
                            if (dtPrevQty1.Rows.Count != 0)
                            {
                                if (objCdx[0].ORD_EXCH_ID == "BSE")
                                {
                                    dNSEOutQty = 0;
                                    // Same delta rule as the "D" branch, using the first column of
                                    // the first row from GetCDXPrevOrdQty, with the result applied
                                    // to the exchange named on leg 0.
                                    dBSEOutQty = -clsBALCommon.gobjclsFunction.ConvertToDouble(dtPrevQty1.Rows[0][0].ToString()) + objCdx[0].ORD_QTY_ORIGINAL;
                                }
                                else if (objCdx[0].ORD_EXCH_ID == "NSE")
                                {
                                    dNSEOutQty = -clsBALCommon.gobjclsFunction.ConvertToDouble(dtPrevQty1.Rows[0][0].ToString()) + objCdx[0].ORD_QTY_ORIGINAL;
                                    dBSEOutQty = 0;
                                }
                            }

                            object[] oParam = new object[] { dNSEOutQty, dBSEOutQty, objCdx[0].ORD_INTERNALREFID };
                            DataSet objDs = new DataSet();

                            objDs = clsBALCommon.gobjSqlLiteDB.ExecuteQueries("mstrUpdateSpreadOIByRefID", "Update ORDER_INSTRUCTION set OIB_NSE_OUT_QTY = OIB_NSE_OUT_QTY + @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = OIB_BSE_OUT_QTY + @OIB_BSE_OUT_QTY where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID ;select OIB_INT_ORDINSTRUCT_ID , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID and (OIB_STATUS= 'Dealing' or OIB_STATUS= 'Reported' or OIB_STATUS= 'Cancelled' or OIB_STATUS= 'DoneForDay' or OIB_STATUS= 'Transit') order by OIB_SL_NO desc", ref oParam);
                            if (objDs.Tables.Count != 0)
                            {
                                SendOIUpdates(objDs.Tables[0]);
                            }
                        }

                    }
                }
                // The order view is refreshed after either segment branch, and also for any other
                // segment. It is skipped when an exception is thrown earlier in this try block.
                UpdateOrsers();
            }
            catch (Exception ex)
            {
                // Database and update failures are logged as critical, together with the decoded
                // structure, and are not rethrown. Any rows already written before the failure
                // remain in the tables.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:Exch2LSpreadOrderModConf", "", ex, clsBALCommon.gobjclsFunction.StructureToString(eocResp), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);

            }
        }

        void ExchCanError2LSpreadOrder(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode)
        {

        }
    }
}
