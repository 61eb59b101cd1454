using System;
using System.Data;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Cache of the default parameters of each algo type (ALGO_TYPE, PARAM_NAME and one value column
    /// each of StringValue, IntValue, LongValue), which the algo order forms show when they open.
    /// </summary>
    public static class CacheAlgoTable
    {
        private static readonly object mobjLock = new object();
        private static DataTable mdtAlgoParams;

        /// <summary>
        /// The value of one parameter of an algo type, from the named value column, as text; empty
        /// when the cache holds no such parameter.
        /// </summary>
        public static string GetAlgoValue(string algoType, string paramName, string valueColumn)
        {
            lock (mobjLock)
            {
                if (mdtAlgoParams == null)
                {
                    mdtAlgoParams = Load();
                }
                if (mdtAlgoParams == null || !mdtAlgoParams.Columns.Contains(valueColumn))
                {
                    return string.Empty;
                }
                foreach (DataRow row in mdtAlgoParams.Rows)
                {
                    if (string.Equals(Convert.ToString(row["ALGO_TYPE"]), algoType, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(Convert.ToString(row["PARAM_NAME"]), paramName, StringComparison.OrdinalIgnoreCase))
                    {
                        return Convert.ToString(row[valueColumn]);
                    }
                }
                return string.Empty;
            }
        }

        private static DataTable Load()
        {
            try
            {
                return RaldeVia.MiraVex.clsBALCommon.gobjSqlLiteDB.ExecuteReader("CacheAlgoTable", "select ALGO_TYPE, PARAM_NAME, StringValue, IntValue, LongValue from ALGO_PARAMETERS");
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
