namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// A manual fill reply is the trade that the dealer filled by hand; it is applied like an
        /// exchange trade confirmation.
        /// </summary>
        private void ExchTrdConfManualFills(dbEntry dbDataReceived)
        {
            ExchTrdConf(dbDataReceived, dbDataReceived.transcode);
        }
    }
}
