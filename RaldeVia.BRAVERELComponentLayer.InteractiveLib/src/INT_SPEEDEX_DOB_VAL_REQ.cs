/*
 * Holds a date-of-birth validation request: a header, a 12-character client id, a 20-character
 * date of birth, 12 reserved characters and a reserved double. When
 * ConstantVariables.InteractiveTwiddle is set, Twiddle converts the header and reverses the bytes
 * of Reserved2. The date is carried as characters, so only the double needs reordering.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_SPEEDEX_DOB_VAL_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] c_aDateOfBirth;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Reserved1;
        public double Reserved2;

        public INT_SPEEDEX_DOB_VAL_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
       
            IntReqHeader.Twiddle();
            Reserved2 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Reserved2)));

            return this;
        }
    }
}
