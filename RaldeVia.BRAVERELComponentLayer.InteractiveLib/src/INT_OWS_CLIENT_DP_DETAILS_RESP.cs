/*
 * Defines a response holding a message type, a record count and two fixed blocks of eight entries
 * each, along with the sub-record types those blocks use. The sub-records hold only characters,
 * which marshal as single bytes, so their Twiddle methods read the setting and return the value as
 * it is. The outer Twiddle converts the header and the record count, then calls Twiddle on each
 * element of both arrays.
 */
using System;
using System.Net;
using System.Runtime.InteropServices; 

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Every field is a char or char array, giving 12+12+12+1+10+12+1+1 = 61 bytes under ANSI
    /// marshaling with no padding, since no field needs alignment above one byte.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_DP_DETAILS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] AccountNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DPCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AccountStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] AccountType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DefaultAcc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ResStatus;
        public char POAEligibility; 
        public SUB_DP_DETAILS Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            return this;
        }
    }

    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_DP_DETAILS_POA
    {
        public char POAEligibility;
        public SUB_DP_DETAILS_POA Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            return this;
        }
    }



    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OWS_CLIENT_DP_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MsgType;
        public short NoofRecs;
        /// <summary>
        /// SizeConst = 8 fixes the block at eight inline entries, whatever NoofRecs says.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public SUB_DP_DETAILS[] SubDPDetails;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public SUB_DP_DETAILS_POA[] SubDPDetailsPOA;
        public INT_OWS_CLIENT_DP_DETAILS_RESP Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            if (!twiddle) return this;

            IntRespHeader.Twiddle();
            NoofRecs = IPAddress.NetworkToHostOrder(NoofRecs);
            // Indexing the array calls Twiddle on the stored element itself, so any in-place
            // change persists; both arrays must be non-null.
            for (var i = 0; i < SubDPDetails.Length; i++)
            {
                SubDPDetails[i].Twiddle();
            }

            for (var i = 0; i < SubDPDetails.Length; i++)
            {
                SubDPDetailsPOA[i].Twiddle();
            }


            return this;
        } 
    }
}
