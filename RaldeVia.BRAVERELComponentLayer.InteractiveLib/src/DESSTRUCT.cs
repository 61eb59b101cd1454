using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// The three 3DES session keys and one block of plain and cipher text, in the layout that the
    /// DES3 calls take (the same as TorteNix's StockQuote.DESSTRUCT).
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DESSTRUCT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] Key1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] Key2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] Key3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] PlainText;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] CipherText;
    }
}
