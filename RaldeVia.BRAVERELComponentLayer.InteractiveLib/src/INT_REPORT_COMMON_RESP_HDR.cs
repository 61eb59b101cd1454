#region References
using System;
using System.Runtime.InteropServices;
#endregion

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region ReportCommonRespHdr Structure
    /// <summary>
    /// Common leading part of report replies: the header, a one-slot message type, and a packet
    /// total.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public struct INT_REPORT_COMMON_RESP_HDR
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
        #endregion
        #region ReportCommonRespHdr
        /// <summary>
        /// Swaps the header and TotPackets; the MsgType byte needs no swap.
        /// </summary>
        public INT_REPORT_COMMON_RESP_HDR Twiddle()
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
            TotPackets = System.Net.IPAddress.HostToNetworkOrder( TotPackets );


            // TotPackets has been swapped when this returns, so only the returned copy or the
            // original variable holds the result.
            return ( this );
        }

        #endregion
    }
    #endregion

}
