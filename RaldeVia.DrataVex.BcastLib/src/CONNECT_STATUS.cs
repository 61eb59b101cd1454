using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Eight one-char fields each marshal as a 1-element array. Callers must supply arrays of
    /// exactly one element before marshalling out, or marshalling fails.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CONNECT_STATUS
    {
        /// <summary>
        /// NSE Equity Connectivity.
        /// <para><br/>Datatype ="char"; size = 1.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] NseEqu;

        /// <summary>
        /// NSE Derivative Connectivity.
        /// <para><br/>Datatype ="char"; size = 1.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] NseDrv;

        /// <summary>
        /// BSE Equity Connectivity.
        /// <para><br/>Datatype ="char"; size = 1.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BseEqu;

        /// <summary>
        /// BSE Derivative Connectivity.
        /// <para><br/>Datatype ="char"; size = 1.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BseDrv;

        /// <summary>
        /// Ice,Fix Connectivity.
        /// <para><br/>Datatype ="char"; size = 1.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Fix;

        /// <summary>
        /// Reserved1.
        /// <para><br/>Datatype ="char"; size = 1.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Reserved1;

        /// <summary>
        /// Reserved2.
        /// <para><br/>Datatype ="char"; size = 1.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Reserved2;

        /// <summary>
        /// Reserved3.
        /// <para><br/>Datatype ="char"; size = 1.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Reserved3;
    }


}
