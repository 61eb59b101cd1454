using System;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Pack = 4 applies to this two-int record, which is 8 bytes either way.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_ASSET_OPEN_INTEREST
    {
        /// <summary>
        /// Security Token.
        /// <para><br/>Datatype ="int"; size = 4.<br /></para>
        /// </summary>
        public int Token;

        /// <summary>
        /// Open Interest.
        /// <para><br/>Datatype ="int"; size = 4.<br /></para>
        /// </summary>
        public int CurrentOpenInterest;

        /// <summary>
        /// Swaps both ints and returns the swapped copy. The caller must store the result.
        /// </summary>
        public SUB_ASSET_OPEN_INTEREST Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;        // If Input read directly no need for swapping

            Token = IPAddress.HostToNetworkOrder(Token);
            CurrentOpenInterest = IPAddress.HostToNetworkOrder(CurrentOpenInterest);

            return this;
        }
    }
}
