using System;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// The segment/exchange pair held in clsVariables.seg_exch. No caller reads a field of it yet.
    /// </summary>
    [Serializable]
    public struct SEGMENT_EXCHANGE
    {
    }
}
