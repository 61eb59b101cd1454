/*
 * Defines fixed-layout structs for a bank hold request and for bank and DP hold responses. They
 * are laid out sequentially with 4-byte packing so they map byte for byte onto a binary message.
 * Each struct's Twiddle reverses the byte order of its multi-byte numeric fields when
 * ConstantVariables.InteractiveTwiddle is set, then returns the struct. Char arrays are left alone
 * because single bytes have no order. The response structs convert the shared header, then the
 * record count, then every element of their fixed-size record array, so one call on the outer
 * struct converts a whole response.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region // INT_BANK_HOLD_REQUEST
    /// <summary>
    /// Under the default Ansi charset, ByValArray char fields marshal as one byte per character, so
    /// each SizeConst is a width in bytes and changing one shifts every later field.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_BANK_HOLD_REQUEST
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] cSegment;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] BankCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] BankAccNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] ClientType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] Exchange;
        public Int16 iSettlementType;
        public INT_BANK_HOLD_REQUEST Twiddle()
        {
            // With the flag off nothing is converted. Because a struct method assigns through
            // this, calling Twiddle on a variable also updates that variable, and the returned
            // copy shares the same char arrays.
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.IntReqHeader.Twiddle();
            // For a 16-bit value this swap is the same as HostToNetworkOrder. On a little-endian
            // host, a 1 sent as bytes 00 01 reads as 256 and the swap turns it back into 1; on a
            // big-endian host it changes nothing.
            this.iSettlementType = IPAddress.NetworkToHostOrder(this.iSettlementType);
            return this;
        }
    }
    #endregion

    #region // SUB_BANK_HOLD_RESP
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_BANK_HOLD_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] BankCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] BankAccNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] cSegment;
        /// <summary>
        /// With Pack = 4 the doubles align to 4 bytes rather than 8. BankCode takes bytes 0–9,
        /// BankAccNo 10–29, cSegment 30, then one padding byte. HoldAmount takes 32–39,
        /// MaxReleaseAmount 40–47, ProductId 48 and Exchange 49–51, giving 52 bytes per record.
        /// </summary>
        public double HoldAmount;
        public double MaxReleaseAmount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] Exchange;

        public SUB_BANK_HOLD_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // The double's raw 64 bits are reversed and reinterpreted. For example, 1.0 has bits
            // 0x3FF0000000000000, which a little-endian host reads from big-endian bytes as
            // 0x000000000000F03F until this swap restores them.
            this.HoldAmount = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.HoldAmount)));
            this.MaxReleaseAmount = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.MaxReleaseAmount)));
            return this;
        }
    }

    #endregion

    #region // INT_BANK_HOLD_RESP
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_BANK_HOLD_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int16 NoofRecs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ErrMsg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public SUB_BANK_HOLD_RESP[] SubBankHoldResp;

        public INT_BANK_HOLD_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.IntRespHeader.Twiddle();
            this.NoofRecs = IPAddress.NetworkToHostOrder(this.NoofRecs);
            // The loop covers all 9 slots the marshaller allocates, not just the first NoofRecs,
            // and it throws if the array is null, as in a default struct. Calling Twiddle on the
            // array element itself lets it change in place.
            for (int count = 0; count < this.SubBankHoldResp.Length; count++)
            {
                this.SubBankHoldResp[count].Twiddle();
            }
            return this;
        }
    }
    #endregion

    #region //INT_DP_HOLD_RESP
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_DP_HOLD_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int16 NoofRecs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ErrMsg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public SUB_DP_HOLD_RESP[] SubDpHoldResp;
        public INT_DP_HOLD_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.IntRespHeader.Twiddle();
            this.NoofRecs = IPAddress.NetworkToHostOrder(this.NoofRecs);
            // Same pattern as the bank response, over all 13 DP record slots.
            for (int count = 0; count < this.SubDpHoldResp.Length; count++)
            {
                this.SubDpHoldResp[count].Twiddle();
            }
            return this;
        }
    }
    #endregion
    #region //SUB_DP_HOLD_RESP
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_DP_HOLD_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] DpAccNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DPCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        public double DayHold;
        public double MaxReleaseAmount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] IsinCode;

        public SUB_DP_HOLD_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.DayHold = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.DayHold)));
            this.MaxReleaseAmount = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.MaxReleaseAmount)));
            return this;
        }

    }
    #endregion
}
