/*
 * Response to a pending-order resend: a header and a 100-character return string. Only the header
 * carries multi-byte numbers, so Twiddle converts just that.
 */
using System;
using System.Runtime.InteropServices;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct MF_PENDING_ORDERS_RESEND_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100 )]
        public char[] RetStr;
        public MF_PENDING_ORDERS_RESEND_RESP Twiddle()
        {
            // When the shared InteractiveTwiddle switch is off, the struct comes back unchanged.
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            return this;
        }
    }
}
