using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Last update time of one set of system messages in INT_SYSMSG_DOWNLOAD_REQ. The timestamp is
    /// single bytes, so there is no Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SubLastUpdTime
    {
        public INT_TIMESTAMP LastUpdTime;
    }
}
