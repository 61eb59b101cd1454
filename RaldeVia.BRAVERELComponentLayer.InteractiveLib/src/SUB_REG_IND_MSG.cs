using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// One regulatory (ASM/GSM) indicator of the security, an element of EQU_REG_IND_MSG_REQ.sRegmsg.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_REG_IND_MSG
    {
        public Int32 RegIndicator;
    }
}
