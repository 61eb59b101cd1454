/*
 * Describes the fixed-layout binary response to an order entry and converts its numeric fields
 * from network to host byte order after it is received. The field order, widths and array sizes
 * define the marshaled layout and must match what the peer sends. FormatToStructure is the single
 * conversion step. It checks the shared InteractiveTwiddle setting, then converts the response
 * header, five doubles, ten ints and one short in place, while chars and char arrays pass through
 * unchanged.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Pack = 4 limits alignment to 4 bytes, so doubles after the char block sit on 4-byte
    /// boundaries.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AT_ORD_RESP
    {
        public INT_RESP_HEADER IntRespHeader; 
        public char cIDSource;
        public char cMaxRefIndicator;
        public char cModMktorCanFlag;
        public char cModRefPriceIndicator;
        public char cOrdType;
        public char cRefPriceIndicator;
        public char cSide;
        /// <summary>
        /// Character arrays are embedded inline at their SizeConst length, one byte per character
        /// under the default ANSI char set, so they need no byte-order conversion.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public char[] stAccount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public char[] stDealerId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public char[] stIntSecId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] stSeries;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public char[] stSettler;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public char[] stSymbol;
        public double fIntOINum;
        public double fLmtPrice;
        public double fModRefPriceBMark;
        public double fRefPriceBMark;
        public double fTriggerPrice;
        /// <summary>
        /// I4 and I2 spell out the default marshaling for int and short: four and two bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int dDiscQtyPercentage;
        [MarshalAs(UnmanagedType.I4)]
        public int dEndTime;
        [MarshalAs(UnmanagedType.I4)]
        public int dExecQty;
        [MarshalAs(UnmanagedType.I4)]
        public int dMaxQtyorPer;
        [MarshalAs(UnmanagedType.I4)]
        public int dModInterval;
        [MarshalAs(UnmanagedType.I4)]
        public int dNoOfModIterations;
        [MarshalAs(UnmanagedType.I4)]
        public int dNumberOfOrders;
        [MarshalAs(UnmanagedType.I4)]
        public int dOrdInterval;
        [MarshalAs(UnmanagedType.I4)]
        public int dOrdQty;
        [MarshalAs(UnmanagedType.I4)]
        public int dStartTime;
        [MarshalAs(UnmanagedType.I2)]
        public short sOISerialNum;

        /// <summary>
        /// Returns nothing and changes this instance, so it must be called on the variable holding
        /// the received struct, not on a temporary copy; on a little-endian host a second call
        /// reverses the first.
        /// </summary>
        public void FormatToStructure()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            // With the setting off, the received values are taken as already being in host order.
            if (!twiddle) return;
            // The header's Twiddle return value is discarded, so only changes it makes to the
            // field in place count.
            IntRespHeader.Twiddle();
            // Each double goes through its 64-bit pattern because IPAddress only byte-swaps
            // integer types; the bits are reordered, not the numeric value.
            fIntOINum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fIntOINum)));
            fLmtPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fLmtPrice)));
            fModRefPriceBMark = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fModRefPriceBMark)));
            fRefPriceBMark = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fRefPriceBMark)));
            fTriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fTriggerPrice)));
            dDiscQtyPercentage = IPAddress.NetworkToHostOrder(dDiscQtyPercentage);
            dEndTime = IPAddress.NetworkToHostOrder (dEndTime);
            dExecQty  = IPAddress.NetworkToHostOrder (dExecQty);
            dMaxQtyorPer = IPAddress.NetworkToHostOrder(dMaxQtyorPer);
            dModInterval = IPAddress.NetworkToHostOrder(dModInterval);
            dNoOfModIterations = IPAddress.NetworkToHostOrder(dNoOfModIterations);
            dNumberOfOrders = IPAddress.NetworkToHostOrder(dNumberOfOrders);
            dOrdInterval = IPAddress.NetworkToHostOrder(dOrdInterval);
            dOrdQty = IPAddress.NetworkToHostOrder(dOrdQty);
            dStartTime = IPAddress.NetworkToHostOrder(dStartTime);
            sOISerialNum = IPAddress.NetworkToHostOrder(sOISerialNum);
        }
    }
}
