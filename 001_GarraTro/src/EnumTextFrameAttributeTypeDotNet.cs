/*
 * Text frame kinds; Balloon, at 2229, is the only odd code and sits right after Rectangle.
 */
namespace GarraTro
{
    public enum EnumTextFrameAttributeTypeDotNet
    {
        Rectangle = 2228,
        Balloon = 2229,
        UnderLined = 2226,
        OverLined = 2224,
        NoFrame = 2222,
    }
}
