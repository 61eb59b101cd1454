/*
 * Holds a request layout made of a request header followed by four fixed-width character fields.
 * Only the header has multi-byte values, so when ConstantVariables.InteractiveTwiddle is set,
 * Twiddle does no more than call the header's Twiddle. That call is made on the field itself, so
 * its return value is not needed.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_PREF_EXCH_REQ
    {
        public INT_REQUEST_HEADER ReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExchId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GetSet;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Reserve;

        public INT_PREF_EXCH_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            ReqHeader.Twiddle();

            return this;
        }
    }
}
