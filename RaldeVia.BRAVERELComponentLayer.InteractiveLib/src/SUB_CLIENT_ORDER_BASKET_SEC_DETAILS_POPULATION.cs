/*
 * Describes one basket detail row as it arrives in a population response. The field order differs
 * from the creation request row, so the two structs cannot be swapped for each other. Twiddle
 * converts from network to host order the four doubles, the two Int32 quantities and the two Int16
 * fields, in place through the caller's array slot. All character fields are left untouched.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_CLIENT_ORDER_BASKET_SEC_DETAILS_POPULATION
    {
        /// <summary>
        /// Under Pack 4, this leading double is aligned to 4 bytes, not 8.
        /// </summary>
        public double BasketId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] BasketName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        public char Segment;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] exchange;
        public char BuySellIndictor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] CompanyName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ExchSecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExpiryDate;
        public double strikeprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        /// <summary>
        /// Quantity and DiscQuantity are the row's only Int32 fields.
        /// </summary>
        public Int32 Quantity;
        public double Price;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        public Int32 DiscQuantity;
        public double TriggerPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] OrderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ISIN;
        /// <summary>
        /// OrderAllowed is a single character that is passed through unchanged.
        /// </summary>
        public char OrderAllowed;
        /// <summary>
        /// Here AccType comes before SerialNo, the reverse of the creation request row, so offsets
        /// must follow this struct and not the other one.
        /// </summary>
        public Int16 AccType;
        public Int16 SerialNo;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] DayFlag;
        public char SpreadIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Symbol1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExpiryDate1;
        /// <summary>
        /// EMarginDate comes last in this struct, unlike the request row, which places it before
        /// the spread fields.
        /// </summary>
        public double EMarginDate;

        /// <summary>
        /// Every multi-byte numeric field in the row is listed here. A field added to the struct
        /// without a matching line would stay in network order.
        /// </summary>
        public SUB_CLIENT_ORDER_BASKET_SEC_DETAILS_POPULATION Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;
            // Reads the double's raw bits as an Int64, swaps them and turns them back, leaving the
            // IEEE value intact.
            BasketId = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketId)));
            strikeprice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(strikeprice)));
            Quantity = IPAddress.NetworkToHostOrder(Quantity);
            Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price))); ;
            DiscQuantity = IPAddress.NetworkToHostOrder(DiscQuantity);
            TriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
            AccType = IPAddress.NetworkToHostOrder(AccType);
            SerialNo = IPAddress.NetworkToHostOrder(SerialNo);
            EMarginDate = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EMarginDate)));

            return this;
        }
    }
}
