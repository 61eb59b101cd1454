using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// BSE market watch broadcast (transcode 102) as mapBroadcastStructures hands it on: host
    /// order, no Twiddle. Room for as many records as the smallest wire record (20 bytes) lets one
    /// 1600-byte packet carry.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MKT_WATCH_DETAIL_BCAST_BSE
    {
        public BCAST_HEADER bHeader;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 79)]
        public SUB_MKT_WATCH_BCAST[] MboMbpData;
    }
}
