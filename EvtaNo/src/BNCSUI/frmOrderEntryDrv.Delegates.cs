/*
 * Declares static signalling state and delegate signatures, taking a byte array or nothing, shared
 * by the order entry form.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using RaldeVia.DrataVex.MarketWatch;
using System.IO.Ports;


namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts unsignaled; each Set releases one waiting thread, then resets, and being static
        /// it is shared by every form instance.
        /// </summary>
        public static System.Threading.EventWaitHandle _go = new System.Threading.AutoResetEvent(false);
        public static string validLimitPrice = string.Empty;

        private delegate void DelegateCrosThreading(byte[] data);

        private delegate void MainUI();
        private delegate void ORSResp(byte[] pRelayDataReceived);

        public delegate void PopulateBankDpDetails();
    }
}
