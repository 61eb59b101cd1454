#region Required NameSpaces

using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELDataAccessLayer;
using RaldeVia.BRAVERELComponentLayer.BroadcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Data.SqlClient;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex.clsORS;
using RaldeVia.BRAVERELComponentLayer.BNCSRT;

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
