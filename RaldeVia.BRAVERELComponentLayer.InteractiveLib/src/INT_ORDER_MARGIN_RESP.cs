using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
        /// <summary>
        /// Order margin reply. Five doubles follow the header; with Pack = 4 they need no 8-byte
        /// alignment.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
        public struct INT_ORDER_MARGIN_RESP
        {
            public INT_RESP_HEADER IntRespHeader;
            public double Requiredmargin;
            public double OldMargin;
            public double NewMargin;
            public double RequiredM2M;
            public double RequiredTotalHold;

            /// <summary>
            /// The 150-char message marshals as 150 single bytes and is not touched by Twiddle.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
            public char[] ErrorMessage;

            /// <summary>
            /// Twiddle the current order margin object for int.<br></br>
            /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
            /// Returns the network byte order value of current order margin object.
            /// </summary>
            /// <returns>Network byte order value of current order margin object</returns>
            public INT_ORDER_MARGIN_RESP Twiddle()
            {
                // When the switch is off, the margins stay in their received byte order.
                if (!ConstantVariables.InteractiveTwiddle)
                {
                    return this;
                }

                IntRespHeader.Twiddle();
                // The double bits are swapped as an Int64, which is its own inverse, so this works
                // for both directions.
                Requiredmargin = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Requiredmargin)));
                OldMargin = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OldMargin)));
                NewMargin = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NewMargin)));
                RequiredM2M = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(RequiredM2M)));
                RequiredTotalHold = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(RequiredTotalHold)));
                return this;
            }
        }
    }
