using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Connectivity of one exchange group, one status byte per exchange (same layout as the
    /// broadcast CONNECT_STATUS). Each field is a 1-element array, read with new string(...).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CONNECT_STATUS_T
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] NseEqu;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] NseDrv;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BseEqu;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BseDrv;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Fix;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Reserved1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Reserved3;
    }
}
