/*
 * Converts a bracket order response between host and network byte order. It is laid out
 * sequentially with 4-byte packing, and the ANSI char arrays of fixed length match the wire
 * record. Twiddle first checks ConstantVariables.InteractiveTwiddle. If the flag is set, it
 * byte-swaps the header, the common order block, the four quantities, both bracket legs and
 * HandShakingNo. Char fields are single bytes, so they are left untouched.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{    
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
        public struct AT_BRACKET_ORDER_RESP
        {
            public INT_RESP_HEADER IntRespHeader;

            /// <summary>
            /// The common order block is declared as a one-element array so that the struct is
            /// embedded inline in the layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public AT_ORDER_COMMON_STRUCT[] AtCommonStruct;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public char[] SecurityId;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public char[] MktType;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] CoverUncoverFlag;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] OpenCLoseFlag;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] BuyBackFlag;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] GiveUpFlag;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] DQFlag;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public char[] SquareOffType;

            public Int32 DiscQty;
            public Int32 DiscQtyRemaining;
            public Int32 TotalQtyRemaining;
            public Int32 TotalQty;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public BRACKET_LEG_DETAIL[] Bracket_Leg_Details;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public char[] SubChannel;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public char[] UserIpAddr;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public char[] ExtReferenceNo;

            /// <summary>
            /// Under CharSet.Ansi this char is marshalled as one byte, so Twiddle does not swap it.
            /// </summary>
            public char FEProvider;
            public Int32 HandShakingNo;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public char[] Reserved;

            /// <summary>
            /// Twiddle the current Bracket order object for int.<br></br>
            /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
            /// Returns the network byte order value of current Bracket order object.
            /// </summary>
            /// <returns>Network byte order value of current Bracket order object</returns>
            public AT_BRACKET_ORDER_RESP Twiddle()
            {
                // When the flag is off, the struct is returned with every field in its current
                // order.
                if (!ConstantVariables.InteractiveTwiddle)
                {
                    return this;
                }

                IntRespHeader.Twiddle();
                // The loops need non-null arrays, such as those a marshalled struct gets from
                // SizeConst. Twiddle called on an array element changes that element in place, so
                // its return value is not needed.
                for (int i = 0; i < this.AtCommonStruct.Length; i++)
                    this.AtCommonStruct[i].Twiddle();
                // On a little-endian host, a DiscQty of 1 (0x00000001) becomes 0x01000000, which
                // reads as 16777216. Calling Twiddle again restores 1.
                DiscQty = IPAddress.HostToNetworkOrder(DiscQty);
                DiscQtyRemaining = IPAddress.HostToNetworkOrder(DiscQtyRemaining);
                TotalQtyRemaining = IPAddress.HostToNetworkOrder(TotalQtyRemaining);
                TotalQty = IPAddress.HostToNetworkOrder(TotalQty);
                for (int i = 0; i < Bracket_Leg_Details.Length; i++)
                    Bracket_Leg_Details[i].Twiddle();
                HandShakingNo = IPAddress.HostToNetworkOrder(HandShakingNo);
                return this;
            }
        }
    }
