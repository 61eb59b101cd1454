using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Account freeze request for one client. ActionFlag is "S" (status), "F" (freeze) or "U"
    /// (unfreeze), padded to 4; the reply is FREEZE_UNFREEZE_RESP.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FREEZE_UNFREEZE_REQ
    {
        public INT_REQUEST_HEADER intReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Char[] ActionFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public Char[] Remarks;

        /// <summary>
        /// Apply once just before sending; only the header holds numbers.
        /// </summary>
        public FREEZE_UNFREEZE_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            intReqHeader.Twiddle();
            return this;
        }
    }
}
