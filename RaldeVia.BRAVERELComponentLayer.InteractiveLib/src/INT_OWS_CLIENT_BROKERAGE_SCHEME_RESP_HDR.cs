using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Carries the same first three fields as INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP, without the
    /// detail array. Field order is the wire order, so reordering fields moves their byte offsets.
    /// </summary>
    public struct INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR
    {
        /// <summary>
        /// Interactive Response Header
        /// </summary>
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// Message Type Fixed ASCII as “BB”
        /// <para/> Length - 1
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MsgType;
        /// <summary>
        /// No of records.
        /// </summary>
        public Int16 NoOfRecord;

        /// <summary>
        /// Indicates whether two INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR structures are equal
        /// </summary>
        /// <param name="obj">The object to compare with the current INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR structure.</param>
        /// <returns>true if the IntRespHeader, MsgType and NoOfRecord
        /// parameters of both structures are equal; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj is INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR)
            {
                INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR es = (INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR)obj;
                // Header, message type and record count must all match. MsgType is compared by
                // content, and a null MsgType on either side is compared without throwing.
                if (this.IntRespHeader.Equals(es.IntRespHeader)
                    && System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(this.MsgType, es.MsgType)
                    && this.NoOfRecord.Equals(es.NoOfRecord))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Convert Little Endian value to Big Endian value
        /// </summary>
        /// <returns>Big Endian value if Interactive use Big Endian Byte before reading</returns>
        public INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR Twiddle()
        {
            // When the flag is off, NoOfRecord stays exactly as it was read.
            if (!ConstantVariable.ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            // Swaps the two bytes on a little-endian host, so wire bytes 00 05 read as 0x0500
            // (1280) become 5. A second call swaps them back, so call Twiddle only once per
            // message.
            NoOfRecord = IPAddress.NetworkToHostOrder(NoOfRecord);

            return this;
        }

        /// <summary>
        /// Indicates whether two INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR structures are equal
        /// </summary>
        /// <param name="left">The first value to compare</param>
        /// <param name="right">The second value to compare</param>
        /// <returns>true if the IntRespHeader, MsgType and NoOfRecord parameters of both structures are equal; otherwise, false.</returns>
        public static bool operator ==(INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR left, INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR right)
        {
            return left.Equals(right);
        }
        /// <summary>
        /// Indicates whether two INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR structures are NOT equal
        /// </summary>
        /// <param name="left">The first value to compare</param>
        /// <param name="right">The second value to compare</param>
        /// <returns>true if the IntRespHeader, MsgType and NoOfRecord parameters of both structures are NOT equal; otherwise, false.</returns>
        public static bool operator !=(INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR left, INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR right)
        {
            return !(left == right);
        }
    }
}
