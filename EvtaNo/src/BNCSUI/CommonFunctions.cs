using System;
using System.Data;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Helpers of the algo order forms: token look-ups and the session's last settlement time.
    /// </summary>
    public static class CommonFunctions
    {
        /// <summary>Time of day of the last settlement (the end of the normal market).</summary>
        private static readonly TimeSpan mtsLastSettlement = new TimeSpan(15, 30, 0);

        /// <summary>The client id a token stands for; empty when the token is unknown.</summary>
        public static string GetID(DataTable table, string token)
        {
            return GetColumn(table, token, "CLIENT_ID");
        }

        /// <summary>The exchange a token stands for; empty when the token is unknown.</summary>
        public static string GetExchange(DataTable table, string token)
        {
            return GetColumn(table, token, "EXCHANGE");
        }

        /// <summary>Today's last settlement time, as text.</summary>
        public static string GetLastSettlementTime()
        {
            return DateTime.Today.Add(mtsLastSettlement).ToString("dd-MMM-yyyy HH:mm:ss");
        }

        /// <summary>
        /// The end time for an order placed now: today's last settlement time, or now once that
        /// time has passed.
        /// </summary>
        public static string GetTimeForLastSettlement()
        {
            DateTime ldtEnd = DateTime.Today.Add(mtsLastSettlement);
            if (DateTime.Now > ldtEnd)
            {
                ldtEnd = DateTime.Now;
            }
            return ldtEnd.ToString("dd-MMM-yyyy HH:mm:ss");
        }

        private static string GetColumn(DataTable table, string token, string column)
        {
            if (table == null || token == null)
            {
                return string.Empty;
            }
            foreach (DataRow row in table.Rows)
            {
                if (Convert.ToString(row["TOKEN"]) == token)
                {
                    return Convert.ToString(row[column]);
                }
            }
            return string.Empty;
        }
    }
}
