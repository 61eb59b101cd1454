/*
 * Carries one research call record after a broadcast header. It holds fixed-width text about the
 * security and the call, a DrvFlag character, target, stop-loss, strike and entry prices, the
 * exchange security id, the validity period, a sequence number and a closing status remark. Every
 * field is read in declaration order with 4-byte packing, so adding, removing or resizing any
 * field shifts everything after it.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct TC_INT_RESEARCH_CALL_DATA
    {
        /// <summary>
        /// The header is marshaled inline as a nested struct, so its size sets the offset of
        /// SecurityId and of every field after it.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)] 
        public BCAST_HEADER IntRespHeader; 
        /// <summary>
        /// Each char array is fixed width: exactly SizeConst ANSI bytes are read whatever they
        /// hold, and the fourteen arrays total 224 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)] 
        public char[] SecurityId; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] 
        public char[] SecuritySymbol; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] 
        public char[] Recommendation; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)] 
        public char[] ExpiryDateofCall; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] 
        public char[] Instrument; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst =3)] 
        public char[] MessageType; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] 
        public char[] SubMessageType; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] 
        public char[] ExpiryDate; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] 
        public char[] OptionType; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] 
        public char[] CallStatus; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)] 
        public char[] SecurityName; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] 
        public char[] ValidPeriodTenure; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)] 
        public char[] CreatedDate; 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)] 
        public char[] UpdateDate;
        /// <summary>
        /// DrvFlag has no MarshalAs but still takes one ANSI byte, which brings the text to 225
        /// bytes. Pack = 4 then pads TargetPrice to the next multiple of 4.
        /// </summary>
        public char DrvFlag; 
        [MarshalAs(UnmanagedType.R8)] 
        public double TargetPrice;
        [MarshalAs(UnmanagedType.R8)] 
        public double StopLossPrice;
        [MarshalAs(UnmanagedType.R8)] 
        public double StrikePrice;
        [MarshalAs(UnmanagedType.R8)] 
        public double EntryPrice1;
        [MarshalAs(UnmanagedType.R8)] 
        public double EntryPrice2;
        [MarshalAs(UnmanagedType.I4)] 
        public int ExchSecurityId;
        [MarshalAs(UnmanagedType.I4)] 
        public int ValidPeriodNo;
        [MarshalAs(UnmanagedType.R8)]
        public double SequenceNo;
        /// <summary>
        /// Remark sent with a call whose status is no longer Open (shown as "Remark" in the call
        /// pop-up). It follows the sequence number at the end of the record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] CallStatusDescription;
    }  
      
}
