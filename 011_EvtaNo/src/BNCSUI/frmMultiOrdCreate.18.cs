#region using..
using System.Windows.Forms;

using EvtaNo.BRAVERELComponent.TormeDex.OIDataFeed;
using EvtaNo.BRAVERELComponentLayer.BroadcastLib.BRAVERELBroadcast;
using FarPoint.Win.Spread;
using RKLib.ExportData;
using MiraVex;
using BRAVERELDataAccessLayer;
using BRAVERELConstants = MiraVex.BRAVERELConstants;
using EvtaNo.BRAVERELComponentLayer.BRAVERELOrsSocket;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
        /// <summary>
        /// Callback signature for handing raw response bytes from the order-routing server to the
        /// form; the bytes are passed as received.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);
    };
}
