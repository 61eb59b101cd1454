/*
 * Describes an index broadcast made of a header, an index name and two floats. Its Twiddle runs
 * the header's own Twiddle and then swaps both floats into host byte order when BCastTwiddle is
 * set.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct MS_MULTIPLE_INDEX_BCAST
    {
        public BCAST_HEADER_ITS bHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public char[] IndexName;

        public float IndexValue;
        public float ClosingDiff;

        public MS_MULTIPLE_INDEX_BCAST Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //header to host conversion
            this.bHeader.Twiddle();

            //network to host conversion
            this.IndexValue = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.IndexValue), 0))), 0);
            // Floats have no HostToNetworkOrder overload, so each one's four bytes are
            // reinterpreted as an Int32, swapped, and turned back into a float. Only the swap
            // changes the bit pattern.
            this.ClosingDiff = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(BitConverter.ToInt32(BitConverter.GetBytes(this.ClosingDiff), 0))), 0);

            return this;
        }
    }
}
