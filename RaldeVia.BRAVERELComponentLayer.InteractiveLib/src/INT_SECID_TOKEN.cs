using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Security the market-depth reply belongs to; the 30 bytes match the SecurityId of
    /// INT_MBP_REQ. Char bytes need no swap, so there is no Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_SECID_TOKEN
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] strSettler;
    }
}
