using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Pack = 4 can place padding after the header depending on its size. Changing the pack value
    /// changes where NewsH1 begins.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_BSE_NEWS_HEADLINE_BCAST
    {
        /// <summary>
        /// Broadcast Header.
        /// </summary>
        public BCAST_HEADER bHeader;

        /// <summary>
        /// News Headline 1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] NewsH1;

        /// <summary>
        /// Only the header holds numeric fields. The headline characters are not reordered.
        /// </summary>
        public INT_BSE_NEWS_HEADLINE_BCAST Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;        // If Input read directly no need for swapping

            bHeader.Twiddle();
            return this;
        }
    }
}
