/*
 * Declares three private delegate types nested in the form's partial class: two take no arguments
 * and return nothing, and one takes a flag and a message.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using RaldeVia.MiraVex;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using EvtaNo.BNCSUI;
using System.IO.Compression;

namespace EvtaNo.BNCSUI
{
    public partial class frmPreviousTrades : Form
    {
        #region delegates
        private delegate void delOpenPrevTrades();
        private delegate void delOpenSpreadPreviousTrades();
        /// <summary>
        /// Any method bound to this delegate must accept a bool and then a String, in that order.
        /// </summary>
        private delegate void delNoDataFound(bool isVal, String msg);
        #endregion delegates
    }

}
