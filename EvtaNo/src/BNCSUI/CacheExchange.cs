using System;
using System.Collections.Generic;
using System.Data;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Per exchange, the choices of the algo combo boxes: one table per combo box (named after the
    /// box in upper case, ICEBERG for the iceberg boxes), each with TextElement and Value columns.
    /// </summary>
    public static class CacheExchange
    {
        private static readonly Dictionary<string, DataSet> mdictExchange = new Dictionary<string, DataSet>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The choices of one exchange; loaded once from ALGO_COMBO_VALUES (COMBO_NAME, TextElement, Value).</summary>
        public static DataSet GetValue(string exchange)
        {
            lock (mdictExchange)
            {
                DataSet lobjResult;
                if (!mdictExchange.TryGetValue(exchange ?? string.Empty, out lobjResult))
                {
                    lobjResult = Load(exchange ?? string.Empty);
                    mdictExchange[exchange ?? string.Empty] = lobjResult;
                }
                return lobjResult;
            }
        }

        private static DataSet Load(string exchange)
        {
            DataSet lobjResult = new DataSet(exchange);
            DataTable ldtRows;
            try
            {
                object[] lobjParams = new object[] { exchange };
                ldtRows = RaldeVia.MiraVex.clsBALCommon.gobjSqlLiteDB.ExecuteReader("CacheExchange", "select COMBO_NAME, TextElement, Value from ALGO_COMBO_VALUES where EXCHANGE = @EXCHANGE", ref lobjParams);
            }
            catch (Exception)
            {
                return lobjResult;
            }
            foreach (DataRow row in ldtRows.Rows)
            {
                string lstrName = Convert.ToString(row["COMBO_NAME"]).ToUpper();
                if (!lobjResult.Tables.Contains(lstrName))
                {
                    DataTable ldtCombo = lobjResult.Tables.Add(lstrName);
                    ldtCombo.Columns.Add("TextElement", typeof(string));
                    ldtCombo.Columns.Add("Value", typeof(string));
                }
                lobjResult.Tables[lstrName].Rows.Add(Convert.ToString(row["TextElement"]), Convert.ToString(row["Value"]));
            }
            return lobjResult;
        }
    }
}
