/*
 * Two button kinds, 1 and 2; the default zero matches neither.
 */
namespace GarraTro
{
    public enum EnumUiButtonTypeDotNet
    {
        SwitchButton = 2,
        PushButton = 1,
    }
}
