/*
 * Defines a fixed-layout margin-position request carrying exchange, client and security
 * identifiers, and a stock-details response holding a header, a 16-bit packet count and two
 * RESP_DATA records. RESP_DATA mixes fixed-width character fields with doubles and 32-bit
 * integers. Its Twiddle swaps every one of those numbers, including the two private fields. The
 * outer response's Twiddle converts the header and count, then each record, so one call on
 * TCP_OWS_STOCKDETAILS_RES converts the whole message.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region  // INT_MARGIN_POSITION_REQ REQ
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MARGIN_POSITION_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExchangeId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        public INT_MARGIN_POSITION_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // Only the header is converted, because the three identifiers are single-byte
            // characters.
            this.IntReqHeader.Twiddle();
            return this;
        }
    }
    #endregion

    #region // RESP_DATA
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RESP_DATA
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExcgId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] SecurityName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] Series;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] CreditRating;
        /// <summary>
        /// Under Pack = 4 the first double lands at offset 92. The character fields before it take
        /// 6+12+40+2+30 = 90 bytes, and two padding bytes round that up to a 4-byte boundary.
        /// </summary>
        public double Week52High;
        public double Week52Low;
        public Int32 FaceValue;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MarginAllowed;
        public double Margin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Intraday;
        public double IntradayPer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CollateralFlag;
        public double CollateralPct;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CoverOrderFlag;
        public double CoverOrderMarginPer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SpotPrivilege;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] EMarginAllowed;
        public double EMarginPer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] InterSettlement;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MLB;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] NRI;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ShortSell;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] Remarks;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] RecordDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] NoDeliveryStartDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] NoDeliveryEndDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] BookClosureStartDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] BookClosureEndDate;
        /// <summary>
        /// TickSize and LotSize are private, so code outside the struct cannot read them. The
        /// marshaller still maps them and Twiddle still swaps them, and they keep SORAllowed at its
        /// offset.
        /// </summary>
        private double TickSize;
        private Int32 LotSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SORAllowed;
        public RESP_DATA Twiddle()
        {
            // This tests ConstantVariables.interactiveTwiddle with a lower-case i, a different
            // member from the InteractiveTwiddle checked elsewhere, so each record's conversion
            // follows that member's value.
            if (!ConstantVariables.interactiveTwiddle)
                return this;
            this.Week52High = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Week52High)));
            this.Week52Low = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Week52Low)));
            // Int32 fields use the int overload, which reverses four bytes, while the doubles
            // reverse eight.
            this.FaceValue = IPAddress.NetworkToHostOrder(this.FaceValue);
            this.Margin = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Margin)));
            this.IntradayPer = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.IntradayPer)));
            this.CollateralPct = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.CollateralPct)));
            this.CoverOrderMarginPer = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.CoverOrderMarginPer)));
            this.EMarginPer = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.EMarginPer)));
            this.TickSize = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TickSize)));
            this.LotSize = IPAddress.NetworkToHostOrder(this.LotSize);
            return this;
        }
    }
    #endregion

    #region // TCP_OWS_STOCKDETAILS_RES
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TCP_OWS_STOCKDETAILS_RES
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int16 No_of_Packets;
        /// <summary>
        /// Each message holds exactly two records, and changing SizeConst changes the message size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public RESP_DATA[] Data_StockDetails;

        public TCP_OWS_STOCKDETAILS_RES Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.IntRespHeader.Twiddle();
            this.No_of_Packets = IPAddress.NetworkToHostOrder(this.No_of_Packets);
            // The loop swaps both slots whatever No_of_Packets says, so an unfilled second record
            // is converted too; a null array throws.
            for (int count = 0; count < this.Data_StockDetails.Length; count++)
            {
                this.Data_StockDetails[count].Twiddle();
            }
            return this;
        }
    }
    #endregion
}
