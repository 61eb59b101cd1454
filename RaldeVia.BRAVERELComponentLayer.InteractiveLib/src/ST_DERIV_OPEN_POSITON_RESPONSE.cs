/*
 * Declares fixed-layout records for derivative open positions, previous-day positions, position
 * conversion requests and responses, and several small header-only requests and responses, each
 * shaped so the interop marshaller can copy it to or from a byte buffer. Every struct uses
 * sequential layout with 4-byte packing and fixed-size character arrays. Each struct has a Twiddle
 * method that, only while ConstantVariables.InteractiveTwiddle is true, reverses the byte order of
 * its integer and double fields, first handing off to the nested header where there is one. The
 * two container responses hold a header, a record count and an array of sub-records, and their
 * Twiddle walks that array and calls each record's Twiddle.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Holds a header, fixed-width text, one double and one Int32. With Pack = 4 a double that
    /// follows odd-length text is aligned to a 4-byte boundary, not an 8-byte one.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OPEN_POSITION_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] exchange;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExpiryDate;
        public double strikeprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderType;
        public Int32 ClientSettlementType;
        /// <summary>
        /// Mutates this instance and returns a copy, so callers either reassign the result or call
        /// it on a variable. On a temporary, such as a value read from a property, the swap is
        /// lost. Applying it twice undoes it, so it must run exactly once per conversion.
        /// </summary>
        public INT_OPEN_POSITION_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            // A double is swapped by reinterpreting its 64 bits as an Int64, reversing that
            // integer and reinterpreting it back. For example, 1.0 (0x3FF0000000000000) becomes
            // 0x000000000000F03F on a little-endian host, a value that only makes sense after
            // reversing again.
            strikeprice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(strikeprice)));
            // HostToNetworkOrder and NetworkToHostOrder perform the same reversal, and both leave
            // values unchanged on a big-endian host, so the mixed directions in this file produce
            // the same bytes either way.
            ClientSettlementType = IPAddress.NetworkToHostOrder(ClientSettlementType);
            return this;
        }
    }

    //##########################################################################################

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_OPEN_POSITION_RESP
    {
        /// <summary>
        /// Nested inside INT_OPEN_POSITION_DATA_RESP. Counting from offset 0, the five leading text
        /// arrays take 11+6+12+6+11 = 46 bytes, so strikeprice is padded to offset 48 under Pack =
        /// 4.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ObligationDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] exchange;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExpDate;
        public double strikeprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        public Int32 BuyQuantity;
        public Int32 SellQuantity;
        public Int32 NetQuantity;
        public Int32 PendingBuyQty;
        public Int32 PendingSellQty;
        public double AvgTradePrice;
        public double LastTradePrice;
        public double ProfitLoss;
        public double PerProfitLoss;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        /*25.09.2008*** Added CTD field in Sub_OpenPosition_REsp ***/
        public Int32 CTD;
        /// <summary>
        /// This field is an Int16, so it uses the 16-bit overload: a stored 1 (bytes 01 00) reads
        /// as 256 until swapped. Two padding bytes follow, which put fCurrTrdValue on a 4-byte
        /// boundary.
        /// </summary>
        public Int16 ClientSettlementType;
        // ClosingTransactionValue and CurrentNetExposure
        public double fCurrTrdValue;
        public double fCurrNetExp;
        // mark to market percentage and mark to market amount
        public double fToneMarPerc;
        public double fToneM2M;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] cMwSecurityId;
        /// <summary>
        /// Under the default Ansi marshalling each character is one byte, so these arrays have no
        /// byte order to reverse. SecurityName alone reserves 200 bytes of the record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] SecurityName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] EmrgnSqOffDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityISIN;
        public Int32 CFQty;
        public double CostPriceATP;
        public double AvgTransPrice;
        public Int32 Multiplier;

        /// <summary>
        /// Only the fields listed below are reversed, including CFQty, CostPriceATP, AvgTransPrice
        /// and Multiplier.
        /// </summary>
        public SUB_OPEN_POSITION_RESP Twiddle()
        {
            // There is no header in this record. The flag is checked again here, so a record
            // reached through a container's loop follows the same switch as a direct call.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            // Every Int32, Int16 and double field of the record is reversed below. A numeric field
            // added to the struct must also be added here, or it keeps its unreversed order.
            BuyQuantity = IPAddress.NetworkToHostOrder(BuyQuantity);
            SellQuantity = IPAddress.NetworkToHostOrder(SellQuantity);
            NetQuantity = IPAddress.NetworkToHostOrder(NetQuantity);
            PendingBuyQty = IPAddress.NetworkToHostOrder(PendingBuyQty);
            PendingSellQty = IPAddress.NetworkToHostOrder(PendingSellQty);
            AvgTradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AvgTradePrice)));
            LastTradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LastTradePrice)));
            ProfitLoss = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ProfitLoss)));
            PerProfitLoss = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(PerProfitLoss)));
            /***25.09.2008*** for CTD field in Sub_OpenPosition_REsp***/
            CTD = IPAddress.NetworkToHostOrder(CTD);
            strikeprice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(strikeprice)));
            ClientSettlementType = IPAddress.NetworkToHostOrder(ClientSettlementType);
            // ClosingTransactionValue and CurrentNetExposure
            fCurrTrdValue = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fCurrTrdValue)));
            fCurrNetExp = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fCurrNetExp)));
            // mark to market percentage and mark to market amount
            fToneMarPerc = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fToneMarPerc)));
            fToneM2M = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fToneM2M)));
            CFQty = IPAddress.NetworkToHostOrder(CFQty);
            CostPriceATP = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CostPriceATP)));
            AvgTransPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AvgTransPrice)));
            Multiplier = IPAddress.NetworkToHostOrder(Multiplier);
            return this;
        }
    }

    /// <summary>
    /// Container response made of a header, a record count, a one-byte type field and the record
    /// array.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OPEN_POSITION_DATA_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DataType;
        /// <summary>
        /// SizeConst = 1 makes the marshaller map exactly one embedded SUB_OPEN_POSITION_RESP,
        /// whatever NoOfRecords holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public SUB_OPEN_POSITION_RESP[] SubOPRespRecs;

        public INT_OPEN_POSITION_DATA_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            // NoOfRecords has to be reversed before it is read. The loop below does not use it.
            NoOfRecords = IPAddress.NetworkToHostOrder(NoOfRecords);

            // The loop is bounded by the array's own Length. Array elements are variables, so each
            // Twiddle call changes its element in place and the returned copy can be discarded. A
            // null array throws here.
            for (int iLoop = 0; iLoop < SubOPRespRecs.Length; iLoop++)
            {
                SubOPRespRecs[iLoop].Twiddle();
            }


            return this;
        }

    }


    // Open Position Resp
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OPENPOS_RESP
    {
        /// <summary>
        /// Stand-alone position record with no header. Its quantities and CTD are 64-bit, while
        /// SUB_OPEN_POSITION_RESP uses 32-bit fields for the same data.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExcgId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] Date;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] exchange;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExpDate;
        public double strikeprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        /// <summary>
        /// Int64 fields go through the 64-bit overload, so all eight bytes are reversed; a stored 1
        /// reads as 72057594037927936 until swapped on a little-endian host.
        /// </summary>
        public Int64 BuyQty;
        public Int64 SellQty;
        public Int64 NetQuantity;
        public Int64 PendBuyQty;
        public Int64 PendSellQty;
        public double AvgTradePrice;
        public double LastTradePrice;
        public double ProfitLoss;
        public double PerProfitLoss;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        public Int64 CTD;
        public Int32 ClientSettlementType;

        public INT_OPENPOS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            BuyQty = IPAddress.NetworkToHostOrder(BuyQty);
            SellQty = IPAddress.NetworkToHostOrder(SellQty);
            NetQuantity = IPAddress.NetworkToHostOrder(NetQuantity);
            PendBuyQty = IPAddress.NetworkToHostOrder(PendBuyQty);
            PendSellQty = IPAddress.NetworkToHostOrder(PendSellQty);
            strikeprice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(strikeprice)));
            // These price doubles use HostToNetworkOrder while the quantities above use
            // NetworkToHostOrder. The reversal is identical either way.
            AvgTradePrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(AvgTradePrice)));
            LastTradePrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LastTradePrice)));
            ProfitLoss = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(ProfitLoss)));
            PerProfitLoss = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(PerProfitLoss)));
            /***25.09.2008*** for CTD field in Sub_OpenPosition_REsp***/
            CTD = IPAddress.NetworkToHostOrder(CTD);
            ClientSettlementType = IPAddress.NetworkToHostOrder(ClientSettlementType);


            return this;
        }

    }


    // Previous Days Emargined Position
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_PREV_DAY_EMAR_POS_DATA_RESP
    {
        /// <summary>
        /// Same shape as INT_OPEN_POSITION_DATA_RESP, but it carries SUB_PREV_DAY_EMAR_POS_RESP
        /// records.
        /// </summary>
        public INT_RESP_HEADER IntRespHeader;
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DataType;
        /// <summary>
        /// Again only one sub-record is mapped by the marshaller, regardless of NoOfRecords.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public SUB_PREV_DAY_EMAR_POS_RESP[] SubOPRespRecs;

        public INT_PREV_DAY_EMAR_POS_DATA_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            NoOfRecords = IPAddress.NetworkToHostOrder(NoOfRecords);

            // This loop also runs over the array Length, changes each element in place and throws
            // on a null array.
            for (int iLoop = 0; iLoop < SubOPRespRecs.Length; iLoop++)
            {
                SubOPRespRecs[iLoop].Twiddle();
            }


            return this;
        }

    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_PREV_DAY_EMAR_POS_RESP
    {
        /// <summary>
        /// ObligationDate takes 11 bytes, so NetQuantity is padded to offset 12 and AvgTradePrice
        /// starts at 16. The 4-byte packing keeps that double off an 8-byte boundary requirement.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ObligationDate;
        public Int32 NetQuantity;
        public double AvgTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] exchange;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] cFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] SqOffDate;
        public Int32 NoofDays;
        /// <summary>
        /// Reserved1 is a double and is still reversed in Twiddle. The Reserved2 text is not.
        /// </summary>
        public double Reserved1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Reserved2;

     public SUB_PREV_DAY_EMAR_POS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            // Covers the two Int32 fields and the two doubles of this record; the flag and text
            // fields keep their bytes.
            NetQuantity = IPAddress.NetworkToHostOrder(NetQuantity);
            AvgTradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AvgTradePrice)));
            NoofDays = IPAddress.NetworkToHostOrder(NoofDays);
            Reserved1 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Reserved1)));

            return this;
        }

    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_EMARGIN_DELIVERY_CONVERT_REQ
    {
        /// <summary>
        /// After the header come three 12-byte text fields, then a one-byte ProductID that is
        /// padded to 2 bytes before the Int16 AccType.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;        // Entity Id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;        // Client Id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;     // SecurityId for Short Delivery 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;       // Product ID (DERIVATIVE) 
        public Int16 AccType;          // Account Type( INSTITUTIONAL / RETAIL)
        /// <summary>
        /// SettlementDate is carried as a double and not as text, so it goes through the same
        /// 64-bit reinterpretation as Qty.
        /// </summary>
        public double SettlementDate;  // Settlement Date
        public double Qty;             // Quantity for Conversion
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuySellInd;      // Buy Sell Indicator

        public INT_EMARGIN_DELIVERY_CONVERT_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            // AccType is 16-bit: a stored value of 2 (bytes 02 00) reads as 512 until it is
            // swapped.
            AccType = IPAddress.NetworkToHostOrder(AccType);
            SettlementDate = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(SettlementDate)));
            Qty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Qty)));
            return this;
        }
    }

    // INT_EMARGIN_DELIVERY_CONVERT_RESP
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_EMARGIN_DELIVERY_CONVERT_RESP
    {
        /// <summary>
        /// Only the header holds numbers, so the 128-byte sRetStr text passes through Twiddle
        /// unchanged.
        /// </summary>
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] sRetStr;       // Returns scrip and quantity  

        public INT_EMARGIN_DELIVERY_CONVERT_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            return this;
        }
    }

    // INT_COVER_CONVERT_REQ
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_COVER_CONVERT_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        /// <summary>
        /// BasketOrderNo is a double placed directly after the header, so it is reversed as 64 bits
        /// and not as an integer.
        /// </summary>
        public double BasketOrderNo;   // Basket Order Number
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;        // Entity Id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;        // Client Id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;     // SecurityId for Short Delivery 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;       // Product ID (DERIVATIVE) 
        public Int16 AccType;          // Account Type( INSTITUTIONAL / RETAIL)
        public double SettlementDate;  // Settlement Date
        public double Qty;             // Quantity for Conversion
        /// <summary>
        /// BuySellInd and CancelInd are single char fields rather than arrays, so the trailing
        /// one-byte values are not reordered.
        /// </summary>
        public char BuySellInd;        // Buy Sell Indicator
        public char CancelInd;         // Cancel Indicator

        public INT_COVER_CONVERT_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            // BasketOrderNo, AccType, SettlementDate and Qty are reversed here.
            BasketOrderNo = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BasketOrderNo)));
            AccType = IPAddress.NetworkToHostOrder(AccType);
            SettlementDate = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(SettlementDate)));
            Qty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Qty)));
            return this;
        }
    }

    // INT_COVER_POSITION_CONVERT_RESP

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_COVER_POSITION_CONVERT_RESP
    {
        /// <summary>
        /// The numeric data lives in the header and the two doubles. The 128-byte sRetStr, the
        /// single-character product fields and Reserved keep their bytes.
        /// </summary>
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] sRetStr;       // Returns scrip and quantity                
        public double BasketOrderNo; // Basket Order Number
        public char FromProduct;     // Cover to be moved
        public char ToProduct;       // Cover from D moved to new product like N,I etc.
        /// <summary>
        /// OrderNum2L is swapped as a double like BasketOrderNo, even when its value is ignored.
        /// </summary>
        public double OrderNum2L;     // Ignored if cancel     
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] Reserved;      // Reserved.

        public INT_COVER_POSITION_CONVERT_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            BasketOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketOrderNo)));
            OrderNum2L = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNum2L)));
            return this;
        }
    }

    // Dealer feature

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_ADM_MESG_REQ_FTP
    {
        /// <summary>
        /// Only the header is numeric. The date, time and flag text needs no reordering, so Twiddle
        /// just delegates to the header.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] To_Date;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] To_Time;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] From_Time;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Case_Flg;

        public INT_ADM_MESG_REQ_FTP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SEC_HEADER_REQ
    {
        /// <summary>
        /// The 12-byte security text is left as-is, so only the header goes through reversal.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] c_SecurityId;

        public SEC_HEADER_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_DRV_OPEN_INTEREST_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// Both open-interest values are doubles, so Twiddle reverses each of them through the
        /// Int64 reinterpretation after the header.
        /// </summary>
        public double CurrentOpenInterest;
        public double YesterOpenInterest;

        public INT_DRV_OPEN_INTEREST_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            CurrentOpenInterest = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CurrentOpenInterest)));
            YesterOpenInterest = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(YesterOpenInterest)));
            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OD_VIEW_REQ
    {
        /// <summary>
        /// The client text fields carry no byte order, so the header is the only part Twiddle
        /// touches.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] c_ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_ClientSegment;

        public INT_OD_VIEW_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OD_VIEW_RESP_HDR
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_MsgType;
        /// <summary>
        /// A 16-bit packet count that follows a one-byte message type.
        /// </summary>
        public Int16 i_NoOfPackets;

        public INT_OD_VIEW_RESP_HDR Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            // With the 16-bit overload, a count that arrives as bytes 00 02 reads as 512 before
            // the swap and as 2 after it on a little-endian host.
            i_NoOfPackets = IPAddress.NetworkToHostOrder(i_NoOfPackets);
            return this;
        }
    }

}
