/*
 * Holds a response of up to 20 security and last-price pairs. MS_LTP_PFOLIO_RESP.Twiddle converts
 * the header and the record count, then calls SUB_MS_LTP_PFOLIO_RESP.Twiddle on each array
 * element, which swaps the price's bytes. Both methods check the InteractiveTwiddle switch, so the
 * whole message is either converted or left alone.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    
    ///<summary>
    /// SUB_MS_LTP_PFOLIO_RESP
    ///</summary> 
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_MS_LTP_PFOLIO_RESP
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string SecurityId;

        public double LtpPrice;

        public SUB_MS_LTP_PFOLIO_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // No overload takes a double, so the price is swapped through its 64-bit pattern.
            this.LtpPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.LtpPrice)));
            return this;
        }
    }

    ///<summary>
    /// MS_LTP_PFOLIO_RESP
    ///</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MS_LTP_PFOLIO_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        /// <summary>
        /// NoofRecs is converted to host order, but the loop below does not use it.
        /// </summary>
        public short NoofRecs;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public SUB_MS_LTP_PFOLIO_RESP[] SecLtpDetailsIn;


        /// <summary>
        /// The header, the record count and the prices are converted here.
        /// </summary>
        public MS_LTP_PFOLIO_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            this.IntRespHeader.Twiddle();
            this.NoofRecs = IPAddress.NetworkToHostOrder(this.NoofRecs);
            // The loop runs over the array's full length, 20 after unmarshalling, so slots beyond
            // NoofRecs are converted too.
            for (int i = 0; i < SecLtpDetailsIn.Length; i++)
            {
                // Calling Twiddle on an array element updates that element in place, so nothing
                // has to be assigned back.
                SecLtpDetailsIn[i].Twiddle();
            }
            return this;
        }
    }
}
