using System;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INT_ASSET_OI_ITS
    {
        public BCAST_HEADER_ITS bHeader;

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
        /// Same as the non-ITS variant, except that the header is not swapped here.
        /// </summary>
        public INT_ASSET_OI_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;        // If Input read directly no need for swapping

            NoOfRecords = IPAddress.HostToNetworkOrder(NoOfRecords);
            // All 77 slots are swapped whatever NoOfRecords says. Reading past NoOfRecords gives
            // unused data.
            for (int i = 0; i < sOpenInterest.Length; i++)
                sOpenInterest[i].Twiddle();

            return this;
        }
    }
}
