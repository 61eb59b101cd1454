/*
 * Holds a fixed-layout response record for marshalling to unmanaged memory: a response header, a
 * one-character message type, a 16-bit record count and an eight-slot array of UPI detail
 * sub-records. Twiddle converts the multi-byte fields from network to host byte order, but only
 * when the global twiddle flag is set, and passes the work to the header and each sub-record.
 */
using System;
using System.Net;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OWS_CLIENT_UPI_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] MsgType;
        public Int16 NoofRecs;
        /// <summary>
        /// SizeConst fixes the marshalled array at eight elements whatever NoofRecs holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public SUB_UPI_DETAILS[] SubUPIDetails;

        public override bool Equals(Object obj)
        {
            if (obj is INT_OWS_CLIENT_UPI_DETAILS_RESP)
            {
                INT_OWS_CLIENT_UPI_DETAILS_RESP sTRUCT = (INT_OWS_CLIENT_UPI_DETAILS_RESP)obj;
                if (!EqualityComparer<INT_RESP_HEADER>.Default.Equals(this.IntRespHeader, sTRUCT.IntRespHeader))
                {
                    return false;
                }
                // Compares the arrays element by element, so separate but equal arrays still
                // match.
                if (!StructuralComparisons.StructuralEqualityComparer.Equals(this.MsgType, sTRUCT.MsgType))
                {
                    return false;
                }
                if (this.NoofRecs != sTRUCT.NoofRecs)
                {
                    return false;
                }
                return StructuralComparisons.StructuralEqualityComparer.Equals(this.SubUPIDetails, sTRUCT.SubUPIDetails);
            }
            return false;
        }

        /// <summary>
        /// Reverses byte order in place on the struct it is called on, so calling it twice restores
        /// the original order. For example, NoofRecs 0x0100 becomes 1 on a little-endian host.
        /// </summary>
        public INT_OWS_CLIENT_UPI_DETAILS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            this.IntRespHeader.Twiddle();
            this.NoofRecs = IPAddress.NetworkToHostOrder(this.NoofRecs);
            // Every slot is converted, not just the first NoofRecs, and the array must not be
            // null.
            for (int i = 0; i < SubUPIDetails.Length; i++)
            {
                this.SubUPIDetails[i].Twiddle();
            }

            return this;
        }

        /// <summary>
        /// Goes through Equals, so it uses the same field-by-field rules.
        /// </summary>
        public static bool operator ==(INT_OWS_CLIENT_UPI_DETAILS_RESP left, INT_OWS_CLIENT_UPI_DETAILS_RESP right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(INT_OWS_CLIENT_UPI_DETAILS_RESP left, INT_OWS_CLIENT_UPI_DETAILS_RESP right)
        {
            return !(left == right);
        }
    }
}
