#region References
using System;
using System.Runtime.InteropServices;
#endregion

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region Report Request Structure
    /// <summary>
    /// Report query. Only ExcgSeg, IntInstId and DealerId are swapped here; the timestamps rely on
    /// their own type and are not touched in this method.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public struct INT_REPORT_REQ
    {
        #region Member variables
        /// <summary>
        /// Request Header.
        /// </summary>
        public INT_REQUEST_HEADER ReqHeader;

        /// <summary> Exchage Segment as requested by the user
        public Int32 ExcgSeg;

        /// <summary>BookType as requested by the user
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 2)]
        public char[] BookType;

        /// <summary>Order status as requested by the user
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 1)]
        public char[] OrderStat;

        /// <summary>UserID as requested by the user
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 12)]
        public char[] ClientId; 

        /// <summary>SecurityID as requested by the user
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 12)]
        public char[] SecurityId;

        /// <summary> ClientType as requested by the user
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 5)]
        public char[] ClientType;

        /// <summary>Sorting Field as requested by the user
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 2)]
        public char[] SortField;

        /// <summary>Internal Inst Id of Scrip as requested by the user
        public double IntInstId;

        /// <summary>Start time as requested by the user

        public INT_TIMESTAMP StartTime;


        /// <summary>Order End time as requested by the user
        public INT_TIMESTAMP EndTime;

        /// <summary>Dealer user name as requested by the user
        public Int32 DealerId;

        #endregion

        #region ReportRequest
        /// <summary>
        /// Swaps the header and three body numerics. The StartTime and EndTime fields are passed
        /// through without any call on them here.
        /// </summary>
        public INT_REPORT_REQ Twiddle()
        {
            if ( ConstantVariable.ConstantVariables.InteractiveTwiddle == false )
                return ( this );

            // The header must be swapped together with the body so the receiver sees one
            // consistent byte order.
            ReqHeader.Twiddle();

            // Transform:  Exchange Segment
            ExcgSeg = System.Net.IPAddress.HostToNetworkOrder(ExcgSeg);

            // Transform:  IntInstId
            IntInstId = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(IntInstId)));
            // Transform:  DealerId
            DealerId = System.Net.IPAddress.HostToNetworkOrder( DealerId );

            // Returns a copy; callers have to use the returned value or call this on the variable
            // they send.
            return ( this );
        }
        #endregion
    }
    #endregion
}
