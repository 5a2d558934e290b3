/*
 * Shader parameter value kinds coded 1 to 21 without gaps; Color is declared first but holds 1,
 * and Texture2D, declared last, holds 2, so declaration order differs from numeric order.
 */
namespace GarraTro
{
    public enum EnumOglShaderParameterTypeDotNet
    {
        Color = 1,
        TimeFromInit = 21,
        BoundSize = 20,
        Texture3D = 19,
        TextureCube = 18,
        ViewPosition = 17,
        LightPosition = 16,
        Matrix = 15,
        QuadInt = 14,
        TrippleInt = 13,
        DoubleInt = 12,
        SingleInt = 11,
        QuadFloat = 10,
        TrippleFloat = 9,
        DoubleFloat = 8,
        SingleFloat = 7,
        QuadBool = 6,
        TrippleBool = 5,
        DoubleBool = 4,
        SingleBool = 3,
        Texture2D = 2,
    }
}
