/*
 * Defines an enum with two members, N (value 0) and Y (value 1).
 */
namespace RaldeVia.MiraVex
{
    public enum BoolYN
    {
        N,
        Y
    }
}
