/*
 * Holds a reply with up to ten per-security limit records behind a header and a count, and turns
 * them from network into host byte order. The outer Twiddle swaps the header and NoofRecs first.
 * It then converts only the first NoofRecs array elements, each in place.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OFB_SEC_LIMIT_DTLS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public short NoofRecs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_OFB_SEC_LIMIT_DTLS_RESP[] SubSecurityHold;

        public INT_OFB_SEC_LIMIT_DTLS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            // The count has to be swapped before the loop. A count of 3 arrives as bytes 00 03,
            // reads as 768 on a little-endian host, and only bounds the loop at 3 after the swap.
            NoofRecs = IPAddress.NetworkToHostOrder(NoofRecs);
            for (int iCnt = 0; iCnt < NoofRecs; iCnt++)
            {
                // Calling Twiddle on the indexed element converts the stored struct in place. A
                // NoofRecs above 10 would index past the marshaled array and throw
                // IndexOutOfRangeException.
                SubSecurityHold[iCnt].Twiddle();
            }
            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_OFB_SEC_LIMIT_DTLS_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ISIN;
        public short SettType;
        public int PayinSuccess;
        public int HoldQty;
        public int RelCCQty;

        public SUB_OFB_SEC_LIMIT_DTLS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            SettType = IPAddress.NetworkToHostOrder(SettType);
            PayinSuccess = IPAddress.NetworkToHostOrder(PayinSuccess);
            RelCCQty = IPAddress.NetworkToHostOrder(RelCCQty);
            HoldQty = IPAddress.NetworkToHostOrder(HoldQty);
            return this;
        }
    }
}
