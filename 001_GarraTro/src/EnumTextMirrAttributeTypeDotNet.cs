/*
 * Text mirroring codes; XYMirrTxt is 2147, one above YMirrTxt, unlike the steps of two below.
 */
namespace GarraTro
{
    public enum EnumTextMirrAttributeTypeDotNet
    {
        XYMirrTxt = 2147,
        YMirrTxt = 2146,
        XMirrTxt = 2144,
        NoMirrTxt = 2142,
    }
}
