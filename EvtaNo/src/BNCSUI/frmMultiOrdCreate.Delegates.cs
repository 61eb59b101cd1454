/*
 * Adds a private delegate type to the frmMultiOrdCreate form that takes a single received byte
 * array.
 */
#region using..
using System.Windows.Forms;

using FarPoint.Win.Spread;
using RKLib.ExportData;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
        /// <summary>
        /// Any method with this signature takes the raw relay bytes as its only argument and
        /// returns nothing.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);
    };
}
