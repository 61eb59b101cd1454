namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Window sizes of frmCollaterals.SetFormSize: enmMax is the search panel with the details grid.
    /// </summary>
    public static class EnumGreater
    {
        public const int enmMax = 1;
    }
}
