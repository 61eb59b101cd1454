/*
 * Converts a bracket order response between host and network byte order. Its common block is
 * AT_ORDER_COMMON_STRUCT_OLD, and it has no trailing fields after the leg details. Twiddle is
 * gated by ConstantVariables.InteractiveTwiddle. When the flag is set, it swaps the header, the
 * common block, four Int32 quantities and both legs, in field order.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
        public struct AT_BRACKET_ORDER_RESP_OLD
        {
            public INT_RESP_HEADER IntRespHeader;

            /// <summary>
            /// This is a single embedded AT_ORDER_COMMON_STRUCT_OLD, held as a one-element array to
            /// fit ByValArray marshalling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public AT_ORDER_COMMON_STRUCT_OLD[] AtCommonStruct;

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

            /// <summary>
            /// Four reserved bytes sit before the quantities, and they are never swapped.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public char[] Reserved;

            public Int32 DiscQty;
            public Int32 DiscQtyRemaining;
            public Int32 TotalQtyRemaining;
            public Int32 TotalQty;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public BRACKET_LEG_DETAIL[] Bracket_Leg_Details;

            /// <summary>
            /// Twiddle the current Bracket order object for int.<br></br>
            /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
            /// Returns the network byte order value of current Bracket order object.
            /// </summary>
            /// <returns>Network byte order value of current Bracket order object</returns>
            public AT_BRACKET_ORDER_RESP_OLD Twiddle()
            {
                // If the flag is off, the struct is returned without any byte swap.
                if (!ConstantVariables.InteractiveTwiddle)
                {
                    return this;
                }

                IntRespHeader.Twiddle();
                // The loop throws if AtCommonStruct is null. Twiddle on the array element mutates
                // the element itself.
                for (int i = 0; i < this.AtCommonStruct.Length; i++)
                    this.AtCommonStruct[i].Twiddle();
                DiscQty = IPAddress.HostToNetworkOrder(DiscQty);
                DiscQtyRemaining = IPAddress.HostToNetworkOrder(DiscQtyRemaining);
                TotalQtyRemaining = IPAddress.HostToNetworkOrder(TotalQtyRemaining);
                TotalQty = IPAddress.HostToNetworkOrder(TotalQty);
                // Each of the two legs swaps its own Int16 and double fields.
                for (int i = 0; i < Bracket_Leg_Details.Length; i++)
                    Bracket_Leg_Details[i].Twiddle();
                // The result is a copy of the swapped struct, and it holds the same array
                // references as this instance.
                return this;
            }
        }
    }
