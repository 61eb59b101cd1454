namespace TorteNix
{
    /// <summary>
    /// The database helper StockQuote keeps as mobjDBConn; the security tables are read through
    /// SQLite directly, so no member of it is called.
    /// </summary>
    public class OleDbDataAccess
    {
    }
}
