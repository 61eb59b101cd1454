using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Collections;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Pack = 4 caps field alignment at 4 bytes. Together with the fixed 5-slot detail array this
    /// sets the message size, so changing Pack, SizeConst or field order breaks reading the reply.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP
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
        public Int16 NoofRecs;
        /// <summary>
        /// <para/> Length - 5
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_BEOKERAGE_DETAILS[] SubBrokerageDetails;

        /// <summary>
        /// Indicates whether two INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP structures are equal
        /// </summary>
        /// <param name="obj">The object to compare with the current INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP structure.</param>
        /// <returns>true if the IntRespHeader, MsgType, NoofRecs and SubBrokerageDetails
        /// parameters of both structures are equal; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj is INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP)
            {
                INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP es = (INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP)obj;
                // Every field must match, including the detail array. The structural comparer compares
                // array contents and keeps a null array on either side from throwing.
                if (this.IntRespHeader.Equals(es.IntRespHeader) && StructuralComparisons.StructuralEqualityComparer.Equals(this.MsgType, es.MsgType) && this.NoofRecs.Equals(es.NoofRecs)
                    && StructuralComparisons.StructuralEqualityComparer.Equals(this.SubBrokerageDetails, es.SubBrokerageDetails))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Convert Little Endian value to Big Endian value
        /// </summary>
        /// <returns>Big Endian value if Interactive use Big Endian Byte before reading</returns>
        public INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            // This is the same two-byte swap as the header count, so wire bytes 00 03 read as
            // 0x0300 (768) become 3.
            NoofRecs = IPAddress.NetworkToHostOrder(NoofRecs);
            // Every slot is swapped whatever NoofRecs says, so unused slots are reordered too. A
            // null SubBrokerageDetails throws NullReferenceException here.
            for (int i = 0; i < this.SubBrokerageDetails.Length; i++)
            {
                // Twiddle is called on the array element itself, so changes it makes in place are
                // kept. Its returned value is discarded.
                SubBrokerageDetails[i].Twiddle();
            }
            return this;
        }


        /// <summary>
        /// Indicates whether two INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP structures are equal
        /// </summary>
        /// <param name="left">The first value to compare</param>
        /// <param name="right">The second value to compare</param>
        /// <returns>true if the IntRespHeader, MsgType, NoofRecs and SubBrokerageDetails parameters of both structures are equal; otherwise, false.</returns>
        public static bool operator ==(INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP left, INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP right)
        {
            return left.Equals(right);
        }
        /// <summary>
        /// Indicates whether two INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP structures are NOT equal
        /// </summary>
        /// <param name="left">The first value to compare</param>
        /// <param name="right">The second value to compare</param>
        /// <returns>true if the IntRespHeader, MsgType, NoofRecs and SubBrokerageDetails parameters of both structures are NOT equal; otherwise, false.</returns>
        public static bool operator !=(INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP left, INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP right)
        {
            return !(left == right);
        }
    }
}
