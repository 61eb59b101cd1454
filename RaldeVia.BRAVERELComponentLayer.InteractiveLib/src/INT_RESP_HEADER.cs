/*
 * Common header that the response structs here nest by value at their start. Twiddle swaps its int
 * and short fields to host order and leaves the char fields as received. Equals compares every
 * field and checks ExcgId element by element. GetHashCode mixes only SeqNo and MsgCode, which
 * stays consistent with Equals because equal headers always share those two values.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    ///<summary>
    /// Structure INT_RESP_HEADER
    ///</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_RESP_HEADER
    {
        public int SeqNo;
        public short MsgLength;
        public short MsgCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExcgId;
        public short ErrorId;
        public int UserIdOrLogPktId;
        public char UserTypeOrLogInfoType;
        /// <summary>
        /// Under Pack = 4, with one-byte chars, the char at offset 20 is followed by three padding
        /// bytes, so TimeStamp starts at offset 24.
        /// </summary>
        public int TimeStamp;
        public char Segment;

        public INT_RESP_HEADER Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // Each swap reverses the bytes on a little-endian host and does nothing on a
            // big-endian one.
            this.SeqNo = IPAddress.NetworkToHostOrder(this.SeqNo);
            this.MsgLength = IPAddress.NetworkToHostOrder(this.MsgLength);
            this.MsgCode = IPAddress.NetworkToHostOrder(this.MsgCode);
            this.ErrorId = IPAddress.NetworkToHostOrder(this.ErrorId);
            this.UserIdOrLogPktId = IPAddress.NetworkToHostOrder(this.UserIdOrLogPktId);
            this.TimeStamp = IPAddress.NetworkToHostOrder(this.TimeStamp);
            return this;
        }

        /// <summary>
        /// ExcgId is compared by content, so headers read separately from the same bytes are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is INT_RESP_HEADER h && SeqNo == h.SeqNo && MsgLength == h.MsgLength && MsgCode == h.MsgCode
                && System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(ExcgId, h.ExcgId) && ErrorId == h.ErrorId
                && UserIdOrLogPktId == h.UserIdOrLogPktId && UserTypeOrLogInfoType == h.UserTypeOrLogInfoType && TimeStamp == h.TimeStamp && Segment == h.Segment;
        }

        public override int GetHashCode()
        {
            // Example: SeqNo 5 and MsgCode 3 give 5 ^ 3 = 6. Headers that differ only in other
            // fields share this hash, which is allowed.
            return SeqNo ^ MsgCode;
        }
    }
}
