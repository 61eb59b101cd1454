using System;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// One user alert as kept in clsVariables.structAlerts. No caller reads a field of it yet.
    /// </summary>
    [Serializable]
    public struct Alert
    {
    }
}
