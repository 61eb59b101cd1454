namespace RaldeVia.MiraVex
{
    /// <summary>
    /// User types compared by name with clsVariables.gstrUserType.
    /// </summary>
    public enum VariBRAVERELUserType
    {
        eBRAVERELUserType_Hum
    }
}
