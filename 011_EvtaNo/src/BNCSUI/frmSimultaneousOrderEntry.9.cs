#region Required NameSpaces

using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Data.SqlClient;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

#endregion 

namespace EvtaNo.BNCSUI 
{
    public partial class frmSimultaneousOrderEntry : Form
    {
        #region ORS Response Delegates

        /// <summary>
        /// Handler signature for an ORS response, carrying the received relay data as raw bytes
        /// rather than a parsed object.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);        

        #endregion
    }
}
