/*
 * Response to the utilised-amount query: a header, a 30-character mandate ID and the utilised
 * amount as a double, which Twiddle turns from network into host byte order.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct UTIL_AMT_MANDATE_QRY_RESP
    {

        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] MandateID;
        public double UtilisedAmount;

        public UTIL_AMT_MANDATE_QRY_RESP Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            // The amount is swapped bit for bit through Int64, so no rounding can occur; on a
            // little-endian host, reading it before Twiddle gives a scrambled number.
            UtilisedAmount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(UtilisedAmount)));

            return this;
        }
    }

}
