/*
 * Declares a private delegate type inside the partial form class frmPendingOrdersMF.
 */
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using FarPoint.Win;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrdersMF : System.Windows.Forms.Form
    {
        /// <summary>
        /// Matching methods take one byte array and return nothing, and being private the type can
        /// be used only within this class.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);
    }
}
