using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Exchange market status broadcast as mapBroadcastStructures hands it on: the wire
    /// EXCH_MKT_STATUS_BCAST_ITS with the broadcast header that names the exchange. Host order, no
    /// Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct EXCH_MKT_STATUS_BCAST
    {
        public BCAST_HEADER sBcastHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public EXCH_MKT_STATUS_BCAST_SUB_ITS[] sEmssBcastSub;
    }
}
