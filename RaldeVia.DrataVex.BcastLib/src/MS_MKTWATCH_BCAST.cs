using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Round-robin market watch broadcast as mapBroadcastStructures hands it on: the wire
    /// MS_MKTWATCH_BCAST_ITS with the broadcast header that names the exchange. Host order, no
    /// Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MS_MKTWATCH_BCAST
    {
        public BCAST_HEADER bHeader;
        public short NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_MKTWATCH_DATA_ITS[] MktWatchBcast;
    }
}
