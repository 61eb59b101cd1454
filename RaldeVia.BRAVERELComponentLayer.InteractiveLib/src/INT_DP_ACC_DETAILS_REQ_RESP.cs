/*
 * Defines fixed-layout structs for a DP account-details request and response, plus two record
 * types, following the same Twiddle convention as the other interactive structures. The request
 * carries three 12-character identifiers after its header, so its Twiddle converts only the
 * header. The response converts its header and 16-bit record count, then calls Twiddle on each of
 * its 25 SUB_DP_DETAILS slots. SUB_DP_DETAILS_DEMAT_BALANCE and SUB_DP_ACC_DETAILS_RESP hold only
 * character data, so their Twiddle returns the struct unchanged whether or not the flag is set.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region //INT_TCP_DP_ACC_DETAILS_REQ
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_TCP_DP_ACC_DETAILS_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DPCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;

        public INT_TCP_DP_ACC_DETAILS_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.IntReqHeader.Twiddle();
            return this;
        }
    }
    #endregion

    #region // SUB_DP_DETAILS_DEMAT_BALANCE
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_DP_DETAILS_DEMAT_BALANCE
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AccountStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] AccountType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DefaultAcc;
        /// <summary>
        /// POAEligibility is a lone char rather than a one-element array, but under default Ansi
        /// marshalling it still occupies one byte.
        /// </summary>
        public char POAEligibility;

        public SUB_DP_DETAILS_DEMAT_BALANCE Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            return this;
        }
    }
    #endregion

    #region //INT_DP_ACC_DETAILS_RESP
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_DP_ACC_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int16 NoOfRecs;
        public char MsgType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public SUB_DP_DETAILS[] AccDetail;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ISIN_CODE;

        public INT_DP_ACC_DETAILS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.IntRespHeader.Twiddle();
            this.NoOfRecs = IPAddress.NetworkToHostOrder(this.NoOfRecs);
            // The loop runs over all 25 slots whatever NoOfRecs holds, and it throws if the array
            // is null.
            for (int count = 0; count < this.AccDetail.Length; count++)
            {
                this.AccDetail[count].Twiddle();
            }
            return this;
        }
    }
    #endregion

    #region // SUB_DP_ACC_DETAILS_RESP
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_DP_ACC_DETAILS_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DPCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] AccNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SettlementType;

        public SUB_DP_ACC_DETAILS_RESP Twiddle()
        {
            // Both branches return the struct unchanged, because DPCode, AccNo and SettlementType
            // are single-byte characters with no byte order.
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            return this;
        }
    }
    #endregion
}
