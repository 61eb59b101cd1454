using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Market by order/price update as mapBroadcastStructures hands it on: the wire
    /// MS_MBO_MBP_BCAST_ITS with the broadcast header that names the exchange. Host order, no
    /// Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MS_MBO_MBP_BCAST
    {
        public BCAST_HEADER bHeader;
        public SUB_MBO_MBP_BCAST MboMbpData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_MBO_DATA_ITS[] MBORecords;
    }
}
