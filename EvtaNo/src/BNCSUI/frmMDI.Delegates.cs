/*
 * Declares delegate types nested in the main window class and nothing else, so the file holds no
 * state and needs no call order; each signature only fixes the parameters a matching handler must
 * accept.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Delegates of the main window: the handlers that socket and broadcast threads marshal onto the
    /// UI thread with Invoke/BeginInvoke, and the events other windows raise towards it.
    /// </summary>
    public partial class frmMDI
    {
        /// <summary>
        /// Takes only the raw byte payload; the next delegate differs by also passing an internal
        /// transcode ahead of the bytes.
        /// </summary>
        public delegate void DelegateForCrossThrading(byte[] bytes);
        public delegate void DelegateForCrossThreading(clsConstantsEnums.EnumInternalTranscode transcode, byte[] pRelayDataReceived);
        public delegate void DelegateForCrossThradingIVRS(string data);
        /// <summary>
        /// Handlers of this type receive the broadcast connect status structure by value.
        /// </summary>
        public delegate void DelegateForBcastFixHealth(BCAST_CONNECT_STATUS lobjStruct);
        /// <summary>Market-by-price style windows raise this to open an order entry for the picked side.</summary>
        public delegate void PopulateOrderFromMBP(object sender, KeyEventArgs e, clsConstantsEnums.EnumMBP enumMBP, clsConstantsEnums.EnumOrderSide side);
        /// <summary>
        /// These delegates take no arguments, so any data the handler uses must come from fields or
        /// shared variables.
        /// </summary>
        public delegate void IVRSClientAuthentication();
        public delegate void AsyncIVRSClientLoginReq();
        public delegate void CloseClock();
        public delegate void DelSlicedData(DataTable dtSlicedData);
        public delegate void DownloadSTOrders();
        public delegate void LoadMarketWatch();
        /// <summary>
        /// The Old variant below takes a list of INT_ORD_MOD_CAN_QRY_RESP_OLD instead, so each
        /// response structure has its own signature.
        /// </summary>
        public delegate void OpenRemoteOrdersTrad(List<INT_ORD_MOD_CAN_QRY_RESP> lstMlstModCanRespData);
        public delegate void OpenRemoteOrdersTradOld(List<INT_ORD_MOD_CAN_QRY_RESP_OLD> lstMlstModCanRespData);
        public delegate void PopulateMarketStatusResp(byte[] data);
        /// <summary>
        /// Paired with PopulateOrdersOld in the same way as the two OpenRemoteOrders delegates.
        /// </summary>
        public delegate void PopulateOrders(List<INT_ORD_MOD_CAN_QRY_RESP> mlstModCanRespData);
        public delegate void PopulateOrdersOld(List<INT_ORD_MOD_CAN_QRY_RESP_OLD> mlstModCanRespData);
        /// <summary>
        /// One signature for INT_MBP_BCAST and one for the BSE market picture structure.
        /// </summary>
        public delegate void PopulateResp(INT_MBP_BCAST pTrade_Structure);
        public delegate void PopulateRespBSE(INT_MKT_PIC_DETAIL_BCAST_BSE pTrade_Structure);
        public delegate void PortfolioResp(byte[] data);
        public delegate void STOrders(string instrument);
        /// <summary>
        /// Carries a transcode, exchange, file name, link file name and a list of file names in one
        /// call.
        /// </summary>
        public delegate void delFTPOrdersFile(clsConstantsEnums.EnumInternalTranscode transcode, string exch, string filename, string linkfilename, List<string> filetoberad);
        /// <summary>
        /// The BSE one takes the combined index structure; the other takes MS_MULTIPLE_INDEX_BCAST.
        /// </summary>
        public delegate void delegateOnMULTIPLE_BSE_INDEX_BCAST_BcastArrival(INT_COMBINED_INDEX_BCAST BSE_MB_BCAST);
        public delegate void delegateOnMULTIPLE_INDEX_BCAST_BcastArrival(MS_MULTIPLE_INDEX_BCAST MBO_MB_BCAST);
        public delegate void delegatemobjBcastSocketLayer_OnOIVMessageBcast(string msg);
        public delegate void delegatemobjBcastSocketLayer_OnPortfolioFTPBcast(int transcode);
        public delegate void delegatemobjBcastSocketLayer_OnTC_SESSION_CHANGE_BCAST(INT_BSE_SESSION_CHANGE_BCAST lobjStruct);
        public delegate void delegatemobjBcastSocketLayer_OnUpdateIniBSEMarketStatusBcast(EXCH_MKT_STATUS_BCAST lobjStruct);
    }
}
