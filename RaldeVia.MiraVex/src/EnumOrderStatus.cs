namespace RaldeVia.MiraVex
{
    /// <summary>
    /// OI statuses written by name (ToString) into the blotter and the audit trail.
    /// </summary>
    public enum EnumOrderStatus
    {
        Dealing,
        Cancelled,
        Rejected,
        DoneForDay
    }
}
