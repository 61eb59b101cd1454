using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Market by price broadcast as mapBroadcastStructures hands it on (transcodes 2, 52, 71, 82,
    /// 89): host order, so it has no Twiddle. Layout follows MS_MBP_BCAST; the array holds as many
    /// records as the smallest wire record (57 bytes) lets one 1600-byte packet carry.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MBP_BCAST
    {
        public BCAST_HEADER bHeader;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        public SUB_MBO_MBP_BCAST[] MboMbpData;
    }
}
