using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Entry of INT_OWS_SYS_MESG_RESP. No file reads its fields, so none are declared; the parent
    /// passes the entry through as received.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OWS_SYS_MESG_SUB
    {
    }
}
