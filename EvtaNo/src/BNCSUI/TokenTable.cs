using System.Data;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Tokens the algo order forms are opened with, and the client account and exchange each one
    /// stands for (columns TOKEN, CLIENT_ID, EXCHANGE).
    /// </summary>
    public static class TokenTable
    {
        public static DataTable tokenClientAccountTable = CreateTable();

        private static DataTable CreateTable()
        {
            DataTable table = new DataTable("TokenClientAccount");
            table.Columns.Add("TOKEN", typeof(string));
            table.Columns.Add("CLIENT_ID", typeof(string));
            table.Columns.Add("EXCHANGE", typeof(string));
            table.PrimaryKey = new DataColumn[] { table.Columns["TOKEN"] };
            return table;
        }
    }
}
