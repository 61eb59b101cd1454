using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// One possible SIP start date as date text. Char bytes need no swap, so there is no Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_GET_SIP_START_DATE_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.Const_MFE_SIP_STARTDATE)]
        public char[] c_SipStartDate;
    }
}
