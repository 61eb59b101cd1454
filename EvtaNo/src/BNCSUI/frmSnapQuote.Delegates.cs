/*
 * Declares private void delegate types for the snap-quote form: seven take one broadcast structure
 * each, one matches a timer-elapsed handler, and one takes a raw byte-array response.
 */
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;

namespace EvtaNo.BNCSUI
{
    public partial class frmSnapQuote
    {
        /// <summary>
        /// broadCastDelegate through broadCastDelegate6 differ only in the broadcast structure type
        /// of their single parameter.
        /// </summary>
        private delegate void broadCastDelegate(INT_MBP_BCAST MBP);
        private delegate void broadCastDelegate1(INT_MKT_BCAST MKT);
        private delegate void broadCastDelegate2(INT_DRV_MKT_PIC_DETAIL_BCAST MKTDRV);
        private delegate void broadCastDelegate3(MS_MBO_MBP_BCAST MBO_MB_BCAST);
        private delegate void broadCastDelegate4(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC);
        private delegate void broadCastDelegate5(MS_MKTWATCH_BCAST MKTWATCH);
        private delegate void broadCastDelegate6(INT_MKT_WATCH_DETAIL_BCAST_BSE MKTBSE);
        private delegate void TImerCick(object sender, System.Timers.ElapsedEventArgs e);
        private delegate void PopulateSnapQuoteResp(byte[] snapresp);
    }
}
