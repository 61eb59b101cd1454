/*
 * Declares three private delegate signatures for this form class: one takes a string key, two take
 * a byte array, and none returns a value.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmOpenPositions : Form
    {
        #region Private Delegate
        private delegate void DelegateCrossThreading(string key);
        private delegate void ORSResp(byte[] pRelayDataReceived);
        private delegate void EmarginDeliveryConvertResp(byte[] dConvert);

        #endregion
    }
}
