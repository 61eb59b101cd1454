/*
 * Holds the body of an algo order entry that both the request and response wrappers embed, and
 * converts its byte order in both directions. Twiddle turns host-order numbers into network order
 * for requests, and TwiddleResp turns network order back into host order for responses. Both act
 * on the same ten numeric fields and leave all char arrays alone. Each returns the changed copy,
 * and when called on a field or variable the change also stays in that storage.
 */
#region References
using System;
using System.Runtime.InteropServices;
#endregion

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Sequential layout with Pack = 4 keeps fields in declared order, so a double after an Int16
    /// starts at the next 4-byte boundary rather than an 8-byte one. Adding or reordering fields
    /// changes the wire format.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public struct SUB_ALGO_ORD_ENTRY
    {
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
        /// <summary>
        /// Two fixed 250-char blocks, plus reserved blocks of 30, 10 and 10 chars. These are
        /// byte-sized in ANSI and need no reordering.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 250)]
        public char[] stParameter1;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 250)]
        public char[] stParameter2;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 30)]
        public char[] cReserved1;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 10)]
        public char[] cReserved2;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.AsAny, SizeConst = 10)]
        public char[] cReserved3;
        public double fChildOIBNum;
        
        public SUB_ALGO_ORD_ENTRY Twiddle()
        {
            // When the InteractiveTwiddle setting is false, the struct is returned as is, so the
            // same call site works whether or not conversion is wanted.
            if ( ConstantVariable.ConstantVariables.InteractiveTwiddle == false )
                return ( this );

            // Doubles are swapped through their 64-bit integer pattern, because HostToNetworkOrder
            // has only integer overloads. Reversing the raw bits keeps the value exact.
            fIntOINum   =   BitConverter.Int64BitsToDouble( System.Net.IPAddress.HostToNetworkOrder( BitConverter.DoubleToInt64Bits( fIntOINum ) ) );
            fLmtPrice   =   BitConverter.Int64BitsToDouble( System.Net.IPAddress.HostToNetworkOrder( BitConverter.DoubleToInt64Bits( fLmtPrice ) ) );
            fTriggerPrice   =   BitConverter.Int64BitsToDouble( System.Net.IPAddress.HostToNetworkOrder( BitConverter.DoubleToInt64Bits( fTriggerPrice ) ) );
            fChildOIBNum    =   BitConverter.Int64BitsToDouble( System.Net.IPAddress.HostToNetworkOrder( BitConverter.DoubleToInt64Bits( fChildOIBNum ) ) );
            // Int32 and Int16 fields use the matching overload, so each keeps its width. For
            // example, sOISerialNum 1 (0x0001) becomes 256 (0x0100) on a little-endian host.
            dOrdQty =   System.Net.IPAddress.HostToNetworkOrder( dOrdQty );
            sOISerialNum    =   System.Net.IPAddress.HostToNetworkOrder( sOISerialNum );
            dOrderEntryTime =   System.Net.IPAddress.HostToNetworkOrder( dOrderEntryTime );
            dStrategyId =   System.Net.IPAddress.HostToNetworkOrder( dStrategyId );
            dHandleInstruction  =   System.Net.IPAddress.HostToNetworkOrder( dHandleInstruction );
            iAlgoIdentifier     =   System.Net.IPAddress.HostToNetworkOrder( iAlgoIdentifier );
            
            return ( this );
        }
        /// <summary>
        /// Response-direction counterpart of Twiddle. NetworkToHostOrder performs the same reversal
        /// as HostToNetworkOrder, so on a given host both methods produce identical bytes and each
        /// undoes the other.
        /// </summary>
        public SUB_ALGO_ORD_ENTRY TwiddleResp()
        {
            if (ConstantVariable.ConstantVariables.InteractiveTwiddle == false)
                return (this);

            fIntOINum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fIntOINum)));
            fLmtPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fLmtPrice)));
            fTriggerPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fTriggerPrice)));
            fChildOIBNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(fChildOIBNum)));
            dOrdQty = System.Net.IPAddress.NetworkToHostOrder(dOrdQty);
            sOISerialNum = System.Net.IPAddress.NetworkToHostOrder(sOISerialNum);
            dOrderEntryTime = System.Net.IPAddress.NetworkToHostOrder(dOrderEntryTime);
            dStrategyId = System.Net.IPAddress.NetworkToHostOrder(dStrategyId);
            dHandleInstruction = System.Net.IPAddress.NetworkToHostOrder(dHandleInstruction);
            iAlgoIdentifier = System.Net.IPAddress.NetworkToHostOrder(iAlgoIdentifier);

            return (this);
        }
    }
}
