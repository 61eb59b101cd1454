using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// One OI number of a bulk download request. The parent INT_DOWNLOAD_BULKOI_REQ swaps it in
    /// its own Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_DOWNLOAD_BULKOI_OI_NO
    {
        public double oinumber;
    }
}
