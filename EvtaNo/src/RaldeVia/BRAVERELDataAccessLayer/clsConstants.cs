using RaldeVia.MiraVex;

namespace RaldeVia.BRAVERELDataAccessLayer
{
    /// <summary>
    /// Constants of the data access layer.
    /// </summary>
    public static class clsConstants
    {
        /// <summary>Decimal places of the one-decimal price format.</summary>
        public const int DECIMAL_TO_ONE = 1;

        /// <summary>Log areas, as clsConstantsEnums.EnumLogFOR values.</summary>
        public static class gObjEnumLogFor
        {
            public const clsConstantsEnums.EnumLogFOR General = clsConstantsEnums.EnumLogFOR.General;
        }
    }
}
