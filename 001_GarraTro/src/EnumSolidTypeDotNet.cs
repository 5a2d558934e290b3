/*
 * Solid kinds; Compound is 0, so it is also the enum's default value.
 */
namespace GarraTro
{
    public enum EnumSolidTypeDotNet
    {
        Shape = 8,
        Shell = 3,
        Solid = 2,
        Compsolid = 1,
        Compound = 0,
    }
}
