/*
 * Declares two delegate types on the order-entry form, one taking a byte array and one taking no
 * arguments.
 */
#region USING DIRECTIVES
using System;
using System.Windows.Forms;
using System.Net.Sockets;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

#endregion USING DIRECTIVES

namespace EvtaNo.BNCSUI
{
    public partial class frmSpreadOrderEntry : System.Windows.Forms.Form
    {
        #region VARIABLE_DECLARATION

        #region Delegate & declare common variable in all class
        /// <summary>
        /// Private, so only code inside this partial form class can use it.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);
        #endregion

        #region From PopUpMenu  2
        /// <summary>
        /// Public, so code outside the form can also use it.
        /// </summary>
        public delegate void PopulateBankDpDetails();
        #endregion
        #endregion
    }
}
