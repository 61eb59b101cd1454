namespace RaldeVia.MiraVex
{
    /// <summary>
    /// ORD_STATUS values: C confirmed, E sent to exchange, P pending, R rejected.
    /// </summary>
    public static class CommonConstants
    {
        public const string statusC = "C";
        public const string statusE = "E";
        public const string statusP = "P";
        public const string statusR = "R";
    }
}
