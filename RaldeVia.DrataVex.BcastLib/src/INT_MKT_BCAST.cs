using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Market watch (touchline) broadcast as mapBroadcastStructures hands it on (transcodes 1, 51,
    /// 70, 141): host order, no Twiddle. Room for as many records as the smallest wire record
    /// (19 bytes) lets one 1600-byte packet carry.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MKT_BCAST
    {
        public BCAST_HEADER bHeader;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 84)]
        public SUB_MKT_WATCH_BCAST[] MboMbpData;
    }
}
