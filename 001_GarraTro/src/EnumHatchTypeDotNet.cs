/*
 * Hatch fill kinds on consecutive codes 2665 through 2669, declared highest first.
 */
namespace GarraTro
{
    public enum EnumHatchTypeDotNet
    {
        Image = 2669,
        Blend = 2668,
        Texture = 2667,
        Pattern = 2666,
        Hatch = 2665,
    }
}
