/*
 * Query request for the utilised amount of a mandate: header, 30-character mandate ID,
 * 12-character client ID, settlement type and reserved space, converted into network order before
 * sending.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct UTIL_AMT_MANDATE_QRY_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] MandateID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        public short Settlementtype;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Reserv;

        /// <summary>
        /// The header and Settlementtype are converted here.
        /// </summary>
        public UTIL_AMT_MANDATE_QRY_REQ Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            // Settlementtype is the one short here; with twiddling on, 1 (0x0001) becomes 0x0100,
            // which reads as 256 on a little-endian host.
            Settlementtype = System.Net.IPAddress.HostToNetworkOrder(Settlementtype);

            return this;
        }

    }
}
