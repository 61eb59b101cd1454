namespace RaldeVia.MiraVex
{
    /// <summary>
    /// The count below which a collection or table is empty.
    /// </summary>
    public enum Is_Int_Empty
    {
        IS_INT_ZERO = 0
    }
}
