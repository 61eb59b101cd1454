using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Mutual fund and offer-to-buy books (the shared tables of clsVariables that the book
    /// screens bind to), their code texts, and the remaining start-up and file helpers.
    /// </summary>
    public partial class clsFunctions
    {
        #region "Book tables"
        /// <summary>
        /// Appends every record of a query reply (its array of sub records, or its one record held
        /// as a structure beside the header) to a book table, one column per record field, char
        /// fields as trimmed text.
        /// </summary>
        private void AppendRecords(DataTable pdtBook, object pobjResponse, string[] parrColumns = null)
        {
            foreach (string strColumn in (parrColumns ?? new string[0]).Where(c => !pdtBook.Columns.Contains(c)))
            {
                pdtBook.Columns.Add(strColumn);
            }
            foreach (FieldInfo field in pobjResponse.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Array arrRecords = field.GetValue(pobjResponse) as Array;
                if (field.FieldType.IsValueType && !field.FieldType.IsPrimitive && !field.FieldType.IsEnum && field.FieldType != typeof(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER))
                {
                    arrRecords = Array.CreateInstance(field.FieldType, 1);
                    arrRecords.SetValue(field.GetValue(pobjResponse), 0);
                }
                if (arrRecords == null || arrRecords.GetType().GetElementType() == typeof(char) || arrRecords.GetType().GetElementType().IsPrimitive)
                {
                    continue;
                }
                int intCount = RecordCount(pobjResponse, arrRecords.Length);
                for (int intRecord = 0; intRecord < intCount; intRecord++)
                {
                    object objRecord = arrRecords.GetValue(intRecord);
                    FieldInfo[] arrFields = objRecord.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
                    foreach (FieldInfo recordField in arrFields.Where(f => parrColumns == null && !pdtBook.Columns.Contains(f.Name)))
                    {
                        pdtBook.Columns.Add(recordField.Name);
                    }
                    DataRow drBook = pdtBook.NewRow();
                    foreach (FieldInfo recordField in arrFields.Where(f => pdtBook.Columns.Contains(f.Name)))
                    {
                        object objValue = recordField.GetValue(objRecord);
                        drBook[recordField.Name] = objValue is char[] ? getString((char[])objValue).Trim() : Convert.ToString(objValue, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (parrColumns == marrMfOrderBook)
                    {
                        MfOrderBookTexts(drBook);
                    }
                    if (parrColumns == marrOfferBook)
                    {
                        OfferBookTexts(drBook);
                    }
                    if (parrColumns == marrSipSwpBook)
                    {
                        drBook["ExcgId"] = getString(((RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER)pobjResponse.GetType().GetField("IntRespHeader").GetValue(pobjResponse)).ExcgId).Trim();
                        SipSwpBookTexts(drBook);
                    }
                    pdtBook.Rows.Add(drBook);
                }
            }
        }

        /// <summary>
        /// The number of filled records a reply announces (NoOfRecs/TotRecords), capped by its
        /// array.
        /// </summary>
        private static int RecordCount(object pobjResponse, int pintArrayLength)
        {
            foreach (string strName in new[] { "NoOfRecs", "NoOfRecords", "NumOfRecords", "TotRecords" })
            {
                FieldInfo field = pobjResponse.GetType().GetField(strName);
                if (field != null)
                {
                    int intCount = Convert.ToInt32(field.GetValue(pobjResponse));
                    return Math.Max(0, Math.Min(intCount, pintArrayLength));
                }
            }
            return pintArrayLength;
        }

        /// <summary>
        /// The SIP/SWP book's columns for the exchange's SIP/SWP registrations (frmSIPSWPbook and the SIP entry it modifies
        /// from read its grid by position: request date 0, order reference 1, originator 3, SIP/SWP type 4, fund house 5,
        /// scheme 7 and its name 8, amount 9, units 10, frequency 11 and interval 12, valid period 13, start date 14, status 17,
        /// folio 18, holders 19 and 20, settlement 21, exchange 23, facilitator 24, mode 26, remark 27, mandate 29, transaction
        /// type 30, UCC 31): the reply record's fields, and the exchange its reply's header names (the record has none; its
        /// settlement type is the AccType code).
        /// </summary>
        private static readonly string[] marrSipSwpBook = { "RequestDate", "OrdReference", "ClientId", "Source", "SipSwpInd", "AmcId", "AMCName", "SchemeId",
            "SchemeName", "Amount", "Qty", "FrequencyType", "FreqInertval", "ValidPeriod", "StartDate", "NextDate", "FromDate", "Status", "Folio", "Holder1", "Holder2",
            "Settlementtype", "SIPType", "ExcgId", "FacilitatorCode", "SIPOrdRef", "OffOnMkt", "Remark", "RejectionReason", "SipMandateID", "TxnType", "UCC", "AccType",
            "Reserved", "EntityId", "Src", "MandateType" };

        /// <summary>
        /// The STP book's columns (frmSTPOrderBook reads its grid by position: exchange 0, order number 1, source 3, transaction
        /// type 4, scheme 5, client 7, account 8, folio 9, KYC 10, NAV 11, serial 14, purchase type 16, amount 18, units 19,
        /// remarks 23, settlement 26, status 27, target scheme 35, fund house 36, the STP's order number 38, target fund house 40,
        /// facilitator 43): the switch/STP query reply record's fields.
        /// </summary>
        private static readonly string[] marrStpBook = { "ExcgId", "OrderNum", "EntityId", "Source", "TransType", "SchemeId", "SchemeName", "ClientId", "Acccode",
            "Folio", "Kyc", "LastNAV", "NAVDate", "ExchOrderNum", "SerialNum", "PurchRedeem", "PurchaseType", "SessionType", "Amount", "Qty", "DpTxnMode", "DPId",
            "DPAccCode", "Remarks", "OrigAmount", "OrderDateTime", "Settlementtype", "status", "RejectionReason", "Holder1", "Holder2", "TransIndicator", "SipRefId",
            "channel", "Transcode", "ToSchemeId", "AmcId", "ToSchemeName", "SipOrderNum", "ToExchOrderNum", "ToAmcId", "ToLastNAV", "OrigQty", "FacilitatorCode",
            "ToOrderNum" };

        /// <summary>
        /// The SIP/SWP book's texts for the record's codes as the SIP/SWP query names them: the type (I SIP, W SWP, X XSIP,
        /// T STP), the status (A Active, D Cancelled, X Closed, O Confirmation Pending, R Rejected, E Transit, U UnderProcess),
        /// the frequency as the SIP entry lists it (MONTHLY, QUARTERLY ...: its periods follow that name) and the transaction
        /// type (P PHYSICAL, D DEMAT); the settlement type's name for the record's AccType, the code the book's query sends its
        /// settlement filter as (0, a resident client's, shows empty as in the order books).
        /// </summary>
        private void SipSwpBookTexts(DataRow pdrBook)
        {
            string strCode = pdrBook["SipSwpInd"].ToString();
            pdrBook["SipSwpInd"] = strCode == "I" ? "SIP" : strCode == "W" ? "SWP" : strCode == "X" ? "XSIP" : strCode == "T" ? "STP" : strCode;
            strCode = pdrBook["Status"].ToString();
            pdrBook["Status"] = strCode == "A" ? "Active" : strCode == "D" ? "Cancelled" : strCode == "X" ? "Closed" : strCode == "O" ? "Confirmation Pending"
                : strCode == "R" ? "Rejected" : strCode == "E" ? "Transit" : strCode == "U" ? "UnderProcess" : strCode;
            strCode = pdrBook["FrequencyType"].ToString();
            pdrBook["FrequencyType"] = strCode == clsConstantsEnums.MONTHS_IND ? clsConstantsEnums.CONST_MONTHS : strCode == clsConstantsEnums.QUARTERS_IND ? clsConstantsEnums.CONST_QUARTERS
                : strCode == clsConstantsEnums.HALFYEAR_IND ? clsConstantsEnums.CONST_HALFYEAR : strCode == clsConstantsEnums.YEAR_IND ? clsConstantsEnums.CONST_YEARS
                : strCode == clsConstantsEnums.WEEK_IND ? clsConstantsEnums.CONST_WEEKS : strCode == clsConstantsEnums.FORTNIGHTLY_IND ? clsConstantsEnums.CONST_FORTNIGHTLY
                : strCode == clsConstantsEnums.DAYS_IND ? clsConstantsEnums.CONST_DAYS : strCode;
            strCode = pdrBook["TxnType"].ToString();
            pdrBook["TxnType"] = strCode == "P" ? "PHYSICAL" : strCode == "D" ? "DEMAT" : strCode;
            pdrBook["Settlementtype"] = fillSettlementtype((short)ConvertToInt(pdrBook["AccType"]));
        }

        /// <summary>
        /// The MF order book's columns (frmPendingOrdersMF reads its purchase and redeem grids by
        /// position: scheme 5, client 7, NAV 11, order number 13, amount 18, units 19, status 27,
        /// SIP reference 32, UCC 45): the order query reply record's fields; Exchange repeats ExcgId.
        /// </summary>
        private static readonly string[] marrMfOrderBook = { "ExcgId", "Source", "Exchange", "AmcId", "EntityId", "SchemeId", "SchemeName", "ClientId", "Acccode", "Folio",
            "Kyc", "LastNAV", "NAVDate", "OrderNum", "SerialNum", "PurchRedeem", "PurchaseType", "TransType", "Amount", "Qty", "DpTxnMode", "DPId", "DPAccCode", "Remarks",
            "ExchOrderNum", "OrderDateTime", "Settlementtype", "status", "RejectionReason", "Holder1", "Holder2", "TransIndicator", "SipRefId", "channel", "sSecondHolderType",
            "sThirdHolderType", "sFirstNominee", "sFirstNomineeRelation", "iFirstHoldPer", "sSecondNominee", "sSecondNomineeRelation", "iSecondHoldPer", "sThirdNominee",
            "FacilitatorCode", "TxnType", "UCC" };

        /// <summary>
        /// The book's texts for the record's codes, as the book's decode functions and status
        /// checks read them back.
        /// </summary>
        private void MfOrderBookTexts(DataRow pdrBook)
        {
            pdrBook["Exchange"] = pdrBook["ExcgId"];
            string strCode = pdrBook["PurchRedeem"].ToString();
            pdrBook["PurchRedeem"] = strCode == "P" ? "PURCHASE" : strCode == "R" ? "REDEEM" : strCode == "S" ? "SWITCH" : strCode == "W" ? "SWP" : strCode;
            strCode = pdrBook["PurchaseType"].ToString();
            pdrBook["PurchaseType"] = strCode == "A" ? "ADDITIONAL" : strCode == "F" ? "FRESH" : strCode;
            strCode = pdrBook["DpTxnMode"].ToString();
            pdrBook["DpTxnMode"] = strCode == "P" ? "PHYSICAL" : strCode == "C" ? "CDSL" : strCode == "N" ? "NSDL" : strCode;
            pdrBook["Settlementtype"] = fillSettlementtype((short)ConvertToInt(pdrBook["Settlementtype"]));
            strCode = pdrBook["status"].ToString();
            pdrBook["status"] = strCode == clsConstantsEnums.CONFIRM_IND ? clsConstantsEnums.CONST_CONFIRMED : strCode == clsConstantsEnums.CANCEL_IND ? clsConstantsEnums.CONST_CANCELLED
                : strCode == clsConstantsEnums.TRANSIT_IND ? clsConstantsEnums.CONST_TRANSIT : strCode == clsConstantsEnums.REJECT_IND ? clsConstantsEnums.CONST_REJECTED : strCode;
        }

        /// <summary>
        /// The offer-to-buy book's columns (frmOfferToBuyOrderBook reads its grid by position: internal order number 1,
        /// serial 2, exchange order number 3, offer type 4, company 6, quantity 8, price 9, amount 10, DP id 11, DP account
        /// 12, settlement 16, status 18, facilitator 20, remarks 24, symbol 25, pay-in 26): the book reply record's fields
        /// and the company of the offer master; the other fields follow.
        /// </summary>
        private static readonly string[] marrOfferBook = { "OrderDateTime", "InternalOrderNum", "SerialNum", "ExchOrderNum", "OfferType", "ApplicationNum",
            "CompanyName", "Client_Id", "OfferedQty", "OfferedPrice", "ApplnAmt", "DP_Id", "DpAccNo", "ExchId", "BuyOrSell", "ProductID", "Settlementtype",
            "DPOrderNo", "Status", "Transcode", "FacilitatorCode", "PayinQty", "PayinAmt", "RejectionReason", "Remarks", "Symbol", "PayIn", "EntityId", "Acccode",
            "Source_Flg", "SessionType", "AllotmentDate", "AllotmentQty", "AllotmentPrice", "c_aPan_No", "c_aDateOfBirth", "UserClientId", "DPName", "Reserved" };

        /// <summary>
        /// The book's texts for the record's codes: the offer type's name (which the book turns back with GetOfferType), the
        /// offer's company, and the status as the query names it (C Ordered, or Modified after a modification, Y Confirmed,
        /// D Cancelled, R Rejected, U UnderProcess).
        /// </summary>
        private void OfferBookTexts(DataRow pdrBook)
        {
            pdrBook["OfferType"] = decodeOfferType(pdrBook["OfferType"].ToString());
            DataTable dtOffer = MasterQuery("OfbCompany", "select OSM_COMPANY_NAME from OFB_SECURITY_MASTER where OSM_SYMBOL = @symbol", pdrBook["Symbol"].ToString());
            pdrBook["CompanyName"] = dtOffer != null && dtOffer.Rows.Count > 0 ? dtOffer.Rows[0]["OSM_COMPANY_NAME"].ToString().Trim() : string.Empty;
            string strCode = pdrBook["Status"].ToString();
            pdrBook["Status"] = strCode == "C" ? (pdrBook["Transcode"].ToString() == "3" ? "Modified" : "Ordered") : strCode == "Y" ? "Confirmed" : strCode == "D" ? "Cancelled"
                : strCode == "R" ? "Rejected" : strCode == "U" ? "UnderProcess" : strCode;
        }

        public void settablePurchase() { clsVariables.tablePurchase = new DataTable("Purchase"); }
        public void settableRedeem() { clsVariables.tableRedeem = new DataTable("Redeem"); }
        public void settableActivityBook() { clsVariables.tableActivityBook = new DataTable("ActivityBook"); }
        public void settableExchangeSwitch() { clsVariables.tableExchangeSwitch = new DataTable("ExchangeSwitch"); }
        public void settableSwitchActivityBook() { clsVariables.tableSwitchActivityBook = new DataTable("SwitchActivityBook"); }
        public void setTableSearchBSE() { clsVariables.tblSearchBSE = new DataTable("SearchBSE"); }
        public void setTableSearchNSE() { clsVariables.tblSearchNSE = new DataTable("SearchNSE"); }
        public void setTableSearchDTBN() { clsVariables.tblSearchDTBN = new DataTable("SearchDTBN"); }
        public void setTableFolioDetails()
        {
            // The folio reply's fields, then the nominees, relations, shares and holder type the MF windows read at 5 to 14.
            clsVariables.tblFolioDetails = new DataTable("FolioDetails");
            foreach (string strName in new[] { "FolioId", "Holder2", "Holder3", "Settlementtype", "AdditionalPurcFlag", "NomineeName1", "NomineeName2", "NomineeName3",
                "NomineeRelation1", "NomineeRelation2", "NomineeRelation3", "NomineePercent1", "NomineePercent2", "NomineePercent3", "HolderType" })
                clsVariables.tblFolioDetails.Columns.Add(strName);
        }
        public void setTableFolioForRedeemSWP() { clsVariables.tblFolioForRedeemSWPDetails = new DataTable("FolioForRedeemSWP"); }
        public void setTableSIPSWPbook() { clsVariables.tblSIPSWPbook = new DataTable("SIPSWPbook"); }
        public void setTableSIPSWPViewDetails() { clsVariables.tblSIPSWPViewDetails = OrderTrailTable("SIPSWPViewDetails"); }
        public void setTableMFSIPSWPViewDetails() { clsVariables.tblMFSIPSWPViewDetails = OrderTrailTable("MFSIPSWPViewDetails"); }
        public void setTableMFSTPOrderBook() { clsVariables.tblMFESTPOrderBook = new DataTable("MFSTPOrderBook"); }
        public void setTableMFSTPViewDetails() { clsVariables.tblMFSTPViewDetails = OrderTrailTable("MFSTPViewDetails"); }

        /// <summary>
        /// An order trail's table (the SIP/SWP and STP books' View Details): the columns their parsers add a trail line's
        /// fields to, in that order.
        /// </summary>
        private static DataTable OrderTrailTable(string pstrName)
        {
            DataTable dtTrail = new DataTable(pstrName);
            foreach (string strName in new[] { "OrderNo", "Date", "StartDate", "Type", "Frequency", "Amount", "Units", "UserType", "Status", "Remarks" })
                dtTrail.Columns.Add(strName);
            return dtTrail;
        }
        public void setTableOfferViewDetails() { clsVariables.tableOfferActivityBook = new DataTable("OfferViewDetails"); }
        public void setTableOfferbook() { clsVariables.tableOfferRecords = new DataTable("Offerbook"); }

        public void filltablePurchase(object pobjResponse) { AppendRecords(clsVariables.tablePurchase, pobjResponse, marrMfOrderBook); }
        public void filltableRedeem(object pobjResponse) { AppendRecords(clsVariables.tableRedeem, pobjResponse, marrMfOrderBook); }
        public void fillTableActivityLog(object pobjResponse) { AppendRecords(clsVariables.tableActivityBook, pobjResponse); }
        public void filltableExchangeSwitch(object pobjResponse) { AppendRecords(clsVariables.tableExchangeSwitch, pobjResponse); }
        public void fillTableSwitchActivityLog(object pobjResponse) { AppendRecords(clsVariables.tableSwitchActivityBook, pobjResponse); }
        public void filltableExchangeSTP(object pobjResponse) { AppendRecords(clsVariables.tableExchangeSTP, pobjResponse, marrStpBook); }
        public void fillTableSIPSWPbook(object pobjResponse) { AppendRecords(clsVariables.tblSIPSWPbook, pobjResponse); }
        public void fillTableMFSIPSWPbook(object pobjResponse) { AppendRecords(clsVariables.tblSIPSWPbook, pobjResponse, marrSipSwpBook); }
        public void fillTableViewDetails(object pobjResponse) { AppendRecords(clsVariables.tblSIPSWPViewDetails, pobjResponse); }
        public void fillTableOfferbook(object pobjResponse) { AppendRecords(clsVariables.tableOfferRecords, pobjResponse, marrOfferBook); }
        public void fillTableOfferActivitybook(object pobjResponse) { AppendRecords(clsVariables.tableOfferActivityBook, pobjResponse); }

        private DataTable MasterQuery(string pstrName, string pstrSql, params object[] pobjValues)
        {
            return ExecuteReaderMasters(pstrName, pstrSql, ref pobjValues);
        }

        public DataTable PopulatetblSearchBSE() { return MasterQuery("tblSearchBSE", "select * from MF_SCHEME_MASTER where MSM_EXCH_ID = @exch ", "BSE"); }
        public DataTable PopulatetblSearchNSE() { return MasterQuery("tblSearchNSE", "select * from MF_SCHEME_MASTER where MSM_EXCH_ID = @exch ", "NSE"); }
        public DataTable PopulatetblSearchDTBN() { return MasterQuery("tblSearchDTBN", "select * from MF_SCHEME_MASTER where MSM_EXCH_ID = @exch ", "MFD"); }
        public DataTable PopulatetblSearchBSEAmc() { return MasterQuery("tblSearchBSEAmc", "select distinct MSM_AMC_ID as AMC_ID, MSM_AMC_NAME as AMC_Name from MF_SCHEME_MASTER where MSM_EXCH_ID = @exch ", "BSE"); }
        public DataTable PopulatetblSearchNSEAmc() { return MasterQuery("tblSearchNSEAmc", "select distinct MSM_AMC_ID as AMC_ID, MSM_AMC_NAME as AMC_Name from MF_SCHEME_MASTER where MSM_EXCH_ID = @exch ", "NSE"); }
        public DataTable PopulatetblSearchDTBNAmc() { return MasterQuery("tblSearchDTBNAmc", "select distinct MSM_AMC_ID as AMC_ID, MSM_AMC_NAME as AMC_Name from MF_SCHEME_MASTER where MSM_EXCH_ID = @exch ", "MFD"); }
        public DataTable PopulatetblAmcName() { return ExecuteReaderMasters("select distinct MSM_AMC_NAME as AMC_Name, MSM_AMC_ID as AMC_ID from MF_SCHEME_MASTER"); }
        public DataTable PopulatetblNseExchSeriesOpTime() { return MasterQuery("tblNseExchSeriesOpTime", "select M.MSM_SCHEME_ID, S.MEST_START_TIME, S.MEST_END_TIME from MF_EXCH_SERIES_OPERATION_TIME S, MF_SCHEME_MASTER M where S.MEST_SERIES = M.MSM_SETTLEMENT_TYPE and S.MEST_EXCH_ID = @exch ", "NSE"); }
        public DataTable PopulatetblBseExchSeriesOpTime() { return MasterQuery("tblBseExchSeriesOpTime", "select M.MSM_SCHEME_ID, S.MEST_START_TIME, S.MEST_END_TIME from MF_EXCH_SERIES_OPERATION_TIME S, MF_SCHEME_MASTER M where S.MEST_SERIES = M.MSM_SETTLEMENT_TYPE and S.MEST_EXCH_ID = @exch ", "BSE"); }
        public DataTable PopulatetblOfbSecurityMaster() { return ExecuteReaderMasters("select * from OFB_SECURITY_MASTER"); }

        /// <summary>
        /// The client's folios that can be redeemed or withdrawn from (MF holdings with units).
        /// </summary>
        public void PopulatetableFolioforRedeemSWP()
        {
            clsVariables.tblFolioForRedeemSWPDetails = MasterQuery("FolioForRedeemSWP", "select * from MF_HOLDINGS where MH_CLIENT_ID = @client and MH_UNITS > 0 ", clsVariables.gstrClientId);
        }

        /// <summary>
        /// Refreshes the cached scheme tables after a mutual fund master was loaded.
        /// </summary>
        public void UpdateMFTempTables()
        {
            clsVariables.tblSearchBSE = PopulatetblSearchBSE();
            clsVariables.tblSearchNSE = PopulatetblSearchNSE();
            clsVariables.tblSearchDTBN = PopulatetblSearchDTBN();
            clsVariables.tblOnlyAMCName = PopulatetblAmcName();
        }

        public string GetAMCID(string pstrAmcName)
        {
            DataTable dtAmc = MasterQuery("GetAMCID", "select MSM_AMC_ID from MF_SCHEME_MASTER where MSM_AMC_NAME = @amc ", pstrAmcName);
            return dtAmc.Rows.Count > 0 ? dtAmc.Rows[0][0].ToString().Trim() : string.Empty;
        }

        public DataTable SetAmcIdFromAmcName(string pstrExch = "")
        {
            return string.IsNullOrEmpty(pstrExch) ? PopulatetblAmcName()
                : MasterQuery("SetAmcIdFromAmcName", "select distinct MSM_AMC_ID as AMC_ID, MSM_AMC_NAME as AMC_Name from MF_SCHEME_MASTER where MSM_EXCH_ID = @exch ", pstrExch);
        }

        /// <summary>
        /// The reasons a SIP may be cancelled (ATTRIBUTE_MASTER type SIP_CANCEL_REASON).
        /// </summary>
        public DataTable SetReasonForCancellation()
        {
            return MasterQuery("SetReasonForCancellation", "select AM_ATTRIBUTE_NO, AM_ATTRIBUTE_DESC from ATTRIBUTE_MASTER where AM_ATTRIBUTE_TYPE = @type ", "SIP_CANCEL_REASON");
        }

        public bool SchemeValidation(string pstrScheme, string pstrExch)
        {
            return MasterQuery("SchemeValidation", "select 1 from MF_SCHEME_MASTER where MSM_SCHEME_ID = @scheme and MSM_EXCH_ID = @exch ", pstrScheme, pstrExch).Rows.Count > 0;
        }
        #endregion

        #region "Code texts"
        public char decodePurchaseType(string pstrText) { return (pstrText ?? string.Empty).Trim().StartsWith("ADD", StringComparison.OrdinalIgnoreCase) ? 'A' : 'F'; }
        public char decodePurchRedeem(string pstrText) { string strText = (pstrText ?? " ").Trim().ToUpperInvariant(); return strText.Length == 0 ? ' ' : strText.StartsWith("SWITCH") ? 'S' : strText.StartsWith("SWP") || strText.StartsWith("WITH") ? 'W' : strText[0]; }
        public string decodeTransType(string pstrText) { return (pstrText ?? string.Empty).Trim().ToUpperInvariant().StartsWith("NEW") ? "NEW" : (pstrText ?? string.Empty).Trim().ToUpperInvariant(); }
        public char decodeDpTxnType(string pstrText) { string strText = (pstrText ?? string.Empty).Trim().ToUpperInvariant(); return strText.StartsWith("PHY") ? 'P' : strText.StartsWith("CDSL") ? 'C' : strText.StartsWith("NSDL") ? 'N' : 'D'; }
        public string decodeOrderStatus(char pchrStatus) { return OrderStatusText(pchrStatus); }
        public string decodeOrderTrailStatus(char pchrStatus) { return OrderStatusText(pchrStatus); }

        private static string OrderStatusText(char pchrStatus)
        {
            switch (char.ToUpperInvariant(pchrStatus))
            {
                case 'C': return clsConstantsEnums.gstrConstPending;
                case 'T': return clsConstantsEnums.gstrConstExecuted;
                case 'E': return clsConstantsEnums.gstrConstTransit;
                case 'D': return clsConstantsEnums.gstrConstCancelled;
                case 'R': return clsConstantsEnums.gstrConstReturned;
                case 'W': return clsConstantsEnums.gstrConstExpired;
                case 'A': return clsConstantsEnums.gstrConstOrderStatusAll;
                default: return pchrStatus.ToString();
            }
        }

        /// <summary>
        /// The status text a book query shows for its status flag (a transit request shows as
        /// transit whatever its flag).
        /// </summary>
        public string fillstatus(char pchrStatus, short pshtTransCode, string pstrSource)
        {
            return pshtTransCode == (short)clsBALCommon.Orders.TRANS ? clsConstantsEnums.gstrConstTransit : OrderStatusText(pchrStatus);
        }

        public char getStatusFlag(string pstrStatus)
        {
            string strStatus = (pstrStatus ?? string.Empty).Trim();
            foreach (char chrFlag in "CTEDRWA")
            {
                if (OrderStatusText(chrFlag).Equals(strStatus, StringComparison.OrdinalIgnoreCase))
                {
                    return chrFlag;
                }
            }
            return 'A';
        }

        public string decodeOfferType(string pstrCode) { string strCode = (pstrCode ?? string.Empty).Trim().ToUpperInvariant(); return strCode == clsConstantsEnums.gstrBuyBack_IND ? clsConstantsEnums.gstrBuyBack1 : strCode == clsConstantsEnums.gstrTakeOver_IND ? clsConstantsEnums.gstrTakeOver : strCode == clsConstantsEnums.gstrDelist_IND ? clsConstantsEnums.gstrDelist : strCode; }
        public string GetOfferType(string pstrText) { string strText = (pstrText ?? string.Empty).Trim(); return strText == clsConstantsEnums.gstrBuyBack1 ? clsConstantsEnums.gstrBuyBack_IND : strText == clsConstantsEnums.gstrTakeOver ? clsConstantsEnums.gstrTakeOver_IND : strText == clsConstantsEnums.gstrDelist ? clsConstantsEnums.gstrDelist_IND : strText; }
        public string getIssueType(string pstrCode) { string strCode = (pstrCode ?? string.Empty).Trim().ToUpperInvariant(); return strCode == "T" ? "TENDER OFFER" : strCode == "O" ? "OPEN MARKET" : strCode; }
        public string getOfferStatus(string pstrCode) { string strCode = (pstrCode ?? string.Empty).Trim().ToUpperInvariant(); return strCode == "E" ? "Enabled" : strCode; }
        public string DecodeTrailDesc(string pstrCode) { string strCode = (pstrCode ?? string.Empty).Trim().ToUpperInvariant(); return strCode == "P" ? "POINTS" : strCode == "%" || strCode == "R" ? "PERCENT" : strCode; }
        #endregion

        #region "Start-up and files"
        /// <summary>
        /// Loads the download list of the AppConfig FTP nodes (clsLogin.dictToFileTableFTP: file
        /// name to table) used by the background FTP worker.
        /// </summary>
        public void PopulateFileList()
        {
            XmlDocument xmlConfig = new XmlDocument();
            xmlConfig.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
            clsBALCommon.gobjclsLogin.dictToFileTableFTP.Clear();
            foreach (XmlNode xmlFile in xmlConfig.SelectNodes("//AppConfig/FTP/File"))
            {
                if (xmlFile.Attributes["LocalName"] != null && xmlFile.Attributes["Table"] != null)
                {
                    clsBALCommon.gobjclsLogin.dictToFileTableFTP[xmlFile.Attributes["LocalName"].Value] = xmlFile.Attributes["Table"].Value;
                }
            }
        }

        /// <summary>
        /// Loads the cached masters after the login data is in place, and the per-instrument
        /// lookups of INSTRUMENT_MASTER's instruments: the segment letter (E equity, D
        /// derivatives, F currency, G commodities, by INS_SEGMENT) and its orders table (ORDERS,
        /// DRV_ORDERS, CDX_ORDERS, CMD_ORDERS), whether each is an equity,
        /// future, option, index or stock derivative, or currency (by its name, as FUTIDX,
        /// OPTSTK, FUTCUR), and the numbered lists of future, option, equity and all instruments.
        /// </summary>
        public void InitializeParameters()
        {
            clsVariables.gdtAttributeMst = clsBALCommon.GetTable("ATTRIBUTE_MASTER");
            Refresh_Bank_Name_Collection();
            Refresh_DP_Name_Collection();
            clsVariables v = clsBALCommon.gobjclsVariable;
            foreach (DataRow drInstrument in ExecuteReaderMasters("select distinct INS_INSTRUMENT_ID, INS_SEGMENT from INSTRUMENT_MASTER").Rows)
            {
                string strId = drInstrument[0].ToString().Trim().ToUpperInvariant(), strSegment = drInstrument[1].ToString().Trim().ToUpperInvariant();
                if (strId.Length == 0 || v.coll_ALL_INSTRUMENTS.ContainsValue(strId))
                {
                    continue;
                }
                v.GetSegment[strId] = strSegment == "EQUITY" ? "E" : strSegment == "DERIVATIVE" ? "D" : strSegment.EndsWith("CDX") ? "F" : "G";
                v.GetOrdersTable[strId] = v.GetSegment[strId] == "E" ? "ORDERS" : v.GetSegment[strId] == "D" ? "DRV_ORDERS" : v.GetSegment[strId] == "F" ? "CDX_ORDERS" : "CMD_ORDERS";
                v.coll_EQUITIES[strId] = v.GetSegment[strId] == "E";
                v.coll_CDX[strId] = v.GetSegment[strId] == "F";
                v.coll_FUTURES[strId] = strId.StartsWith("FUT");
                v.coll_OPTIONS[strId] = strId.StartsWith("OPT");
                v.coll_INDEXES[strId] = strId.EndsWith("IDX");
                v.coll_STOCKS[strId] = strId.EndsWith("STK");
                v.coll_ALL_INSTRUMENTS[v.coll_ALL_INSTRUMENTS.Count] = strId;
                System.Collections.Generic.Dictionary<int, string> dictKind = v.coll_FUTURES[strId] ? v.coll_FUTURE_INSTRUMENTS : v.coll_OPTIONS[strId] ? v.coll_OPTION_INSTRUMENTS : v.coll_EQUITIES[strId] ? v.coll_EQUITY_INSTRUMENTS : null;
                if (dictKind != null)
                {
                    dictKind[dictKind.Count] = strId;
                }
            }
        }

        /// <summary>
        /// The server settings of a login channel from the AppConfig LoginChannel nodes.
        /// </summary>
        public void GetInitializeParameters(clsConstantsEnums.EnumLoginChannel pChannel)
        {
            clsBALCommon.gobjclsVariable.LoginChannel = pChannel;
        }

        public void SetFTPParameters(string pstrConnectedORS)
        {
            clsBALCommon.gobjclsLogin.FTP_Alllowed = !string.IsNullOrEmpty(pstrConnectedORS) && clsBALCommon.gobjclsLogin.FTPAllowed;
        }

        /// <summary>
        /// Sets the equity, derivative and currency trade modification flags from the counts of
        /// their order rows that carry a trade serial number, so the net position reads the
        /// matching views.
        /// </summary>
        public void SetTradeModflag()
        {
            clsVariables.gbEQModDone = Convert.ToInt32(clsBALCommon.gobjclsLogin.getSetTradeModflagEqty()) > 0;
            clsVariables.gbDRVModDone = Convert.ToInt32(clsBALCommon.gobjclsLogin.getSetTradeModflagDrv()) > 0;
            clsVariables.gbCDXModDone = Convert.ToInt32(clsBALCommon.gobjclsLogin.getSetTradeModflagCdx()) > 0;
        }

        /// <summary>
        /// Writes an offline order table to a CSV file in the application directory (all rows, or
        /// those of one order instruction).
        /// </summary>
        public void CreateCSV(string pstrTableName, double pdblOINumber = 0)
        {
            DataTable dtRows = pdblOINumber == 0 ? ExecuteReader("select * from " + pstrTableName)
                : MasterQuery("CreateCSV" + pstrTableName, "select * from " + pstrTableName + " where OIB_INT_ORDINSTRUCT_ID = @oi ", pdblOINumber);
            StringBuilder sbCsv = new StringBuilder();
            sbCsv.AppendLine(string.Join(",", dtRows.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            foreach (DataRow drRow in dtRows.Rows)
            {
                sbCsv.AppendLine(string.Join(",", drRow.ItemArray.Select(v => "\"" + Convert.ToString(v).Replace("\"", "\"\"") + "\"")));
            }
            File.WriteAllText(Path.Combine(clsBALCommon.gobjclsVariable.ApplicationDirectory ?? string.Empty, pstrTableName + ".csv"), sbCsv.ToString());
        }

        /// <summary>
        /// The cell texts of a market watch sheet, one column per grid column.
        /// </summary>
        public DataTable GetDataTableFromMktWatch(FarPoint.Win.Spread.SheetView pobjSheet)
        {
            DataTable dtData = new DataTable();
            for (int intCol = 0; intCol < pobjSheet.ColumnCount; intCol++)
            {
                dtData.Columns.Add("C" + intCol);
            }
            for (int intRow = 0; intRow < pobjSheet.RowCount; intRow++)
            {
                dtData.Rows.Add(Enumerable.Range(0, pobjSheet.ColumnCount).Select(c => (object)pobjSheet.Cells[intRow, c].Text).ToArray());
            }
            return dtData;
        }

        /// <summary>
        /// Writes the data of an export as a tab-separated sheet (title lines first).
        /// </summary>
        public bool ExportToExcel(ExcelExportInfo pobjInfo, string pstrFileName)
        {
            try
            {
                StringBuilder sbSheet = new StringBuilder();
                sbSheet.AppendLine(pobjInfo.Title);
                sbSheet.AppendLine(pobjInfo.SubTitle);
                if (pobjInfo.dtData != null)
                {
                    sbSheet.AppendLine(string.Join("\t", pobjInfo.dtData.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                    foreach (DataRow drRow in pobjInfo.dtData.Rows)
                    {
                        sbSheet.AppendLine(string.Join("\t", drRow.ItemArray.Select(v => Convert.ToString(v))));
                    }
                }
                File.WriteAllText(pstrFileName, sbSheet.ToString());
                return true;
            }
            catch (Exception ex)
            {
                LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFunctions:ExportToExcel", pstrFileName, ex);
                return false;
            }
        }

        /// <summary>
        /// Saves every sheet of a spread as an Excel workbook, each under its name with its column labels.
        /// </summary>
        public static void ExportData(FarPoint.Win.Spread.FpSpread pobjSpread, string pstrFileName)
        {
            pobjSpread.SaveExcel(pstrFileName, FarPoint.Win.Spread.IncludeHeaders.BothCustomOnly);
        }

        /// <summary>
        /// Opens the help file of the application directory.
        /// </summary>
        public void OpenHelpMenu()
        {
            string strHelp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.chm");
            if (File.Exists(strHelp))
            {
                Process.Start(strHelp);
            }
            else
            {
                MessageBoxShow("Help file not found.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Starts the voice response (IVRS) black box program beside the application.
        /// </summary>
        public void start_BlackBox()
        {
            string strBlackBox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IVRS_BB.exe");
            if (File.Exists(strBlackBox) && Process.GetProcessesByName("IVRS_BB").Length == 0)
            {
                Process.Start(strBlackBox);
            }
        }

        public void terminate_BlackBox()
        {
            foreach (Process process in Process.GetProcessesByName("IVRS_BB"))
            {
                process.Kill();
            }
        }
        #endregion

        #region "Masters in memory"
        /// <summary>
        /// The product privileges of every instrument of INSTRUMENT_MASTER: one Y/N flag a
        /// privilege in the field order of ProductPrivilage (margin, cash, intraday, cover ...),
        /// kept per instrument and exchange for buying, selling and either.
        /// </summary>
        public void PopulateProdFromInstMaster()
        {
            foreach (DataRow drInstrument in ExecuteReaderMasters("select INS_INSTRUMENT_ID, INS_EXCH_ID, INS_BUY_PRODUCT_PRIV, INS_SELL_PRODUCT_PRIV from INSTRUMENT_MASTER").Rows)
            {
                string strKey = drInstrument[0].ToString().Trim() + drInstrument[1].ToString().Trim();
                var buy = PrivilegeFromFlags(drInstrument[2].ToString());
                var sell = PrivilegeFromFlags(drInstrument[3].ToString());
                clsVariables.ProductPrivInstMasterBuy[strKey] = buy;
                clsVariables.ProductPrivInstMasterSell[strKey] = sell;
                clsVariables.ProductPrivInstMaster[strKey] = PrivilegeFromFlags(new string(drInstrument[2].ToString().PadRight(16, 'N').Zip(drInstrument[3].ToString().PadRight(16, 'N'), (b, c) => b == 'Y' || c == 'Y' ? 'Y' : 'N').ToArray()));
            }
            // the user's cover right on NSE equity (as the client logins' menus read it), by which the cover order window lists NSE
            clsVariables.gblnNseBuy = clsVariables.gblnNSE && clsVariables.ProductPrivInstMasterBuy.TryGetValue("EQUITYNSE", out var nseBuy) && nseBuy.coverPriv;
            clsVariables.gblnNseSell = clsVariables.gblnNSE && clsVariables.ProductPrivInstMasterSell.TryGetValue("EQUITYNSE", out var nseSell) && nseSell.coverPriv;
        }

        internal static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage PrivilegeFromFlags(string pstrFlags)
        {
            object objPriv = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage();
            FieldInfo[] arrFields = objPriv.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.FieldType == typeof(bool)).ToArray();
            for (int intFlag = 0; intFlag < arrFields.Length && intFlag < (pstrFlags ?? string.Empty).Length; intFlag++)
            {
                arrFields[intFlag].SetValue(objPriv, char.ToUpperInvariant(pstrFlags[intFlag]) == 'Y');
            }
            return (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage)objPriv;
        }

        /// <summary>
        /// Reads or saves the user's preferences in the settings XML of the user, as attributes of
        /// AppSettings/UserPreferences: each preference constant of clsConstantsEnums
        /// (gstrConstXmlUser..., IconBarHide) names the attribute, and the clsVariables property
        /// User&lt;name&gt; (or &lt;name&gt;) holds its value.
        /// </summary>
        public bool GetSetUserPreferences(clsConstantsEnums.EnumGetSetSettings pMode)
        {
            var lstPreferences = typeof(clsConstantsEnums).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.IsLiteral && (f.Name.StartsWith("gstrConstXmlUser", StringComparison.OrdinalIgnoreCase) || f.Name == "gstrConstXMLIconBarHide"))
                .Select(f => (string)f.GetRawConstantValue())
                .Select(n => new { Name = n, Property = typeof(clsVariables).GetProperty("User" + n) ?? typeof(clsVariables).GetProperty(n) });
            return PreferencesFile(pMode, clsConstantsEnums.gstrConstXmlUserPreferences, lstPreferences.Where(p => p.Property != null).ToDictionary(p => p.Name, p => p.Property));
        }

        /// <summary>
        /// Reads or saves the algo preferences (the clsVariables properties pro_algopre_...) as
        /// attributes of AppSettings/ALGOPREFERENCES, each named after its property.
        /// </summary>
        public bool GetSetUserAlgoPreferences(clsConstantsEnums.EnumGetSetSettings pMode)
        {
            return PreferencesFile(pMode, clsConstantsEnums.gstrConstXmlAlgoUserPreferences,
                typeof(clsVariables).GetProperties().Where(p => p.Name.StartsWith("pro_algopre_")).ToDictionary(p => p.Name, p => p));
        }

        /// <summary>
        /// A read sets each property from its attribute of the node (one without its attribute
        /// keeps its value); a write stores every property's value in the node and saves the
        /// file. Colours are kept as HTML colours, the rest as invariant text.
        /// </summary>
        private bool PreferencesFile(clsConstantsEnums.EnumGetSetSettings pMode, string pstrNode, System.Collections.Generic.Dictionary<string, PropertyInfo> pdictProperties)
        {
            string strFile = clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath;
            try
            {
                if (string.IsNullOrEmpty(strFile))
                {
                    return false;
                }
                XmlDocument xmlSettings = new XmlDocument();
                if (File.Exists(strFile))
                {
                    xmlSettings.Load(strFile);
                }
                else
                {
                    xmlSettings.AppendChild(xmlSettings.CreateElement("AppSettings"));
                }
                XmlElement xmlNode = (XmlElement)xmlSettings.DocumentElement.SelectSingleNode(pstrNode) ?? (XmlElement)xmlSettings.DocumentElement.AppendChild(xmlSettings.CreateElement(pstrNode));
                bool blnSet = pMode.ToString().StartsWith("SET", StringComparison.OrdinalIgnoreCase);
                foreach (var kvp in pdictProperties.Where(p => p.Value.CanRead && p.Value.CanWrite))
                {
                    Type typValue = kvp.Value.PropertyType;
                    if (blnSet)
                    {
                        object objValue = kvp.Value.GetValue(clsBALCommon.gobjclsVariable);
                        xmlNode.SetAttribute(kvp.Key, objValue is System.Drawing.Color ? System.Drawing.ColorTranslator.ToHtml((System.Drawing.Color)objValue) : Convert.ToString(objValue, System.Globalization.CultureInfo.InvariantCulture));
                    }
                    else if (xmlNode.HasAttribute(kvp.Key))
                    {
                        string strValue = xmlNode.GetAttribute(kvp.Key);
                        kvp.Value.SetValue(clsBALCommon.gobjclsVariable, typValue == typeof(System.Drawing.Color) ? System.Drawing.ColorTranslator.FromHtml(strValue)
                            : typValue.IsEnum ? Enum.Parse(typValue, strValue) : Convert.ChangeType(strValue, typValue, System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
                if (blnSet)
                {
                    xmlSettings.Save(strFile);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFunctions:PreferencesFile", strFile, ex);
                return false;
            }
        }

        /// <summary>
        /// Shows an order entry form that is not open yet; false when it could not be shown.
        /// </summary>
        public bool LoadOrderEntry(Form pfrmForm)
        {
            if (pfrmForm == null || pfrmForm.IsDisposed)
            {
                return false;
            }
            pfrmForm.Show();
            pfrmForm.BringToFront();
            return true;
        }

        /// <summary>
        /// The download after the skip-download warning: the login downloads again.
        /// </summary>
        public bool DownloadFilesOnWarning()
        {
            clsVariables.gbIsDownload = true;
            XmlDocument xmlConfig = new XmlDocument();
            xmlConfig.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
            XmlNode xmlFtp = xmlConfig.SelectSingleNode("//AppConfig/FTP");
            return xmlFtp != null && clsBALCommon.gobjclsLogin.FtpDownloadFiles(xmlFtp);
        }
        #endregion

        #region "Attribute lists"
        /// <summary>
        /// Keeps a type of ATTRIBUTE_MASTER as its own table of the master data set (named after
        /// the type), where the screens look its codes up.
        /// </summary>
        private void CacheAttributeType(string pstrType)
        {
            DataTable dtType = MasterQuery("CacheAttributeType", "select AM_ATTRIBUTE_NO, AM_ATTRIBUTE_DESC from ATTRIBUTE_MASTER where AM_ATTRIBUTE_TYPE = @type ", pstrType).Copy(); // the query's table belongs to its own data set
            dtType.TableName = pstrType;
            DataSet dsMasters = clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase;
            if (dsMasters.Tables.Contains(pstrType))
            {
                dsMasters.Tables.Remove(pstrType);
            }
            dsMasters.Tables.Add(dtType);
        }

        // The instruction types (OInstExecMaster) at the tag values the instructions carry, as the blotter names them.
        public void PopulateOITypeCollection()
        {
            foreach (DataRow row in CommonDatabaseQuery(clsQueries.mstrGetOITypes).Rows)
                clsConstantsEnums.OITypes[ConvertToInt(row["OEIM_TAG_VALUE"].ToString())] = row["OEIM_INSTRUCTION_TYPE"].ToString();
        }
        public void PopulateSubClientType() { CacheAttributeType("SUB_CLIENT_TYPE"); }
        public void PopulateAlgoActivity() { CacheAttributeType("ALGO_ACTIVITY"); }

        /// <summary>
        /// Makes sure ATTRIBUTE_MASTER holds the order types of normal and spread orders.
        /// </summary>
        public void InsertNormalOrderTypes() { InsertAttributes("ORDER_TYPE", new[] { "LMT", "MKT", "SL", "SL-M" }); }
        public void InsertSpreadOrderTypes() { InsertAttributes("SPREAD_ORDER_TYPE", new[] { "LMT", "MKT" }); }

        private void InsertAttributes(string pstrType, string[] pstrTexts)
        {
            for (int intCode = 0; intCode < pstrTexts.Length; intCode++)
            {
                if (GetAttributeId(pstrTexts[intCode], pstrType).Length == 0)
                {
                    object[] objValues = { (intCode + 1).ToString(), pstrType, pstrTexts[intCode] };
                    ExecuteNonQuery("InsertAttribute", "insert into ATTRIBUTE_MASTER (AM_ATTRIBUTE_NO, AM_ATTRIBUTE_TYPE, AM_ATTRIBUTE_DESC) values ( @no , @type , @desc )", ref objValues);
                }
            }
        }

        /// <summary>
        /// After an order reply of an order instruction: the instruction's executed quantity
        /// becomes the sum of the traded quantities of its orders.
        /// </summary>
        public void AutoReAdjustment(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER pOrder)
        {
            if (pOrder.InternalRefID <= 0)
            {
                return;
            }
            object[] objValues = { pOrder.InternalRefID, pOrder.InternalRefID };
            ExecuteNonQuery("AutoReAdjustment", "update ORDER_INSTRUCTION set OIB_TOT_EXEC_QTY = (select ifnull(sum(ORD_TRADE_QTY), 0) from ORDERS where ORD_INTERNALREFID = @oi1 ) "
                + "where OIB_INT_ORDINSTRUCT_ID = @oi2 ", ref objValues);
        }

        public object ConvertByteTOStructure(byte[] pbytData, Type pStructureType)
        {
            return clsBALCommon.ConvertByteTOStructure(pbytData, pStructureType);
        }
        #endregion

        #region "Mutual fund market watch"
        /// <summary>
        /// Writes the column layout of the mutual fund market watch: one Column element per grid
        /// column in grid order, whose text the watch shows as that column's header (the source,
        /// the exchange, then the scheme and NAV fields the watch fills each column with).
        /// </summary>
        public void CreateMktWatchDistXML(string pstrFileName)
        {
            XmlDocument xmlLayout = new XmlDocument();
            XmlElement xmlRoot = xmlLayout.CreateElement("MFMarketWatch");
            foreach (string strColumn in new[] { "SOURCE", "EXCHANGE", "AMC_NAME", "MSM_SCH_CAT", "MSM_SCH_SUB_CAT", "MSM_SCHEME_DESC", "NM_NAV_VALUE",
                "NM_NAV_DATE", "MSM_DISP_ONL_DTB_ALLOW", "MSM_BSE_ALLOWED", "MSM_NSE_ALLOWED", "MSM_PUR_ALLOWED", "MSM_REDEM_ALLOWED", "MSM_SIP_YN",
                "MSM_SWP_YN", "STP", "MSM_MIN_PUR_AMT", "MSM_MAX_PUR_AMT", "MSM_PURC_AMT_MULTIPLIER", "MSM_ADDTNL_PUR_AMT", "MSM_ADD_PUR_AMT_MUL",
                "MSM_MIN_REDEM_AMT", "MSM_MAX_REDEM_AMT", "MSM_REDEM_QTY_MUL", "MSM_MIN_REDEM_QTY", "MSM_MAX_REDEM_QTY", "MSM_BSE_PUR_CUT_OFF",
                "MSM_BSE_REDEM_CUT_OFF", "MSM_DIV_OPTION", "MSM_LAST_DIV_PER_UNIT", "MSM_LAST_DIV_DATE", "MSM_UNIT_FACE_VALUE", "MSM_STATUS",
                "MSM_SCHEME_ID", "MSM_SCHEME_TYPE", "MSM_ISIN", "MSM_AMC_ID", "MSM_NRI_ALLOWED" })
            {
                xmlRoot.AppendChild(xmlLayout.CreateElement("Column")).InnerText = strColumn;
            }
            xmlLayout.AppendChild(xmlRoot);
            xmlLayout.Save(pstrFileName);
        }

        /// <summary>
        /// Adds a scheme to the saved NAV watch list (MF_NAV_WATCHLIST), which the NAV watch lists when it opens.
        /// </summary>
        public void PopulateMarketWatch(string pstrSchemeId, string pstrExch)
        {
            PopulateMarketWatchDist(pstrSchemeId, string.Empty, pstrExch);
        }

        public void PopulateMarketWatchDist(string pstrSchemeId, string pstrCategory, string pstrExch)
        {
            object[] objValues = { pstrSchemeId, pstrCategory, pstrExch };
            ExecuteNonQuery("PopulateMarketWatchDist", "insert into MF_NAV_WATCHLIST (MSM_SCHEME_ID, MSM_SOURCE, MSM_EXCHID) values ( @scheme , @category , @exch )", ref objValues);
        }
        #endregion
    }
}
