#region References
using System;
using System.Runtime.InteropServices;
#endregion

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region SubCommReportResp Structure
    /// <summary>
    /// One order or trade row in an order-log reply; mostly fixed-width text.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public struct SUB_COMM_REPORT_RESP
    {
        #region Member variables

        /// <summary>
        /// OrderTradeNo for	the current Response.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 25)]
        public char[] OrderTradeNo;
        
        /// <summary>Price for the current
        /// Response
        public double Price;

        /// <summary>Strikeprice for the current
        /// Response
        public double Strikeprice;

        /// <summary>Qty for the current
        /// Response
        public Int32 Qty;

        /// <summary>Exchange for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 6)]
        public char[] Exchange;

        /// <summary>BookType for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 2)]
        public char[] BookType;

        /// <summary>ClientId for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 12)]
        public char[] ClientId;

        /// <summary>Ordtrddatetime for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 20)]
        public char[] OrdTrdDateTime;

        /// <summary>Instrument for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 6)]
        public char[] Instrument;

        /// <summary>SymbolSecID for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 12)]
        public char[] SymbolSecID;

        /// <summary>ExpiryDate for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 20)]
        public char[] ExpiryDate;

        /// <summary>OptionType for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 2)]
        public char[] OptionType;

        /// <summary>BuySellInd for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 1)]
        public char[] BuySellInd;

        /// <summary>Status for the current Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 1)]
        public char[] Status;

        /// <summary>CLorId for the current Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 68)]
        public char[] CLorId;
        #endregion

        /// <summary>
        /// Swaps only Price, Strikeprice and Qty; every char field is left as bytes.
        /// </summary>
        public SUB_COMM_REPORT_RESP Twiddle()
        {
            if ( ConstantVariable.ConstantVariables.InteractiveTwiddle == false )
                return ( this );

            // Doubles go through the Int64-bit swap; a plain cast would change the value instead
            // of reordering bytes.
            Price = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Price)));
            Strikeprice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Strikeprice)));

            // Transform  Qty
            Qty = System.Net.IPAddress.HostToNetworkOrder(Qty);

            return ( this );
        }
    }
    #endregion
    #region ReportLogOrderResp Structure
    /// <summary>
    /// Order-log reply carrying up to three rows per packet, with TotPackets giving the packet
    /// count.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public struct INT_ORDER_LOG_REPORT_RESP
    {
        #region Member variables

        /// <summary>
        /// Response Header.
        /// </summary>
        public INT_RESP_HEADER RespHeader;

        /// <summary>MsgType for	the current Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 1)]
        public char[] MsgType;
        /// <summary>Total Packets
        public Int16 TotPackets;

        /// <summary>
        /// Contains number of SubReportResponse structures
        /// Response. 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 3)]
        public SUB_COMM_REPORT_RESP[] SubRepRespRecords;

        #endregion
        #region ReportPerDAY
        /// <summary>
        /// Swaps the header, the packet total and all three row slots, whether or not they are
        /// filled.
        /// </summary>
        public INT_ORDER_LOG_REPORT_RESP Twiddle()
        {
            if ( ConstantVariable.ConstantVariables.InteractiveTwiddle == false )
                return ( this );

            // To client, we communticate in Network Byte ordering, which requires every 
            //  inbound packet to be converted to Host Byte Ordering.  All outbound, non-char 
            //  data should be converted to Network Byte Ordering 
            //  ==> API -->  exchanges (reqs), exchanges -->  API (resps) 

            //Response Header
            RespHeader.Twiddle();

            // Transform  TotPackets
            TotPackets = System.Net.IPAddress.HostToNetworkOrder(TotPackets);

            // The row array must be allocated with its slots before this runs; a null array throws
            // here. The rows are swapped in place through the index.
            for (int iINdex = 0; iINdex < SubRepRespRecords.Length; iINdex++)
            {
                // Twiddle SUB_COMM_REPORT_RESP Structure
                SubRepRespRecords[iINdex].Twiddle();
            }



            // The rows are modified inside the shared array, so the returned copy includes them.
            return ( this );
        }

        #endregion
    }
    #endregion
}
