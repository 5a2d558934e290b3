/*
 * Texture kinds with no member at 1; Std takes 0, the default.
 */
namespace GarraTro
{
    public enum EnumTextureTypeDotNet
    {
        Structure = 5,
        Texture = 4,
        Chrome = 3,
        Polish = 2,
        Std = 0,
    }
}
