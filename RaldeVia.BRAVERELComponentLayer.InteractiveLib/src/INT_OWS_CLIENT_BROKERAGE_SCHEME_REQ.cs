using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Fields are marshalled in declaration order with at most 4-byte alignment, so reordering
    /// fields or changing Pack or SizeConst moves every byte offset the back-end expects.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ
    {
        /// <summary>
        /// Interactive Request Header
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        /// <summary>
        /// Client id
        /// <para/> Length - 12
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        /// <summary>
        /// Indicates whether two INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ structures are equal
        /// </summary>
        /// <param name="obj">The object to compare with the current INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ structure.</param>
        /// <returns>true if the IntReqHeader and ClientId parameters of both structures are equal, or if both structures have a null ClientId parameter; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj is INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ)
            {
                INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ es = (INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ)obj;
                // ClientId is compared by content; two null ClientIds count as equal.
                if(this.IntReqHeader.Equals(es.IntReqHeader) && System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(this.ClientId, es.ClientId))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Convert Little Endian value to Big Endian value
        /// </summary>
        /// <returns>Big Endian value if Interactive use Big Endian Byte before reading</returns>
        public INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ Twiddle()
        {
            // With the flag off the message comes back untouched, so callers can call Twiddle
            // without checking the flag first.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // Only the header is reordered and ClientId keeps its character order. The header's
            // returned value is discarded, so only the changes it makes in place take effect.
            IntReqHeader.Twiddle();

            return this;
        }

        /// <summary>
        /// Indicates whether two INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ structures are equal
        /// </summary>
        /// <param name="left">The first value to compare</param>
        /// <param name="right">The second value to compare</param>
        /// <returns>true if the IntReqHeader and ClientId parameters of both structures are equal; otherwise, false.</returns>
        public static bool operator ==(INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ left, INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ right)
        {
            return left.Equals(right);
        }
        /// <summary>
        /// Indicates whether two INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ structures are NOT equal
        /// </summary>
        /// <param name="left">The first value to compare</param>
        /// <param name="right">The second value to compare</param>
        /// <returns>true if the IntReqHeader and ClientId parameters of both structures are NOT equal; otherwise, false.</returns>
        public static bool operator !=(INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ left, INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ right)
        {
            return !(left == right);
        }
    }
}
