/*
 * Shader stage kinds coded 1 to 3, declared in non-numeric order.
 */
namespace GarraTro
{
    public enum EnumOglShaderTypeDotNet
    {
        Geometry = 2,
        Fragment = 3,
        Vertex = 1,
    }
}
