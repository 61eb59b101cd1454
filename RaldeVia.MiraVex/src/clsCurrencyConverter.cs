/*
 * Queries the security and spread-combination master tables for lot sizes, multipliers, expiry
 * dates, exchange ids and instrument ids. Some methods pass a name string, SQL with @ placeholders
 * and an object array to ExecuteReader or ExecuteReaderMasters. The others build the SQL text
 * directly, doubling single quotes. The single-row lookups return the first matching row, or null
 * when none match. The market-lot and expiry methods log errors at Information level and then
 * rethrow, so callers still see the exception.
 */
using System;
using System.Data;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

namespace RaldeVia.MiraVex
{
    public class clsCurrencyConverter
    {
        /// <summary>
        /// Selects lot size and security id for one instrument, security id and exchange,
        /// restricted to rows with SEM_DERIVATIVE_FLG = 'N'.
        /// </summary>
        public const string mstrCurrConverterGenOI = "Select MKT_LOT, SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where INSTRUMENT_NAME = @Inst and SEM_SMST_SECURITY_ID = @SecId and SEM_EXM_EXCH_ID = @ExchId and SEM_DERIVATIVE_FLG = 'N'";

        /// <summary>
        /// Returns the first matching row, or null when there is none. Any further rows are
        /// ignored.
        /// </summary>
        public DataRow GetCurrConGenOI(string instr, string secId, string exchId)
        {
            DataTable lDTCurrConGenOI;
            DataRow pDataRowCCGenOI;
            
            // The order instr, secId, exchId follows the placeholders @Inst, @SecId, @ExchId in
            // the constant above.
            object[] lstrParam = { instr, secId, exchId };

            lDTCurrConGenOI = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrCurrConverterGenOI", mstrCurrConverterGenOI, ref lstrParam);
            if (lDTCurrConGenOI.Rows.Count > 0)
            {
                pDataRowCCGenOI = lDTCurrConGenOI.Rows[0];
            }
            else
            {
                pDataRowCCGenOI = null;
            }
            return pDataRowCCGenOI;
        }

        /// <summary>
        /// The SecId argument is matched against SYMBOL, not against a security id column. The
        /// method returns the first row, or null.
        /// </summary>
        public DataRow GetSecExchMapGenOI(string Instr, string SecId, string Expdate, string ExchId)
        {
            DataTable lDTCurrConGenOI;
            DataRow pDataRowCCGenOI;
            // This local string hides the class constant of the same name inside this method.
            string mstrCurrConverterGenOI = string.Empty; ;
            // The expiry is parsed with the current culture and rewritten day first as dd/MM/yyyy
            // text. An unparsable value throws here, and this method has no catch.
            Expdate = Convert.ToDateTime(Expdate).Day.ToString("00") + "/" + Convert.ToDateTime(Expdate).Month.ToString("00") + "/" + Convert.ToDateTime(Expdate).Year.ToString();
            mstrCurrConverterGenOI = "Select MKT_LOT, INSTRUMENT_NAME, SYMBOL, EXPIRY_DATE, SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where INSTRUMENT_NAME = '" + (Instr ?? string.Empty).Replace("'", "''") + "' and SYMBOL = '" + (SecId ?? string.Empty).Replace("'", "''") + "' and EXPIRY_DATE = '" + Expdate + "' and SEM_EXM_EXCH_ID = '" + (ExchId ?? string.Empty).Replace("'", "''") + "'";
            lDTCurrConGenOI = clsBALCommon.gobjSqlLiteDB.ExecuteReader(mstrCurrConverterGenOI);
            if (lDTCurrConGenOI.Rows.Count > 0)
            {
                pDataRowCCGenOI = lDTCurrConGenOI.Rows[0];
            }
            else
            {
                pDataRowCCGenOI = null;
            }
            return pDataRowCCGenOI;
        }

        /// <summary>
        /// This method gets the DataTable with required Multiplier and LotSize Details
        /// </summary>
        /// <param name="intSecID"></param>
        /// <param name="instrument"></param>
        /// <returns></returns>
        public DataTable GetMarketLotQueryResult(string intSecID, string instrument)
        {
            try
            {
                object[] lstrParam = { intSecID, instrument };
                // Returns every MKT_LOT and MULTIPLIER_FACTOR row for the exchange security id and
                // instrument, not just the first. Failures are logged at Information level and
                // rethrown.
                return clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrMultiplierLotSEData", "select MKT_LOT,MULTIPLIER_FACTOR from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = @ExchSecId and INSTRUMENT_NAME = @instrument ", ref lstrParam);

            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsCurrencyConverter", "GetMarketLotQueryResult", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }
        /// <summary>
        /// This method gets the MarketLot in case of SpreadOrCombination
        /// </summary>
        /// <param name="Instrument"></param>
        /// <param name="SecurityId"></param>
        /// <param name="ExpiryDate"></param>
        /// <returns></returns>
        public DataTable GetMarketLotQueryResultSS(string Instrument, string SecurityId, string ExpiryDate)
        {
            try
            {
                object[] lstrParam = { Instrument, SecurityId, ExpiryDate };
                // For a spread or combination contract, returns the minimum lot and both leg
                // security ids. ExpiryDate is compared to SCM_COMB_EXP exactly as given, without
                // reformatting, so the caller must pass it in the stored format.
                return clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrSEDetails", "Select SCM_MINIMUM_LOTQTY1,SCM_SECURITY_ID1,SCM_SECURITY_ID2  from SPREAD_CMB_MASTER where  SCM_INSTRUMENT_NAME1= @InstrumentName and SCM_SYMBOL1 = @SecurityId and SCM_COMB_EXP = @ExpiryDate ", ref lstrParam);

            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsCurrencyConverter", "GetMarketLotQueryResultSS", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// In this method initializes the Exchange Combo box items
        /// </summary>
        public DataTable PopulateExchangeLotShare(ref object pobjCntrl)
        {
            // An empty parameter array is passed because this query has no placeholders.
            object[] lstrParam=new object[0];
            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrInstrument", "SELECT distinct(ins_Exch_id) FROM instrument_master ", ref lstrParam);
        }

        /// <summary>
        /// In this method initializes the Instrument Combo box items
        /// </summary>
        public DataTable PopulateInstrumentLotShare(ref object pobjCntrl,string Exchange)
        {
            // The single value is bound to @Exchange.
            object[] lstrParam = {Exchange};
            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrExchLotShareConverter", "select distinct INS_INSTRUMENT_ID from INSTRUMENT_MASTER where INS_EXCH_ID =@Exchange ", ref lstrParam);
            
        }
        /// <summary>
        /// In this method Initializing the Expiery Date and to populate  to expiry date 
        /// </summary>
        public DataTable GetExpDates(string Instr, string SecId,bool SecIdTrue)
        {
            // Remains null only if the query throws, and in that case the exception is rethrown.
            // Any value returned therefore comes from the query.
            DataTable lObjtable = null;
            try
            {
                //This will check whether security id is null or not. 
                string query = string.Empty;
                // When SecIdTrue is false, every combination expiry for the instrument is listed.
                // When it is true, the results are narrowed to SCM_SYMBOL1 = SecId. Rows are
                // distinct over the three date columns and sorted by the first leg's expiry, then
                // the second's.
                if(!SecIdTrue)
                {
                query = "select distinct SCM_COMB_EXP, SCM_EXPIRY_DATE1, SCM_EXPIRY_DATE2 from SPREAD_CMB_MASTER where SCM_INSTRUMENT_NAME1 = '" + (Instr ?? string.Empty).Replace("'", "''") + "' order by SCM_EXPIRY_DATE1 asc, SCM_EXPIRY_DATE2 asc";
                }
                else
                {
                query = "select distinct SCM_COMB_EXP, SCM_EXPIRY_DATE1, SCM_EXPIRY_DATE2 from SPREAD_CMB_MASTER where SCM_INSTRUMENT_NAME1 = '" + (Instr ?? string.Empty).Replace("'", "''") + "' and SCM_SYMBOL1 = '" + (SecId ?? string.Empty).Replace("'", "''") + "' order by SCM_EXPIRY_DATE1 asc, SCM_EXPIRY_DATE2 asc";
                }
                lObjtable = clsBALCommon.gobjSqlLiteDB.ExecuteReader(query);

            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsCurrencyConverter", "GetExpDates", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
            return lObjtable;

        }
    }
}
