using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Reply to FREEZE_UNFREEZE_REQ. ActionFlag echoes the request; Remarks[0] holds the outcome
    /// code, and the counts give the client's pending orders per segment (_N) and offline (_O).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FREEZE_UNFREEZE_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Char[] ActionFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public Char[] Remarks;
        public Int32 NoOfRecordsEQU_N;
        public Int32 NoOfRecordsDRV_N;
        public Int32 NoOfRecordsCDX_N;
        public Int32 NoOfRecordsSLB_N;
        public Int32 NoOfRecordsCMD_N;
        public Int32 NoOfRecordsMF_N;
        public Int32 NoOfRecordsEQU_O;
        public Int32 NoOfRecordsDRV_O;

        /// <summary>
        /// Converts the header and the counts from network order; call it once per reply.
        /// </summary>
        public FREEZE_UNFREEZE_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            IntRespHeader.Twiddle();
            NoOfRecordsEQU_N = IPAddress.NetworkToHostOrder(NoOfRecordsEQU_N);
            NoOfRecordsDRV_N = IPAddress.NetworkToHostOrder(NoOfRecordsDRV_N);
            NoOfRecordsCDX_N = IPAddress.NetworkToHostOrder(NoOfRecordsCDX_N);
            NoOfRecordsSLB_N = IPAddress.NetworkToHostOrder(NoOfRecordsSLB_N);
            NoOfRecordsCMD_N = IPAddress.NetworkToHostOrder(NoOfRecordsCMD_N);
            NoOfRecordsMF_N = IPAddress.NetworkToHostOrder(NoOfRecordsMF_N);
            NoOfRecordsEQU_O = IPAddress.NetworkToHostOrder(NoOfRecordsEQU_O);
            NoOfRecordsDRV_O = IPAddress.NetworkToHostOrder(NoOfRecordsDRV_O);
            return this;
        }
    }
}
