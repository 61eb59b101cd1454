using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Date and time as eight one-byte fields. Each char holds the number itself, not a digit:
    /// 2024 is sent as Century (char)20 and Year (char)24. Single bytes need no byte-order swap,
    /// so there is no Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_TIMESTAMP
    {
        public char Century;
        public char Year;
        public char month;
        public char Day;
        public char Hour;
        public char Minute;
        public char second;
        public char Filler;
    }
}
