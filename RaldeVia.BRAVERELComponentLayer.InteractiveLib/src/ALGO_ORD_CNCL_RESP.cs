/*
 * Defines the fixed binary layout of an algo order cancel response and converts its numeric fields
 * between host and network byte order. Twiddle first calls the header's own Twiddle. It then
 * reverses the bytes of each integer and double in place, leaves the char array as is, and returns
 * the changed copy.
 */
#region References
using System;
using System.Runtime.InteropServices;
#endregion

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region Algo Order Cancel Response Structure
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public struct ALGO_ORD_CNCL_RESP
    {
        #region Member variables
        public INT_RESP_HEADER RespHeader;

        public double fIntOINum;
        public Int32 dOrdQty;
        public Int16 strategyRunning;
        public Int16 iAlgoIdentifier;
        public Int32 dHandleInstruction;
        /// <summary>
        /// Fixed at 255 single-byte ANSI chars when marshaled. Byte order does not apply to them,
        /// so Twiddle skips this field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 255)]
        public char[] ErrorMessage;
        
        public double fChildOIBNum;
        public double fMLOrderNum;
        public Int16 iLegNo;
        
        #endregion

        public ALGO_ORD_CNCL_RESP Twiddle()
        {
            // When the InteractiveTwiddle setting is off, nothing is swapped and the struct comes
            // back unchanged.
            if ( ConstantVariable.ConstantVariables.InteractiveTwiddle == false )
                return ( this );

            //Response Header
            RespHeader.Twiddle();
            
            // Doubles are swapped through their 64-bit pattern: the bits are read as a long,
            // reversed, and read back as a double, so the value stays exact.
            fIntOINum   =   BitConverter.Int64BitsToDouble( System.Net.IPAddress.HostToNetworkOrder( BitConverter.DoubleToInt64Bits( fIntOINum ) ) );
            dOrdQty     =   System.Net.IPAddress.HostToNetworkOrder( dOrdQty );
            strategyRunning =   System.Net.IPAddress.HostToNetworkOrder(strategyRunning);
            iAlgoIdentifier =   System.Net.IPAddress.HostToNetworkOrder(iAlgoIdentifier);
            dHandleInstruction  =   System.Net.IPAddress.HostToNetworkOrder(dHandleInstruction);
            fChildOIBNum    =   BitConverter.Int64BitsToDouble( System.Net.IPAddress.HostToNetworkOrder( BitConverter.DoubleToInt64Bits( fChildOIBNum ) ) );
            fMLOrderNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(fMLOrderNum)));
            iLegNo      =   System.Net.IPAddress.HostToNetworkOrder( iLegNo );
            return ( this );
        }
    }
    #endregion
}
