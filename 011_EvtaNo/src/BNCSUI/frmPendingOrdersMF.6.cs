using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using MiraVex;
using EvtaNo.BNCSComponentLayer.MarketWatch;
using EvtaNo.BNCSComponentLayer.BroadcastLib;
using EvtaNo.BNCSComponentLayer.BNCSOrsSocket;
using Owf.Controls;
using FarPoint.Win;
using BNCSDataAccessLayer;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrdersMF : System.Windows.Forms.Form
    {
        /// <summary>
        /// Callback shape for raw response bytes from the order routing server; private, so usable
        /// only within this form.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);
    }
}
