using System.Runtime.InteropServices;
using System;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// This struct has no Twiddle. Its numeric fields stay in the byte order in which they were
    /// read.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_DRV_MKT_PIC_DETAIL_BCAST
    {
        /// <summary>
        /// Broadcast Header.
        /// </summary>
        public BCAST_HEADER bHeader;

        /// <summary>
        /// No Of Records.
        /// <para><br/>datatype = System.Int16 (2 bytes)<br /></para>
        /// </summary>
        public short NoOfRecords;

        /// <summary>
        /// Market Picture records.
        /// </summary>
        public DRV_SUB_MKT_PIC_DETAIL_BCAST mktpicture1;

        /// <summary>
        /// Under Pack = 4 this and later fields are aligned to at most 4 bytes, so the double below
        /// can start at any multiple of 4.
        /// </summary>
        public uint TotalVolume;

        public double WeightedAverage;

        public Int32 TradeCount;

        public short NoOfBBO;

        /// <summary>
        /// Exactly 5 best-rate entries are marshalled regardless of NoOfBBO.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public DRV_SUB_BEST_RATE_DETAIL[] MktBest1;


        public DRV_SUB_MKT_DEPTH_DETAIL MktDepth1;

    }
}
