using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Order validity and condition flags, one byte each ('1' when set). Single bytes need no
    /// byte-order swap, so there is no Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ORDER_TERMS
    {
        public char GTCTerm;
        public char DayTerm;
        public char IOCTerm;
        public char Market;
        public char MFTerm;
        public char AONTerm;
        public char StopLossTerm;
        public char MITTerm;
    }
}
