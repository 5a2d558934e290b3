/*
 * Two directions sharing codes 2436 and 2437 with the two-direction enum, which adds 2438.
 */
namespace GarraTro
{
    public enum EnumTransformDirectionDotNet
    {
        Dir1Down = 2437,
        Dir1Up = 2436,
    }
}
