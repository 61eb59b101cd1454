using System;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INT_ASSET_OI
    {
        public BCAST_HEADER bHeader;

        /// <summary>
        /// No.of Records.
        /// <para><br/>Datatype ="short"; size = 2.<br /></para>
        /// </summary>
        public short NoOfRecords;

        /// <summary>
        /// Open Interest Records.
        /// <para><br/>Datatype ="SUB_ASSET_OPEN_INTEREST[]"; size = 4*77 max.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 77)]
        public SUB_ASSET_OPEN_INTEREST[] sOpenInterest;

        /// <summary>
        /// Swaps the header, the count and all 77 slots, not just the first NoOfRecords entries.
        /// Unused slots are swapped as well.
        /// </summary>
        public INT_ASSET_OI Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;        // If Input read directly no need for swapping

            // The header is called on the field itself, so its changes are kept in this struct.
            this.bHeader.Twiddle();
            NoOfRecords = IPAddress.HostToNetworkOrder(NoOfRecords);
            for (int i = 0; i < sOpenInterest.Length; i++)
                sOpenInterest[i].Twiddle();

            return this;
        }
    }
}
