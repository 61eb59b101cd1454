using System;
using System.Runtime.InteropServices;
using System.Net;


namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INT_COMBINED_INDEX_BCAST
    {
        /// <summary>
        /// Broadcast Header structure.
        /// <para><br/>Datatype ="BCAST_HEADER_ITS"; size = 20//.<br /></para>
        /// </summary>
        public BCAST_HEADER_ITS bHeader;

        /// <summary>
        /// No of Records.
        /// <para><br/>Datatype ="short"; size = 2.<br /></para>
        /// </summary>
        public short NoOfRecs;

        /// <summary>
        /// Index Records.
        /// <para><br/>Datatype ="SUB_DETAIL_INDEX_BCAST[]"; size = 30.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public SUB_DETAIL_INDEX_BCAST[] subDetailIndexBcast;


        /// <summary>
        /// The count is converted with NetworkToHostOrder while other records use
        /// HostToNetworkOrder. For 16-bit values both perform the same byte reversal.
        /// </summary>
        public INT_COMBINED_INDEX_BCAST Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;        // If Input read directly no need for swapping

            bHeader.Twiddle();
            // For example, a wire count of 0x0005 read as 0x0500 on a little-endian host becomes 5
            // after the swap.
            NoOfRecs = IPAddress.NetworkToHostOrder(NoOfRecs);

            for (int i = 0; i < subDetailIndexBcast.Length; i++)
            {
                subDetailIndexBcast[i].Twiddle();
            }
            return this;
        }
    }
}
