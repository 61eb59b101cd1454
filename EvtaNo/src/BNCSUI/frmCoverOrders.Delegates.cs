/*
 * Declares delegate types nested in the partial frmCoverOrders form: one taking no arguments, and
 * two that each take a single byte array.
 */
#region USING DIRECTIVES
using System.Windows.Forms;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;


#endregion


namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : Form

    {
        #region DELEGATE 
        /// <summary>
        /// Public, so code outside the form can also refer to this delegate type.
        /// </summary>
        public delegate void PopulateBankDpDetails();
        #endregion 


        #region PRIVATE FUNCTIONS 
        private delegate void DelegateCrosThreading(byte[] data);
        private delegate void ORSResp(byte[] pRelayDataReceived);
        #endregion 
    }
}
