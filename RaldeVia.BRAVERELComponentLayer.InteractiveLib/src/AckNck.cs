/*
 * Holds a six-byte acknowledgement with a transaction code and an error id. Twiddle converts a
 * received record to host order and FormatDataStructure converts an outgoing one to network order,
 * and both are skipped when InteractiveTwiddle is off.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Pack = 1 removes padding, so the record is exactly 4 + 2 = 6 bytes.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AckNck
    {
        public Int32 Tcode;
        public Int16 ErrorId;

        public AckNck Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            if (!twiddle) return this;

            Tcode = IPAddress.NetworkToHostOrder(Tcode);
            ErrorId = IPAddress.NetworkToHostOrder(ErrorId);

            return this;
        }
        public AckNck FormatDataStructure()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            if (!twiddle) return this;

            Tcode = IPAddress.HostToNetworkOrder(Tcode);
            ErrorId = IPAddress.HostToNetworkOrder(ErrorId);
            return this;
        }
    }
}
