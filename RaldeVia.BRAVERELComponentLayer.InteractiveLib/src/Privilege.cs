using System;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// The dealer's trading privileges on one exchange (exch): trading at all, retail and FI
    /// dealing per segment, and own (pro) account dealing.
    /// </summary>
    [Serializable]
    public struct Privilege
    {
        public string exch;
        public bool TradePriv;
        public bool eq_retail_prvl;
        public bool der_retail_prvl;
        public bool cdx_retail_prvl;
        public bool FIPriv;
        public bool FIEqPriv;
        public bool ProOwnPriv;
        public bool epm_pro_allowed;
        public bool epm_cdx_pro_allowed;
    }
}
