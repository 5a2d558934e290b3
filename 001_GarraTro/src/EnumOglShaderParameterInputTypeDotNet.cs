/*
 * Shader parameter input kinds coded 1 through 4, with no zero member.
 */
namespace GarraTro
{
    public enum EnumOglShaderParameterInputTypeDotNet
    {
        FromEnvironment = 4,
        Explicit = 3,
        FromObject = 2,
        Query = 1,
    }
}
