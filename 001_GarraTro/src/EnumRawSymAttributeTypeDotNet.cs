/*
 * Three symbol attribute codes spaced by two: 2082, 2084 and 2086.
 */
namespace GarraTro
{
    public enum EnumRawSymAttributeTypeDotNet
    {
        RsCirc = 2086,
        RsLine = 2084,
        RsOpen = 2082,
    }
}
