namespace EvtaNo.BNCSUI
{
    public partial class frmMDI
    {
        /// <summary>
        /// Whether a window is being opened (Load) or closed (Unload) when the main window shows,
        /// positions or releases it.
        /// </summary>
        public enum EnumLoadUnload
        {
            Load,
            Unload
        }
    }
}
