using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Server time handed to subscribers; filled from the ServerTime of SERVER_TIME_BCAST_ITS.
    /// One-byte fields only, so there is no Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SERVER_TIME_BCAST
    {
        public INT_TIMESTAMP ServerTime;
    }
}
