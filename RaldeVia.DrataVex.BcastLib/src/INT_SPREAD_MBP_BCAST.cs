using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Spread market by price broadcast (transcodes 66, 81) as mapBroadcastStructures hands it on:
    /// host order, no Twiddle. The wire form is INT_SPREAD_MBP_BCAST_ITS; room for as many
    /// records as one 1600-byte packet carries (220 bytes each).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_SPREAD_MBP_BCAST
    {
        public BCAST_HEADER bHeader;
        public short NoOfrecord;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public SUB_SPREAD_MBP_BCAST[] SpreadMbpInfo;
    }
}
