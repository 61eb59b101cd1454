/*
 * Describes a multi-leg order entry request: a request header, a leg count, a fixed array of two
 * leg records, two 250-char parameter strings, reserved space and a trailing number.
 * ML_OE_REQUEST.Twiddle converts the header, the leg count, every array slot (through
 * ML_SUB_OE_REQUEST.Twiddle) and the trailing double to network byte order, changing each in
 * place. Char arrays are not swapped, since each ANSI char is one byte.
 */
#region References
using System;
using System.Runtime.InteropServices;
#endregion

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// One leg of the order. Sequential layout with Pack = 4 keeps the fields in declared order and
    /// aligns doubles and Int32s to 4 bytes, so the field order must match the wire format.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public struct ML_SUB_OE_REQUEST
    {
        public Int16 iLegNo;

        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 1)]
        public char[] cIDSource;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 1)]
        public char[] cOrdStatus;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 1)]
        public char[] cOrdType;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 1)]
        public char[] cSide;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 12)]
        public char[] stAccount;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 12)]
        public char[] stDealerId;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 12)]
        public char[] stIntSecId;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 2)]
        public char[] stSeries;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 12)]
        public char[] stSettler;

        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 20)]
        public char[] stSymbol;

        public double fIntOINum;
        public double fLmtPrice;
        public double fTriggerPrice;
        public Int32 dOrdQty;
        public Int16 sOISerialNum;
        public Int32 dOrderEntryTime;
        public Int16 dStrategyId;
        public Int32 dHandleInstruction;
        public Int16 iAlgoIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 1)]
        public char[] dTimeInForce;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 1)]
        public char[] cSegment;
        public double fChildOIBNum;

        /// <summary>
        /// Swaps all eleven numeric fields and leaves the char arrays alone. On a little-endian
        /// host each swap reverses the bytes, so dOrdQty 100 (0x00000064) becomes 0x64000000; on a
        /// big-endian host the calls change nothing.
        /// </summary>
        public ML_SUB_OE_REQUEST Twiddle()
        {
            if ( ConstantVariable.ConstantVariables.InteractiveTwiddle == false )
                return ( this );
            iLegNo = System.Net.IPAddress.HostToNetworkOrder(iLegNo);

            fIntOINum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(fIntOINum)));
            fLmtPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(fLmtPrice)));
            fTriggerPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(fTriggerPrice)));
            fChildOIBNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(fChildOIBNum)));
            dOrdQty = System.Net.IPAddress.HostToNetworkOrder(dOrdQty);
            sOISerialNum = System.Net.IPAddress.HostToNetworkOrder(sOISerialNum);
            dOrderEntryTime = System.Net.IPAddress.HostToNetworkOrder(dOrderEntryTime);
            dStrategyId = System.Net.IPAddress.HostToNetworkOrder(dStrategyId);
            dHandleInstruction = System.Net.IPAddress.HostToNetworkOrder(dHandleInstruction);
            iAlgoIdentifier = System.Net.IPAddress.HostToNetworkOrder(iAlgoIdentifier);
            return ( this );
        }
    }
    //Request Structure
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public struct ML_OE_REQUEST
    {
        #region Member variables
        public INT_REQUEST_HEADER   ReqHeader;
        public Int16 iNoOfLegs;
        /// <summary>
        /// Marshaled as exactly two leg records. The array must be allocated before Twiddle runs,
        /// because Twiddle walks its Length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 2)]
        public ML_SUB_OE_REQUEST[] MLOrder;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 250)]
        public char[] stParameter1;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 250)]
        public char[] stParameter2;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 30)]
        public char[] cReserved1;
        public double fMLNum;
        #endregion

        public ML_OE_REQUEST Twiddle()
        {
            if ( ConstantVariable.ConstantVariables.InteractiveTwiddle == false )
                return ( this );

            ReqHeader.Twiddle();

            // After this swap, iNoOfLegs no longer reads as a count on a little-endian host; for
            // example, 2 (0x0002) becomes 512 (0x0200). The loop below takes its bound from
            // MLOrder.Length, so every slot is swapped whatever the leg count says.
            iNoOfLegs=  System.Net.IPAddress.HostToNetworkOrder( iNoOfLegs );

            // Calling Twiddle on the indexed array element acts on the stored struct itself, so
            // each leg is changed in place. A null MLOrder throws here.
            for (int iINdex = 0; iINdex < MLOrder.Length; iINdex++)
            {
                // Twiddle Sub Leg Structure
                MLOrder[iINdex].Twiddle();
            }

            // Transform  ML Number
            fMLNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(fMLNum)));
            // Swapping is its own inverse, so calling Twiddle twice on the same value restores the
            // original byte order.
            return ( this );
        }
    }
}
