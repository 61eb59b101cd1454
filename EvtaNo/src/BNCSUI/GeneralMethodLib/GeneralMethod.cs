namespace EvtaNo.BNCSUI.GeneralMethodLib
{
    /// <summary>
    /// General checks used by the algo order forms.
    /// </summary>
    public static class GeneralMethod
    {
        /// <summary>
        /// True when the text is a whole number (digits, optionally signed), the form the quantity
        /// boxes parse with int.Parse afterwards.
        /// </summary>
        public static bool fnIsNumeric(string text)
        {
            int value;
            return int.TryParse(text, out value);
        }
    }
}
