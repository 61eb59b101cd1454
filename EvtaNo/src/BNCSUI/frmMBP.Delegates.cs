/*
 * Declares delegate types for the frmMBP partial form: one takes a raw received byte array, and
 * three each take a single broadcast structure of the INT_MBP_BCAST, INT_MKT_PIC_DETAIL_BCAST_BSE
 * or INT_SPREAD_MBP_BCAST type.
 */
#region namespace
using System;
using System.Windows.Forms;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using FarPoint.Win.Spread;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread.CellType;
using System.Drawing.Imaging;
using FarPoint.Win.Spread.Model;
using RaldeVia.DrataVex.BcastLib;
#endregion
namespace EvtaNo.BNCSUI
{
    public partial class frmMBP : System.Windows.Forms.Form
    {
        #region Fields
/// <summary>
/// Unlike the public delegates below, this one is private to the form and takes the raw byte buffer
/// rather than a broadcast structure.
/// </summary>
delegate void PopulateMBPResp(byte[] pRelayDataReceived);
        #endregion
        #region Delegates
        /// <summary>
        /// Each of these returns void and takes exactly one structure type, so a method matching
        /// one signature cannot be bound to the others.
        /// </summary>
        public delegate void ORSResp(INT_MBP_BCAST MBP);
        public delegate void ORSResp1(INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC);
        public delegate void ORSSprResp(INT_SPREAD_MBP_BCAST MBP);
        #endregion
    }
}
