/*
 * Marshalling layout for a spread derivative query response: a header, a common sub-record and a
 * security sub-record, then two text fields. Twiddle passes the byte-order conversion down to each
 * nested record's Twiddle.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_DRV_SPREAD_QRY_DBSM_RESP
    {
        public INT_RESP_HEADER IntRespHdr;
        public SUB_SPREAD_COMM_DRV_QRY_ESMM_SEM_RESP SubSemEsmmQryResp;
        public SUB_SPREAD_SEC_DBSM_QRY_RESP SubSecDrvNSMQryResp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] InstruName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public char[] Name;

        public INT_DRV_SPREAD_QRY_DBSM_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHdr.Twiddle();
            // These nested records are converted in place, because calling Twiddle on a struct
            // field changes that field; the copies it returns are not needed.
            SubSemEsmmQryResp.Twiddle();
            SubSecDrvNSMQryResp.Twiddle();
            return this;
        }
    }
}
