/*
 * Lays out an algo order entry response as a header, the order body, a 255-char error text and two
 * trailing numbers. Twiddle swaps the byte order of every numeric part.
 */
#region References
using System;
using System.Runtime.InteropServices;
#endregion

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region Algo Order Entry Response Structure
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public struct ALGO_ORD_ENTRY_RESP
    {
        #region Member variables
        public INT_RESP_HEADER RespHeader;
        
        public SUB_ALGO_ORD_ENTRY SubAlgoOrdEntry;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 255)]
        public char[] ErrorMessage;
        public double fMLOrderNum;
        public Int16 iLegNo;
        #endregion
        public ALGO_ORD_ENTRY_RESP Twiddle()
        {
            if ( ConstantVariable.ConstantVariables.InteractiveTwiddle == false )
                return ( this );

            RespHeader.Twiddle();
            // The body uses TwiddleResp, the network-to-host direction. Its byte reversal matches
            // Twiddle's, so either call gives the same bytes.
            SubAlgoOrdEntry.TwiddleResp();
            fMLOrderNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(fMLOrderNum)));
            iLegNo = System.Net.IPAddress.HostToNetworkOrder(iLegNo);
            return ( this );
        }
    }
    #endregion
}
