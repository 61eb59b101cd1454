/*
 * Builds a request to view dormant clients, made of a 30-character search value and a 16-bit
 * indicator. Twiddle converts the header and DataIndicator to network order before sending, unless
 * the flag is off.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_VIEW_DORMANT_CLIENTS_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ClientData;
        /// <summary>
        /// DataIndicator is the only numeric field outside the header, so it is the only one that
        /// Twiddle swaps here.
        /// </summary>
        public Int16 DataIndicator;
        public INT_VIEW_DORMANT_CLIENTS_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;
            this.IntReqHeader.Twiddle();
            // On a little-endian host, for example, an indicator of 2 becomes 0x0200, read locally
            // as 512.
            DataIndicator = IPAddress.HostToNetworkOrder(DataIndicator);
            return this;
        }
    }
}
