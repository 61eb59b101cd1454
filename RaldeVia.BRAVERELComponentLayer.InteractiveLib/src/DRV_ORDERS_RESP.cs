/*
 * Defines a fixed-layout order response record that the interop marshaller copies to and from a
 * byte buffer, with fixed-size character fields and one 32-bit quantity. Its Twiddle step reverses
 * the byte order of the numeric parts, but only when the shared
 * ConstantVariables.InteractiveTwiddle flag is set.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DRV_ORDERS_RESP
    {
        /// <summary>
        /// The nested header is reversed by its own Twiddle, and the return value is discarded, so
        /// the header changes only if that method alters the field in place.
        /// </summary>
        public INT_RESP_HEADER IntRespHeader;

        public Int32 QtyFilled;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExchId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Security;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuySellInd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] PCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] PType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProCli;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] Remarks;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settler;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] StopLossFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OpenClose;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CoverUnCover;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SecSeriesInd;

        /// <summary>
        /// Changes this struct in place and returns a copy, so it must be called on a variable and
        /// not on a temporary. Calling it twice restores the original order.
        /// </summary>
        public DRV_ORDERS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            // On a little-endian host a QtyFilled of 1 (bytes 01 00 00 00) becomes 16777216. The
            // character arrays are not reordered.
            QtyFilled = IPAddress.HostToNetworkOrder(QtyFilled);
            return this;
        }
    }
}
