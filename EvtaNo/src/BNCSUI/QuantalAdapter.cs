namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Sends algo orders to the execution adapter library (the BnZAPI_ entry points that
    /// frmAlgoOrderCreater declares), connecting to it once before the first order.
    /// </summary>
    public static class QuantalAdapter
    {
        private static readonly object mobjLock = new object();
        private static bool mblnConnected;

        /// <summary>Places an algo order; returns the library's status (0 on success).</summary>
        public static int API_PlaceOrder(Order order)
        {
            lock (mobjLock)
            {
                if (!mblnConnected)
                {
                    int lintConnect = frmAlgoOrderCreater.BnZAPI_Connect();
                    if (lintConnect != 0)
                    {
                        return lintConnect;
                    }
                    mblnConnected = true;
                }
                return frmAlgoOrderCreater.BnZAPI_PlaceOrder(order);
            }
        }
    }
}
