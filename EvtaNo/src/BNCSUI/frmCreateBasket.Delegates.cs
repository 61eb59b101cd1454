/*
 * Declares two private delegate types on the form, both taking received relay bytes and returning
 * nothing.
 */
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Xml.Serialization;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using FarPoint.Win.Spread.CellType;
using System.Drawing.Printing;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateBasket : Form
    {
        private delegate void BasketOrderResp(byte[] pRelayDataReceived);
        /// <summary>
        /// Its signature matches the one above, but the two are distinct types, so an instance of
        /// one cannot be assigned to the other without creating a new delegate.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);
    }
}
