using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Pack = 1 places IndexValue right after 27 bytes of names, at offset 27 if char marshals as
    /// one byte.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_DETAIL_INDEX_BCAST
    {
        /// <summary>
        /// Exchange Name.
        /// <para><br/>Datatype ="char"; size = 6.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Exch;

        /// <summary>
        /// Index Name.
        /// <para><br/>Datatype ="char"; size = 21.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public char[] IndexName;

        /// <summary>
        /// Security Index Value.
        /// <para><br/>Datatype ="float"; size = 4.<br /></para>
        /// </summary>
        public float IndexValue;

        /// <summary>
        /// Closing Value.
        /// <para><br/>Datatype ="float"; size = 4.<br /></para>
        /// </summary>
        public float ClosingDiff;

        /// <summary>
        /// Swaps only the two floats. The name arrays are character data and are left as received.
        /// </summary>
        public SUB_DETAIL_INDEX_BCAST Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;        // If Input read directly no need for swapping

            // The float is reinterpreted as an int through a byte array, swapped, and
            // reinterpreted back to a float. This keeps the exact bits; a numeric cast would not.
            IndexValue = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(IndexValue), 0))), 0);
            ClosingDiff = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(ClosingDiff), 0))), 0);

            return this;
        }
    }
}
