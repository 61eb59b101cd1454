/*
 * Fixed-layout response holding an order's trail history: a header, a record count, a reference id
 * and Ltp, then ten embedded trail entries and a data-type character.
 * ORDER_TRAIL_DETAILS_RESPONSE.Twiddle swaps its own numeric fields and then each entry's six
 * doubles from network to host order. It skips all of this when
 * ConstantVariables.InteractiveTwiddle is off.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct ORDER_TRAIL_DETAILS_RESPONSE
    {
        public INT_RESP_HEADER IntRespHeader;
        public short NoOfRecords;
        public double TrailOrderRefID;
        public double Ltp;
        /// <summary>
        /// Ten slots are always marshalled, and the Twiddle loop swaps every slot the array holds,
        /// whatever NoOfRecords says.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_ORDER_TRAIL_DETAILS_RESPONSE[] TrailDetails;
        public char TrailDataType;

        public ORDER_TRAIL_DETAILS_RESPONSE Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntRespHeader.Twiddle();
            NoOfRecords = IPAddress.NetworkToHostOrder(NoOfRecords);
            TrailOrderRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailOrderRefID)));
            Ltp = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Ltp)));
            // Each entry is accessed as an array element, so its Twiddle changes it in place and
            // the returned value can be dropped.
            for (int count = 0; count < TrailDetails.Length; count++)
                this.TrailDetails[count].Twiddle();
            return this;
        }
    }
    /// <summary>
    /// DateTime fills offsets 0 to 7, the six doubles take 8 to 55 and RecordType sits at 56. Each
    /// entry is padded to 60 bytes, so the next array slot starts on a 4-byte boundary.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct SUB_ORDER_TRAIL_DETAILS_RESPONSE
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] DateTime;
        public double LTP;
        public double TriggerPrice;
        public double BookProfit;
        public double TrailAmt;
        public double LimitPrice;
        public double TrailAtPrice;
        public char RecordType;

        public SUB_ORDER_TRAIL_DETAILS_RESPONSE Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            LTP = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LTP)));
            TriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
            BookProfit = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BookProfit)));
            TrailAmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailAmt)));
            LimitPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LimitPrice)));
            TrailAtPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailAtPrice)));
            return this;
        }
    }
}
