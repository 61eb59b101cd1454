/*
 * Declares static fields shared by every instance of the form, and delegate types whose parameters
 * are broadcast structures or a raw received byte array.
 */
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmMktByPrice : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Being static, this one text cell type instance is shared across all form instances.
        /// </summary>
        private static FarPoint.Win.Spread.CellType.TextCellType textCellType = new FarPoint.Win.Spread.CellType.TextCellType();
        private static object mbpThread = new object();
        public delegate void ORSResp(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST MBP);
        public delegate void ORSResp1(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC);
        /// <summary>
        /// Unlike the two public delegates, this one takes undecoded bytes.
        /// </summary>
        private delegate void PopulateMBPResp(byte[] pRelayDataReceived);
    }
}
