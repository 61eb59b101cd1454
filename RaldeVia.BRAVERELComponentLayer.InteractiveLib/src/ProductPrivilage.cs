using System;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// The products a client may trade, one flag each. Filled from the client's privilege flag
    /// string (positions 0 margin, 1 cc, 2 intday, 3 cover, 4 collsell, 5 spot, 6 tplus2, 7 mlb,
    /// 8 pms, 9 sip); a default value grants nothing.
    /// </summary>
    [Serializable]
    public struct ProductPrivilage
    {
        public bool marginPriv;
        public bool ccPriv;
        public bool intdayPriv;
        public bool coverPriv;
        public bool collsellPriv;
        public bool spotPriv;
        public bool tplus2Priv;
        public bool mlbPriv;
        public bool pmsPriv;
        public bool sipPriv;
        public bool MarginLendingPriv;
    }
}
