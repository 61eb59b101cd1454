/*
 * Collects the net-position and margin-lending view messages: a view request, three replies that
 * each carry a record count and eight position record slots, a packet-count header, and the two
 * position record layouts. Each Twiddle swaps byte order only for the fields it lists. The outer
 * replies convert just their header and NumOfRecords and leave the SubNetPos array as received;
 * the record structs have their own Twiddle for that. INT_NET_POSITIONS_RESP and INT_MLB_VIEW_RESP
 * start with a request header rather than a response header, so their Twiddle goes through
 * INT_REQUEST_HEADER.Twiddle.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_NET_POSITIONS_RESP
    {
        public INT_REQUEST_HEADER intReqHeader;
        public Char MsgType;
        public Int16 NumOfRecords;
        /// <summary>
        /// The layout always has eight slots, whatever NumOfRecords holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public SUB_NET_POSITIONS_RESP[] SubNetPos;


        public INT_NET_POSITIONS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            this.intReqHeader.Twiddle();
            // NumOfRecords must be converted before it is used as a count: a raw 1 read on a
            // little-endian host would show as 256.
            NumOfRecords = IPAddress.NetworkToHostOrder(NumOfRecords);
            return this;
        }
    }

    #region "MLBview Response"
    /// <summary>
    /// The view request carries a client id and a 30-char contract id, so only its header needs
    /// conversion.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MLB_VIEW_REQUEST
    {
        public INT_REQUEST_HEADER intReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] ContractId;

        public INT_MLB_VIEW_REQUEST Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            this.intReqHeader.Twiddle();
            return this;
        }
    }
    /// <summary>
    /// One margin-lending position record. It holds text ids and dates, then the doubles lvr,
    /// TradeQty, TradeVal, LoanAmt, ValueAtDaemon and FinPerAtDeamon, two single-char flags and the
    /// Int32 AmfInvokeFlag.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_MLB_NET_POSITIONS_RESP
    {

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]

        public Char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]

        public Char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]

        public Char[] ExchId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]

        public Char[] PositionDate;
        public Char FinanceFlag;
        public Double lvr;

        public Double TradeQty;
        public Double TradeVal;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]

        public Char[] PositionExpDate;
        public Double LoanAmt;
        public Double ValueAtDaemon;
        public Double FinPerAtDeamon;
        /// <summary>
        /// FinanceFlag and Ttflag are single chars and are not swapped.
        /// </summary>
        public Char Ttflag;
        public Int32 AmfInvokeFlag;
        public SUB_MLB_NET_POSITIONS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
           
            // The doubles here use HostToNetworkOrder, while AmfInvokeFlag uses
            // NetworkToHostOrder. Both reverse the bytes on a little-endian host and do nothing on
            // a big-endian one, so the result is the same either way.
            lvr = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(lvr)));
         
            TradeQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TradeQty)));
          
            TradeVal = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TradeVal)));
         
            LoanAmt = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LoanAmt)));
           
            ValueAtDaemon = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(ValueAtDaemon)));
           
            FinPerAtDeamon = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(FinPerAtDeamon)));
           

            AmfInvokeFlag = IPAddress.NetworkToHostOrder(AmfInvokeFlag);
            return this;
        }
    }
    /// <summary>
    /// One net-position record: entity, contract and exchange ids, cumulative buy and sell
    /// quantities and amounts, and an Int64 iAccType.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_NET_POSITIONS_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]

        public Char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]

        public Char[] ContractId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]

        public Char[] ExchId;
        public Double CumBuyQty;
        public Double CumSellQty;
        public Double CumBuyAmt;
        public Double CumSellAmt;
        public Int64 iAccType;
        public SUB_NET_POSITIONS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            
            CumBuyQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(CumBuyQty)));

            CumSellQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(CumSellQty)));

            CumBuyAmt = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(CumBuyAmt)));

            CumSellAmt = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(CumSellAmt)));

            // iAccType is an Int64, so all eight bytes are reversed.
            iAccType = IPAddress.NetworkToHostOrder(iAccType);
            return this;
        }
    }
    /// <summary>
    /// Has the same shape as INT_MLB_VIEW_RESP but begins with a response header.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct INT_MLB_NET_POSITIONS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public Char MsgType;
        public Int16 NumOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public SUB_MLB_NET_POSITIONS_RESP[] SubNetPos;


        public INT_MLB_NET_POSITIONS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            this.IntRespHeader.Twiddle();
            NumOfRecords = IPAddress.NetworkToHostOrder(NumOfRecords);
            return this;
        }
    }
    /// <summary>
    /// A response header plus a two-byte NoOfPackets, and Twiddle converts both.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct INT_MDI_ESMM_RESP_HDR
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int16 NoOfPackets;

        public INT_MDI_ESMM_RESP_HDR Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            this.IntRespHeader.Twiddle();
            NoOfPackets = IPAddress.NetworkToHostOrder(NoOfPackets);
            return this;
        }
    }
    /// <summary>
    /// Has the same fields as INT_MLB_NET_POSITIONS_RESP except that the leading header is a
    /// request header, so the offsets of every later field depend on the size of
    /// INT_REQUEST_HEADER.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MLB_VIEW_RESP
    {
        public INT_REQUEST_HEADER intReqHeader;
        public Char MsgType;
        public Int16 NumOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public SUB_MLB_NET_POSITIONS_RESP[] SubNetPos;


        public INT_MLB_VIEW_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            this.intReqHeader.Twiddle();
            NumOfRecords = IPAddress.NetworkToHostOrder(NumOfRecords);
            return this;
        }
    }
    #endregion "Req/Resp for MLB View "
}
