/*
 * Defines the fixed-layout binary record for an order entry request and converts its multi-byte
 * numbers between network and host byte order. The struct is marshaled field by field in
 * declaration order, so the sequence, widths and array sizes must match the record the peer
 * exchanges. Twiddle first checks the shared InteractiveTwiddle setting. It then converts the
 * embedded request header, the int fields, the doubles and the short, and leaves the one-byte char
 * data as it is.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Pack = 4 caps alignment at 4 bytes, so a double that follows the char fields starts on a
    /// 4-byte rather than an 8-byte boundary; changing Pack or reordering fields shifts every later
    /// offset.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AT_ORD_ENTRY
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public char cIDSource;
        public char cMaxRefIndicator;
        public char cModMktorCanFlag;
        public char cModRefPriceIndicator;
        public char cOrdStatus;
        public char cOrdType;
        public char cRefPriceIndicator;
        public char cSide;
        /// <summary>
        /// ByValArray embeds the text inline as exactly 13 characters, one byte each under the
        /// default ANSI char set, rather than as a pointer, so it needs no byte-order conversion.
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
        public char[] strSettler;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public char[] stSymbol;
        public double fIntOINum;
        public double fLmtPrice;
        public double fModRefPriceBMark;
        public double fRefPriceBMark;
        public double fTriggerPrice;
        public int dDiscQtyPercentage;
        public int dEndTime;
        public int dExecQty;
        public int dMaxQtyorPer;
        public int dModInterval;
        public int dNoOfModIterations;
        public int dNumberOfOrders;
        public int dOrdInterval;
        public int dOrdQty;
        public int dStartTime;
        public short sOISerialNum;
        public int dNoOfOrdersRem;
        public int dPerVolParticipation;
        public int dOrderEntryTime;
        public char cAutoManFlag;

        /// <summary>
        /// Converts this instance in place and also returns the converted copy, so callers may use
        /// either; on a little-endian host a second call reverses the first, so it must run once
        /// per record.
        /// </summary>
        public AT_ORD_ENTRY Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            // When the setting is false nothing is converted and the record is returned as it
            // stands.
            if (!twiddle) return this;
            // The header is a field of this struct and the returned value is ignored, so only
            // changes the header makes to itself in place take effect.
            IntReqHeader.Twiddle();
            // On a little-endian host each int is byte-reversed: wire bytes 00 00 00 64 read raw
            // as 0x64000000 and come back as 100. These assignments are independent, so their
            // order does not matter.
            dDiscQtyPercentage = IPAddress.NetworkToHostOrder(dDiscQtyPercentage);
            dEndTime = IPAddress.NetworkToHostOrder (dEndTime);
            dExecQty = IPAddress.NetworkToHostOrder (dExecQty);
            dMaxQtyorPer = IPAddress.NetworkToHostOrder(dMaxQtyorPer);
            dModInterval = IPAddress.NetworkToHostOrder(dModInterval);
            dNoOfModIterations = IPAddress.NetworkToHostOrder(dNoOfModIterations);
            dNoOfOrdersRem = IPAddress.NetworkToHostOrder(dNoOfOrdersRem);
            dNumberOfOrders = IPAddress.NetworkToHostOrder(dNumberOfOrders);
            dOrderEntryTime = IPAddress.NetworkToHostOrder(dOrderEntryTime);
            dOrdInterval = IPAddress.NetworkToHostOrder(dOrdInterval);
            dOrdQty = IPAddress.NetworkToHostOrder(dOrdQty);
            dPerVolParticipation = IPAddress.NetworkToHostOrder(dPerVolParticipation);
            dStartTime = IPAddress.NetworkToHostOrder(dStartTime);
            // IPAddress has no double overload, so each double is reinterpreted as its 64-bit
            // pattern, the eight bytes are reversed, and the pattern is turned back into a double
            // without any numeric conversion.
            fIntOINum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fIntOINum)));
            fLmtPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fLmtPrice)));
            fModRefPriceBMark = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fModRefPriceBMark)));
            fRefPriceBMark = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fRefPriceBMark)));
            fTriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fTriggerPrice)));
            sOISerialNum = IPAddress.HostToNetworkOrder(sOISerialNum);

            return this;
        }

    }
}
