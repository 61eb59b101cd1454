/*
 * Lays out one derivative query response for marshalling: a response header, two nested
 * sub-records, two fixed-length text fields and a trailing short. When the InteractiveTwiddle
 * switch is on, Twiddle turns the nested records' numbers and Settlement from network to host
 * order.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_DRV_QRY_DNSM_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public SUB_COMM_EQU_QRY_ESMM_SEM_RESP SubSemEsmmQryResp;
        public SUB_SEC_NSM_QRY_RESP SubSecDrvNSMQryResp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] InstruName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public char[] Name;
        public short Settlement;

        /// <summary>
        /// Converts the nested records and the Settlement short to host byte order.
        /// </summary>
        public INT_DRV_QRY_DNSM_RESP Twiddle()
        {
            // With the switch off, the value comes back exactly as it was marshalled.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            SubSemEsmmQryResp.Twiddle();
            SubSecDrvNSMQryResp.Twiddle();
            // On a little-endian host a Settlement of 1, sent as 00 01, reads as 256 until it is
            // swapped.
            Settlement = System.Net.IPAddress.NetworkToHostOrder(Settlement);
            return this;
        }
    }
}
