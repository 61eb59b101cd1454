using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// BSE market picture broadcast (transcode 101) as mapBroadcastStructures hands it on: host
    /// order, no Twiddle. Room for as many records as the smallest wire record (55 bytes) lets one
    /// 1600-byte packet carry.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MKT_PIC_DETAIL_BCAST_BSE
    {
        public BCAST_HEADER bHeader;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 29)]
        public SUB_MKT_PIC_DETAIL_BCAST_BSE[] MboMbpData;
    }
}
