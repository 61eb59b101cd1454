/*
 * Swaps the byte order of the numeric fields of a common order block that is embedded in bracket
 * order responses. The double and two Int16 values are reversed, while all char arrays stay as raw
 * bytes. The Twiddle here does not check ConstantVariables.InteractiveTwiddle.
 * AT_BRACKET_ORDER_RESP_OLD.Twiddle checks that flag before calling it.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct AT_ORDER_COMMON_STRUCT_OLD
    {
        /// <summary>
        /// With Pack = 4, this double sits at offset 0, and the two Int16 fields follow at offsets
        /// 8 and 10.
        /// </summary>
        public double BasketOrderNo;
        public Int16 CAClientType;
        public Int16 ClientSetType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProCli;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ParticipantCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] CBrokerCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] AccCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ParticipantType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] D2C1Flag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RetailFIFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SecSeriesInd;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AtOrdType;

        /// <summary>
        /// Twiddle the current Basket order object for int.<br></br>
        /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
        /// Returns the network byte order value of current Basket order object object.
        /// </summary>
        /// <returns>Network byte order value of current Basket order object</returns>
        public AT_ORDER_COMMON_STRUCT_OLD Twiddle()
        {
            // BitConverter has no overload for swapping a double, so the value is swapped through
            // its 64-bit bit pattern. NetworkToHostOrder reverses the bytes exactly as
            // HostToNetworkOrder does, so the direction matches the Int16 lines.
            BasketOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketOrderNo)));
           
            // On a little-endian host, a CAClientType of 1 (0x0001) becomes 0x0100, which is 256.
            CAClientType = IPAddress.HostToNetworkOrder(CAClientType);
            ClientSetType = IPAddress.HostToNetworkOrder(ClientSetType);
            // Callers that run Twiddle on an array element already see the change in place.
            return this;
        }
    }
}
