/*
 * Records a reassign request for an order instruction and builds its blotter row. It also
 * recomputes an instruction's executed quantity and average prices from its trades, blends a VWAP
 * from cumulative and base figures, and looks up a symbol for a security id. UpdateOID1ReassignReq
 * reads the latest ORDER_INSTRUCTION row, resolves contract details from SECURITY_EXCH_MAP,
 * inserts a positional parameter array, fills the out BlotterDetail and writes an audit trail.
 * Update_OrderInstruction_from_Orders_OIwise_ClientCode writes the executed totals and average
 * prices into ORDER_INSTRUCTION, which is where UpdateOID1ReassignReq reads them, so a reassign
 * row shows whatever the last recompute stored. Database access goes through shared helpers on
 * clsBALCommon, and three of the four methods catch and log exceptions instead of rethrowing them.
 */
using System;
using System.Linq;
using RaldeVia;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
namespace RaldeVia.MiraVex
{
    public partial class clsOrderBlotter
    {
        /// <summary>
        /// Turns a reassign request into a local order-instruction insert, a filled blotter row and
        /// an audit entry. The row combines request fields with the stored quantities and prices of
        /// the instruction's latest serial. oistatus only affects IsStatusConstant and the audit
        /// status. The method returns nothing and reports failures through message boxes and logs.
        /// </summary>
        public void UpdateOID1ReassignReq(FIX_OI_REQUEST fixOIRequest, string oistatus, out BlotterDetail blotterDetail)
        {
            // Assigned before any work so that every exit path, including the early return for a
            // missing contract and the outer catch, leaves the out parameter set, possibly only
            // partly filled.
            blotterDetail = new BlotterDetail();
            object[] objValues;
            Boolean blnStatus = false;
            AuditTrialDetail objMsgPara = new AuditTrialDetail();
            double dblOINumber;
            int intSerialNumber;
            String strClOrdId, strorgClOrdId;
            Int32 intLogonId;
            Int32 intDealerId;
            String strAccountId, InsertDate, InsertDate1;
            Int16 intTransCode;
            clsConstantsEnums.EnumInternalTranscode enumInternalTranscode;
            String clOrdidStatus, strExchangeId, strSecurityId, strInstrument, strExpDate, strProduct, strSide, strOrderType, strCurrency, strTimeInForce;
            Int32 intOrderQuantity;
            Int16 intErrorId;
            String SenderId = string.Empty, groupPrice = string.Empty;
            String strSecName = string.Empty, strOptionType = string.Empty;
            Double strStrikePrice = 0;
            Double price = 0, trigPrice = 0, seqnum = 0;
            // The VWAP, base average price and per-exchange VWAP values are never recomputed in
            // this method, so they go into the parameter array and the blotter as zeros.
            Double nseBaseVol = 0, bseBaseVol = 0, nseBaseATP = 0, bseBaseATP = 0, bsevwapPrice = 0, nsevwapPrice = 0, allvwapPrice = 0;
            Double dblOiNseOutQty = 0, dblOiBseOutQty = 0;
            Int32 intOiPreExecQty = 0;
            String sCarryForward, sD2;
            String sUpdateVWAP = string.Empty, VwapEndTime = string.Empty;
            double totExeQty = 0, avgPriceOb = 0;
            double exTrdnw = 0, avgPriceOb1 = 0, avgPriceOb2 = 0;
            string SeriesId;
            Int32 sassign;
            string stradeId;
            string exchCode;
            string executedSerialNumber;
            double executedTradesPerOI = 0;
            double nseBaseVolPreOI = 0;
            double bseBaseVolPreOI = 0;
            try
            {
                String sExpiryDate1 = string.Empty;
                String strExpirydate1 = string.Empty;

                // The handle instruction becomes the source code, and later char.Parse needs it to
                // be exactly one character.
                String strSource = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.HandleInstruction);
                trigPrice = fixOIRequest.subOIRequest.SubOIData.TriggerPrice;
                // Single quotes are doubled so the text can sit inside SQL literals, and this
                // escaped form is also what reaches the blotter and the audit trail.
                String strText1 = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Text).Replace("'", "''");
                // The spread indicator maps as follows: "1" becomes "SS", "0" becomes "NL", and
                // any other value keeps its raw text as the market type.
                String mktType = fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString();

                if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString() == "1")
                {
                    mktType = "SS";
                }
                else if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString() == "0")
                {
                    mktType = "NL";
                }

                DataTable dtbl = null;
                String strsql = string.Empty;
                // Selects only the row with the highest OIB_SL_NO for this instruction, which is
                // its latest serial, so older serials do not affect the quantities read here.
                strsql = "Select OIB_NSE_OUT_QTY,OIB_BSE_OUT_QTY,OIB_TOT_EXEC_QTY,OIB_PREV_EXEC_QTY,OIB_VWAP_START_DATE,OIB_VWAPST,OIB_AVG_PRICE,OIB_NSEBASE_VOL,OIB_BSEBASE_VOL,OIB_TOT_EXEC_QTY1,OIB_AVG_PRICE1,OIB_AVG_PRICE2 from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + fixOIRequest.subOIRequest.SubOIData.InternalOINumber.ToString() + " and OIB_SL_NO = (select max(OIB_SL_NO) from  ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + fixOIRequest.subOIRequest.SubOIData.InternalOINumber.ToString() + " )";
                // With no matching row, the loop body never runs and all quantities, prices and
                // VWAP strings keep their zero or empty initial values.
                foreach (DataRow dr1 in clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strsql).Rows)
                {
                    if ((dr1["OIB_NSE_OUT_QTY"].ToString() != null || dr1["OIB_BSE_OUT_QTY"].ToString() != null))
                    {
                        // A NULL column renders as an empty string, and double.Parse then throws a
                        // FormatException that the outer catch logs, leaving blotterDetail
                        // unfilled.
                        dblOiNseOutQty = double.Parse(dr1["OIB_NSE_OUT_QTY"].ToString());
                        dblOiBseOutQty = double.Parse(dr1["OIB_BSE_OUT_QTY"].ToString());
                        // The executed quantities go through int.Parse, so a stored value with a
                        // decimal part throws here even though the target is a double.
                        totExeQty = int.Parse(dr1["OIB_TOT_EXEC_QTY"].ToString());
                        exTrdnw = int.Parse(dr1[TOT_EXEC_QTY1].ToString());
                        intOiPreExecQty = int.Parse(dr1["OIB_PREV_EXEC_QTY"].ToString());
                        avgPriceOb = double.Parse(dr1["OIB_AVG_PRICE"].ToString());
                        avgPriceOb1 = double.Parse(dr1[AVG_PRICE1].ToString());
                        avgPriceOb2 = double.Parse(dr1[AVG_PRICE2].ToString());
                        
                        if (dr1["OIB_VWAP_START_DATE"].ToString() != null)
                        {
                            // The VWAP start date read here later becomes the blotter's
                            // VwapStartDate and is also passed into the parameter array.
                            sUpdateVWAP = dr1["OIB_VWAP_START_DATE"].ToString();
                        }
                        if (dr1["OIB_VWAPST"].ToString() != null)
                        {
                            VwapEndTime = dr1["OIB_VWAPST"].ToString();
                        }

                        nseBaseVol = double.Parse(dr1["OIB_NSEBASE_VOL"].ToString());
                        bseBaseVol = double.Parse(dr1["OIB_BSEBASE_VOL"].ToString());
                    }
                }
                strExchangeId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.ExchangeId);
                // Segment "E" is treated as equity without a master lookup, and the raw security
                // id stands in as the security name.
                if (fixOIRequest.IntRespHeader.Segment.ToString().Trim() == "E")
                {
                    strInstrument = "EQUITY";
                    strExpDate = "";
                    strStrikePrice = 0;
                    strOptionType = "";
                    strSecName = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId);
                }
                else
                {
                    // For other segments, the contract master supplies the instrument name,
                    // symbol, expiry, strike and option type for the security.
                    strsql = "SELECT INSTRUMENT_NAME ,SYMBOL,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID='" + clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId).Replace("'", "''") + "'";
                    dtbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strsql);
                    // If no contract is found, the user is told and the method stops before the
                    // insert, the blotter fill and the audit trail, so the caller gets an empty
                    // BlotterDetail.
                    if (dtbl == null || dtbl.Rows.Count == 0)
                    { 
                        clsBALCommon.gobjclsFunction.MessageBoxShow("OI request came. But there is no such contract available in the LDB...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                        return; 
                    }
                    strInstrument = dtbl.Rows[0]["INSTRUMENT_NAME"].ToString();
                    strSecName = dtbl.Rows[0]["SYMBOL"].ToString();
                    // An EQUITY instrument from the master is treated like segment "E" and gets no
                    // expiry, strike or option type.
                    if (strInstrument == "EQUITY")
                    {
                        strExpDate = string.Empty;
                        strStrikePrice = 0;
                        strOptionType = string.Empty;
                    }
                    else
                    {
                        strExpDate = dtbl.Rows[0]["EXPIRY_DATE"].ToString() == null ? "" : clsBALCommon.gobjclsFunction.ConvToFormDate(dtbl.Rows[0]["EXPIRY_DATE"].ToString());
                        // Only instruments flagged in coll_OPTIONS take a strike and an option
                        // type. Other derivatives keep a strike of 0 and an empty option type.
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strInstrument.Trim()])
                        {
                            // Convert.ToInt32 on the string accepts only integer text, and the
                            // parsed strike is stored in a double.
                            strStrikePrice = System.Convert.ToInt32(System.Convert.ToString(dtbl.Rows[0]["STRIKE_PRICE"].ToString() == null ? "" : dtbl.Rows[0]["STRIKE_PRICE"].ToString()));
                            strOptionType = dtbl.Rows[0]["OPTION_TYPE"].ToString() == null ? "" : dtbl.Rows[0]["OPTION_TYPE"].ToString();
                        }
                        // Only spreads on instruments flagged in coll_FUTURES look up the second
                        // leg's expiry via SecurityID1. getConcatenateDate then combines it with
                        // the first leg's expiry.
                        if (fixOIRequest.subOIRequest.SubOIData.SpreadIndicator.ToString() == "1")
                        {
                            if (clsBALCommon.gobjclsVariable.coll_FUTURES[strInstrument.Trim()])
                            {
                                strsql = "SELECT EXPIRY_DATE FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID='" + clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityID1).Replace("'", "''") + "'";
                                dtbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strsql);
                                // If the second leg has no master row, Rows[0] throws and the
                                // outer catch logs it before anything is inserted.
                                sExpiryDate1 = dtbl.Rows[0]["EXPIRY_DATE"].ToString() == null ? "" : clsBALCommon.gobjclsFunction.ConvToFormDate(dtbl.Rows[0]["EXPIRY_DATE"].ToString());
                                strExpirydate1 = clsBALCommon.gobjclsFunction.getConcatenateDate(strExpDate, sExpiryDate1);
                            }
                        }
                    }
                }

                // The dealer id is trimmed and parsed. Blank or non-numeric text throws, which
                // ends the method through the outer catch.
                intDealerId = int.Parse(clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.DealerId).Trim());
                sassign = int.Parse(fixOIRequest.subOIRequest.SalesTraderId.ToString() == null ? "0" : fixOIRequest.subOIRequest.SalesTraderId.ToString());
                dblOINumber = fixOIRequest.subOIRequest.SubOIData.InternalOINumber;
                intSerialNumber = fixOIRequest.subOIRequest.SubOIData.SerialNumber;
                strClOrdId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ClOrdId);
                strorgClOrdId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrgClOrdId);
                intLogonId = fixOIRequest.IntRespHeader.UserIdOrLogPktId;
                strAccountId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.AccountID);
                enumInternalTranscode = (clsConstantsEnums.EnumInternalTranscode)fixOIRequest.IntRespHeader.MsgCode;
                intTransCode = fixOIRequest.IntRespHeader.MsgCode;
                clOrdidStatus = "ReassignReq";
                strSecurityId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId);
                // SenderId is filled from SecurityID1, the second-leg security id, and goes into
                // that slot of the parameter array.
                SenderId = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityID1);
                clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + strSecurityId.Replace("'", "''") + "'");
                strProduct = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Product);
                strSide = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Side);
                intOrderQuantity = fixOIRequest.subOIRequest.SubOIData.OrderQuantity;
                strOrderType = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.OrderType);
                price = fixOIRequest.subOIRequest.SubOIData.Price;
                strCurrency = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.Currency);
                strTimeInForce = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.TimeInForce);
                intErrorId = fixOIRequest.IntRespHeader.ErrorId;
                // Both receipt time and transaction time are formatted as day, month name, year
                // and a 12-hour clock with AM/PM, for example "05 Mar 2021 02:15:30 PM".
                InsertDate = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.OrderReceiptTime).ToString("dd MMM yyyy hh:mm:ss tt");
                InsertDate1 = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.SubOIData.TranscationTime).ToString("dd MMM yyyy hh:mm:ss tt");
                // InsertDate2 uses the default DateTime.ToString, so its text depends on the
                // current culture.
                String InsertDate2 = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRequest.subOIRequest.SubOIData.TranscationTime).ToString();
                Int16 InVwap = 0;
                // The VWAP flag must be numeric text within Int16 range, otherwise Int16.Parse
                // throws.
                InVwap = System.Int16.Parse(clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.Vwap));
                seqnum = fixOIRequest.IntRespHeader.SeqNo;
                sCarryForward = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.CarryForward);
                sD2 = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.ReassignedDealerId);
                Int32 dsassign = fixOIRequest.subOIRequest.DelegatedSalesTraderId;
                exchCode = string.Empty;
                executedSerialNumber = string.Empty;
                stradeId = string.Empty;
                SeriesId = string.Empty;

                // InsertintoOIParam reads these values by position, so any addition or reordering
                // here must match the order it expects. The trailing "N" is a fixed flag value.
                objValues = new object[]{dblOINumber,intSerialNumber,strClOrdId,strorgClOrdId,intLogonId,intDealerId,
            strAccountId,intTransCode,clOrdidStatus,strExchangeId,strSecurityId,strSecName,
            strInstrument,strExpDate,strOptionType,strStrikePrice,strProduct,strSide,intOrderQuantity,
            intOiPreExecQty,dblOiNseOutQty,dblOiBseOutQty,strOrderType,price,strCurrency,strTimeInForce,strText1,
            intErrorId,InsertDate,InsertDate1,InsertDate2,InVwap,sUpdateVWAP,VwapEndTime,groupPrice,seqnum,bsevwapPrice,nsevwapPrice,
            allvwapPrice,nseBaseVol,bseBaseVol,sCarryForward,sD2,totExeQty,avgPriceOb,strSource,sassign,dsassign,
            executedTradesPerOI,exchCode,executedSerialNumber,stradeId,nseBaseATP,bseBaseATP,trigPrice,SeriesId,nseBaseVolPreOI,bseBaseVolPreOI,
            mktType,SenderId,sExpiryDate1,strExpirydate1,exTrdnw,avgPriceOb1,avgPriceOb2,"N"};
                
                try
                {                                       
                    // The array is passed by ref, and blnStatus becomes true only if the insert
                    // returns without throwing.
                    clsBALCommon.gobjclsorderBlotter.InsertintoOIParam(ref objValues);
                    blnStatus = true;
                }
                catch (Exception excp)
                {
                    // This catch logs at Critical level together with the serialized request and
                    // lets the method go on, so the blotter row and audit trail are still produced
                    // when the local insert failed.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "UpdateOID1ReassignReq", "", excp, clsBALCommon.gobjclsFunction.StructureToString(fixOIRequest), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
                if (!blnStatus)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("OID1REASSGNReq is not inserted into local database.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                strsql = "SELECT count(*) from ORDER_INSTRUCTION where (OIB_STATUS='AmendReq' or OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq' or OIB_STATUS='Assigned') and OIB_INT_ORDINSTRUCT_ID=" + fixOIRequest.subOIRequest.SubOIData.InternalOINumber.ToString();
                dtbl = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strsql);

                //### 1. Update Detail Updation in Blotter table
                blotterDetail.OIB_ID = dblOINumber;
                blotterDetail.OMS_ID = strClOrdId;
                blotterDetail.Trancode = intTransCode;
                blotterDetail.Status = clOrdidStatus;
                blotterDetail.DealerId = intDealerId;
                blotterDetail.ClientId = strAccountId;
                // The client name comes from the validation layer's lookup on the account id.
                String clntName = clsBALCommon.gobjclsValidation.GetClientname(strAccountId);
                blotterDetail.ClientName = clntName;

                // char.Parse requires the product and side strings to be exactly one character
                // each, and throws on empty or longer text.
                blotterDetail.Product = clsConstantsEnums.Product[char.Parse(strProduct)];
                blotterDetail.Side = char.Parse(strSide);
                blotterDetail.SideText = clsConstantsEnums.SideText[blotterDetail.Side];
                blotterDetail.SecurityID = strSecurityId;
                blotterDetail.TokenId = strSecurityId;
                blotterDetail.SecurityName = strSecName;

                blotterDetail.Instrument = strInstrument;
                blotterDetail.ExpDate = strExpDate;
                blotterDetail.StrikePrice = strStrikePrice;
                blotterDetail.OptionType = strOptionType;

                // Exchange-specific token ids for NSE and BSE are resolved from the same internal
                // security id.
                blotterDetail.NSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId(strSecurityId, "NSE");
                blotterDetail.BSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId(strSecurityId, "BSE");

                blotterDetail.MktType = mktType;
                blotterDetail.Quantity = intOrderQuantity;
                if (price > 0)
                    blotterDetail.LimitPrice = price.ToString();
                else
                    blotterDetail.LimitPrice = "MKT";

                blotterDetail.PreQuantity = intOiPreExecQty;
                blotterDetail.OrderType = strOrderType;
                //** Change introduced to knock off the exception in blotter request - to set the OrderTypeText Formatting
                if (clsConstantsEnums.OITypes.ContainsKey(int.Parse(strOrderType)))
                {
                    blotterDetail.OrderTypeText = clsConstantsEnums.OITypes[int.Parse(strOrderType)];
                }
                else
                {
                    blotterDetail.OrderTypeText = String.Empty;
                }

                blotterDetail.LimitPrice = price.ToString();
                blotterDetail.NSEBaseVolume = nseBaseVol;
                blotterDetail.BSEBaseVolume = bseBaseVol;
                blotterDetail.NSEBaseAvgPrice = nseBaseATP;
                blotterDetail.BSEBaseAvgPrice = bseBaseATP;
                blotterDetail.NSEVwapPrice = nsevwapPrice;
                blotterDetail.BSEVwapPrice = bsevwapPrice;
                blotterDetail.AllVwapPrice = allvwapPrice;
                blotterDetail.OrderReceiptTime = InsertDate;

                blotterDetail.DealingInstruction = strText1;
                // For example, an order of 1000 with 200 executed before the reassign and 300
                // executed in total gives 1000 - 200 - 300 = 500 outstanding.
                blotterDetail.OutstandingQuantity = intOrderQuantity - intOiPreExecQty - totExeQty;
                blotterDetail.NseOutQuantity = dblOiNseOutQty;
                blotterDetail.BseOutQuantity = dblOiBseOutQty;
                // The total out at the exchanges is the sum of the NSE and BSE outstanding
                // quantities read from the latest instruction row.
                blotterDetail.TotalOutAtExchange = dblOiNseOutQty + dblOiBseOutQty;
                blotterDetail.AveragePrice = avgPriceOb;
                blotterDetail.TotalExecutedQuantiy = totExeQty;
                blotterDetail.LotSize = clsBALCommon.gobjclsValidation.GetLotSize(strSecurityId);
                // Lots are quantities divided by the security's lot size. With a lot size of 50,
                // the 500 outstanding above gives 10 lots.
                blotterDetail.ExecutedLot = totExeQty / blotterDetail.LotSize;
                blotterDetail.OriginalLot = intOrderQuantity / blotterDetail.LotSize;
                blotterDetail.OutStandingLot = blotterDetail.OutstandingQuantity / blotterDetail.LotSize;
                // VwapStartTime takes the OIB_VWAPST value held in VwapEndTime, and VwapEndTime
                // takes groupPrice, which stays empty in this method.
                blotterDetail.VwapStartDate = sUpdateVWAP;
                blotterDetail.VwapStartTime = VwapEndTime;
                blotterDetail.VwapEndTime = groupPrice;
                blotterDetail.D2 = sD2;
                blotterDetail.CarryForward = sCarryForward;
                blotterDetail.Exchange = strExchangeId;
                blotterDetail.Source = strSource;
                // The source text is looked up by the single-character source code, which
                // char.Parse requires to be exactly one character.
                blotterDetail.SourceText = clsConstantsEnums.Source[char.Parse(strSource)];

                // Quantities are editable for user type "T", for a local confirmation response,
                // and for a type "H" user who is the assigned dealer.
                if (clsVariables.gstrUserType == "T" || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CONF_RESP || (clsVariables.gstrUserType == "H" && intDealerId == int.Parse(clsBALCommon.gobjclsVariable.LoginID)))
                    blotterDetail.UpdateQuantity = true;
                else
                    blotterDetail.UpdateQuantity = false;

                // The status can change for the same users as above, and otherwise only when
                // oistatus is one of the four listed live states. Any other status stays fixed on
                // the blotter.
                if (clsVariables.gstrUserType == "T" || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CONF_RESP || (clsVariables.gstrUserType == "H" && intDealerId == int.Parse(clsBALCommon.gobjclsVariable.LoginID)))
                    blotterDetail.IsStatusConstant = false;
                else if (oistatus == "Dealing" || oistatus == "PendSubmsn@Exch" || oistatus == "SentFulToExch" || oistatus == "Reported")
                    blotterDetail.IsStatusConstant = false;
                else
                    blotterDetail.IsStatusConstant = true;

                // The audit record repeats the request values, using the passed-in oistatus rather
                // than "ReassignReq" as its status.
                objMsgPara.ClientId = strAccountId;
                objMsgPara.ClordID = strClOrdId;
                objMsgPara.Currency = strCurrency;
                objMsgPara.DealerId = intDealerId.ToString();
                objMsgPara.DealingInstrucion = strText1;
                objMsgPara.DSalesTraderId = dsassign.ToString();
                objMsgPara.OINumber = dblOINumber;
                objMsgPara.OrderType = strOrderType;
                objMsgPara.Price = price;
                objMsgPara.Quantity = intOrderQuantity;
                objMsgPara.SalesTraderId = sassign.ToString();
                objMsgPara.SerialNumber = intSerialNumber;
                objMsgPara.SeriesId = SeriesId;
                objMsgPara.Status = oistatus;
                objMsgPara.Transcat = strTimeInForce;
                objMsgPara.TranscationTime = InsertDate1;
                objMsgPara.Transcode = System.Convert.ToInt32(intTransCode);
                objMsgPara.TriggerPrice = trigPrice.ToString();
                // The audit entry is written after the blotter is filled, and a previous rejection
                // is checked only after that.
                clsBALCommon.gobjclsDbUpdate.TriggerForAuditTrial("ReassignReq", 1, objMsgPara);
                clsBALCommon.gobjclsDbUpdate.CheckforPrevRejection(fixOIRequest.subOIRequest.SubOIData.InternalOINumber, clOrdidStatus);
            }
            catch (Exception excp)
            {
                // This catch covers the whole method and logs at Information level. Exceptions
                // never reach the caller, who can only tell from the log that blotterDetail may be
                // incomplete.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "Blotter", "UpdateOID1ReassignReq", excp, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Recomputes an order instruction's executed quantity and quantity-weighted average price
        /// from its completed trades and writes them into every ORDER_INSTRUCTION row of that
        /// instruction. Equity trades come from ORDERS and derivative trades from DRV_ORDERS. For
        /// spreads, each leg's average is computed separately and the stored price is leg 2 minus
        /// leg 1.
        /// </summary>
        public void Update_OrderInstruction_from_Orders_OIwise_ClientCode(double InternalOINumber, String inst, String mktType, String status, String vwapEnd)
        {
            DataTable dtOrd;
            string strQuery = String.Empty;
            double executionprice = 0;
            string instType = string.Empty;
            double totalExecutedQty_NSE = 0;

            string securityTable = string.Empty;
            double curTr_Exch = 0;
            string curExch = string.Empty;

            double curTr_Exch1 = 0;
            string curExch1 = string.Empty;
            double totalTradeQty_NSE2 = 0;
            double executionprice1 = 0;
            double executionprice2 = 0;

            string executedMarketType = null;
            
            string internalStatus = string.Empty;
            string vwapValue = string.Empty;

            try
            {
                instType = inst;
                executedMarketType = mktType;
                internalStatus = status;
                vwapValue = vwapEnd;

                // An instruction number of 0 skips all queries and updates.
                if (InternalOINumber != 0)
                {
                    // The -1 sentinel lets the first trade row differ from the "previous" trade
                    // number, so that row is counted.
                    curTr_Exch = -1;
                    curExch = "";

                    if (instType == "EQUITY")
                    {
                        // Only trades with status C or E are read. GROUP BY collapses identical
                        // rows, and the ordering puts rows of one trade number together with the
                        // highest serial first.
                        securityTable = "ORDERS";
                        strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID  ";
                        strQuery = strQuery + " from " + securityTable + " where ORD_INTERNALREFID=" + InternalOINumber;
                        strQuery = strQuery + " and ORD_TRADE_STATUS in ('C','E')";
                        strQuery = strQuery + " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID";
                        strQuery = strQuery + " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";

                        dtOrd = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                        executionprice = 0;
                        totalExecutedQty_NSE = 0;

                        if (dtOrd != null && dtOrd.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow orderRow in dtOrd.Rows)
                            {
                                curTr_Exch1 = double.Parse(orderRow["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                curExch1 = orderRow["ORD_EXCH_ID"].ToString();
                                // A row counts only when its trade number or exchange differs from
                                // the last counted row. For example, rows (5, NSE, 100 x 10), (5,
                                // NSE, lower serial) and (6, BSE, 102 x 20) give (1000 + 2040) /
                                // 30 = 101.33.
                                if (curTr_Exch != curTr_Exch1 || (curTr_Exch == curTr_Exch1 && curExch != curExch1))
                                {
                                    executionprice += double.Parse(orderRow["ORD_TRADE_PRICE"].ToString()) * double.Parse(orderRow["ORD_TRADE_QTY"].ToString());
                                    totalExecutedQty_NSE += double.Parse(orderRow["ORD_TRADE_QTY"].ToString());

                                    curTr_Exch = curTr_Exch1;
                                    curExch = curExch1;
                                }
                            }
                        }
                        // With no counted quantity, the price stays 0 instead of being divided.
                        if (totalExecutedQty_NSE != 0)
                            executionprice /= totalExecutedQty_NSE;
                    }
                    #region Derivatives
                    else if (instType != "" && instType != "EQUITY")
                    {
                        securityTable = "DRV_ORDERS";
                        // Non-spread derivatives use the ORD_TRD_ price and quantity columns of
                        // DRV_ORDERS. The leg prices and the leg 2 quantity stay 0 and are written
                        // as 0.
                        if (executedMarketType != "SS")
                        {
                            strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID  ";
                            strQuery = strQuery + " from " + securityTable + " where ORD_INTERNALREFID=" + InternalOINumber;
                            strQuery = strQuery + " and ORD_TRD_STATUS in ('C','E')";
                            strQuery = strQuery + " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID";
                            strQuery = strQuery + " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";

                            dtOrd = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);

                            executionprice = 0;
                            totalExecutedQty_NSE = 0;
                            // The sentinel is reset for each query so that the first row of every
                            // pass is counted.
                            curTr_Exch = -1;
                            if (dtOrd != null && dtOrd.Rows.Count > 0)
                            {
                                foreach (System.Data.DataRow orderRow in dtOrd.Rows)
                                {
                                    curTr_Exch1 = double.Parse(orderRow["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                    curExch1 = orderRow["ORD_EXCH_ID"].ToString();
                                    if (curTr_Exch != curTr_Exch1 || (curTr_Exch == curTr_Exch1 && curExch != curExch1))
                                    {
                                        executionprice += double.Parse(orderRow["ORD_TRD_TRADE_PRICE"].ToString()) * double.Parse(orderRow["ORD_TRD_TRADE_QTY"].ToString());
                                        totalExecutedQty_NSE += double.Parse(orderRow["ORD_TRD_TRADE_QTY"].ToString());

                                        curTr_Exch = curTr_Exch1;
                                        curExch = curExch1;
                                    }
                                }

                            }
                            if (totalExecutedQty_NSE != 0)
                                executionprice /= totalExecutedQty_NSE;
                        }
                        else
                        {
                            // Leg 1 of a spread: its quantity goes into totalExecutedQty_NSE,
                            // which is later stored as OIB_TOT_EXEC_QTY.
                            strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID  ";
                            strQuery = strQuery + " from " + securityTable + " where ORD_INTERNALREFID=" + InternalOINumber;
                            strQuery = strQuery + " and ORD_TRD_STATUS in ('C','E') and ORD_LEG_NO = '1' ";
                            strQuery = strQuery + " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID";
                            strQuery = strQuery + " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";

                            dtOrd = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);

                            executionprice1 = 0;
                            totalExecutedQty_NSE = 0;
                            curTr_Exch = -1;
                            if (dtOrd != null && dtOrd.Rows.Count > 0)
                            {
                                foreach (System.Data.DataRow orderRow in dtOrd.Rows)
                                {
                                    curTr_Exch1 = double.Parse(orderRow["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                    curExch1 = orderRow["ORD_EXCH_ID"].ToString();
                                    if (curTr_Exch != curTr_Exch1 || (curTr_Exch == curTr_Exch1 && curExch != curExch1))
                                    {
                                        executionprice1 += double.Parse(orderRow["ORD_TRD_TRADE_PRICE"].ToString()) * double.Parse(orderRow["ORD_TRD_TRADE_QTY"].ToString());
                                        totalExecutedQty_NSE += double.Parse(orderRow["ORD_TRD_TRADE_QTY"].ToString());
                                        curTr_Exch = curTr_Exch1;
                                        curExch = curExch1;
                                    }
                                }
                            }
                            if (totalExecutedQty_NSE != 0)
                                executionprice1 /= totalExecutedQty_NSE;

                            // Leg 2 of a spread is summed into its own quantity and price totals,
                            // which are stored as OIB_TOT_EXEC_QTY1 and OIB_AVG_PRICE2.
                            strQuery = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID  ";
                            strQuery = strQuery + " from " + securityTable + " where ORD_INTERNALREFID=" + InternalOINumber;
                            strQuery = strQuery + " and ORD_TRD_STATUS in ('C','E') and ORD_LEG_NO = '2' ";
                            strQuery = strQuery + " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID";
                            strQuery = strQuery + " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";

                            dtOrd = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                            executionprice2 = 0;
                            totalTradeQty_NSE2 = 0;
                            curTr_Exch = -1;
                            if (dtOrd != null && dtOrd.Rows.Count > 0)
                            {
                                foreach (System.Data.DataRow orderRow in dtOrd.Rows)
                                {
                                    curTr_Exch1 = double.Parse(orderRow["ORD_TRD_EXCH_TRADE_NO"].ToString());
                                    curExch1 = orderRow["ORD_EXCH_ID"].ToString();
                                    if (curTr_Exch != curTr_Exch1 || (curTr_Exch == curTr_Exch1 && curExch != curExch1))
                                    {
                                        executionprice2 += double.Parse(orderRow["ORD_TRD_TRADE_PRICE"].ToString()) * double.Parse(orderRow["ORD_TRD_TRADE_QTY"].ToString());
                                        totalTradeQty_NSE2 += double.Parse(orderRow["ORD_TRD_TRADE_QTY"].ToString());
                                        curTr_Exch = curTr_Exch1;
                                        curExch = curExch1;
                                    }
                                }
                            }
                            if (totalTradeQty_NSE2 != 0)
                                executionprice2 /= totalTradeQty_NSE2;

                            // The spread price is the difference of the leg averages. For example,
                            // leg 1 at 100 and leg 2 at 103 give 3, and a negative result is kept
                            // as is.
                            executionprice = executionprice2 - executionprice1;


                        }
                    }
                    #endregion Derivatives

                    // For status "REPORT" with a VWAP end value present, the value is cleared
                    // first, so OIB_VWAPET is set to an empty string along with the totals.
                    if (internalStatus == "REPORT" && vwapValue !="")
                    {
                        vwapValue = string.Empty;
                        string strSQL = string.Empty;
                        strSQL = "Update ORDER_INSTRUCTION set";
                        // Numbers are put into the SQL with default ToString, so their text
                        // follows the current culture's number format.
                        strSQL = strSQL + " OIB_TOT_EXEC_QTY =" + totalExecutedQty_NSE.ToString();
                        strSQL = strSQL + " ,OIB_TOT_EXEC_QTY1 =" + totalTradeQty_NSE2.ToString();
                        strSQL = strSQL + " ,OIB_AVG_PRICE1 =" + executionprice1.ToString();
                        strSQL = strSQL + " ,OIB_AVG_PRICE2 =" + executionprice2.ToString();
                        strSQL = strSQL + " ,OIB_AVG_PRICE =" + executionprice.ToString();
                        strSQL = strSQL + ",OIB_VWAPET= '" + vwapValue + "'";
                        // The filter is the instruction id alone, so every serial row of the
                        // instruction gets the same totals.
                        strSQL = strSQL + " where OIB_INT_ORDINSTRUCT_ID = " + InternalOINumber;

                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSQL);
                    }

                    else
                    {
                        // In every other case, only the quantities and prices are updated and
                        // OIB_VWAPET is left unchanged.
                        string strSQL = string.Empty;
                        strSQL = "Update ORDER_INSTRUCTION set";
                        strSQL = strSQL + " OIB_TOT_EXEC_QTY =" + totalExecutedQty_NSE.ToString();
                        strSQL = strSQL + " ,OIB_TOT_EXEC_QTY1 =" + totalTradeQty_NSE2.ToString();
                        strSQL = strSQL + " ,OIB_AVG_PRICE1 =" + executionprice1.ToString();
                        strSQL = strSQL + " ,OIB_AVG_PRICE2 =" + executionprice2.ToString();
                        strSQL = strSQL + " ,OIB_AVG_PRICE =" + executionprice.ToString();
                        strSQL = strSQL + " where OIB_INT_ORDINSTRUCT_ID = " + InternalOINumber;

                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSQL);
                    }
                }
            }
            catch (Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "Blotter", "Update_OrderInstruction_from_Orders_OIwise", excp, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Blends today's cumulative volume and average price with base and incremental figures.
        /// The base volume's contribution is removed and the increment is added, each weighted by
        /// its average price.
        /// </summary>
        public Double Get_VWAP(Double baseVol, Double baseATP, Double VolTrdToday, Double AvgTrdPrice, Double incrVol, Double incrATP)
        {
            // Starting from AvgTrdPrice means an exception inside the try also returns today's
            // average price.
            double result = AvgTrdPrice;
            try
            {

                // When today's volume equals the base volume plus the increment, today's average
                // price is returned unchanged.
                if (VolTrdToday == (baseVol + incrVol))
                {
                    result = AvgTrdPrice;
                    return result;
                }

                // For example, base 100 at 10, today 300 at 12 and increment 50 at 11 give (3600 -
                // 1000 + 550) / (300 - 100 + 50) = 3150 / 250 = 12.6. A zero divisor yields
                // infinity or NaN instead of an exception.
                result = ((AvgTrdPrice * VolTrdToday) - (baseATP * baseVol) + (incrATP * incrVol)) / (VolTrdToday - baseVol + incrVol);
            }
            catch(Exception excp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "Get_VWAP", "Get_VWAP", excp, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return result;
        }
        /// <summary>
        /// Builds a string from the security id's characters and returns the SYMBOL that the
        /// contract master holds for it, or an empty string when none is found. No exception
        /// handling is done here.
        /// </summary>
        public String GetSymbol(char[] secId)
        {
            DataTable dtSymbol;
            String symbol = string.Empty;
            Int32 Len;
            String trimsecId = "";
            // The loop runs over the length of this uppercased copy but appends characters taken
            // from secId itself.
            char[] charsecId = clsBALCommon.gobjclsFunction.getString(secId).ToUpper().ToCharArray();

            for (Len = 0; Len < charsecId.Length; Len++)
            {
                if (((secId[Len] >= 'A') || (secId[Len] <= 'Z')))
                    trimsecId = trimsecId + secId[Len].ToString();
                else if (((secId[Len] >= '0') || (secId[Len] <= '9')))
                    trimsecId = trimsecId + secId[Len].ToString();
                else if (((secId[Len] == '-') || (secId[Len] == '&') || (secId[Len] == '/')))
                    trimsecId = trimsecId + secId[Len].ToString();
            }
            charsecId = trimsecId.ToCharArray();

            // Single quotes in the id are doubled before it is put inside the SQL literal.
            String Command = "select SYMBOL from SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID = '" + trimsecId.Replace("'", "''") + "'";
            dtSymbol = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(Command);
            // A null result or no matching row leaves the symbol as an empty string.
            if (dtSymbol != null && dtSymbol.Rows.Count > 0)
            {
                symbol = dtSymbol.Rows[0]["SYMBOL"].ToString();
            }
            return symbol;
        }
    }
}
