/*
 * Mesh element kinds numbered 1 and 2; zero, the enum default, matches neither.
 */
namespace GarraTro
{
    public enum EnumMeshElementTypeDotNet
    {
        Tetrahedron = 2,
        Triangle = 1,
    }
}
