/*
 * Turns a two-leg spread order response into a pair of CDX_ORDERS records and writes such records
 * to the local order tables through clsBALCommon.gobjSqlLiteDB. GetSpreadCdxOrd first fills the
 * header-level fields on Legone. It then fills per-leg fields from Spread_leg[0] and
 * Spread_leg[1], adding instrument details looked up in SECURITY_EXCH_MAP by security id. The four
 * Upd methods each run an update statement built by the order object and run an insert only when
 * the update changed no row. A first response for an order therefore creates its row, and later
 * responses overwrite it. The pending variants use the pending-order statements, and the BSE
 * variants use their own update statement but the same insert.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using Microsoft.VisualBasic;
using Microsoft.Win32;

using System.Xml.Serialization;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {

        /// <summary>
        /// Reads Spread_leg[0] and Spread_leg[1] without a length check, so the response must carry
        /// at least two legs or an IndexOutOfRangeException is raised. The result always holds two
        /// entries, with the first-leg record at index 0 and the second at index 1.
        /// </summary>
        private CDX_ORDERS[] GetSpreadCdxOrd(ORDER_SPREAD_2L eocResp)
        {
            string Exch = "";
            string Participant;
            string Custodian;
            string GTD;
            int GoodTillDays;
            int CounterPeriod;
            int SoliPeriod;
            int DiscQty;
            string Origin;
            string BookType = "1";
            string MktType = "";
            // Stays "1L" unless the message code check below replaces it.
            string SpreadOrdType = "1L";

            DbUpdate.CDX_ORDERS Legone = new CDX_ORDERS();
            DbUpdate.CDX_ORDERS Legtwo = new CDX_ORDERS();

            // FOR SPREAD CDX
            Legone.ORD_ERROR_CODE = eocResp.IntRespHeader.ErrorId;
            Exch = clsBALCommon.gobjclsFunction.getString(eocResp.IntRespHeader.ExcgId).Trim();

            Legone.ORD_SOURCE_FLG = "T";
            Legone.ORD_UM_USER_ID = eocResp.IntRespHeader.UserIdOrLogPktId.ToString();
            clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.IntRespHeader.TimeStamp);
            DateTime EntryDate = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.EntryTime);
            DateTime EntryTime = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.LastModifiedTime);

            // For the message codes listed here, the order type comes from the first leg's side.
            // BuyOrSell 1 gives "SSP" and any other value gives "BSP"; every other code keeps
            // "1L".
            if (eocResp.IntRespHeader.MsgCode == 2124 || eocResp.IntRespHeader.MsgCode == 2136 || eocResp.IntRespHeader.MsgCode == 2133 || eocResp.IntRespHeader.MsgCode == 2130 || eocResp.IntRespHeader.MsgCode == 2127 || eocResp.IntRespHeader.MsgCode == 2154)
            {
                if (eocResp.Spread_leg[0].BuyOrSell == 1)
                    SpreadOrdType = "SSP";
                else
                    SpreadOrdType = "BSP";

            }
            string ProCli;
            string AccCode = clsBALCommon.gobjclsFunction.getString(eocResp.Acccode).Trim();
            string Settlor = clsBALCommon.gobjclsFunction.getString(eocResp.Settlor).Trim();
            string ClientId = clsBALCommon.gobjclsFunction.getString(eocResp.ClientId).Trim();
            // Maps the numeric client type to a letter: 1 gives "C", 3 gives "F", and any other
            // value, including 0 or 2, gives "P".
            if (eocResp.ProCLi == 1)
            {
                ProCli = "C";
            }
            else if (eocResp.ProCLi == 3)
            {
                ProCli = "F";
            }
            else
            {
                ProCli = "P";
            }

            Participant = "P";
            Custodian = "C";
            // The same GoodTillDate value is stored twice: once as the raw integer and once
            // converted to a date and rendered as a string.
            GoodTillDays = eocResp.GoodTillDate;
            GTD = clsBALCommon.gobjclsFunction.Convert_To_Date(eocResp.GoodTillDate).ToString();
            CounterPeriod = 0;
            SoliPeriod = 0;
            DiscQty = 0;
            Origin = eocResp.OrderSessionType.ToString();
            // A blank settlor after trimming falls back to the settlor of the first exchange user
            // entry. This needs ExchUserDetail to hold at least one element.
            if (Settlor == "")
            {
                Settlor = clsVariables.ExchUserDetail[0].Settlor.ToString();
            }


            Legone.ORD_EXCH_ID = Exch;
            Legone.ORD_ORDER_NO = eocResp.OrderNum;
            Legone.ORD_EXCH_ID = Exch;
            Legone.ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(eocResp.EntityId).Trim();
            Legone.ORD_EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.getString(eocResp.BseExchOrderNum).Trim();
            Legone.ORD_CLIENT_ID = ClientId;
            Legone.ORD_ENTRY_DATE = EntryDate.Date.ToString();
            Legone.ORD_ORDER_TIME = EntryTime.ToString();
            // This 0 is only a starting value; the disclosed-quantity checks at the end set the
            // real flag for each leg.
            Legone.ORD_DISC_QTY_FLG = DiscQty;
            Legone.ORD_GOOD_TILL_DAYS = GoodTillDays;
            Legone.ORD_GOOD_TILL_DATE = GTD;
            Legone.ORD_ACC_CODE = AccCode;
            Legone.ORD_SETTLEMENT_DAYS = eocResp.SettlementDays;
            Legone.ORD_COMPETITOR_PERIOD = CounterPeriod;
            Legone.ORD_SOLICITOR_PERIOD = SoliPeriod;
            Legone.ORD_PRO_CLIENT = ProCli;
            Legone.ORD_PARTICIPANT_TYPE = eocResp.ParticipantType.ToString();
            Legone.ORD_PARTICIPANT_CODE = Participant;
            Legone.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(eocResp.CBrokerCode).Trim();
            Legone.ORD_CUSTODIAN_CODE = Custodian;
            Legone.ORD_SETTLER = Settlor;
            Legone.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(eocResp.Remarks).Trim();
            Legone.ORD_SOURCE_FLG = eocResp.SourceFlag.ToString();
            Legone.ORD_INTERNALREFID = eocResp.InternalRefID;
            Legone.ORD_PRODUCTID = eocResp.ProductID.ToString();
            Legone.ORD_ORIGIN = Origin;
            Legone.ORD_BOB_BASKET_ORD_NO = 0;
            Legone.ORD_CLIENT_SETTLEMENT_TYPE = 0;
            // Both legs carry the same order type, since it is set here before the per-leg
            // assignments.
            Legone.ORD_ORDER_TYPE = SpreadOrdType;
            Legone.ORD_SPREAD_PRICE_DIFF = eocResp.PriceDiff;
            Legone.ORD_MIT_FLG = 0;
            Legone.ORD_ERROR_CODE = eocResp.ReasonCode;
            Legone.ORD_GIVE_UP_FLG = "P";
            Legone.ReasonCode = eocResp.ReasonCode;
            Legone.HandlInst = eocResp.HandleInst.ToString();


            // Everything above is header data common to the spread. From here on, index 0 of
            // Spread_leg feeds Legone and index 1 feeds Legtwo.
            Legtwo = Legone;
            Legone.ORD_LEG_NO = "1";
            Legtwo.ORD_LEG_NO = "2";

           
                // Side per leg: BuyOrSell 1 becomes "B" and any other value becomes "S".
                if (eocResp.Spread_leg[0].BuyOrSell == 1)
                {
                    Legone.ORD_BUY_SELL_IND = "B";
                }
                else
                {
                    Legone.ORD_BUY_SELL_IND = "S";
                }

                if (eocResp.Spread_leg[1].BuyOrSell == 1)
                {
                    Legtwo.ORD_BUY_SELL_IND = "B";
                }
                else
                {
                    Legtwo.ORD_BUY_SELL_IND = "S";
                }

                // Each leg has its own serial number: OrdSerialNo for the first and OrdSerialNo2
                // for the second.
                Legone.ORD_SERIAL_NO = eocResp.OrdSerialNo;
                Legtwo.ORD_SERIAL_NO = eocResp.OrdSerialNo2;
                Legone.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(eocResp.Spread_leg[0].SecurityId).Trim();

                // Single quotes in the id are doubled so the value stays inside the SQL string
                // literal. Only the first returned row is read.
                DataTable dt = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("selSec", "SELECT INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + Legone.ORD_SEM_SMST_SECURITY_ID.Replace("'", "''") + "'");
                // With no matching security row, placeholder values are written instead of leaving
                // the fields unset.
                if (dt.Rows.Count != 0)
                {
                    Legone.INSTRUMENT = dt.Rows[0]["INSTRUMENT_NAME"].ToString();
                    Legone.SYMBOL = dt.Rows[0]["SYMBOL"].ToString();
                    Legone.EXPIRY_DATE = dt.Rows[0]["EXPIRY_DATE"].ToString();
                    // This is an unboxing cast, so the column value must be a boxed double; DBNull
                    // or any other numeric type throws InvalidCastException.
                    Legone.STRIKE_PRICE = (double)dt.Rows[0]["STRIKE_PRICE"];
                    Legone.OPTION_TYPE = dt.Rows[0]["OPTION_TYPE"].ToString();
                }
                else
                {
                    // A missing security shows up as empty names, a strike of -0.01 and option
                    // type "XX".
                    Legone.INSTRUMENT = "";
                    Legone.SYMBOL = "";
                    Legone.EXPIRY_DATE = "";
                    Legone.STRIKE_PRICE = -0.01;
                    Legone.OPTION_TYPE = "XX";
                }

                Legtwo.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(eocResp.Spread_leg[1].SecurityId).Trim();
                // Same lookup and fallback as for the first leg, keyed on the second leg's
                // security id.
                DataTable dt1 = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("selSec", "SELECT INSTRUMENT_NAME,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE from SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + Legtwo.ORD_SEM_SMST_SECURITY_ID.Replace("'", "''") + "'");
                if (dt1.Rows.Count != 0)
                {
                    Legtwo.INSTRUMENT = dt1.Rows[0]["INSTRUMENT_NAME"].ToString();
                    Legtwo.SYMBOL = dt1.Rows[0]["SYMBOL"].ToString();
                    Legtwo.EXPIRY_DATE = dt1.Rows[0]["EXPIRY_DATE"].ToString();
                    Legtwo.STRIKE_PRICE = (double)dt1.Rows[0]["STRIKE_PRICE"];
                    Legtwo.OPTION_TYPE = dt1.Rows[0]["OPTION_TYPE"].ToString();
                }
                else
                {
                    Legtwo.INSTRUMENT = "";
                    Legtwo.SYMBOL = "";
                    Legtwo.EXPIRY_DATE = "";
                    Legtwo.STRIKE_PRICE = -0.01;
                    Legtwo.OPTION_TYPE = "XX";
                }

                Legone.ORD_OPEN_CLOSE = eocResp.Spread_leg[0].OpenCloseFlg.ToString();
                Legtwo.ORD_OPEN_CLOSE = eocResp.Spread_leg[1].OpenCloseFlg.ToString();

                Legone.ORD_COVER_UNCOVER = eocResp.Spread_leg[0].CoverUncoverFlg.ToString();
                Legtwo.ORD_COVER_UNCOVER = eocResp.Spread_leg[1].CoverUncoverFlg.ToString();

                // BookType and MktType are out variables reused for both legs. Each result pair is
                // copied onto its leg before the next call overwrites it.
                GetBookMktType(Exch, eocResp.Spread_leg[0].BookType, out BookType, out MktType);
                Legone.ORD_BTM_EMM_MKT_TYPE = MktType;
                Legone.ORD_BTM_BOOK_TYPE = BookType;
                GetBookMktType(Exch, eocResp.Spread_leg[1].BookType, out BookType, out MktType);
                Legtwo.ORD_BTM_EMM_MKT_TYPE = MktType;
                Legtwo.ORD_BTM_BOOK_TYPE = BookType;
                Legone.ORD_QTY_ORIGINAL = eocResp.Spread_leg[0].TotalQty;
                Legtwo.ORD_QTY_ORIGINAL = eocResp.Spread_leg[1].TotalQty;

                Legone.ORD_QTY_REMAINING = eocResp.Spread_leg[0].TotalQtyRemaining;
                Legtwo.ORD_QTY_REMAINING = eocResp.Spread_leg[1].TotalQtyRemaining;
                Legone.ORD_QTY_DISC = eocResp.Spread_leg[0].DiscQty;
                Legtwo.ORD_QTY_DISC = eocResp.Spread_leg[1].DiscQty;
                Legone.ORD_QTY_DISC_REMAINING = eocResp.Spread_leg[0].DiscQtyRemaining;
                Legtwo.ORD_QTY_DISC_REMAINING = eocResp.Spread_leg[1].DiscQtyRemaining;
                Legone.ORD_QTY_FILLED_TODAY = eocResp.Spread_leg[0].QtyFilledToday;
                Legtwo.ORD_QTY_FILLED_TODAY = eocResp.Spread_leg[1].QtyFilledToday;
                Legone.ORD_ORDER_PRICE = eocResp.Spread_leg[0].Price;
                Legtwo.ORD_ORDER_PRICE = eocResp.Spread_leg[1].Price;
                Legone.ORD_TRIGGER_PRICE = eocResp.Spread_leg[0].TriggerPrice;
                Legtwo.ORD_TRIGGER_PRICE = eocResp.Spread_leg[1].TriggerPrice;
                // Each order-term flag is turned to text and then parsed back into an int by
                // ConvertToInt before it is stored.
                Legone.ORD_GTC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.GTCTerm.ToString());
                Legtwo.ORD_GTC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.GTCTerm.ToString());
                Legone.ORD_DAY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.DayTerm.ToString());
                Legtwo.ORD_DAY_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.DayTerm.ToString());
                Legone.ORD_IOC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.IOCTerm.ToString());
                Legtwo.ORD_IOC_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.IOCTerm.ToString());
                Legone.ORD_MIN_FILL_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.MFTerm.ToString());
                Legtwo.ORD_MIN_FILL_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.MFTerm.ToString());
                Legone.ORD_MKT_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.Market.ToString());
                Legtwo.ORD_MKT_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.Market.ToString());
                Legone.ORD_STOP_LOSS_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.StopLossTerm.ToString());
                Legtwo.ORD_STOP_LOSS_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.StopLossTerm.ToString());
                Legone.ORD_AON_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[0].OrderTerms.AONTerm.ToString());
                Legtwo.ORD_AON_FLG = clsBALCommon.gobjclsFunction.ConvertToInt(eocResp.Spread_leg[1].OrderTerms.AONTerm.ToString());
                Legone.ORD_MIN_FILL_QTY = eocResp.Spread_leg[0].MinFillQty;
                Legtwo.ORD_MIN_FILL_QTY = eocResp.Spread_leg[1].MinFillQty;

                // The flag is 0 when the whole quantity is disclosed and 1 otherwise. For example,
                // TotalQty 100 with DiscQty 100 gives 0, while TotalQty 100 with DiscQty 20 gives
                // 1.
                if (eocResp.Spread_leg[0].TotalQty == eocResp.Spread_leg[0].DiscQty)
                {
                    Legone.ORD_DISC_QTY_FLG = 0;
                }
                else
                {
                    Legone.ORD_DISC_QTY_FLG = 1;
                }
                if (eocResp.Spread_leg[1].TotalQty == eocResp.Spread_leg[1].DiscQty)
                {
                    Legtwo.ORD_DISC_QTY_FLG = 0;
                }
                else
                {
                    Legtwo.ORD_DISC_QTY_FLG = 1;
                }
           
            // Returned in leg order so callers can index the first and second legs directly.
            return new CDX_ORDERS[2] { Legone, Legtwo};
        }        

        //CDX ORDERS EXCHANGE RESPONSES

        private void UpdCdxMktExchOrdResp(CDX_ORDERS cdxExchOrdResp)
        {
            try
            {

                // Update first, then insert if needed. The update text comes from the order
                // object, and ExecuteNRowsAffected reports how many rows it changed.
                string strQuery = cdxExchOrdResp.UpdCDXExchMktOrdResp();
                //. ExecuteNRowsAffected will return the no of rows effecct in Updation
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
                {//. if order is not found then the below code will Insert
                    // Insert only when the update changed nothing, meaning no stored row matched
                    // this order yet.
                    strQuery = cdxExchOrdResp.InsertCDXOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                }
            }
            catch
            {
                // Rethrows with the original stack trace. If the update fails, no insert is
                // attempted and the caller sees the exception.
                throw;
            }

        }

        /// <summary>
        /// Pending-order counterpart: updates through UpdCDXPendExchMktOrdResp and, when zero rows
        /// change, inserts through InsertCDXPendOrd. Any exception goes to the caller unchanged.
        /// </summary>
        private void UpdCdxPendMktOrdExchResp(CDX_ORDERS cdxExchOrdResp)
        {

            try
            {
                string strQuery = cdxExchOrdResp.UpdCDXPendExchMktOrdResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
                {
                    strQuery = cdxExchOrdResp.InsertCDXPendOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                }
            }
            catch { throw; }

        }

        /// <summary>
        /// Same update-then-insert flow as UpdCdxMktExchOrdResp, but the update uses
        /// UpdCDXExchBSEMktOrdResp. The insert still uses InsertCDXOrd, so a new order gets the
        /// same row shape either way.
        /// </summary>
        private void UpdCdxMktExchBSEOrdResp(CDX_ORDERS cdxExchOrdResp)
        {
            try
            {

                string strQuery = cdxExchOrdResp.UpdCDXExchBSEMktOrdResp();
                //. ExecuteNRowsAffected will return the no of rows effecct in Updation
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
                {//. if order is not found then the below code will Insert
                    strQuery = cdxExchOrdResp.InsertCDXOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Pending-order BSE counterpart: updates through UpdCDXPendBSEExchMktOrdResp and falls
        /// back to the shared InsertCDXPendOrd when no row was changed.
        /// </summary>
        private void UpdCdxPendBSEMktOrdExchResp(CDX_ORDERS cdxExchOrdResp)
        {

            try
            {
                string strQuery = cdxExchOrdResp.UpdCDXPendBSEExchMktOrdResp();
                if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strQuery) == 0)
                {
                    strQuery = cdxExchOrdResp.InsertCDXPendOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strQuery);
                }
            }
            catch { throw; }

        }        

    }
}
