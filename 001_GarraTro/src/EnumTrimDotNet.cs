/*
 * Trim choices on even codes 2062 to 2068, declared out of numeric order.
 */
namespace GarraTro
{
    public enum EnumTrimDotNet
    {
        TrimBoth = 2068,
        TrimNone = 2062,
        TrimLast = 2066,
        TrimFirst = 2064,
    }
}
