/*
 * Response header for a multi-index reply that carries a packet count. Twiddle converts the nested
 * header and then swaps NoOfPacket to host order, unless InteractiveTwiddle is off.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    ///<summary>
    /// Structure MULTI_INDEX_HEADER_RESP
    ///</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MULTI_INDEX_HEADER_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public short NoOfPacket;

        public MULTI_INDEX_HEADER_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            this.IntRespHeader.Twiddle();
            // Example: on a little-endian host, the received bytes 00 03 become the value 3.
            this.NoOfPacket = IPAddress.NetworkToHostOrder(this.NoOfPacket);
            return this;
        }
    }
}
