using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    ///<summary>
    /// One tick: its time (seconds since midnight) and its price.
    ///</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_TICK_GRAPH_RESP
    {
        public int TickTime;
        public double LTP;

        public SUB_TICK_GRAPH_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            this.TickTime = IPAddress.NetworkToHostOrder(this.TickTime);
            this.LTP = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.LTP)));
            return this;
        }
    }

    ///<summary>
    /// Tick graph reply (TC_INT_TICK_GRAPH_RESP), as MS_LTP_PFOLIO_RESP: MsgType 'D' while more
    /// replies follow, anything else on the last; the first NoofRecs of the 50 slots hold ticks,
    /// oldest first.
    ///</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TICK_GRAPH_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        public char MsgType;
        public short NoofRecs;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public SUB_TICK_GRAPH_RESP[] Ticks;

        public TICK_GRAPH_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            this.IntRespHeader.Twiddle();
            this.NoofRecs = IPAddress.NetworkToHostOrder(this.NoofRecs);
            for (int i = 0; i < Ticks.Length; i++)
            {
                Ticks[i].Twiddle();
            }
            return this;
        }
    }
}
