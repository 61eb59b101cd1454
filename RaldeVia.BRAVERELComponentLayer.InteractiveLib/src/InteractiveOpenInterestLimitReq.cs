#region References
using System;
using System.Runtime.InteropServices;
#endregion

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    // Open Interest Limit Multiple Request 
    [Serializable()]
    [StructLayout( LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi )]
    public struct INT_OPEN_INTEREST_LIMIT_REQ
    {
        #region Member variables
        /// <summary>
        /// The header sits at the front; its own Twiddle handles its numeric fields.
        /// </summary>
        public INT_REQUEST_HEADER ReqHeader;

        /// <summary>
        /// The only numeric body field. The 12-slot Symbol that follows is sent as raw ANSI bytes.
        /// </summary>
        public Int16 LimitType;
        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 12 )]
        public char[] Symbol;
        #endregion

        #region INT_OPEN_INTEREST_LIMIT_REQ
		/// <summary>
        /// Byte ordering for Open Interest Limit Multiple request
        /// </summary>
        public INT_OPEN_INTEREST_LIMIT_REQ Twiddle()
        {

            // With swapping disabled, the request goes out in host order unchanged.
            if ( ConstantVariable.ConstantVariables.InteractiveTwiddle == false )
                return ( this );

            // To client, we communticate in Network Byte ordering, which requires every 
            //  inbound packet to be converted to Host Byte Ordering.  All outbound, non-char 
            //  data should be converted to Network Byte Ordering 
            //  ==> API -->  exchanges (reqs), exchanges -->  API (resps) 

            //Request Header
            ReqHeader.Twiddle();

            // A two-byte swap; keep the field as Int16, or the width will no longer match the
            // wire.
            LimitType = System.Net.IPAddress.HostToNetworkOrder( LimitType );

            return ( this );
        }
        #endregion
    }
    /// <summary>
    /// Limit reply: a symbol and limit, utilization, and three alert doubles.
    /// </summary>
    [Serializable()]
    [StructLayout( LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi )]
    public struct INT_OPEN_INTEREST_LIMIT_RESP
    {
        #region Member variables
        public INT_RESP_HEADER RespHeader;
        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 12 )]
        public char[] Symbol;

        /// <summary>
        /// Each double here is swapped through its 64-bit pattern in Twiddle below.
        /// </summary>
        public double LimitValue;
        public double LimitUtilized;
        /// <summary>
        /// The one-slot alert status sits between doubles, so Pack = 4 pads it to the next 4-byte
        /// boundary.
        /// </summary>
        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 1 )]
        public char[] AlertStatus;
        public double AlertPer1;
        public double AlertPer2;

        public double AlertPer3;
        #endregion

        #region INT_OPEN_INTEREST_LIMIT_RESP
		/// <summary>
        /// Byte ordering for Open Interest Limit Multiple Response
        /// </summary>
        public INT_OPEN_INTEREST_LIMIT_RESP Twiddle()
        {

            // Every double must be listed below; any one that is missed reads as a garbled value.
            if ( ConstantVariable.ConstantVariables.InteractiveTwiddle == false )
                return ( this );

            // To client, we communticate in Network Byte ordering, which requires every 
            //  inbound packet to be converted to Host Byte Ordering.  All outbound, non-char 
            //  data should be converted to Network Byte Ordering 
            //  ==> API -->  exchanges (reqs), exchanges -->  API (resps) 

            //Response Header
            RespHeader.Twiddle();

            // NetworkToHostOrder marks this as the inbound direction; the byte swap is the same as
            // the outbound one.
            LimitValue = BitConverter.Int64BitsToDouble( System.Net.IPAddress.NetworkToHostOrder( BitConverter.DoubleToInt64Bits( LimitValue ) ) );
            LimitUtilized = BitConverter.Int64BitsToDouble( System.Net.IPAddress.NetworkToHostOrder( BitConverter.DoubleToInt64Bits( LimitUtilized ) ) );
            AlertPer1 = BitConverter.Int64BitsToDouble( System.Net.IPAddress.NetworkToHostOrder( BitConverter.DoubleToInt64Bits( AlertPer1 ) ) );
            AlertPer2 = BitConverter.Int64BitsToDouble( System.Net.IPAddress.NetworkToHostOrder( BitConverter.DoubleToInt64Bits( AlertPer2 ) ) );
            AlertPer3 = BitConverter.Int64BitsToDouble( System.Net.IPAddress.NetworkToHostOrder( BitConverter.DoubleToInt64Bits( AlertPer3 ) ) );

            return ( this );
        }
        #endregion

    }
}
