/*
 * Records order-instruction history and stores two-leg spread order responses in local database
 * tables. TriggerForAuditTrial writes one AUDIT_TRAIL row. When the sequence number is zero it
 * uses only the caller's details. Otherwise it takes some values from the latest matching
 * ORDER_INSTRUCTION row. Insert_Previous_DealingRow re-inserts the last dealing row under the next
 * serial number. The spread response handler decodes a received byte buffer. Responses flagged
 * D2C1 only trigger a filtered order refresh; other responses write an order row and a
 * pending-order row for each leg, choosing the table set by segment, and then refresh the orders.
 * All SQL is built by string concatenation, and SqlText doubles single quotes in text values.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {

        /// <summary>
        /// Sets the dealer on the ORDER_INSTRUCTION row that matches both the internal instruction
        /// id and the serial number. The new dealer is the logged-in user's id, read from the
        /// shared variable object.
        /// </summary>
        public void FixOI_REJ_Update(double internalOINumber, int serialNumber)
        {
            // LoginID is parsed with int.Parse before any SQL runs. A non-numeric login id throws
            // FormatException, and this method does not catch it, so the exception reaches the
            // caller.
            string strSQl = "Update ORDER_INSTRUCTION set OIB_DEALER_ID = " + int.Parse(clsBALCommon.gobjclsVariable.LoginID) + 
                " where OIB_INT_ORDINSTRUCT_ID= " + internalOINumber + " and OIB_SL_NO= "+ serialNumber;
            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strSQl);
        }

        /// <summary>
        /// Writes one AUDIT_TRAIL row carrying the given status. A seqNumber of 0 builds every
        /// value from detail. Any other value first reads the ORDER_INSTRUCTION row for
        /// detail.OINumber and detail.SerialNumber, and returns without writing if no row comes
        /// back. Every exception is logged as critical and then swallowed, so a caller cannot tell
        /// whether the row was written.
        /// </summary>
        public void TriggerForAuditTrial(string status, int seqNumber, AuditTrialDetail detail)
        {
            // Holds the SELECT first and then the INSERT on the non-zero path. Only the final
            // INSERT text is executed.
            string strSQL = string.Empty;
            try
            {                
                DataTable dtOI;
                int dealerId;

                // Zero sequence number: the row is built from the caller's detail alone, with no
                // database read.
                if (seqNumber == 0)
                {
                    // Only the dealer id is converted here. The other numeric detail values are
                    // concatenated as they are.
                    dealerId = clsBALCommon.gobjclsFunction.ConvertToInt(detail.DealerId);
                    // Values are matched to these 18 columns by position only, so any column added
                    // or moved must be mirrored in the VALUES list. For example, detail.Transcat
                    // lands in OIB_TIMEINFORCE because it is the twelfth value.
                    strSQL = "INSERT INTO AUDIT_TRAIL( OIB_INT_ORDINSTRUCT_ID,OIB_SL_NO,OIB_TRANSCODE,OIB_CLORD_ID,OIB_ORDER_TYPE,OIB_CLIENT_ID,OIB_STATUS,OIB_QUANTITY,OIB_PRICE,OIB_CURRENCY,OIB_INT_TRANSACTTIME,OIB_TIMEINFORCE,OIB_DEALING_INSTRUCTION,OIB_DEALER_ID,OIB_SALESTRADER_ID,OIB_DSALESTRADER_ID,OIB_TRIGGER_PRICE,OIB_SERIES_ID)";
                    // Numeric fields go in unquoted. Text fields pass through SqlText and are
                    // wrapped in quotes, so a ClordID of A'B becomes 'A''B'. The dealer id is
                    // written as a quoted value.
                    strSQL = strSQL + " Values(" + detail.OINumber + "," + detail.SerialNumber + "," + detail.Transcode + ",'" + SqlText(detail.ClordID) + "','"
                                + SqlText(detail.OrderType) + "','" + SqlText(detail.ClientId) + "','" + SqlText(status) + "'," + detail.Quantity + "," + detail.Price + ",'" + SqlText(detail.Currency)
                                + "','" + SqlText(detail.TranscationTime) + "','" + SqlText(detail.Transcat) + "','" + SqlText(detail.DealingInstrucion) + "','" + dealerId + "'," + detail.SalesTraderId + "," + detail.DSalesTraderId + "," + detail.TriggerPrice + ",'" + SqlText(detail.SeriesId) + "')";
                }
                else
                {
                    // Fetches the stored order type, quantity, dealer, sales traders and series
                    // for the same instruction and serial number.
                    strSQL = "select OIB_QUANTITY,oib_order_type,OIB_DEALER_ID,OIB_SALESTRADER_ID,OIB_DSALESTRADER_ID,OIB_SERIES_ID from  ORDER_INSTRUCTION OO where OIB_INT_ORDINSTRUCT_ID= "
                             + detail.OINumber + " and OIB_SL_NO = " + detail.SerialNumber;
                    dtOI = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                    // A null or empty result leads to the return in the else branch. In that case
                    // no audit row is written for this call.
                    if (dtOI != null && dtOI.Rows.Count > 0)
                    {
                        if (dtOI.Rows[dtOI.Rows.Count - 1]["OIB_SALESTRADER_ID"].ToString() != string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.ConvertToLong(dtOI.Rows[dtOI.Rows.Count - 1]["OIB_SALESTRADER_ID"].ToString());
                        }
                        if (dtOI.Rows[dtOI.Rows.Count - 1]["OIB_DSALESTRADER_ID"].ToString() != string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.ConvertToLong(dtOI.Rows[dtOI.Rows.Count - 1]["OIB_DSALESTRADER_ID"].ToString());
                        }
                        // Every read uses the last returned row, so if several rows match, the
                        // last one wins. A database null converts to an empty string, which maps
                        // here to dealer 0.
                        dealerId = dtOI.Rows[dtOI.Rows.Count - 1]["OIB_DEALER_ID"].ToString() == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToInt(dtOI.Rows[dtOI.Rows.Count - 1]["OIB_DEALER_ID"].ToString());

                        // Same 18 columns in the same order as the zero-sequence INSERT, built
                        // piece by piece.
                        strSQL = "INSERT INTO AUDIT_TRAIL( ";
                        strSQL += "OIB_INT_ORDINSTRUCT_ID,";
                        strSQL += "OIB_SL_NO,";
                        strSQL += "OIB_TRANSCODE,";
                        strSQL += "OIB_CLORD_ID,";
                        strSQL += "OIB_ORDER_TYPE,";
                        strSQL += "OIB_CLIENT_ID,";
                        strSQL += "OIB_STATUS,";
                        strSQL += "OIB_QUANTITY,";
                        strSQL += "OIB_PRICE,";
                        strSQL += "OIB_CURRENCY,";
                        strSQL += "OIB_INT_TRANSACTTIME,";
                        strSQL += "OIB_TIMEINFORCE,";
                        strSQL += "OIB_DEALING_INSTRUCTION,OIB_DEALER_ID,OIB_SALESTRADER_ID,OIB_DSALESTRADER_ID,OIB_TRIGGER_PRICE,OIB_SERIES_ID)";
                        strSQL = strSQL + " Values(" + detail.OINumber;
                        strSQL = strSQL + "," + detail.SerialNumber;
                        strSQL = strSQL + "," + detail.Transcode;
                        strSQL = strSQL + ",'" + SqlText(detail.ClordID);
                        // The order type comes from the stored instruction row, not from
                        // detail.OrderType.
                        strSQL = strSQL + "','" + SqlText(dtOI.Rows[dtOI.Rows.Count - 1]["OIB_ORDER_TYPE"].ToString());
                        strSQL = strSQL + "','" + SqlText(detail.ClientId) + "','";
                        // The quantity is also taken from the stored row. It is written unquoted,
                        // in the row value's string form.
                        strSQL = strSQL + SqlText(status) + "'," + dtOI.Rows[dtOI.Rows.Count - 1]["OIB_QUANTITY"].ToString();
                        strSQL = strSQL + "," + detail.Price + ",'" + SqlText(detail.Currency) + "','";
                        strSQL = strSQL + SqlText(detail.TranscationTime) + "','";
                        strSQL = strSQL + SqlText(detail.Transcat) + "','";
                        strSQL = strSQL + SqlText(detail.DealingInstrucion) + "','";
                        // The dealer resolved from the stored row, or 0, is written quoted, as in
                        // the other branch.
                        strSQL = strSQL + dealerId + "',";
                        // Both sales trader values still come from detail, not from the row read
                        // above.
                        strSQL = strSQL + detail.SalesTraderId + ",";
                        strSQL = strSQL + detail.DSalesTraderId + ",";
                        strSQL = strSQL + detail.TriggerPrice +",'";
                        // Closes the VALUES list. The series id comes from the stored row, and an
                        // empty stored series id is written as the literal text --.
                        string seq = dtOI.Rows[dtOI.Rows.Count - 1]["OIB_SERIES_ID"].ToString() == string.Empty ? "--')" : SqlText(dtOI.Rows[dtOI.Rows.Count - 1]["OIB_SERIES_ID"].ToString()) + "')";
                        strSQL += seq;
                    }
                    else
                    {
                        return;
                    }
                }
                // The INSERT is sent through the helper's ExecuteReader, and any result it returns
                // is ignored.
                clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                seqNumber = 0;
                
            }
            catch (Exception ex)
            {
                // Logs the failure as critical under this method's name. The exception is not
                // rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:TriggerForAuditTrial", "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Duplicates the latest dealing row of an order instruction as a new row. For example, if
        /// the highest serial number is 4, the copy is inserted as serial 5. If no dealing row is
        /// found, nothing is inserted. Exceptions are logged and not rethrown.
        /// </summary>
        public void Insert_Previous_DealingRow(double internalOINumber)
        {
            // Initialised so the variable is definitely assigned before the try block.
            DataTable dt = new DataTable();
            try
            {
                int SlNo;
                DataRow rw;
                // The maximum serial number is read before the row is copied. The copy takes this
                // value plus one.
                SlNo = clsBALCommon.gobjclsorderBlotter.GetMaxOISerialNumber(internalOINumber);
                dt = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(internalOINumber);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // NewRow gives a detached row with the table's schema. Copying ItemArray from
                    // the first row fills every column, and then only OIB_SL_NO is overwritten.
                    // Only the first returned row is used.
                    rw = dt.NewRow();
                    rw.ItemArray = dt.Rows[0].ItemArray;
                    rw["OIB_SL_NO"] = SlNo + 1;
                    // The row is passed by ref to InsertOI, which performs the actual insert.
                    InsertOI(ref rw);
                }
            }
            catch (Exception ex)
            {
                // Logged through LogException only. The caller gets no signal that the copy
                // failed.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGSERVICE, ex);
            }
        }

        //this function is to update the data in the DB from Spread(2L) Order Response
        private void Internal2LSpreadOrderResp(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode)
        {
            // Decodes the raw bytes of the received entry into the two-leg spread response
            // structure. The instance created by new is replaced by the decoded one. Decoding and
            // Twiddle run outside any try block, so a failure here goes to the caller instead of
            // being logged.
            InteractiveStructure.OE_RESPONSE_SPREAD_2L oeResponseSpread2Leg = new InteractiveStructure.OE_RESPONSE_SPREAD_2L();
            oeResponseSpread2Leg = StructureFactory<InteractiveStructure.OE_RESPONSE_SPREAD_2L>.GetStructure(dbDataReceived.pbyteReceived);
            // Twiddle is applied to the decoded structure before any field is read. Every later
            // read depends on it having run first.
            oeResponseSpread2Leg.Twiddle();

            string strsql;
            StringBuilder tempSqlLocal = new StringBuilder();


            try
            {
                // A D2C1 flag of 'Y' means no rows are written for this response. Instead, a
                // refresh filtered by client, exchange, product, first-leg security and segment is
                // requested, and the method returns.
                if (oeResponseSpread2Leg.D2C1Flag == 'Y')
                {
                    // The local is declared without new, so C# requires every field to be assigned
                    // before it is passed on. A field added to this type must also be set here.
                    clsConstantsEnums.AutoRefreshParameters temp;
                    temp.Client = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.clientid);
                    temp.Exch = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.IntRespHeader.ExcgId);
                    temp.isTradesOrConfimation = false;
                    temp.ProductType = Convert.ToString(oeResponseSpread2Leg.ProductID);
                    // Only the first leg's security id is used as the refresh filter.
                    temp.SecurityId = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Spread_leg[0].SecurityId);
                    temp.Segment = Convert.ToString(oeResponseSpread2Leg.IntRespHeader.Segment);
                    UpdateOrsers(temp);
                    return;
                }
            }
            catch (Exception ex)
            {
                // The decoded structure is written into the log entry through StructureToString so
                // the failing response can be inspected.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:Internal2LSpreadOrderResp", "", ex, clsBALCommon.gobjclsFunction.StructureToString(oeResponseSpread2Leg), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                // Only the 'Y' branch can throw inside this try, so this check returns after a
                // failed refresh. No table writes follow.
                if (oeResponseSpread2Leg.D2C1Flag == 'Y')
                {
                    return;
                }
            }
            // Clears the SQL text before the per-segment writes start.
            strsql = "";
            tempSqlLocal.Length = 0;
            try
            {
                // Segment D writes through DRV_ORDERS and segment F through CDX_ORDERS. Any other
                // segment writes nothing but still reaches the final UpdateOrsers call.
                if (oeResponseSpread2Leg.IntRespHeader.Segment.ToString() == "D")
                {
                    DRV_ORDERS drvOrds = new DRV_ORDERS();
                    drvOrds.ORD_ORDER_NO = oeResponseSpread2Leg.OrderNum;
                    // Maps the numeric order type: 21 becomes BSP, 22 becomes SSP and 2 becomes
                    // 2L. Any other value is stored as its number in text, so 7 is stored as "7".
                    if (oeResponseSpread2Leg.OrderType == 21)
                    {
                        drvOrds.ORD_ORDER_TYPE = "BSP";
                    }
                    else if (oeResponseSpread2Leg.OrderType == 22)
                    {
                        drvOrds.ORD_ORDER_TYPE = "SSP";
                    }
                    else if (oeResponseSpread2Leg.OrderType == 2)
                    {
                        drvOrds.ORD_ORDER_TYPE = "2L";
                    }
                    else
                    {
                        drvOrds.ORD_ORDER_TYPE = oeResponseSpread2Leg.OrderType.ToString();
                    }
                    // Fields set before the leg section are shared by both legs. The same object
                    // is reused for leg 2, and only the leg-specific fields are overwritten there.
                    drvOrds.ORD_BTM_EMM_MKT_TYPE = "NL";
                    drvOrds.ORD_BTM_BOOK_TYPE = "RL";
                    drvOrds.ORD_EXCH_ID = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.IntRespHeader.ExcgId).Trim();
                    drvOrds.ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.EntityId).Trim();
                    drvOrds.ORD_EXCH_ORDER_NO = "0";
                    drvOrds.ORD_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.clientid).Trim();
                    drvOrds.ORD_TRANS_CODE = oeResponseSpread2Leg.ExchTcode;
                    // Every row inserted from this response starts with status E and exchange
                    // order number 0.
                    drvOrds.ORD_STATUS = "E";
                    // Entry date and time come from the local clock when the response is
                    // processed. The response header's timestamp goes only to LAST_UPDT_TIME.
                    drvOrds.ORD_ENTRY_DATE = DateTime.Now.ToString();
                    drvOrds.ORD_ORDER_TIME = DateTime.Now.TimeOfDay.ToString();
                    drvOrds.ORD_QTY_DISC = 0;
                    drvOrds.ORD_QTY_DISC_REMAINING = 0;
                    drvOrds.ORD_QTY_FILLED_TODAY = 0;
                    drvOrds.ORD_TRIGGER_PRICE = 0;
                    drvOrds.ORD_SPREAD_PRICE_DIFF = 0;
                    drvOrds.ORD_DISC_QTY_FLG = 0;
                    drvOrds.ORD_GTC_FLG = 0;
                    // TryParse sets the out field to 0 when the flag's text is not a number, so
                    // '1' gives 1 and 'N' gives 0. The day, IOC and AON flags are read from leg 1
                    // only and are kept for leg 2.
                    int.TryParse(oeResponseSpread2Leg.Spread_leg[0].DayFlag.ToString(), out drvOrds.ORD_DAY_FLG);
                    int.TryParse(oeResponseSpread2Leg.Spread_leg[0].IOCFlag.ToString(), out drvOrds.ORD_IOC_FLG);
                    drvOrds.ORD_MIN_FILL_FLG = 0;
                    drvOrds.ORD_STOP_LOSS_FLG = 0;
                    drvOrds.ORD_MIT_FLG = 0;
                    int.TryParse(oeResponseSpread2Leg.Spread_leg[0].AONFlag.ToString(), out drvOrds.ORD_AON_FLG);
                    drvOrds.ORD_GOOD_TILL_DAYS = oeResponseSpread2Leg.GoodTillDays;
                    drvOrds.ORD_GOOD_TILL_DATE = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.GoodTillDate).Trim();
                    drvOrds.ORD_ACC_CODE = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Acccode).Trim();
                    drvOrds.ORD_UM_USER_ID = oeResponseSpread2Leg.IntRespHeader.UserIdOrLogPktId.ToString();
                    drvOrds.ORD_MIN_FILL_QTY = 0;
                    // Settlement days are fixed at 7 for each leg, whatever the response holds.
                    drvOrds.ORD_SETTLEMENT_DAYS = 7;
                    drvOrds.ORD_COMPETITOR_PERIOD = 0;
                    drvOrds.ORD_SOLICITOR_PERIOD = 0;
                    drvOrds.ORD_PRO_CLIENT = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.ProCLi).Trim();
                    drvOrds.ORD_PARTICIPANT_TYPE = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.ParticipantType).Trim();
                    drvOrds.ORD_PARTICIPANT_CODE = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.ParticipantCode).Trim();
                    drvOrds.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.CBrokerCode).Trim();
                    drvOrds.ORD_CUSTODIAN_CODE = "C";
                    drvOrds.ORD_SETTLER = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Settlor).Trim();
                    drvOrds.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Remarks).Trim();
                    if (drvOrds.ORD_REMARKS.Length > 5)
                        drvOrds.ORD_REMARKS.Substring(1, 5);
                    drvOrds.ORD_ERROR_CODE = 0;
                    drvOrds.ORD_SOURCE_FLG = oeResponseSpread2Leg.SourceFlag.ToString();
                    drvOrds.ORD_GIVE_UP_FLG = "P";
                    drvOrds.ORD_D2C1FLAG = oeResponseSpread2Leg.D2C1Flag.ToString();
                    drvOrds.ORD_INTERNALREFID = oeResponseSpread2Leg.InternalRefID;
                    drvOrds.ORD_PRODUCTID = oeResponseSpread2Leg.ProductID.ToString();
                    drvOrds.ORD_ORIGIN = oeResponseSpread2Leg.OrderSessionType.ToString();
                    drvOrds.ORD_BOB_BASKET_ORD_NO = 0;
                    drvOrds.ORD_BOB_BASKET_TYPE = null;
                    drvOrds.ORD_CLIENT_SETTLEMENT_TYPE = 0;
                    drvOrds.ORD_Reserved = "P";
                    // The response header timestamp is stored as the row's last update time.
                    drvOrds.LAST_UPDT_TIME = oeResponseSpread2Leg.IntRespHeader.TimeStamp;
                    // Leg 1 uses SerialNum. Leg 2 switches to SerialNum2, so the two legs are
                    // stored as separate rows under different serial numbers.
                    drvOrds.ORD_SERIAL_NO = oeResponseSpread2Leg.SerialNum;
                    // The values set from here to the market flag are the only ones that differ
                    // per leg. They are all replaced from Spread_leg[1] for the second leg.
                    drvOrds.ORD_OPEN_CLOSE = oeResponseSpread2Leg.Spread_leg[0].OpenCloseFlg.ToString();
                    drvOrds.ORD_COVER_UNCOVER = oeResponseSpread2Leg.Spread_leg[0].CoverUncoverFlg.ToString();
                    drvOrds.ORD_LEG_NO = "1";
                    drvOrds.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Spread_leg[0].SecurityId).Trim();
                    drvOrds.ORD_BUY_SELL_IND = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Spread_leg[0].BuyOrSell).Trim();
                    drvOrds.ORD_QTY_ORIGINAL = oeResponseSpread2Leg.Spread_leg[0].TotalQty;
                    drvOrds.ORD_QTY_REMAINING = oeResponseSpread2Leg.Spread_leg[0].TotalQtyRemaining;
                    drvOrds.ORD_ORDER_PRICE = oeResponseSpread2Leg.Spread_leg[0].Price;
                    // Set once and carried unchanged into the second leg's row.
                    drvOrds.ORD_TRL_AT_MKT_FLAG = 'N';
                    int.TryParse(oeResponseSpread2Leg.Spread_leg[0].MKTFlag.ToString(), out drvOrds.ORD_MKT_FLG);
                    // InsertDrvOrd builds its SQL from the object's current field values, so it
                    // must be called only after all of this leg's fields are set. The statement
                    // runs straight away.
                    strsql = drvOrds.InsertDrvOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                    // An entry response inserts a new pending row. Any other transcode first tries
                    // to update the existing pending row and inserts one only when no row was
                    // affected. For example, a modification for an order with no pending row gets
                    // 0 from the update and then an insert.
                    if (dbDataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP)
                    {
                        strsql = drvOrds.InsertDrvPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                    }
                    else
                    {
                        strsql = drvOrds.UpdSpreadPendOrd();
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strsql) == 0)
                        {
                            strsql = drvOrds.InsertDrvPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                        }
                    }

                    //second leg update
                    drvOrds.ORD_SERIAL_NO = oeResponseSpread2Leg.SerialNum2;
                    // Second leg: only the serial number and these leg fields change. Every shared
                    // field keeps the value set for leg 1.
                    drvOrds.ORD_OPEN_CLOSE = oeResponseSpread2Leg.Spread_leg[1].OpenCloseFlg.ToString();
                    drvOrds.ORD_COVER_UNCOVER = oeResponseSpread2Leg.Spread_leg[1].CoverUncoverFlg.ToString();
                    drvOrds.ORD_LEG_NO = "2";
                    drvOrds.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Spread_leg[1].SecurityId).Trim();
                    drvOrds.ORD_BUY_SELL_IND = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Spread_leg[1].BuyOrSell).Trim();
                    drvOrds.ORD_QTY_ORIGINAL = oeResponseSpread2Leg.Spread_leg[1].TotalQty;
                    drvOrds.ORD_QTY_REMAINING = oeResponseSpread2Leg.Spread_leg[1].TotalQtyRemaining;
                    drvOrds.ORD_ORDER_PRICE = oeResponseSpread2Leg.Spread_leg[1].Price;
                    int.TryParse(oeResponseSpread2Leg.Spread_leg[1].MKTFlag.ToString(), out drvOrds.ORD_MKT_FLG);
                    // Inserts the second leg's order row from the same object, now carrying leg 2
                    // values.
                    strsql = drvOrds.InsertDrvOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                    // Same entry-versus-update choice as leg 1. Nothing in this method groups the
                    // statements into a transaction, so a failure during leg 2 leaves leg 1's rows
                    // in place.
                    if (dbDataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP)
                    {
                        strsql = drvOrds.InsertDrvPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                    }
                    else
                    {
                        strsql = drvOrds.UpdSpreadPendOrd();

                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strsql) == 0)
                        {
                            strsql = drvOrds.InsertDrvPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                        }
                    }
                }
                else if (oeResponseSpread2Leg.IntRespHeader.Segment.ToString() == "F")
                {
                    // Mirrors the segment D path field for field but uses CDX_ORDERS and its own
                    // SQL builders. Its entry response is identified by
                    // TC_INT_CURR_NSE_SPD_OE_RESP.
                    CDX_ORDERS cdxOrds = new CDX_ORDERS();
                    cdxOrds.ORD_ORDER_NO = oeResponseSpread2Leg.OrderNum;
                    // Same order-type mapping as the D segment: 21 becomes BSP, 22 becomes SSP, 2
                    // becomes 2L, and any other value becomes its number in text.
                    if (oeResponseSpread2Leg.OrderType == 21)
                    {
                        cdxOrds.ORD_ORDER_TYPE = "BSP";
                    }
                    else if (oeResponseSpread2Leg.OrderType == 22)
                    {
                        cdxOrds.ORD_ORDER_TYPE = "SSP";
                    }
                    else if (oeResponseSpread2Leg.OrderType == 2)
                    {
                        cdxOrds.ORD_ORDER_TYPE = "2L";
                    }
                    else
                    {
                        cdxOrds.ORD_ORDER_TYPE = oeResponseSpread2Leg.OrderType.ToString();
                    }

                    cdxOrds.ORD_BTM_EMM_MKT_TYPE = "NL";
                    cdxOrds.ORD_BTM_BOOK_TYPE = "RL";
                    cdxOrds.ORD_EXCH_ID = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.IntRespHeader.ExcgId).Trim();
                    cdxOrds.ORD_EPM_EM_ENTITY_ID = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.EntityId).Trim();
                    cdxOrds.ORD_EXCH_ORDER_NO = "0";
                    cdxOrds.ORD_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.clientid).Trim();
                    cdxOrds.ORD_TRANS_CODE = oeResponseSpread2Leg.ExchTcode;
                    cdxOrds.ORD_STATUS = "E";
                    cdxOrds.ORD_ENTRY_DATE = DateTime.Now.ToString();
                    cdxOrds.ORD_ORDER_TIME = DateTime.Now.TimeOfDay.ToString();
                    cdxOrds.ORD_QTY_DISC = 0;
                    cdxOrds.ORD_QTY_DISC_REMAINING = 0;
                    cdxOrds.ORD_QTY_FILLED_TODAY = 0;
                    cdxOrds.ORD_TRIGGER_PRICE = 0;
                    cdxOrds.ORD_SPREAD_PRICE_DIFF = 0;
                    cdxOrds.ORD_DISC_QTY_FLG = 0;
                    cdxOrds.ORD_GTC_FLG = 0;
                    int.TryParse(oeResponseSpread2Leg.Spread_leg[0].DayFlag.ToString(), out cdxOrds.ORD_DAY_FLG);
                    int.TryParse(oeResponseSpread2Leg.Spread_leg[0].IOCFlag.ToString(), out cdxOrds.ORD_IOC_FLG);
                    cdxOrds.ORD_MIN_FILL_FLG = 0;
                    cdxOrds.ORD_STOP_LOSS_FLG = 0;
                    cdxOrds.ORD_MIT_FLG = 0;
                    int.TryParse(oeResponseSpread2Leg.Spread_leg[0].AONFlag.ToString(), out cdxOrds.ORD_AON_FLG);
                    cdxOrds.ORD_GOOD_TILL_DAYS = oeResponseSpread2Leg.GoodTillDays;
                    cdxOrds.ORD_GOOD_TILL_DATE = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.GoodTillDate).Trim();
                    cdxOrds.ORD_ACC_CODE = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Acccode).Trim();
                    cdxOrds.ORD_UM_USER_ID = oeResponseSpread2Leg.IntRespHeader.UserIdOrLogPktId.ToString();
                    cdxOrds.ORD_MIN_FILL_QTY = 0;
                    cdxOrds.ORD_SETTLEMENT_DAYS = 7;
                    cdxOrds.ORD_COMPETITOR_PERIOD = 0;
                    cdxOrds.ORD_SOLICITOR_PERIOD = 0;
                    cdxOrds.ORD_PRO_CLIENT = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.ProCLi).Trim();
                    cdxOrds.ORD_PARTICIPANT_TYPE = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.ParticipantType).Trim();
                    cdxOrds.ORD_PARTICIPANT_CODE = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.ParticipantCode).Trim();
                    cdxOrds.ORD_COUNTER_BROKER_CODE = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.CBrokerCode).Trim();
                    cdxOrds.ORD_CUSTODIAN_CODE = "C";
                    cdxOrds.ORD_SETTLER = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Settlor).Trim();
                    cdxOrds.ORD_REMARKS = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Remarks).Trim();
                    if (cdxOrds.ORD_REMARKS.Length > 5)
                        cdxOrds.ORD_REMARKS.Substring(1, 5);
                    cdxOrds.ORD_ERROR_CODE = 0;
                    cdxOrds.ORD_SOURCE_FLG = oeResponseSpread2Leg.SourceFlag.ToString();
                    cdxOrds.ORD_GIVE_UP_FLG = "P";
                    cdxOrds.ORD_D2C1FLAG = oeResponseSpread2Leg.D2C1Flag.ToString();
                    cdxOrds.ORD_INTERNALREFID = oeResponseSpread2Leg.InternalRefID;
                    cdxOrds.ORD_PRODUCTID = oeResponseSpread2Leg.ProductID.ToString();
                    cdxOrds.ORD_ORIGIN = oeResponseSpread2Leg.OrderSessionType.ToString();
                    cdxOrds.ORD_BOB_BASKET_ORD_NO = 0;
                    cdxOrds.ORD_BOB_BASKET_TYPE = null;
                    cdxOrds.ORD_CLIENT_SETTLEMENT_TYPE = 0;
                    cdxOrds.ORD_Reserved = "P";
                    cdxOrds.LAST_UPDT_TIME = oeResponseSpread2Leg.IntRespHeader.TimeStamp;
                    // First leg of the segment F order, written under SerialNum.
                    cdxOrds.ORD_SERIAL_NO = oeResponseSpread2Leg.SerialNum;
                    cdxOrds.ORD_OPEN_CLOSE = oeResponseSpread2Leg.Spread_leg[0].OpenCloseFlg.ToString();
                    cdxOrds.ORD_COVER_UNCOVER = oeResponseSpread2Leg.Spread_leg[0].CoverUncoverFlg.ToString();
                    cdxOrds.ORD_LEG_NO = "1";
                    cdxOrds.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Spread_leg[0].SecurityId).Trim();
                    cdxOrds.ORD_BUY_SELL_IND = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Spread_leg[0].BuyOrSell).Trim();
                    cdxOrds.ORD_QTY_ORIGINAL = oeResponseSpread2Leg.Spread_leg[0].TotalQty;
                    cdxOrds.ORD_QTY_REMAINING = oeResponseSpread2Leg.Spread_leg[0].TotalQtyRemaining;
                    cdxOrds.ORD_ORDER_PRICE = oeResponseSpread2Leg.Spread_leg[0].Price;
                    int.TryParse(oeResponseSpread2Leg.Spread_leg[0].MKTFlag.ToString(), out cdxOrds.ORD_MKT_FLG);
                    // Inserts the first leg's CDX order row from the object's current field
                    // values.
                    strsql = cdxOrds.InsertCDXOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                    // Entry responses insert the pending CDX row. Other transcodes update the
                    // existing row first and insert only when 0 rows were affected.
                    if (dbDataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OE_RESP)
                    {
                        strsql = cdxOrds.InsertCDXPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                    }
                    else
                    {
                        strsql = cdxOrds.UpdCDXSpreadPendOrd();
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strsql) == 0)
                        {
                            strsql = cdxOrds.InsertCDXPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                        }
                    }


                    //second leg
                    cdxOrds.ORD_SERIAL_NO = oeResponseSpread2Leg.SerialNum2;
                    // Second leg for segment F: the same leg fields are overwritten from
                    // Spread_leg[1] under SerialNum2.
                    cdxOrds.ORD_OPEN_CLOSE = oeResponseSpread2Leg.Spread_leg[1].OpenCloseFlg.ToString();
                    cdxOrds.ORD_COVER_UNCOVER = oeResponseSpread2Leg.Spread_leg[1].CoverUncoverFlg.ToString();
                    cdxOrds.ORD_LEG_NO = "2";
                    cdxOrds.ORD_SEM_SMST_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Spread_leg[1].SecurityId).Trim();
                    cdxOrds.ORD_BUY_SELL_IND = clsBALCommon.gobjclsFunction.getString(oeResponseSpread2Leg.Spread_leg[1].BuyOrSell).Trim();
                    cdxOrds.ORD_QTY_ORIGINAL = oeResponseSpread2Leg.Spread_leg[1].TotalQty;
                    cdxOrds.ORD_QTY_REMAINING = oeResponseSpread2Leg.Spread_leg[1].TotalQtyRemaining;
                    cdxOrds.ORD_ORDER_PRICE = oeResponseSpread2Leg.Spread_leg[1].Price;
                    int.TryParse(oeResponseSpread2Leg.Spread_leg[1].MKTFlag.ToString(), out cdxOrds.ORD_MKT_FLG);
                    // Inserts the second leg's CDX order row.
                    strsql = cdxOrds.InsertCDXOrd();
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                    // Same update-or-insert choice as the first CDX leg.
                    if (dbDataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OE_RESP)
                    {
                        strsql = cdxOrds.InsertCDXPendOrd();
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                    }
                    else
                    {
                        strsql = cdxOrds.UpdCDXSpreadPendOrd();
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(strsql) == 0)
                        {
                            strsql = cdxOrds.InsertCDXPendOrd();
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(strsql);
                        }
                    }



                }
                // Runs after the writes for segment D, segment F or any other segment. It is
                // skipped when any write throws, because control jumps to the catch block.
                UpdateOrsers();
                
            }
            catch (Exception ex)
            {
                // Logs the exception together with the decoded response structure. The exception
                // is not rethrown, so the caller continues normally.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:Internal2LSpreadOrderResp", "", ex, clsBALCommon.gobjclsFunction.StructureToString(oeResponseSpread2Leg), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Makes a value usable inside a quoted SQL literal by doubling each single quote, so
        /// O'Neil becomes O''Neil. Convert.ToString turns a null object into an empty string.
        /// Callers must add the surrounding quotes themselves.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
