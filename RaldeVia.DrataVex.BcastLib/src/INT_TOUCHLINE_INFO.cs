using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// BSE touchline broadcast (transcode 106) as mapBroadcastStructures hands it on: host order,
    /// no Twiddle. Layout follows MS_MBP_BCAST; room for as many records as the smallest wire
    /// record (14 bytes) lets one 1600-byte packet carry.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_TOUCHLINE_INFO
    {
        public BCAST_HEADER bHeader;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 114)]
        public SUB_TOUCHLINE_INFO[] MboMbpData;
    }
}
