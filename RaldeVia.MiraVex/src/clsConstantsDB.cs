namespace RaldeVia.MiraVex
{
    /// <summary>
    /// SQL shared by several classes.
    /// </summary>
    public static class clsConstantsDB
    {
        /// <summary>
        /// One AUDIT_TRAIL row, parameters in the order TriggerAuditTrail passes them.
        /// </summary>
        public const string INSERT_INTO_AUDIT = clsQueries.mstrAuditTrail;
    }
}
