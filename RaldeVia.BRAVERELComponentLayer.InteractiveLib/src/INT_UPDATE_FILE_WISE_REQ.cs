/*
 * Holds a request and its reply for file-wise order updates. The request carries an entity id, an
 * operation, OiNo, an exchange and a last-update timestamp. The reply returns a record count, a
 * file name, OiNo and a LinkFile value. The request's Twiddle swaps into network order and the
 * reply's out of it, each converting the header and its numeric body fields, and both do nothing
 * when ConstantVariables.InteractiveTwiddle is false.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_UPDATE_FILE_WISE_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public INT_TIMESTAMP LastUpdTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityID;
        public char Operation;
        public double OiNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Exch;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Reserved1;
        public double Reserved2;
        public INT_UPDATE_FILE_WISE_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            // Reserved2 is swapped along with OiNo, so both doubles leave in the same byte order.
            OiNo = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OiNo)));
            Reserved2 = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Reserved2)));

            return this;
        }
    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_FILE_WISE_ORDERS_UPD_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public INT_TIMESTAMP LastUpdTime;
        /// <summary>
        /// MsgType is one byte and TotalNumOfRec a four-byte int, so packing adds up to three pad
        /// bytes between them to reach a 4-byte boundary.
        /// </summary>
        public char MsgType;
        public int TotalNumOfRec;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Exch;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] FileName;
        public char Operation;
        public double OiNo;
        public short LinkFile;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Reserved1;
        public double Reserved2;

        /// <summary>
        /// LastUpdTime is left in received byte order, and only the count, LinkFile, OiNo and
        /// Reserved2 are converted.
        /// </summary>
        public INT_FILE_WISE_ORDERS_UPD_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            // TotalNumOfRec is an int here, so the four-byte overload is used, not the short
            // overload applied to counts in the other replies.
            TotalNumOfRec = IPAddress.NetworkToHostOrder(TotalNumOfRec);
            LinkFile = IPAddress.NetworkToHostOrder(LinkFile);
            OiNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OiNo)));
            Reserved2 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Reserved2)));
            return this;
        }
    }
}
