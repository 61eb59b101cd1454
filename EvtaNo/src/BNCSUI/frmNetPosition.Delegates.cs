/*
 * Holds the form's shared wait handle, a modify-or-cancel code and delegate types that each take
 * one broadcast structure.
 */
using System.Threading;
using System.Windows.Forms;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;

namespace EvtaNo.BNCSUI {
    public partial class frmNetPosition : Form {
        /// <summary>
        /// Static, so every form instance shares it; it starts unsignaled, and each Set releases
        /// one waiting thread.
        /// </summary>
        public static EventWaitHandle _NetPosition = new AutoResetEvent(false);

        #region Delegates

        private enum ModifyCancel {
            Modify = 1,
            /// <summary>
            /// Implicitly 2.
            /// </summary>
            Cancel
        }


        private delegate void ORSResp1(INT_MKT_WATCH_DETAIL_BCAST_BSE MKT_PIC);

        private delegate void ORSRespMBP(INT_MBP_BCAST MBP);

        private delegate void ORSRespMKT(INT_MKT_BCAST MBP);


        #endregion
    }
}
