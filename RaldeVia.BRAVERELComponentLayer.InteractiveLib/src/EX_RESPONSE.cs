/*
 * Describes the fixed-layout EX response record that is marshalled to and from the wire. Twiddle
 * converts its numeric fields to host byte order after the struct is read. It first converts the
 * nested INT_RESP_HEADER, then swaps each short, int and double field, and leaves the strings and
 * chars as received. When ConstantVariables.InteractiveTwiddle is false the struct is returned
 * exactly as read.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{    
    ///<summary>
    /// EX_RESPONSE
    ///</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct EX_RESPONSE
    {
        /// <summary>
        /// The header is nested by value, so its bytes come first in the marshalled layout and the
        /// rest of the record follows it.
        /// </summary>
        public INT_RESP_HEADER IntRespHeader;

        /// <summary>
        /// ByValTStr with SizeConst 12 reserves 12 characters inline. When marshalling out, a
        /// longer string is cut so that the last slot holds the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string SecurityId;
        public short ExFlag;
        /// <summary>
        /// Under Pack = 4 this double is aligned to 4 bytes, not 8. After the 2-byte ExFlag only
        /// two padding bytes are inserted.
        /// </summary>
        public double ExchExNumber;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string ClientId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string MktType;
        public int ReqQuantity;
        public short ProCLi;
        public short ExType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string Remarks;
        public short ReasonCode;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string ParticipantId;
        public double InternalReqNo;
        public short SerialNo;
        public int EntryTime;
        public int LastModifiedTime;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string EntityId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string Settler;
        public char D2C1Flag;
        public char SourceFlag;
        public char OrderSessionType;

        public EX_RESPONSE Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // Twiddle changes the nested header in place, because a struct method works on the
            // field's own storage. The copy it returns is not needed here.
            this.IntRespHeader.Twiddle();
            this.ExFlag = IPAddress.NetworkToHostOrder(this.ExFlag);
            // No NetworkToHostOrder overload takes a double. The value's 64-bit pattern is
            // therefore swapped as a long and turned back into a double; the number itself is
            // never converted.
            this.ExchExNumber = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.ExchExNumber)));
            this.ReqQuantity = IPAddress.NetworkToHostOrder(this.ReqQuantity);
            this.ProCLi = IPAddress.NetworkToHostOrder(this.ProCLi);
            this.ExType = IPAddress.NetworkToHostOrder(this.ExType);
            this.ReasonCode = IPAddress.NetworkToHostOrder(this.ReasonCode);
            this.InternalReqNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.InternalReqNo)));
            this.SerialNo = IPAddress.NetworkToHostOrder(this.SerialNo);
            this.EntryTime = IPAddress.NetworkToHostOrder(this.EntryTime);
            this.LastModifiedTime = IPAddress.NetworkToHostOrder(this.LastModifiedTime);
            return this;
        }
    }
}
