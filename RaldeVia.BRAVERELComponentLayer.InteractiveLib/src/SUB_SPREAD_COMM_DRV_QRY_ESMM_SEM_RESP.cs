/*
 * Spread market type, status and demat flag held as seven single-byte chars; Twiddle returns the
 * value unchanged, since no field spans more than one byte.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_SPREAD_COMM_DRV_QRY_ESMM_SEM_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DematFlg;
        public SUB_SPREAD_COMM_DRV_QRY_ESMM_SEM_RESP Twiddle()
        {
            // The switch is read and discarded; the output is the same whether it is on or off.
            _ = ConstantVariables.InteractiveTwiddle;
            return this;
        }
    }
}
