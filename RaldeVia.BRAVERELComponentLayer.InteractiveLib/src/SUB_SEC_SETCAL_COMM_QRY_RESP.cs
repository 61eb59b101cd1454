/*
 * One settlement-calendar entry made of a five-char market type and a 64-bit calendar number. When
 * InteractiveTwiddle is set, Twiddle swaps only the number.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_SEC_SETCAL_COMM_QRY_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        /// <summary>
        /// Pack 4 places this long at offset 8, after three padding bytes, so the record is 16
        /// bytes.
        /// </summary>
        public long SetCalNo;

        public SUB_SEC_SETCAL_COMM_QRY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            SetCalNo = IPAddress.NetworkToHostOrder(SetCalNo);
            return this;
        }
    }
}
