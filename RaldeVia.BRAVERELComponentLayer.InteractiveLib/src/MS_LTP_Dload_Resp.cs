/*
 * Holds a last-traded-price download response: a header, a record count and a fixed block of 20
 * entries. Each entry is a 12-character internal security ID and a double price.
 * MS_LTP_DLOAD_RESP.Twiddle converts the header, the count and every entry in place.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;


namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MS_LTP_DLOAD_RESP
    {
        public INT_RESP_HEADER intRespHeader;

        public short noOfRecords;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public SUB_MS_LTP_DLOAD_RESP[] SecIDRecd;

        public MS_LTP_DLOAD_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false) return this;

            intRespHeader.Twiddle();
            // On a little-endian host the two bytes are reversed, so 0x0001 (1) becomes 0x0100
            // (256). NetworkToHostOrder does the same swap as HostToNetworkOrder.
            noOfRecords = IPAddress.NetworkToHostOrder(noOfRecords);

            // Runs over the whole array, not only noOfRecords entries, and throws if SecIDRecd is
            // null. Elements are swapped where they sit in the array.
            for (int i = 0; i < SecIDRecd.Length; i++)
            {
                SecIDRecd[i].Twiddle();
            }
            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_MS_LTP_DLOAD_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] InternalSecID;

        public double LtpPrice;

        public SUB_MS_LTP_DLOAD_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false) return this;

            // Reinterprets the double as 64 bits, reverses all eight bytes, then reinterprets it
            // back. InternalSecID is characters and is left as it is.
            LtpPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(LtpPrice)));
            return this;
        }
    }
}
