/*
 * Market type, status and demat flag held as seven one-byte chars; Twiddle has no multi-byte field
 * to convert.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_COMM_EQU_QRY_ESMM_SEM_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DematFlg;
        public SUB_COMM_EQU_QRY_ESMM_SEM_RESP Twiddle()
        {
            // The returned value is identical whether the switch is on or off.
            bool interactiveTwiddle = ConstantVariables.InteractiveTwiddle;
            return this;
        }
    }
}
