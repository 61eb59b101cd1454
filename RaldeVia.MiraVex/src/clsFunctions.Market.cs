using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Securities, lots, expiries, market status and the selection lists of the order screens,
    /// read from the cached masters (gdtSEMMaster, gdtInstrmstr, the book type masters) and the
    /// spread master.
    /// </summary>
    public partial class clsFunctions
    {
        #region "Securities"
        private static bool SameText(object pobjValue, string pstrText)
        {
            return string.Equals(Convert.ToString(pobjValue, CultureInfo.InvariantCulture).Trim(), (pstrText ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static bool SameDate(object pobjValue, string pstrDate)
        {
            DateTime dtLeft, dtRight;
            if (TryParseDate(Convert.ToString(pobjValue, CultureInfo.InvariantCulture), out dtLeft) && TryParseDate(pstrDate, out dtRight))
            {
                return dtLeft.Date == dtRight.Date;
            }
            return SameText(pobjValue, pstrDate);
        }

        private static bool IsDerivative(string pstrInstrument)
        {
            string strInstrument = (pstrInstrument ?? string.Empty).Trim().ToUpperInvariant();
            return strInstrument.Length > 0 && strInstrument != "EQUITY" && strInstrument != "EQ" && strInstrument != "ALL";
        }

        /// <summary>
        /// The security master rows of a contract. An equity is found by its id or symbol; a
        /// derivative by symbol (or id), instrument, expiry and, for options, strike and type.
        /// Blank parts (and "-1" for the exchange) match anything.
        /// </summary>
        private static DataRow[] SecurityRows(string pstrExch, string pstrInstrument, string pstrSymbol, string pstrExpiry, string pstrStrike, string pstrOptionType)
        {
            DataTable dtMaster = clsVariables.gdtSEMMaster;
            if (dtMaster == null)
            {
                return new DataRow[0];
            }
            bool blnDerivative = IsDerivative(pstrInstrument);
            double dblStrike;
            bool blnStrike = double.TryParse((pstrStrike ?? string.Empty).Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out dblStrike) && dblStrike > 0;
            return dtMaster.Rows.Cast<DataRow>().Where(r =>
                (string.IsNullOrEmpty(pstrExch) || pstrExch == "-1" || SameText(r["SEM_EXM_EXCH_ID"], pstrExch))
                && (SameText(r["SEM_SMST_SECURITY_ID"], pstrSymbol) || (dtMaster.Columns.Contains("SYMBOL") && SameText(r["SYMBOL"], pstrSymbol)))
                && (!blnDerivative || (SameText(r["INSTRUMENT_NAME"], pstrInstrument)
                    && (string.IsNullOrEmpty(pstrExpiry) || SameDate(r["EXPIRY_DATE"], pstrExpiry))
                    && (!blnStrike || Math.Abs(ConvertToDoubleStatic(r["STRIKE_PRICE"]) - dblStrike) < 0.0001)
                    && (string.IsNullOrEmpty((pstrOptionType ?? string.Empty).Trim()) || SameText(r["OPTION_TYPE"], pstrOptionType))))
                && (blnDerivative || !dtMaster.Columns.Contains("INSTRUMENT_NAME") || !IsDerivative(r["INSTRUMENT_NAME"].ToString()))).ToArray();
        }

        private static double ConvertToDoubleStatic(object pobjValue)
        {
            return clsBALCommon.gobjclsFunction.ConvertToDouble(pobjValue);
        }

        /// <summary>
        /// True when the contract is in the security master; pstrKey then holds its exchange security
        /// id, the token the callers key their rows and broadcast subscriptions by.
        /// </summary>
        public bool ValidateSecurity(string pstrSymbol, string pstrInstrument, string pstrExpiry, string pstrOptionType, string pstrStrike, string pstrExch, ref string pstrKey)
        {
            DataRow[] drSecurity = SecurityRows(pstrExch, pstrInstrument, pstrSymbol, pstrExpiry, pstrStrike, pstrOptionType);
            if (drSecurity.Length == 0)
            {
                return false;
            }
            pstrKey = drSecurity[0]["SEM_EXCH_SECURITY_ID"].ToString().Trim();
            return true;
        }

        private static DataRow[] SpreadRows(string pstrSymbol, string pstrInstrument, string pstrExpiry1, string pstrExpiry2, string pstrExch)
        {
            string strSql = "select * from SPREAD_CMB_MASTER where SCM_SYMBOL1 = @symbol and SCM_INSTRUMENT_NAME1 = @instr ";
            object[] objValues = { (pstrSymbol ?? string.Empty).Trim(), (pstrInstrument ?? string.Empty).Trim() };
            DataTable dtSpread = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("SpreadRows", strSql, ref objValues);
            return dtSpread.Rows.Cast<DataRow>().Where(r => SameDate(r["SCM_EXPIRY_DATE1"], pstrExpiry1)
                && (string.IsNullOrEmpty(pstrExpiry2) || SameDate(r["SCM_EXPIRY_DATE2"], pstrExpiry2) || SameText(r["SCM_COMB_EXP"], pstrExpiry2))).ToArray();
        }

        /// <summary>
        /// True when the spread contract is in the spread master; pstrKey then holds its legs'
        /// security ids joined by "-".
        /// </summary>
        public bool ValidateSpreadSecurity(string pstrSymbol, string pstrInstrument, string pstrExpiry1, string pstrExpiry2, string pstrOptionType, string pstrExch, ref string pstrKey)
        {
            DataRow[] drSpread = SpreadRows(pstrSymbol, pstrInstrument, pstrExpiry1, pstrExpiry2, pstrExch);
            if (drSpread.Length == 0)
            {
                return false;
            }
            pstrKey = drSpread[0]["SCM_SECURITY_ID1"].ToString().Trim() + "-" + drSpread[0]["SCM_SECURITY_ID2"].ToString().Trim();
            return true;
        }

        public bool ValidateSpreadSecurity(string pstrSymbol, string pstrInstrument, string pstrExpiry1, string pstrExpiry2, string pstrExch)
        {
            string strKey = string.Empty;
            return ValidateSpreadSecurity(pstrSymbol, pstrInstrument, pstrExpiry1, pstrExpiry2, string.Empty, pstrExch, ref strKey);
        }

        public bool SpreadSecurityValidation(string pstrInstrument, string pstrSymbol, string pstrExpiry, string pstrCombExpiry, string pstrOptionType, string pstrExch)
        {
            return ValidateSecurity(pstrSymbol, pstrInstrument, pstrExpiry, pstrOptionType, string.Empty, pstrExch, ref pstrCombExpiry);
        }

        public DataRow[] GetSecurityID(string pstrExch, string pstrInstrument, string pstrSymbol)
        {
            return SecurityRows(pstrExch, pstrInstrument, pstrSymbol, string.Empty, string.Empty, string.Empty);
        }

        public DataRow[] GetSecurityID(string pstrExch, string pstrInstrument, string pstrSymbol, string pstrExpiry, double pdblStrike, string pstrOptionType)
        {
            return SecurityRows(pstrExch, pstrInstrument, pstrSymbol, pstrExpiry, pdblStrike.ToString(CultureInfo.InvariantCulture), pstrOptionType);
        }

        private static DataRow SecurityOf(string pstrSecurityId, string pstrExch)
        {
            DataRow[] drSecurity = SecurityRows(pstrExch, string.Empty, pstrSecurityId, string.Empty, string.Empty, string.Empty);
            if (drSecurity.Length == 0 && clsVariables.gdtSEMMaster != null)
            {
                drSecurity = clsVariables.gdtSEMMaster.Rows.Cast<DataRow>().Where(r => SameText(r["SEM_SMST_SECURITY_ID"], pstrSecurityId)
                    && (string.IsNullOrEmpty(pstrExch) || SameText(r["SEM_EXM_EXCH_ID"], pstrExch))).ToArray();
            }
            return drSecurity.Length > 0 ? drSecurity[0] : null;
        }

        private static string SecurityField(string pstrSecurityId, string pstrExch, string pstrColumn)
        {
            DataRow drSecurity = SecurityOf(pstrSecurityId, pstrExch);
            return drSecurity != null && drSecurity.Table.Columns.Contains(pstrColumn) ? drSecurity[pstrColumn].ToString().Trim() : string.Empty;
        }

        public string GetSecuritySymbol(string pstrSecurityId)
        {
            string strSymbol = SecurityField(pstrSecurityId, string.Empty, "SYMBOL");
            return strSymbol.Length > 0 ? strSymbol : pstrSecurityId;
        }

        public string GetSecurityName(string pstrSecurityId)
        {
            string strName = SecurityField(pstrSecurityId, string.Empty, "SEM_EXCH_SYMBL");
            return strName.Length > 0 ? strName : GetSecuritySymbol(pstrSecurityId);
        }

        /// <summary>
        /// The series of an equity security's trading ("T" for trade-for-trade, else "N").
        /// </summary>
        public char GetSecuritySeries(string pstrSecurityId, string pstrExch)
        {
            return IsSecTradeForTrade(SecurityField(pstrSecurityId, pstrExch, "SERIES"), pstrExch) ? 'N' : 'T';
        }

        /// <summary>
        /// Whether a series trades normally, true, or trade for trade (BE, BZ and BT on NSE, T, TS,
        /// Z and ZP on BSE), false: the callers mark an order's series 'N' on true and 'T' on false.
        /// </summary>
        public bool IsSecTradeForTrade(string pstrSeries, string pstrExch)
        {
            string strSeries = (pstrSeries ?? string.Empty).Trim().ToUpperInvariant();
            string[] arrSeries = (pstrExch ?? string.Empty).Trim().ToUpperInvariant() == "BSE" ? new[] { "T", "TS", "Z", "ZP" } : new[] { "BE", "BZ", "BT" };
            return !arrSeries.Contains(strSeries);
        }

        /// <summary>
        /// The warning for a security of trade-for-trade delivery: pstrError holds the text, empty
        /// when none applies. No master lists the securities under graded surveillance.
        /// </summary>
        public void isGsm(int pintDematFlag, bool pblnTradeForTrade, string pstrGsmFlag, string pstrSecurityId, string pstrExch, bool pblnSilent, out string pstrError, out int pintSeriesCount)
        {
            pstrError = string.Empty;
            pintSeriesCount = clsVariables.gdtSEMMaster == null ? 0 : clsVariables.gdtSEMMaster.Rows.Cast<DataRow>().Count(r => SameText(r["SEM_SMST_SECURITY_ID"], pstrSecurityId) && SameText(r["SEM_EXM_EXCH_ID"], pstrExch));
            if (pblnTradeForTrade)
            {
                pstrError = "Security " + pstrSecurityId + " is in the trade-for-trade segment.";
            }
        }

        /// <summary>
        /// The pre-open flag of a security ("Y" when it takes part in the pre-open session).
        /// </summary>
        public string Get_PreOpen_Enable(string pstrSecurityId, string pstrExch)
        {
            string strFlag = SecurityField(pstrSecurityId, pstrExch, "SEM_PREOPEN_FLAG");
            return strFlag.Length > 0 ? strFlag : "N";
        }

        /// <summary>
        /// For an illiquid security asks whether to go on (with the buttons the warning type
        /// names); false when the user declines.
        /// </summary>
        public bool IliquidOIValidity(string pstrSecurityId, string pstrExch, string pstrInstrument, clsConstantsEnums.MesssageWarningType pWarning)
        {
            string strColumn = SegmentOf(pstrInstrument) == "E" ? "SEM_ILIQUID_STATUS_EQU" : "SEM_ILIQUID_STATUS_DRV";
            string strStatus = SecurityField(pstrSecurityId, pstrExch, strColumn);
            if (strStatus.Length == 0)
            {
                strStatus = SecurityField(pstrSecurityId, pstrExch, "SEM_ILIQUID_STATUS");
            }
            if (!strStatus.Equals("Y", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return MessageBoxShowReturn("Security " + pstrSecurityId + " is illiquid. Do you want to continue?", MessageBoxIcon.Question) == (int)DialogResult.OK;
        }

        /// <summary>
        /// Whether an instrument name belongs to the given kind of instrument.
        /// </summary>
        public bool CheckRequiredInstrument(string pstrInstrument, clsConstantsEnums.Instruments pKind)
        {
            string strInstrument = (pstrInstrument ?? string.Empty).Trim().ToUpperInvariant();
            string strKind = pKind.ToString().ToUpperInvariant();
            bool blnFuture = strInstrument.StartsWith("FUT"), blnOption = strInstrument.StartsWith("OPT");
            if (strKind.Contains("CALL") || strKind.Contains("PUT"))
            {
                return blnOption;
            }
            if (strKind == "CUR")
            {
                return strInstrument.EndsWith("CUR");
            }
            if (strKind == "EQUITY")
            {
                return strInstrument == "EQUITY";
            }
            if (strKind.Contains("STK") || strKind.Contains("STOCK"))
            {
                return strInstrument.EndsWith("STK") && (strKind.Contains("FUT") ? blnFuture : !strKind.Contains("OPT") || blnOption);
            }
            if (strKind.Contains("IDX") || strKind.Contains("INDEX"))
            {
                return strInstrument.EndsWith("IDX") && (strKind.Contains("FUT") ? blnFuture : !strKind.Contains("OPT") || blnOption);
            }
            if (strKind.StartsWith("FUT"))
            {
                return blnFuture;
            }
            if (strKind.StartsWith("OPT"))
            {
                return blnOption;
            }
            if (strKind == "DERIVATIVES")
            {
                return blnFuture || blnOption;
            }
            return strInstrument.EndsWith("COM") || strInstrument.Contains(strKind);
        }

        /// <summary>
        /// The security master rows of a security on an exchange (its contract details).
        /// </summary>
        public DataTable GETContractDetails(string pstrSecurityId, string pstrExch)
        {
            object[] objValues = { pstrSecurityId, pstrExch };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("GETContractDetails", "select * from SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID = @security and SEM_EXM_EXCH_ID = @exch ", ref objValues);
        }

        /// <summary>
        /// The market lot of a security on an exchange (1 when the master has none).
        /// </summary>
        public long GetMktLot(string pstrSecurityId, string pstrExch, string pstrSegment)
        {
            long lngLot = ConvertToLong(SecurityField(pstrSecurityId, pstrExch, "MKT_LOT"));
            return lngLot > 0 ? lngLot : 1;
        }

        /// <summary>
        /// The smallest market lot of a derivative contract; 0 when it is not found.
        /// </summary>
        public int getMinMktLot(string pstrSymbol, string pstrInstrument, string pstrExpiry, string pstrOptionType = "", string pstrStrike = "")
        {
            DataRow[] drSecurity = SecurityRows(string.Empty, pstrInstrument, pstrSymbol, pstrExpiry, pstrStrike, pstrOptionType);
            return drSecurity.Length == 0 ? 0 : drSecurity.Min(r => ConvertToInt(r["MKT_LOT"]));
        }

        private static DataTable DistinctValues(IEnumerable<DataRow> penmRows, string pstrColumn)
        {
            DataTable dtValues = new DataTable();
            dtValues.Columns.Add(pstrColumn);
            foreach (string strValue in penmRows.Select(r => r[pstrColumn].ToString().Trim()).Where(s => s.Length > 0).Distinct())
            {
                dtValues.Rows.Add(strValue);
            }
            return dtValues;
        }

        private static IEnumerable<DataRow> ContractRows(string pstrExch, string pstrInstrument, string pstrSymbol)
        {
            return clsVariables.gdtSEMMaster == null ? Enumerable.Empty<DataRow>() : clsVariables.gdtSEMMaster.Rows.Cast<DataRow>().Where(r =>
                (string.IsNullOrEmpty(pstrExch) || SameText(r["SEM_EXM_EXCH_ID"], pstrExch)) && SameText(r["INSTRUMENT_NAME"], pstrInstrument) && SameText(r["SYMBOL"], pstrSymbol));
        }

        public DataTable GetExpiryDates(string pstrExch, string pstrInstrument, string pstrSymbol)
        {
            return DistinctValues(ContractRows(pstrExch, pstrInstrument, pstrSymbol), "EXPIRY_DATE");
        }

        public DataTable GetStrikePrices(string pstrExch, string pstrInstrument, string pstrSymbol)
        {
            return DistinctValues(ContractRows(pstrExch, pstrInstrument, pstrSymbol).OrderBy(r => ConvertToDouble(r["STRIKE_PRICE"])), "STRIKE_PRICE");
        }

        public DataTable GetSpreadExpiryDates(string pstrInstrument, string pstrSymbol)
        {
            object[] objValues = { pstrInstrument, pstrSymbol };
            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("GetSpreadExpiryDates", "select distinct SCM_COMB_EXP, SCM_EXPIRY_DATE1, SCM_EXPIRY_DATE2 from SPREAD_CMB_MASTER where SCM_INSTRUMENT_NAME1 = @instr and SCM_SYMBOL1 = @symbol ", ref objValues);
        }

        /// <summary>
        /// The leg expiries (first and second column) of a spread; with pblnByCombined the
        /// combined expiry text selects it, otherwise it is the first leg's expiry.
        /// </summary>
        public DataTable getExpiryDatesForSpread(string pstrSymbol, string pstrInstrument, string pstrExpiry, bool pblnByCombined)
        {
            object[] objValues = { pstrSymbol, pstrInstrument, pstrExpiry };
            string strColumn = pblnByCombined ? "SCM_COMB_EXP" : "SCM_EXPIRY_DATE1";
            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("getExpiryDatesForSpread" + strColumn, "select distinct SCM_EXPIRY_DATE1, SCM_EXPIRY_DATE2 from SPREAD_CMB_MASTER where SCM_SYMBOL1 = @symbol and SCM_INSTRUMENT_NAME1 = @instr and "
                + strColumn + " = @expiry ", ref objValues);
        }

        public DataTable GetUnderlyingSecurities(string pstrQuery)
        {
            return ExecuteReaderMasters(pstrQuery);
        }

        /// <summary>
        /// The exchange of a mutual fund scheme by its ISIN.
        /// </summary>
        public string GetExchangeId(string pstrIsin)
        {
            object[] objValues = { pstrIsin };
            DataTable dtScheme = ExecuteReaderMasters("GetExchangeId", "select MSM_EXCH_ID from MF_SCHEME_MASTER where MSM_ISIN = @isin ", ref objValues);
            return dtScheme.Rows.Count > 0 ? dtScheme.Rows[0][0].ToString().Trim() : string.Empty;
        }
        #endregion

        #region "Market"
        /// <summary>
        /// The status of a market type: "PreOpen", "Open", "Close", "PreOpenEnd" or "PostClose",
        /// from the status that the market status broadcasts keep in the book type masters.
        /// </summary>
        public string GetMktStatus(string pstrExch, string pstrSegment, string pstrMktType)
        {
            string strSegment = SegmentOf(pstrSegment);
            string strTable = strSegment == "E" ? "EQUITY_BOOK_TYPE_MASTER" : strSegment == "F" ? "CDX_BOOK_TYPE_MASTER" : "DRV_BOOK_TYPE_MASTER";
            object[] objValues = { (pstrMktType ?? string.Empty).Trim(), (pstrExch ?? string.Empty).Trim() };
            DataTable dtStatus = ExecuteReaderMasters("GetMktStatus" + strTable, "select BTM_STATUS from " + strTable + " where BTM_EMM_MKT_TYPE = @mkt and BTM_EMM_EXM_EXCH_ID = @exch ", ref objValues);
            return dtStatus.Rows.Count == 0 ? string.Empty : MarketStatusText(ConvertToInt(dtStatus.Rows[0][0]));
        }

        /// <summary>
        /// The status of a mutual fund market type.
        /// </summary>
        public string GetMktStatus(string pstrExch, string pstrMktType)
        {
            object[] objValues = { (pstrMktType ?? string.Empty).Trim(), (pstrExch ?? string.Empty).Trim() };
            DataTable dtStatus = ExecuteReaderMasters("GetMktStatusMF", "select MBTM_STATUS from MF_BOOK_TYPE_MASTER where MBTM_EMM_MKT_TYPE = @mkt and MBTM_EMM_EXM_EXCH_ID = @exch ", ref objValues);
            return dtStatus.Rows.Count == 0 ? string.Empty : MarketStatusText(ConvertToInt(dtStatus.Rows[0][0]));
        }

        private static string MarketStatusText(int pintStatus)
        {
            switch (pintStatus)
            {
                case 0: return "PreOpen";
                case 1: return "Open";
                case 2: return "Close";
                case 3: return "PreOpenEnd";
                default: return "PostClose";
            }
        }

        /// <summary>
        /// The market type of a book type (the BTM_EMM_MKT_TYPE of its row); the text itself
        /// when the book type is unknown. A reply's numeric book type is first named as the order
        /// confirmations name it (1 RL, 2 ST, 3 SL, 4 NT, 5 OL, 7 AU).
        /// </summary>
        public string ConvertBookStrToMktStr(string pstrBookType)
        {
            string strBook = (pstrBookType ?? string.Empty).Trim();
            string[] strWireBooks = { "", "RL", "ST", "SL", "NT", "OL", "", "AU" };
            int intBook;
            if (int.TryParse(strBook, out intBook) && intBook > 0 && intBook < strWireBooks.Length && strWireBooks[intBook].Length > 0)
            {
                strBook = strWireBooks[intBook];
            }
            foreach (DataTable dtBook in new[] { clsVariables.gdtEqBookTypeMstr, clsVariables.gdtDrvBookTypeMstr, clsVariables.gdtCdxBookTypeMstr })
            {
                if (dtBook == null)
                {
                    continue;
                }
                DataRow drBook = dtBook.Rows.Cast<DataRow>().FirstOrDefault(r => SameText(r["BTM_BOOK_TYPE"], strBook));
                if (drBook != null)
                {
                    return drBook["BTM_EMM_MKT_TYPE"].ToString().Trim();
                }
            }
            return strBook;
        }

        /// <summary>
        /// The instrument group of a wire segment: "E" EQUITY, "D"/"F" derivatives, "C" currency.
        /// </summary>
        public void GetInstrument(char pchrSegment, ref string pstrInstrument)
        {
            switch (char.ToUpperInvariant(pchrSegment))
            {
                case 'E': pstrInstrument = "EQUITY"; break;
                case 'C': pstrInstrument = "CURRENCY"; break;
                case 'M':
                case 'G': pstrInstrument = "COMMODITY"; break;
                default: pstrInstrument = "DERIVATIVES"; break;
            }
        }

        public void GetInstrument(char[] pchrSegment, ref string pstrInstrument)
        {
            GetInstrument(pchrSegment != null && pchrSegment.Length > 0 ? pchrSegment[0] : 'E', ref pstrInstrument);
        }

        /// <summary>
        /// The segment letter of the user's first enabled segment, for request headers.
        /// </summary>
        public string GetSegment()
        {
            if (clsVariables.gblnNSE || clsVariables.gblnBSE)
            {
                return "E";
            }
            if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
            {
                return "D";
            }
            return clsVariables.gblnNSECdx || clsVariables.gblnBSECdx ? "C" : "E";
        }

        /// <summary>
        /// The validity of a bulk order: "IOC", "GTC" (equity only) or "DAY".
        /// </summary>
        public string GetOrderType(string pstrDay, string pstrIoc, string pstrGtc, string pstrExch)
        {
            if (IsYes(pstrIoc))
            {
                return "IOC";
            }
            if (IsYes(pstrGtc))
            {
                return "GTC";
            }
            return "DAY";
        }

        private static bool IsYes(string pstrFlag)
        {
            string strFlag = (pstrFlag ?? string.Empty).Trim().ToUpperInvariant();
            return strFlag == "Y" || strFlag == "1" || strFlag == "TRUE" || strFlag == "YES";
        }

        /// <summary>
        /// The name of a hold strategy code: "C" combined, "S" separate sessions.
        /// </summary>
        public string getStrategy(string pstrStrategy)
        {
            string strStrategy = (pstrStrategy ?? string.Empty).Trim().ToUpperInvariant();
            return strStrategy == clsConstantsEnums.gsCMB_AEAS ? clsConstantsEnums.gsCOMBINED : strStrategy == clsConstantsEnums.gsSEP_AESS ? clsConstantsEnums.gsSEGMENT
                : strStrategy == clsConstantsEnums.gsSEP_SESS ? clsConstantsEnums.gsEXCH_SEG : strStrategy;
        }

        /// <summary>
        /// Loads the multiplier of every currency contract into dictCdxMultiplier (key: exchange,
        /// instrument and security id).
        /// </summary>
        public void FillCurrencyMultiPlierCollection()
        {
            clsBALCommon.gobjclsVariable.dictCdxMultiplier.Clear();
            foreach (DataRow drContract in ExecuteReaderMasters("select SEM_EXM_EXCH_ID, INSTRUMENT_NAME, SEM_SMST_SECURITY_ID, MULTIPLIER_FACTOR from SECURITY_EXCH_MAP where INSTRUMENT_NAME like '%CUR'").Rows)
            {
                string strKey = drContract[0].ToString().Trim() + drContract[1].ToString().Trim() + drContract[2].ToString().Trim();
                clsBALCommon.gobjclsVariable.dictCdxMultiplier[strKey] = Math.Max(1, ConvertToInt(drContract[3]));
            }
        }
        #endregion

        #region "Selection lists"
        private static ComboBox AsCombo(object pobjCombo)
        {
            return pobjCombo as ComboBox;
        }

        private static void FillCombo(object pobjCombo, IEnumerable<string> penmItems, bool pblnWithAll, bool pblnClear = true)
        {
            ComboBox cboTarget = AsCombo(pobjCombo);
            if (cboTarget == null)
            {
                return;
            }
            if (pblnClear)
            {
                // A list bound by BindCombo before is unbound first: its items become plain texts.
                cboTarget.DataSource = null;
                cboTarget.DisplayMember = cboTarget.ValueMember = string.Empty;
                cboTarget.Items.Clear();
                if (pblnWithAll)
                {
                    cboTarget.Items.Add("ALL");
                }
            }
            foreach (string strItem in penmItems.Where(s => !string.IsNullOrEmpty(s)).Distinct())
            {
                if (!cboTarget.Items.Contains(strItem))
                {
                    cboTarget.Items.Add(strItem);
                }
            }
        }

        /// <summary>
        /// Binds a combo to a table (what the order screens read back through DataSource and
        /// DisplayMember), with an "ALL" row first when asked.
        /// </summary>
        private static void BindCombo(object pobjCombo, DataTable pdtItems, string pstrDisplay, string pstrValue, bool pblnWithAll)
        {
            ComboBox cboTarget = AsCombo(pobjCombo);
            if (cboTarget == null)
            {
                return;
            }
            if (pblnWithAll)
            {
                DataRow drAll = pdtItems.NewRow();
                drAll[pstrDisplay] = "ALL";
                pdtItems.Rows.InsertAt(drAll, 0);
            }
            cboTarget.DataSource = null;
            cboTarget.DisplayMember = pstrDisplay;
            cboTarget.ValueMember = pstrValue;
            cboTarget.DataSource = pdtItems;
        }

        /// <summary>
        /// The rows of the stock exchange master (SEM_EXCH_ID, SEM_EXCH_SYMBL) of the given exchanges.
        /// </summary>
        private static DataTable ExchangeTable(IEnumerable<string> penmExchanges)
        {
            DataTable dtExchanges = new DataTable();
            dtExchanges.Columns.Add("SEM_EXCH_ID");
            dtExchanges.Columns.Add("SEM_EXCH_SYMBL");
            foreach (string strExch in penmExchanges)
            {
                DataRow drMaster = clsVariables.gdtExchMaster == null ? null : clsVariables.gdtExchMaster.Select("SEM_EXCH_SYMBL = '" + strExch + "'").FirstOrDefault();
                dtExchanges.Rows.Add(drMaster == null ? strExch : drMaster["SEM_EXCH_ID"].ToString(), strExch);
            }
            return dtExchanges;
        }

        private static IEnumerable<string> EnabledExchanges()
        {
            if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv || clsVariables.gblnNSECdx)
            {
                yield return "NSE";
            }
            if (clsVariables.gblnBSE || clsVariables.gblnBSEDrv || clsVariables.gblnBSECdx)
            {
                yield return "BSE";
            }
            if (clsVariables.gblnMCXCmd)
            {
                yield return "MCX";
            }
            if (clsVariables.gblnNCDEXCmd)
            {
                yield return "NCDEX";
            }
        }

        private static IEnumerable<DataRow> InstrumentRows()
        {
            return clsVariables.gdtInstrmstr == null ? Enumerable.Empty<DataRow>() : clsVariables.gdtInstrmstr.Rows.Cast<DataRow>();
        }

        /// <summary>
        /// The exchanges the user trades on; pobjCombo is the combo box itself.
        /// </summary>
        public void PopulateExchange(ref object pobjCombo, bool pblnWithAll)
        {
            BindCombo(pobjCombo, ExchangeTable(EnabledExchanges()), "SEM_EXCH_SYMBL", "SEM_EXCH_ID", pblnWithAll);
        }

        /// <summary>
        /// Only the named exchange.
        /// </summary>
        public void PopulateExchange(ref object pobjCombo, string pstrExch)
        {
            BindCombo(pobjCombo, ExchangeTable(EnabledExchanges().Where(e => e == pstrExch)), "SEM_EXCH_SYMBL", "SEM_EXCH_ID", false);
        }

        public void PopulateExchangeForSOR(ref object pobjCombo, bool pblnWithAll)
        {
            FillCombo(pobjCombo, EnabledExchanges().Where(e => e == "NSE" || e == "BSE"), pblnWithAll);
        }

        /// <summary>
        /// The exchanges that list instruments of the group ("EQUITY", "DERIVATIVE",
        /// "CURRENCY").
        /// </summary>
        public void PopulateExchangeForInst(ref object pobjCombo, string pstrGroup)
        {
            FillCombo(pobjCombo, InstrumentRows().Where(r => InGroup(r, pstrGroup)).Select(r => r["INS_EXCH_ID"].ToString().Trim()), false);
        }

        public void PopulateExchangeForInstDrvCurrency(ref object pobjCombo, string pstrGroup)
        {
            PopulateExchangeForInst(ref pobjCombo, pstrGroup);
        }

        private static bool InGroup(DataRow pdrInstrument, string pstrGroup)
        {
            string strSegment = SegmentOf(pdrInstrument["INS_INSTRUMENT_ID"].ToString());
            string strGroup = (pstrGroup ?? string.Empty).Trim().ToUpperInvariant();
            return strGroup.StartsWith("EQU") ? strSegment == "E" : strGroup.StartsWith("CUR") ? strSegment == "F" : strSegment == "D";
        }

        /// <summary>
        /// The instruments of an exchange (all exchanges for "" or "ALL"), optionally only
        /// those of one segment.
        /// </summary>
        public void PopulateInstrument(ref object pobjCombo, string pstrExch, string pstrSegment, bool pblnWithAll)
        {
            DataTable dtInstruments = new DataTable();
            dtInstruments.Columns.Add("INS_INSTRUMENT_ID");
            dtInstruments.Columns.Add("INS_INSTRUMENT_KEY");
            foreach (DataRow drInstrument in InstrumentRows().Where(r => (string.IsNullOrEmpty(pstrExch) || pstrExch == "ALL" || SameText(r["INS_EXCH_ID"], pstrExch))
                && (string.IsNullOrEmpty(pstrSegment) || pstrSegment == "ALL" || SegmentOf(r["INS_INSTRUMENT_ID"].ToString()) == SegmentOf(pstrSegment))).GroupBy(r => r["INS_INSTRUMENT_ID"].ToString().Trim()).Select(g => g.First()))
            {
                dtInstruments.Rows.Add(drInstrument["INS_INSTRUMENT_ID"].ToString().Trim(), drInstrument["INS_INSTRUMENT_KEY"].ToString().Trim());
            }
            BindCombo(pobjCombo, dtInstruments, "INS_INSTRUMENT_ID", "INS_INSTRUMENT_KEY", pblnWithAll);
        }

        /// <summary>
        /// The instruments of an exchange, with no "ALL" row: the screens that want one (research
        /// calls) add it themselves, and the order screens pass true for a list of instruments only.
        /// </summary>
        public void PopulateInstrument(ref object pobjCombo, string pstrExch, bool pblnWithAll = false)
        {
            PopulateInstrument(ref pobjCombo, pstrExch, string.Empty, false);
        }

        public void PopulateInstrument(ref ComboBox pcboInstrument, string pstrExch, string pstrSegment, bool pblnWithAll)
        {
            object objCombo = pcboInstrument;
            PopulateInstrument(ref objCombo, pstrExch, pstrSegment, pblnWithAll);
        }

        public void PopulateInstrument(ref ComboBox pcboInstrument, string pstrExch, bool pblnWithAll = false)
        {
            object objCombo = pcboInstrument;
            PopulateInstrument(ref objCombo, pstrExch, string.Empty, false);
        }

        public void PopulateInstrumentForExchAndInst(ref object pobjCombo, string pstrGroup, string pstrExch)
        {
            FillCombo(pobjCombo, InstrumentRows().Where(r => InGroup(r, pstrGroup) && SameText(r["INS_EXCH_ID"], pstrExch)).Select(r => r["INS_INSTRUMENT_ID"].ToString().Trim()), false);
            // the first instrument chosen: the callers go on with the list's text (the retail basket's book, products and
            // its load's segment lookup, GetSegment[cboInst.Text], which an empty text made throw)
            ComboBox cboTarget = AsCombo(pobjCombo);
            if (cboTarget != null && cboTarget.Items.Count > 0 && cboTarget.SelectedIndex < 0)
            {
                cboTarget.SelectedIndex = 0;
            }
        }

        public void PopulateInstrumentForExchAndInstDrvCurrency(ref object pobjCombo, string pstrGroup, string pstrExch)
        {
            PopulateInstrumentForExchAndInst(ref pobjCombo, pstrGroup, pstrExch);
        }

        /// <summary>
        /// Adds (without clearing) the instruments of a kind ("FUT", "OPT") and segment.
        /// </summary>
        public void PopulateInstrumentType(ref object pobjCombo, string pstrKind, string pstrSegment)
        {
            FillCombo(pobjCombo, InstrumentRows().Where(r => r["INS_INSTRUMENT_ID"].ToString().Trim().StartsWith(pstrKind, StringComparison.OrdinalIgnoreCase)
                && (pstrSegment == "ALL" || SegmentOf(r["INS_INSTRUMENT_ID"].ToString()) == SegmentOf(pstrSegment))).Select(r => r["INS_INSTRUMENT_ID"].ToString().Trim()), false, false);
        }

        /// <summary>
        /// The book types open for an exchange and instrument.
        /// </summary>
        public void PopulateBook(ref object pobjCombo, bool pblnWithAll, string pstrExch, string pstrInstrument)
        {
            string strSegment = SegmentOf(pstrInstrument);
            DataTable dtBook = strSegment == "E" ? clsVariables.gdtEqBookTypeMstr : strSegment == "F" ? clsVariables.gdtCdxBookTypeMstr : strSegment == "G" ? clsVariables.gdtCmdBookTypeMstr : clsVariables.gdtDrvBookTypeMstr;
            IEnumerable<string> enmBooks = dtBook == null ? Enumerable.Empty<string>()
                : dtBook.Rows.Cast<DataRow>().Where(r => SameText(r["BTM_EMM_EXM_EXCH_ID"], pstrExch)).Select(r => r["BTM_BOOK_TYPE"].ToString().Trim());
            FillCombo(pobjCombo, enmBooks, pblnWithAll);
        }

        public void PopulateOptionType(ref object pobjCombo, bool pblnWithAll)
        {
            FillCombo(pobjCombo, new[] { "CE", "PE" }, pblnWithAll);
        }

        /// <summary>
        /// The option types an instrument allows (INS_OPTION_TYPE_ALLOWED); CE and PE for an
        /// option it does not describe.
        /// </summary>
        public void PopulateOptionType(ref object pobjCombo, string pstrExch, string pstrInstrument, bool pblnWithAll)
        {
            DataRow drInstrument = InstrumentRows().FirstOrDefault(r => SameText(r["INS_EXCH_ID"], pstrExch) && SameText(r["INS_INSTRUMENT_ID"], pstrInstrument));
            List<string> lstTypes = new List<string>();
            if (drInstrument != null && drInstrument.Table.Columns.Contains("INS_OPTION_TYPE1"))
            {
                lstTypes.Add(drInstrument["INS_OPTION_TYPE1"].ToString().Trim());
                lstTypes.Add(drInstrument["INS_OPTION_TYPE2"].ToString().Trim());
            }
            if (lstTypes.All(string.IsNullOrEmpty) && (pstrInstrument ?? string.Empty).Trim().StartsWith("OPT", StringComparison.OrdinalIgnoreCase))
            {
                lstTypes = new List<string> { "CE", "PE" };
            }
            FillCombo(pobjCombo, lstTypes, pblnWithAll);
        }

        public DataTable PopulateOptionTypeDatatable()
        {
            DataTable dtTypes = new DataTable();
            dtTypes.Columns.Add("OPTION_TYPE");
            dtTypes.Rows.Add("CE");
            dtTypes.Rows.Add("PE");
            return dtTypes;
        }

        public void PopulateSide(ref object pobjCombo, bool pblnWithAll = false)
        {
            FillCombo(pobjCombo, new[] { "BUY", "SELL" }, pblnWithAll);
        }

        public void PopulateExpiry(ref ComboBox pcboExpiry, string pstrExch, string pstrInstrument, string pstrMktType, string pstrSymbol)
        {
            FillCombo(pcboExpiry, GetExpiryDates(pstrExch, pstrInstrument, pstrSymbol).Rows.Cast<DataRow>().Select(r => ConvToFormDate(r[0].ToString())), false);
        }

        public void PopulateOffOnStatus(ref ComboBox pcboStatus, bool pblnWithAll)
        {
            FillCombo(pcboStatus, new[] { "ONLINE", "OFFLINE" }, pblnWithAll);
        }

        public void PopulateOms(ref ComboBox pcboOms)
        {
            FillCombo(pcboOms, new[] { "OMS", "BO" }, true);
        }

        public void PopulateOrderStatus(ref ComboBox pcboStatus)
        {
            FillCombo(pcboStatus, new[] { clsConstantsEnums.gstrConstPending, clsConstantsEnums.gstrConstTraded, clsConstantsEnums.gstrConstTransit, clsConstantsEnums.gstrConstModified,
                clsConstantsEnums.gstrConstCancelled, clsConstantsEnums.gstrConstFrozen, clsConstantsEnums.gstrConstReturned, clsConstantsEnums.gstrConstExpired }, true);
        }

        /// <summary>
        /// The order statuses, the on/off market states and the user's segments (added to the segments the screen
        /// listed for its exchange, whose choice stays).
        /// </summary>
        public void PopulateStatus(ref ComboBox pcboStatus, ref ComboBox pcboOrderStatus, ref ComboBox pcboSegment, bool pblnWithAll)
        {
            PopulateOffOnStatus(ref pcboStatus, pblnWithAll);
            PopulateOrderStatus(ref pcboOrderStatus);
            List<string> lstSegments = new List<string>();
            if (clsVariables.gblnNSE || clsVariables.gblnBSE) lstSegments.Add("EQU");
            if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv) lstSegments.Add("DRV");
            if (clsVariables.gblnNSECdx || clsVariables.gblnBSECdx) lstSegments.Add("CDX");
            FillCombo(pcboSegment, lstSegments, pblnWithAll, false);
        }

        public void PopulateClientType(ref ComboBox pcboClientType)
        {
            FillCombo(pcboClientType, new[] { "Local", "Remote" }, false); // the texts the query screens read
        }

        /// <summary>
        /// The products of an instrument on an exchange, and the segment of the instrument (added to the segments the
        /// screen listed, whose choice stays).
        /// </summary>
        public void PopulateProductId(ref ComboBox pcboProduct, ref ComboBox pcboSegment, string pstrInstrument, string pstrExch)
        {
            ProductPrivilageSource(pcboProduct, pstrInstrument, pstrExch);
            string strSegment = SegmentOf(pstrInstrument);
            FillCombo(pcboSegment, new[] { strSegment == "E" ? "EQU" : strSegment == "F" ? "CDX" : "DRV" }, true, false);
        }

        private void ProductPrivilageSource(ComboBox pcboProduct, string pstrInstrument, string pstrExch)
        {
            string strCurrent = pcboProduct.Text;
            PopulateProduct(ref pcboProduct, MasterPrivilege(pstrInstrument, pstrExch, "B"), pstrInstrument, "B", pstrExch);
            pcboProduct.Items.Insert(0, "ALL");
            if (strCurrent == "ALL" || pcboProduct.SelectedIndex < 0) pcboProduct.Text = "ALL"; // ALL stays chosen
        }

        public DataTable PopulateSpreadBook(string pstrExch)
        {
            object[] objValues = { pstrExch };
            return ExecuteReaderMasters("PopulateSpreadBook", "select distinct BTM_BOOK_TYPE from DRV_BOOK_TYPE_MASTER where BTM_EMM_EXM_EXCH_ID = @exch and BTM_EMM_MKT_TYPE = 'SS' ", ref objValues);
        }
        #endregion
    }
}
