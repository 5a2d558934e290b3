/*
 * Three transform directions, 2436 to 2438; Up and Down match the single-direction enum's values.
 */
namespace GarraTro
{
    public enum EnumTransformDirection2DotNet
    {
        Dir2Both = 2438,
        Dir2Down = 2437,
        Dir2Up = 2436,
    }
}
