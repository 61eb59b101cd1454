using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
        /// <summary>
        /// Derivative order request, made up of the header, an Int16 serial number, a double order
        /// number and one leg char.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
        public struct DRV_ORDERS_REQ
        {

            public INT_REQUEST_HEADER IntReqHeader;

            public Int16 i_OrdSerialNo;

            /// <summary>
            /// Under Pack = 4 the double starts at the next 4-byte boundary after the Int16.
            /// </summary>
            public double f_OrderNo;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] c_LegNo;

            /// <summary>
            /// Twiddle the current Drive order object for int.<br></br>
            /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
            /// Returns the network byte order value of current Drive order object.
            /// </summary>
            /// <returns>Network byte order value of current Drive order object</returns>
            public DRV_ORDERS_REQ Twiddle()
            {
                // When the switch is off, the request keeps host byte order.
                if (!ConstantVariables.InteractiveTwiddle)
                {
                    return this;
                }

                IntReqHeader.Twiddle();
                i_OrdSerialNo = IPAddress.HostToNetworkOrder(i_OrdSerialNo);
                // The order number is swapped as raw 64 bits, not converted numerically.
                f_OrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(f_OrderNo)));
                return this;
            }
        }
}
