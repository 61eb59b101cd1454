/*
 * Wraps one spread market-by-price record behind a header, and Twiddle converts byte order by
 * passing each element of the one-slot array to its own Twiddle.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct INT_SPREAD_MBP_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public SUB_SPREAD_MBP_BCAST_ITS[] SpreadMbpInfo;

        public INT_SPREAD_MBP_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;        // If Input read directly no need for swapping

            // The loop runs over the array's actual length, so it keeps working if SizeConst
            // changes, and a null array would throw here.
            for (int i = 0; i < this.SpreadMbpInfo.Length; i++)
                SpreadMbpInfo[i].Twiddle();

            return this;
        }

    }
}
