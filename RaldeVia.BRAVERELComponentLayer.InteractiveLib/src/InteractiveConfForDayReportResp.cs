#region References
using System;
using System.Runtime.InteropServices;
#endregion

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region SubConfForDayReportResp Structure
    /// <summary>
    /// One confirmation row; unlike the order-log row, it has no order number and adds a settlement
    /// date.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public struct SUB_CONF_FOR_DAY_REPORT_RESP
    {
        #region Member variables

        /// <summary>ClientId for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 12)]
        public char[] ClientId;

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

        /// <summary>Strikeprice for the current
        /// Response
        public double Strikeprice;

        /// <summary>OptionType for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 2)]
        public char[] OptionType;

        /// <summary>Price for the current
        /// Response
        public double Price;

        /// <summary>Qty for the current
        /// Response
        public Int32 Qty;

        /// <summary>Exchange for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 6)]
        public char[] Exchange;

        /// <summary>BuySellInd for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 1)]
        public char[] BuySellInd;

        /// <summary>SettlementDate for the current
        /// Response
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 20)]
        public char[] SettlementDate;

        #endregion

        /// <summary>
        /// Only the two doubles and Qty change; keep this list matched to the numeric fields.
        /// </summary>
        public SUB_CONF_FOR_DAY_REPORT_RESP Twiddle()
        {
            if ( ConstantVariable.ConstantVariables.InteractiveTwiddle == false )
                return ( this );

            // Swapping a double twice restores it, so this must run exactly once per send or
            // receive.
            Strikeprice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Strikeprice)));
            Price = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Price)));
            // Transform  Qty
            Qty = System.Net.IPAddress.HostToNetworkOrder(Qty);

            return ( this );
        }
    }
    #endregion

    #region ConfForDayReportResp Structure
    /// <summary>
    /// Confirmation reply holding two row slots per packet.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public struct INT_CONF_FOR_DAY_REPORT_RESP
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
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 2)]
        public SUB_CONF_FOR_DAY_REPORT_RESP[] SubRepRespRecords;

        #endregion
        #region ReportPerDAY
        /// <summary>
        /// Same order as the order-log reply: the header, then TotPackets, then each row slot.
        /// </summary>
        public INT_CONF_FOR_DAY_REPORT_RESP Twiddle()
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

            // Iterates the marshalled array length, which is two when it is allocated to
            // SizeConst. A null array throws NullReferenceException.
            for (int iINdex = 0; iINdex < SubRepRespRecords.Length; iINdex++)
            {
                // Twiddle SUB_CONF_FOR_DAY_REPORT_RESP Structure
                SubRepRespRecords[iINdex].Twiddle();
            }

            // Returns a copy whose row array is the same instance that was swapped above.
            return ( this );
        }

        #endregion
    }
    #endregion
}
