/*
 * Tolerance kinds coded 1 to 4; zero, the default, names none.
 */
namespace GarraTro
{
    public enum EnumToleranceTypeDotNet
    {
        MiddleTol = 4,
        LowerTol = 3,
        UpperTol = 2,
        BasicTol = 1,
    }
}
