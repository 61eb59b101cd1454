/*
 * Handles an incoming reassigned order-instruction (OI) request by turning one FIX_OI_REQUEST into
 * a stored OI row, a VWAP request, a blotter row and an audit-trail entry. The work runs in a
 * fixed order. The method first unpacks the request fields. For non-equity segments it looks up
 * contract details in SECURITY_EXCH_MAP, then writes a positional parameter array through
 * InsertintoOIParam and sends the bytes built by SendVWAPReq to SendDataToOrs. After that it fills
 * and adds a BlotterDetail and, depending on ExecutionInstruction, either queues the OI number in
 * the shared BlotterReassignOI collection or starts a background refresh thread. It also sets the
 * shared avoidblotterupdateafterdelegation flag and ends with TriggerForAuditTrial, while an outer
 * catch logs any failure without undoing the steps already done.
 */
using System;
using System.Windows.Forms;

using System.Data;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

using RaldeVia;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
using System.Threading;


namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {        


        #region "Audit Trail"
        /// <summary>
        /// Builds and publishes the blotter row for a reassigned OI and returns it through
        /// blotterDetail. The status argument is used only as the audit record's Status. Any
        /// exception is logged by the outer catch, so a failure part way through leaves earlier
        /// effects in place, such as the database insert, the VWAP send or the added blotter row.
        /// </summary>
        public void UpdateOID2ReassignReq(FIX_OI_REQUEST fixOIRequest, string status, out BlotterDetail blotterDetail)
        {
            // Assigned before anything else so the out parameter is set on every path. Callers get
            // a default BlotterDetail if the method returns early because no contract is found or
            // if it stops in the catch block.
            blotterDetail = new BlotterDetail();
            object[] paramValues;
            // Stays false unless InsertintoOIParam returns without throwing; it decides whether
            // the "not inserted" message box appears after the insert attempt.
            bool success = false; //1 for insert
            AuditTrialDetail audditDetail = new AuditTrialDetail();
            double orderid;
            int serialNumber;
            string omsId;
            string orgOmsId;
            int userId;
            int dealerId;
            string accountId;
            short trancode;
            string status1 = string.Empty;
            string exchange;
            string security;
            string instrument;
            string symbol = string.Empty;
            string expDate = string.Empty;
            double strikePrice = 0;
            string OptionType = string.Empty;
            string product;
            string side;
            int quantity;
            int PreQty;
            string orderType;
            double limitPrice;
            string currency;
            string timeInForce;
            short Reason;
            short orderStatus;
            string OrderReceiptTime = string.Empty;
            string TranscationTime = string.Empty;
            string TransTime = string.Empty;
            string vwapStartDate = string.Empty;
            string vwapStartTime = string.Empty;
            string vwapEndTime = string.Empty;
            string Source = string.Empty;
            double seqNum;
            double nseVwap;
            double bseVwap;
            double allVwap;
            double nsebaseVol;
            double bsebaseVol;
            string D2 = string.Empty;
            string Instructions = string.Empty;
            double nseBaseAveragePrice;
            double bseBaseAveragePrice;
            string orderHistory = string.Empty;
            int saleTrader;
            int delSalesTrader;
            double tradeValue;
            string security2;
            string expDate2;
            string symbol2;
            string carryForwardText;
            double triggerPrice;
            double NseOutqty;
            double BseOutqty;
            double exeQty;
            double avgPrice;
            double filledPrice;
            double filledQuantity;
            double exeQty2;
            double unFilledQuantity;
            double avgPrice2;
            // lotsize is set only on the non-equity database path. For segment "E" it stays 0,
            // which later skips the lot recalculation block.
            long lotsize = 0;
            // These four flags are set only in the final else branch and choose which exchange and
            // segment the background refresh thread covers.
            bool NSEEqu = false;
            bool BSEEqu = false;
            bool NSEDrv = false;
            bool BSEDrv = false;
            try
            {
                expDate = string.Empty;
                strikePrice = 0;
                OptionType = string.Empty;
                expDate2 = string.Empty;
                symbol2 = string.Empty;
                // DealerId may hold several '/'-separated parts and only the first is used; for
                // example "25/3" gives dealerId 25. A first part that ConvertToInt cannot read
                // becomes whatever that helper returns.
                string[] dealerID = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.DealerId).Split('/');
                dealerId = clsBALCommon.gobjclsFunction.ConvertToInt(dealerID[0]);
                // The numeric code carried in the Vwap field selects the VWAP type label below.
                // Int16.Parse throws on non-numeric text, which sends the whole method to the
                // outer catch before anything is stored.
                orderStatus = Int16.Parse(clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Vwap));
                triggerPrice = fixOIRequest.subOIRequest.SubOIData.TriggerPrice;
                saleTrader = fixOIRequest.subOIRequest.SalesTraderId.ToString() == null ? 0 : fixOIRequest.subOIRequest.SalesTraderId;
                // Spread indicator text: "1" becomes "SS", "0" becomes "NL", and any other value
                // keeps its raw text (for example 2 stays "2"). This value is stored in the
                // parameter row, while the blotter's MktType is recomputed later with a simpler
                // zero/non-zero rule.
                string spreadIndicator = fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString();
                if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString() == "1")
                {
                    spreadIndicator = "SS";
                }
                else if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString() == "0")
                {
                    spreadIndicator = "NL";
                }
                // Maps the VWAP code to the label later shown as VwapType. Codes 1, 2 and any
                // unknown code stamp the current local time as the VWAP start. Codes 3 and 4 leave
                // the start date and time empty; for example code 3 yields "Exe-DayEnd" with blank
                // start fields.
                switch (int.Parse(orderStatus.ToString()))
                {
                    case 1:
                        TransTime = "Deal-DayEnd";
                        vwapStartTime = System.DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                        vwapStartDate = System.DateTime.Now.ToString("dd MMM yyyy");
                        break;
                    case 2:
                        TransTime = "Deal-Rept";
                        vwapStartTime = System.DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                        vwapStartDate = System.DateTime.Now.ToString("dd MMM yyyy");
                        break;
                    case 3:
                        TransTime = "Exe-DayEnd";
                        vwapStartTime = string.Empty;
                        vwapStartDate = string.Empty;
                        break;
                    case 4:
                        TransTime = "Exe-Rept";
                        vwapStartTime = string.Empty;
                        vwapStartDate = string.Empty;
                        break;
                    default:
                        TransTime = "Deal-Rept";
                        vwapStartTime = System.DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                        vwapStartDate = System.DateTime.Now.ToString("dd MMM yyyy");
                        break;
                }
                // The dealing text is trimmed and every single quote doubled (O'Neil becomes
                // O''Neil). This escaped form goes into the parameter row and the audit record,
                // while the blotter later shows the raw Text field instead.
                Instructions = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Text).Trim().Replace("'", "''");
                // Segment "E" skips the database entirely: the instrument is fixed as "EQUITY",
                // contract fields stay blank and the symbol is the security id itself. Every other
                // segment needs a row in SECURITY_EXCH_MAP.
                if (fixOIRequest.IntRespHeader.Segment.ToString() == "E")
                {
                    exchange = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.ExchangeId);
                    instrument = ("EQUITY");
                    expDate = string.Empty;
                    strikePrice = 0;
                    OptionType = string.Empty;
                    symbol = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId);
                }
                else
                {
                    exchange = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.ExchangeId);
                    // Single quotes in the security id are doubled before being placed in the
                    // literal. Only the first returned row is read below.
                    string sql = "SELECT INSTRUMENT_NAME ,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE,MKT_LOT FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID='" + clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId).Replace("'", "''") + "'";
                    DataTable dsSecuirityid = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sql);
                    // A null table or a table with no rows shows a message and returns at once. No
                    // row is inserted, no VWAP request is sent and no blotter row is added, so the
                    // caller receives the empty BlotterDetail.
                    if (dsSecuirityid == null)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("OI request came. But there is no such contract available in the LDB...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if ((dsSecuirityid != null) && (dsSecuirityid.Rows.Count == 0))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("OI request came. But there is no such contract available in the LDB...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // MKT_LOT must parse as a whole number; a blank or decimal value throws into
                    // the outer catch before the insert happens.
                    instrument = (dsSecuirityid.Rows[0]["INSTRUMENT_NAME"]).ToString();
                    symbol = dsSecuirityid.Rows[0]["Symbol"].ToString();
                    lotsize = Int64.Parse(dsSecuirityid.Rows[0]["MKT_LOT"].ToString());
                    // Within this lookup path, an instrument of "E" clears expiry, strike and
                    // option type; any other instrument is treated as a future or option.
                    if (instrument == "E")//Equity
                    {
                        expDate = string.Empty;
                        strikePrice = 0;
                        OptionType = string.Empty;
                    }
                    else//FUTIDX,FUTSTK,OPTSTK,OPTIDX
                    {
                        // The stored expiry goes through ConvToFormDate and is then re-rendered as
                        // dd-MMM-yyyy, so the blotter and parameter row get one fixed text format
                        // whatever the database returned.
                        expDate = dsSecuirityid.Rows[0]["EXPIRY_DATE"].ToString() == null ? string.Empty : clsBALCommon.gobjclsFunction.ConvToFormDate(dsSecuirityid.Rows[0]["EXPIRY_DATE"].ToString());
                        expDate = System.Convert.ToDateTime(expDate).ToString("dd-MMM-yyyy");
                        // Strike price and option type are filled only when coll_OPTIONS marks the
                        // trimmed instrument as an option; futures keep strike 0 and an empty
                        // option type.
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[instrument.Trim()])
                        {
                            strikePrice = System.Convert.ToDouble(dsSecuirityid.Rows[0]["Strike_Price"].ToString() == null ? string.Empty : dsSecuirityid.Rows[0]["Strike_Price"].ToString());
                            OptionType = dsSecuirityid.Rows[0]["OPTION_TYPE"].ToString() == null ? string.Empty : dsSecuirityid.Rows[0]["OPTION_TYPE"].ToString();
                        }
                        // For a futures spread (indicator "1"), the second leg's expiry is read
                        // using SecurityID1. symbol2 receives that leg's formatted expiry, and
                        // getConcatenateDate combines the two expiries into expDate2, which the
                        // blotter shows for spread orders.
                        if ((fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString() == "1") && (clsBALCommon.gobjclsVariable.coll_FUTURES[instrument.Trim()]))
                        {
                            sql = "SELECT EXPIRY_DATE FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID='" + clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityID1).Replace("'", "''") + "'";
                            dsSecuirityid = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sql);
                            symbol2 = dsSecuirityid.Rows[0]["EXPIRY_DATE"].ToString() == null ? string.Empty : clsBALCommon.gobjclsFunction.ConvToFormDate(dsSecuirityid.Rows[0]["EXPIRY_DATE"].ToString());
                            expDate2 = clsBALCommon.gobjclsFunction.getConcatenateDate(expDate, symbol2);
                        }
                    }
                }
                // Identity and order fields are copied straight from the request after contract
                // resolution, so an early return above leaves none of them used.
                orderid = fixOIRequest.subOIRequest.SubOIData.InternalOINumber;
                serialNumber = fixOIRequest.subOIRequest.SubOIData.SerialNumber;
                omsId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ClOrdId);
                orgOmsId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrgClOrdId);
                userId = fixOIRequest.IntRespHeader.UserIdOrLogPktId;
                accountId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.AccountID);
                trancode = fixOIRequest.IntRespHeader.MsgCode;
                Source = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Source);
                status1 = "Dealing";
                security = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId);
                security2 = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityID1);
                clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SECURITY_EXCH_MAP, "SEM_SMST_SECURITY_ID = '" + security.Replace("'", "''") + "'");
                // The value finally kept in Source, and later mapped to SourceText, is
                // HandleInstruction.
                Source = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.HandleInstruction);
                product = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Product);
                side = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Side);
                quantity = fixOIRequest.subOIRequest.SubOIData.OrderQuantity;
                // A freshly reassigned OI starts with no fills: pre-quantity,
                // exchange-outstanding, executed and average values are all zero, so the blotter
                // shows the whole order as outstanding.
                PreQty = 0;
                avgPrice = 0;
                NseOutqty = 0;
                BseOutqty = 0;
                tradeValue = 0;
                exeQty = 0;
                exeQty2 = 0;
                unFilledQuantity = 0;
                avgPrice2 = 0;
                orderType = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrderType);
                limitPrice = fixOIRequest.subOIRequest.SubOIData.Price;
                currency = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Currency);
                timeInForce = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.TimeInForce);
                Reason = fixOIRequest.IntRespHeader.ErrorId;
                // Receipt and transaction times use the "dd MMM yyyy hh:mm:ss tt" pattern, while
                // orderHistory uses the default DateTime text of the current culture.
                OrderReceiptTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.OrderReceiptTime).ToString("dd MMM yyyy hh:mm:ss tt");
                TranscationTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.SubOIData.TranscationTime).ToString("dd MMM yyyy hh:mm:ss tt");
                orderHistory = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.SubOIData.TranscationTime).ToString();
                orderStatus = Int16.Parse(clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Vwap));
                seqNum = fixOIRequest.IntRespHeader.SeqNo;
                nseVwap = 0;
                bseVwap = 0;
                allVwap = 0;
                nsebaseVol = 0;
                bsebaseVol = 0;
                nseBaseAveragePrice = 0;
                bseBaseAveragePrice = 0;
                filledPrice = 0;
                filledQuantity = 0;
                carryForwardText = String.Empty;
                D2 = String.Empty;
                // D2 carries the dealer id only when the global OI setting is OI-wise equity and
                // derivatives or segment-wise; under any other setting it stays empty.
                if ((clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.OIWiseEquityandDerivatives) ||
                    (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.SegmentWise))
                {
                    D2 = dealerId.ToString();
                }

                // For message code -1313 the delegated sales trader is recorded as 0. Every other
                // code copies DelegatedSalesTraderId from the request.
                if (fixOIRequest.IntRespHeader.MsgCode == -1313)
                {
                    delSalesTrader = 0;
                }
                else
                {
                    delSalesTrader = fixOIRequest.subOIRequest.DelegatedSalesTraderId;
                }
                // These four values are always empty here. seriesId is also copied into the audit
                // record.
                string bookName = string.Empty; string groupName = string.Empty; string clientType = string.Empty; string seriesId = string.Empty;
                
                carryForwardText = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.CarryForward).Trim();
                // The array is positional: its order must match what InsertintoOIParam expects, so
                // inserting or moving one entry shifts every later parameter. It ends with the
                // literal "N", and it is passed by ref so the callee may replace it.
                paramValues = new object[] {
                                    orderid,
                                    serialNumber,
                                    omsId,
                                    orgOmsId,
                                    userId,
                                    dealerId,
                                    accountId,
                                    trancode,
                                    status1,
                                    exchange,
                                    security,
                                    symbol,                                
                                    instrument,
                                    expDate,
                                    OptionType,
                                    strikePrice,
                                    product,
                                    side,
                                    quantity,
                                    PreQty,
                                    NseOutqty,
                                    BseOutqty,
                                    orderType,
                                    limitPrice,
                                    currency,
                                    timeInForce,
                                    Instructions,
                                    Reason,
                                    OrderReceiptTime,
                                    TranscationTime,
                                    orderHistory,
                                    orderStatus,
                                    vwapStartDate,
                                    vwapStartTime,                                
                                    vwapEndTime,                                
                                    seqNum,                                
                                    bseVwap,
                                    nseVwap,
                                    allVwap,
                                    nsebaseVol,
                                    bsebaseVol,
                                    carryForwardText,
                                    D2,
                                    exeQty,
                                    avgPrice,
                                    Source,
                                    saleTrader,
                                    delSalesTrader,
                                    tradeValue,                                
                                    bookName,
                                    groupName,
                                    clientType,
                                    nseBaseAveragePrice,
                                    bseBaseAveragePrice,
                                    triggerPrice,
                                    seriesId,
                                    filledPrice,
                                    filledQuantity,
                                    spreadIndicator,
                                    security2,
                                    symbol2,
                                    expDate2,
                                    exeQty2,
                                    unFilledQuantity,
                                    avgPrice2,
                                    "N"
                                  };

                // A failed insert does not stop processing. The exception is logged as critical
                // with the request dumped by StructureToString, and the method still goes on to
                // send the VWAP request and build the blotter row.
                try
                {
                    clsBALCommon.gobjclsorderBlotter.InsertintoOIParam(ref paramValues);
                    success = true;
                }
                catch (Exception exInner)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORCONSOLIDATEDLOG, "UpdateOID1ReassignReq", string.Empty, exInner, clsBALCommon.gobjclsFunction.StructureToString(fixOIRequest), clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);
                }
                if (!success)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("OID1REASSGNReq is not inserted into local database.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // The VWAP request uses segment "E" only when the instrument is exactly "EQUITY",
                // which happens only on the segment "E" path; every database-resolved instrument
                // sends "D".
                string gstrFIXSegment = "D";
                if ((instrument == "EQUITY"))
                    gstrFIXSegment = "E";
                else
                    gstrFIXSegment = "D";
                // serialNumber is narrowed to short for the request builder, and the returned byte
                // stream is handed to the MDI form for sending right away.
                byte[] structStream = clsBALCommon.gobjclsorderBlotter.SendVWAPReq((double)orderid, (short)serialNumber, gstrFIXSegment);
                //send OIVWAP message                   
                clsMain.gobjFrmMdi.SendDataToOrs(structStream);
                
                // This first pass fills blotterDetail from the local values. The section marked
                // for the full sized blotter then overwrites many of the same fields, and the
                // later assignment wins. For example, SecurityName is set to symbol, then to
                // security, then to GetSymbol's result, and finally back to symbol for non-equity
                // instruments.
                blotterDetail.OIB_ID = orderid;
                blotterDetail.OMS_ID = omsId;
                blotterDetail.Trancode = trancode;
                blotterDetail.Status = status1;
                blotterDetail.DealerId = dealerId;
                blotterDetail.ClientId = accountId;
                string clientName = clsBALCommon.gobjclsValidation.GetClientname(accountId);
                blotterDetail.ClientName = clientName;
                // char.Parse needs product to be exactly one character; anything else throws into
                // the outer catch, after the insert and VWAP send have already happened.
                blotterDetail.Product = RaldeVia.MiraVex.clsConstantsEnums.Product[char.Parse(product)];
                blotterDetail.Side = char.Parse(side);
                blotterDetail.SideText = RaldeVia.MiraVex.clsConstantsEnums.SideText[blotterDetail.Side];
                blotterDetail.SecurityID = security;
                blotterDetail.TokenId = security;
                blotterDetail.SecurityName = symbol;
                blotterDetail.SecurityName = security;
                blotterDetail.Instrument = instrument;
                blotterDetail.ExpDate = expDate;
                blotterDetail.StrikePrice = strikePrice;
                blotterDetail.OptionType = OptionType;
                blotterDetail.NSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId(security, "NSE");
                blotterDetail.BSETokenId = RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetExchSecurityId(security, "BSE");
                blotterDetail.MktType = spreadIndicator;
                blotterDetail.Quantity = quantity;
                // Zero or negative prices show as "MKT" here, but LimitPrice is assigned again
                // below from the numeric price, and that later value is the one that remains.
                if (limitPrice > 0)
                {
                    blotterDetail.LimitPrice = limitPrice.ToString();
                }
                else
                {
                    blotterDetail.LimitPrice = "MKT";
                }
                blotterDetail.PreQuantity = PreQty;                
                blotterDetail.OrderType = orderType;
                // orderType must be numeric for int.Parse. Codes missing from OITypes get an empty
                // OrderTypeText instead of throwing.
                if (RaldeVia.MiraVex.clsConstantsEnums.OITypes.ContainsKey(int.Parse(orderType)))
                {
                    blotterDetail.OrderTypeText = RaldeVia.MiraVex.clsConstantsEnums.OITypes[int.Parse(orderType)];
                }
                else
                {
                    blotterDetail.OrderTypeText = String.Empty;
                }
                blotterDetail.LimitPrice = limitPrice.ToString();
                blotterDetail.NSEBaseVolume = nsebaseVol;
                blotterDetail.BSEBaseVolume = bsebaseVol;
                blotterDetail.NSEBaseAvgPrice = nseBaseAveragePrice;
                blotterDetail.BSEBaseAvgPrice = bseBaseAveragePrice;
                blotterDetail.NSEVwapPrice = nseVwap;
                blotterDetail.BSEVwapPrice = bseVwap;
                blotterDetail.AllVwapPrice = allVwap;
                blotterDetail.OrderReceiptTime = OrderReceiptTime;
                blotterDetail.DealingInstruction = Instructions;
                // With PreQty and exeQty both zero, outstanding equals the order quantity; for
                // example 500 ordered gives 500 outstanding.
                blotterDetail.OutstandingQuantity = (double)(quantity - PreQty - exeQty);
                blotterDetail.NseOutQuantity = NseOutqty;
                blotterDetail.BseOutQuantity = BseOutqty;
                blotterDetail.TotalOutAtExchange = NseOutqty + BseOutqty;
                blotterDetail.AveragePrice = avgPrice;
                blotterDetail.TotalExecutedQuantiy = exeQty;
                // Lots are derived by dividing by the lot size from GetLotSize. With quantity 500
                // and lot size 50, OriginalLot is 10, ExecutedLot 0 and OutStandingLot 10.
                blotterDetail.LotSize = clsBALCommon.gobjclsValidation.GetLotSize(security);
                blotterDetail.ExecutedLot = exeQty / blotterDetail.LotSize;
                blotterDetail.OriginalLot = quantity / blotterDetail.LotSize;
                blotterDetail.OutStandingLot = blotterDetail.OutstandingQuantity / blotterDetail.LotSize;
                blotterDetail.VwapStartDate = vwapStartDate;
                blotterDetail.VwapStartTime = vwapStartTime;
                blotterDetail.VwapEndTime = vwapEndTime;
                blotterDetail.D2 = D2;
                blotterDetail.CarryForward = carryForwardText;
                blotterDetail.Exchange = exchange;
                blotterDetail.Source = Source;
                blotterDetail.SourceText = RaldeVia.MiraVex.clsConstantsEnums.Source[char.Parse(Source)];
                // Quantity editing is enabled for user type "T", for message code -1300, or for
                // user type "H" when the OI's dealer is the logged-in user; all other cases leave
                // it disabled.
                if (clsVariables.gstrUserType == 'T'.ToString() || (trancode == -1300) || (clsVariables.gstrUserType == 'H'.ToString() && dealerId == int.Parse(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID)))
                {
                    blotterDetail.UpdateQuantity = true;
                }
                else
                {
                    blotterDetail.UpdateQuantity = false;
                }
                blotterDetail.Status = "Dealing";
                //for full sized blotter
                blotterDetail.OIB_ID = fixOIRequest.subOIRequest.SubOIData.InternalOINumber;
                // From here the fields are set again straight from the request, replacing the
                // first-pass values.
                blotterDetail.OMS_ID = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ClOrdId);
                blotterDetail.ClientId = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.AccountID);
                blotterDetail.SecurityID = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId);
                blotterDetail.SecurityName = RaldeVia.MiraVex.clsBALCommon.gobjclsorderBlotter.GetSymbol(fixOIRequest.subOIRequest.SubOIData.SecurityId);
                // Side code "1" shows as B and "2" as S; any other code keeps the character parsed
                // earlier from the side text.
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Side) == "1")
                {
                    blotterDetail.Side = char.Parse("B");
                }
                else if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Side) == "2")
                {
                    blotterDetail.Side = char.Parse("S");
                }
                blotterDetail.VwapStartDate = vwapStartDate;
                blotterDetail.VwapStartTime = vwapStartTime;
                // A zero receipt time leaves the earlier formatted value in place; only a non-zero
                // value is converted again here.
                if (fixOIRequest.subOIRequest.OrderReceiptTime != 0)
                {
                    blotterDetail.OrderReceiptTime = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Convert_To_Date(long.Parse(fixOIRequest.subOIRequest.OrderReceiptTime.ToString())).ToString("dd MMM yyyy hh:mm:ss tt");
                }
                blotterDetail.Quantity = fixOIRequest.subOIRequest.SubOIData.OrderQuantity;
                // Outstanding is reset to the full order quantity, consistent with a reassigned OI
                // having no fills yet.
                blotterDetail.OutstandingQuantity = fixOIRequest.subOIRequest.SubOIData.OrderQuantity;
                blotterDetail.OrderType = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrderType);
                blotterDetail.LimitPrice = fixOIRequest.subOIRequest.SubOIData.Price.ToString();
                blotterDetail.DealingInstruction = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Text);
                // The client name comes straight from CLIENT_MASTER and replaces the GetClientname
                // result only when a row is found; a null or empty result keeps the earlier name.
                string sql3 = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID='" + RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.AccountID).Replace("'", "''") + "'";
                DataTable clientNameDs = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sql3);
                //changed for full sized blotter
                if (clientNameDs != null)
                {
                    if (clientNameDs.Rows.Count > 0)
                    {
                        blotterDetail.ClientName = clientNameDs.Rows[0]["CM_NAME"].ToString();
                    }
                }
                blotterDetail.DealerId = dealerId;
                blotterDetail.Exchange = exchange;
                blotterDetail.Instrument = instrument;
                // When the database lot size is neither 0 nor 1, OriginalLot is recomputed with
                // the database lot using whole-number division. For example, 310 ordered with
                // MKT_LOT 75 gives 4. OutStandingLot still divides by the LotSize from GetLotSize.
                if ((lotsize != 1) && (lotsize != 0) && (lotsize.ToString() != string.Empty))
                {
                    blotterDetail.ExecutedQty = 0;
                    blotterDetail.OriginalLot = fixOIRequest.subOIRequest.SubOIData.OrderQuantity / lotsize;
                    blotterDetail.OutStandingLot = blotterDetail.OutstandingQuantity / blotterDetail.LotSize;
                }

                // For every instrument other than "EQUITY", the name goes back to the contract
                // symbol. Expiry is the single-leg date when the spread indicator is 0 and the
                // combined expDate2 otherwise, and option strikes are reformatted to two decimals
                // through Moneyformat.
                if (instrument != "EQUITY")
                {                
                    blotterDetail.SecurityName = symbol;
                    if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator == 0)
                    {
                        blotterDetail.ExpDate = expDate;
                    }
                    else
                    {
                        blotterDetail.ExpDate = expDate2;
                    }
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[instrument.Trim()])
                    {
                        blotterDetail.StrikePrice = double.Parse(clsBALCommon.gobjclsFunction.Moneyformat(strikePrice.ToString(), 2));
                        blotterDetail.OptionType = OptionType;
                    }
                }
                // Product text is keyed by the first character of the request's Product string.
                blotterDetail.Product = RaldeVia.MiraVex.clsConstantsEnums.Product[fixOIRequest.subOIRequest.Product[0]];
                blotterDetail.CarryForward = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.CarryForward).Trim();
                blotterDetail.VwapType = TransTime;
                blotterDetail.Source = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.HandleInstruction);
                blotterDetail.SourceText = RaldeVia.MiraVex.clsConstantsEnums.Source[char.Parse(blotterDetail.Source)];
                // Zero marks a normal market (NL) and any non-zero indicator a spread (SS). For
                // spreads, TokenId and NSETokenId become both security ids joined by "-", for
                // example "101-202".
                blotterDetail.MktType = (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator == 0) ? "NL" : "SS";
                blotterDetail.TokenId = (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator == 0) ? RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId) : RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId) + "-" + RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityID1);
                blotterDetail.NSETokenId = (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator == 0) ? RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetExchSecurityId(security, "NSE") : RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId) + "-" + RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityID1);
                // The row is added to the blotter before the shared
                // avoidblotterupdateafterdelegation flag is set.
                AddBlotterDetail(blotterDetail);
                RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.avoidblotterupdateafterdelegation = true;

                // Execution instruction "N" or "Y" marks records of a reassignment batch. Each is
                // appended to BlotterReassignOI under key Count+1 as "OINumber:Segment"; for
                // example the third entry gets key 3 and a value like "1234:D".
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ExecutionInstruction).Trim() == "N" || RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ExecutionInstruction).Trim() == "Y")
                {
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ExecutionInstruction).Trim() == "N")
                    {
                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORGENERALLOG, "UpdateOID2ReassignReq", " OI record :  " + System.DateTime.Now.ToString() + " OI NUM : " + fixOIRequest.subOIRequest.SubOIData.InternalOINumber.ToString());
                        BlotterReassignOI.Add(BlotterReassignOI.Count + 1, fixOIRequest.subOIRequest.SubOIData.InternalOINumber.ToString() + ":" + fixOIRequest.IntRespHeader.Segment.ToString());
                    }
                    else if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ExecutionInstruction).Trim() == "Y")
                    {
                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORGENERALLOG, "UpdateOID2ReassignReq", "Last OI record :  " + System.DateTime.Now.ToString() + " OI NUM : " + fixOIRequest.subOIRequest.SubOIData.InternalOINumber.ToString());
                        BlotterReassignOI.Add(BlotterReassignOI.Count + 1, fixOIRequest.subOIRequest.SubOIData.InternalOINumber.ToString() + ":" + fixOIRequest.IntRespHeader.Segment.ToString());
                        // Only the last record of a batch ("Y") starts the UpdateOrdersRequest
                        // thread, and not when the message code is -1004; "N" records are only
                        // queued.
                        if (fixOIRequest.IntRespHeader.MsgCode != -1004)
                        {
                            System.Threading.Thread Reassign = new Thread(UpdateOrdersRequest);
                            Reassign.Start();
                        }
                    }
                }
                else
                {
                    // Any other instruction refreshes just this OI on a background thread. "ALL"
                    // marks both equity flags, NSE and BSE are split by equity versus other
                    // instruments, and any other exchange leaves every flag false.
                    if (exchange == "ALL")
                    {
                        NSEEqu = true;
                        BSEEqu = true;

                    }
                    else if (exchange == "NSE" && instrument == "EQUITY")
                    {
                        NSEEqu = true;

                    }
                    else if (exchange == "NSE" && instrument != "EQUITY")
                    {
                        NSEDrv = true;
                    }
                    else if (exchange == "BSE" && instrument == "EQUITY")
                    {
                        BSEEqu = true;
                    }
                    else if (exchange == "BSE" && instrument != "EQUITY")
                    {
                        BSEDrv = true;
                    }

                    OIWiseStruct OIstruct = new OIWiseStruct { nseEqu = NSEEqu, nseDrv = NSEDrv, bseEqu = BSEEqu, bseDrv = BSEDrv, internalOINumber = fixOIRequest.subOIRequest.SubOIData.InternalOINumber };
                    System.Threading.Thread Update = new Thread(UpdateOrdersTradesOIWise);
                    Update.Start(OIstruct);
                    // The flag values were already copied into OIstruct before the thread started,
                    // so clearing the locals does not change what the thread receives.
                    NSEEqu = false;
                    NSEDrv = false;
                    BSEEqu = false;
                    BSEDrv = false;
                }
                // The audit record uses the escaped instructions, shown as "---" when empty, and
                // takes its Status from the caller's status argument instead of "Dealing".
                audditDetail.ClientId = accountId;
                audditDetail.ClordID = omsId;
                audditDetail.Currency = currency;
                audditDetail.DealerId = dealerId.ToString();
                audditDetail.DealingInstrucion = Instructions == string.Empty ? "---" : Instructions;
                audditDetail.DSalesTraderId = delSalesTrader.ToString();
                audditDetail.OINumber = orderid;
                audditDetail.OrderType = orderType;
                audditDetail.Price = limitPrice;
                audditDetail.Quantity = quantity;
                audditDetail.SalesTraderId = saleTrader.ToString();
                audditDetail.SerialNumber = serialNumber;
                audditDetail.SeriesId = seriesId;
                audditDetail.Status = status;
                audditDetail.Transcat = timeInForce;
                audditDetail.TranscationTime = TranscationTime;
                audditDetail.Transcode = Convert.ToInt32(trancode);
                audditDetail.TriggerPrice = triggerPrice.ToString();
                clsBALCommon.gobjclsDbUpdate.TriggerForAuditTrial("Dealing", 0, audditDetail);
            }

            catch (Exception er)
            {
                // Any exception from the steps above is logged as severe under "D2REASSIGN" and
                // swallowed. Work already done, such as the insert, the VWAP send, the blotter add
                // or a started thread, is not rolled back.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.FORGENERALLOG, "Blotter", "D2REASSIGN", er, string.Empty, clsConstantsEnums.EnumCriticality.SEVERE, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST);
            }
        }
        #endregion
    }
}
