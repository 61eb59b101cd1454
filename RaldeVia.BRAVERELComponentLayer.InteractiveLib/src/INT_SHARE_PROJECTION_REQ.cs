using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Share projection request. Only the header and the trailing Int16 carry numeric data that
    /// needs swapping.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct INT_SHARE_PROJECTION_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExchangeId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;

        /// <summary>
        /// The char fields are single-byte Ansi data with no byte order. Each array must match its
        /// SizeConst in length when marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] Settlement_No;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] Cm_Trade_Date;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ST_Due_Date;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] SettlementType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Exercize_Ind;

        public Int16 NRISettlementType;

        /// <summary>
        /// Twiddle the current Share Projection request object for int.<br></br>
        /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
        /// Returns the network byte order value of current Share Projection object.
        /// </summary>
        /// <returns>Network byte order value of current Share Projection request object</returns>
        public INT_SHARE_PROJECTION_REQ Twiddle()
        {
            // When the switch is off, the request is sent with host byte order.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            // The header is swapped in place through the field access.
            IntReqHeader.Twiddle();
           
            // For a 16-bit value the swap reverses two bytes. For example, 0x0001 becomes 0x0100,
            // which is 256.
            NRISettlementType = IPAddress.HostToNetworkOrder(NRISettlementType);

            return this;
        }
    }
}
