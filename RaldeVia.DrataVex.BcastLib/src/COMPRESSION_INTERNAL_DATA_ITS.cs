/*
 * Describes a packed block of up to 1600 broadcast bytes with a compression flag and a length, and
 * swaps the length into host order when twiddling is enabled.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.DrataVex.BcastLib;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
   [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct COMPRESSION_INTERNAL_DATA_ITS
    {
        public char IsCompressed;
        public short data_len;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1600)]
        public byte[] broadcast_data;

        public COMPRESSION_INTERNAL_DATA_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;        // If Input read directly no need for swapping

            // Only data_len is swapped, since the flag and the payload are handled as single
            // bytes.
            data_len = IPAddress.HostToNetworkOrder(data_len);
            return this;

        }
    }
}
