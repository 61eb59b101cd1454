/*
 * Holds a portfolio security reply with a 12-character security id, last traded price and issue
 * size. twiddle() reverses the two doubles and the header when the interactive twiddle flag is
 * set.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct PORTFOLIO_SECURITY_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// Twelve characters here, narrower than the 30-character ids in the market-watch messages.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string SecurityId;
        public double LTP;
        public double IssueSize;


        /// <summary>
        /// Converts in place and returns a copy; call it once per message.
        /// </summary>
        public PORTFOLIO_SECURITY_RESP twiddle()
        {

            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            this.IntRespHeader.Twiddle();
            this.LTP = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LTP)));
            this.IssueSize = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(IssueSize))); ;

            return this;
        }
    }
}
