namespace RaldeVia.MiraVex
{
    /// <summary>
    /// The OI statuses that come from the FIX side and that the blotter keeps as they are.
    /// </summary>
    public static class clsConstantsFIX
    {
        public const string FIX_AMENDREQ = "AmendReq";
        public const string FIX_DONEFORDAY = "DoneForDay";
        public const string FIX_CANCELREQ = "CancelReq";
        public const string FIX_ASSIGNREQ = "ReassignReq";
        public const string FIX_TRANSIT = "Transit";
        public const string FIX_CANCELED = "Cancelled";
        public const string FIX_ASSIGNED = "Assigned";
    }
}
