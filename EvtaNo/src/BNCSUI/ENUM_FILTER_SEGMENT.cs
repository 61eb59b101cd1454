namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Instrument names the cover order form filters on; compared by name.
    /// </summary>
    public enum ENUM_FILTER_SEGMENT
    {
        EQUITY,
        FUTCUR,
        OPTCUR,
        FUTIRC,
        FUTIRT
    }
}
