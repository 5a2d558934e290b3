/*
 * Mesh kinds 1 to 3; Triangle and Tetrahedron hold the same values as in the element-type enum.
 */
namespace GarraTro
{
    public enum EnumMeshTypeDotNet
    {
        Mixed = 3,
        Tetrahedron = 2,
        Triangle = 1,
    }
}
