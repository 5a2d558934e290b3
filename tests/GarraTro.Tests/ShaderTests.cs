/*
 * Tests the OpenGL shader wrappers on definitions that ShaderEngine builds through the
 * StandInShader hooks. A definition with three sources, three parameters and its settings is
 * rebuilt into programs and cleaned up again. Parameter and source lists are reused and refilled
 * on each read. Shader instances take the definition's explicit and environment parameters apart
 * and record the solids drawn with them. The remaining tests cover which wrappers destroy their
 * records on Dispose, and the parameter setters for colours, ranges and one to four components.
 */
using System.Runtime.InteropServices;
using GarraTro;
using Xunit;

namespace GarraTro.Tests
{
    /// <summary>The engine makes shader definitions from its shader files; a caller gets one from it.</summary>
    internal static unsafe class ShaderEngine
    {
        [DllImport("CALTANORInterface.dll")]
        internal static extern CaltanorOglShaderDefinition* StandInShaderDefinition();

        /// <summary>
        /// File names are marshalled as UTF-16 strings because of CharSet.Unicode.
        /// </summary>
        [DllImport("CALTANORInterface.dll", CharSet = CharSet.Unicode)]
        internal static extern void StandInShaderSource(CaltanorOglShaderDefinition* definition, EnumOglShaderTypeDotNet type, string fileName);

        [DllImport("CALTANORInterface.dll")]
        internal static extern CaltanorOglShaderParameter* StandInShaderParameter(CaltanorOglShaderDefinition* definition,
            EnumOglShaderParameterTypeDotNet type, EnumOglShaderParameterInputTypeDotNet input, int passContext);

        /// <summary>
        /// Each bool goes out as a single byte.
        /// </summary>
        [DllImport("CALTANORInterface.dll")]
        internal static extern void StandInShaderSettings(CaltanorOglShaderDefinition* definition,
            [MarshalAs(UnmanagedType.U1)] bool isInternal, [MarshalAs(UnmanagedType.U1)] bool texCoords,
            [MarshalAs(UnmanagedType.U1)] bool tangents, [MarshalAs(UnmanagedType.U1)] bool binormals,
            EnumProjectionTypeDotNet projection, float scaleX, float scaleY, float angle, float order, uint passes);

        /// <summary>A definition with a vertex, a geometry and a fragment shader, one explicit float
        /// parameter, one matrix parameter and the time from the environment.</summary>
        internal static CaltanorOglShaderDefinition* Phong()
        {
            CaltanorOglShaderDefinition* d = StandInShaderDefinition();
            StandInShaderSource(d, EnumOglShaderTypeDotNet.Vertex, "phong.vert");
            StandInShaderSource(d, EnumOglShaderTypeDotNet.Geometry, "phong.geom");
            StandInShaderSource(d, EnumOglShaderTypeDotNet.Fragment, "phong.frag");
            // The tests index Parameters by this order: SingleFloat at index 0 for pass 0, Matrix
            // at index 1 for pass 1, and TimeFromInit, fed from the environment, last.
            StandInShaderParameter(d, EnumOglShaderParameterTypeDotNet.SingleFloat, EnumOglShaderParameterInputTypeDotNet.Explicit, 0);
            StandInShaderParameter(d, EnumOglShaderParameterTypeDotNet.Matrix, EnumOglShaderParameterInputTypeDotNet.Explicit, 1);
            StandInShaderParameter(d, EnumOglShaderParameterTypeDotNet.TimeFromInit, EnumOglShaderParameterInputTypeDotNet.FromEnvironment, 0);
            return d;
        }
    }

    public unsafe class ShaderTests
    {
        [Fact]
        public void DefinitionRebuildsItsSourcesIntoProgramsAndCleansUp()
        {
            CaltanorOglShaderDefinition* native = ShaderEngine.Phong();
            // Internal, texture coordinates and tangents on, binormals off, AutoSpheric, scales 2
            // and 3, angle 45, drawing order 0.5 and 2 passes; all are read back unchanged after
            // Rebuild.
            ShaderEngine.StandInShaderSettings(native, true, true, true, false, EnumProjectionTypeDotNet.AutoSpheric, 2, 3, 45, 0.5f, 2);
            var definition = new CaltanorOglShaderDefinitionDotNet(native);
            // A definition is not valid until Rebuild; afterwards it holds one program per pass
            // (2) and a non-zero vertex shader handle.
            Assert.False(definition.IsValid);

            Assert.Equal(0, definition.Rebuild());
            Assert.True(definition.IsValid);
            Assert.Equal(2u, definition.NrOfPasses);
            Assert.Equal(2, definition.ShaderPrograms.Count);
            Assert.NotEqual(0u, definition.VertexShaders[0].ShaderHandle);
            Assert.Equal(new object[] { true, true, true, false, EnumProjectionTypeDotNet.AutoSpheric, 2f, 3f, 45f, 0.5f },
                new object[] { definition.Internal, definition.TextureCoordinatesUsage, definition.TangentCoordinatesUsage,
                    definition.BinormalCoordinatesUsage, definition.TextureProjectionType, definition.TextureGenerationScaleX,
                    definition.TextureGenerationScaleY, definition.TextureGenerationAngle, definition.DrawingOrder });
            definition.InitRendering(1);

            // Cleanup undoes Rebuild: the definition is invalid again, with no programs and the
            // shader handle back at 0.
            definition.Cleanup();
            Assert.False(definition.IsValid);
            Assert.Empty(definition.ShaderPrograms);
            Assert.Equal(0u, definition.VertexShaders[0].ShaderHandle);
        }

        [Fact]
        public void EachSourceListHoldsItsOwnKind()
        {
            var definition = new CaltanorOglShaderDefinitionDotNet(ShaderEngine.Phong());
            var lists = new[] { definition.VertexShaders, definition.GeometryShaders, definition.FragmentShaders };
            // Assert.Single fails unless each list holds exactly one source.
            Assert.Equal(new[] { "phong.vert", "phong.geom", "phong.frag" }, System.Array.ConvertAll(lists, l => Assert.Single(l).ShaderFileName));
            Assert.Equal(new[] { EnumOglShaderTypeDotNet.Vertex, EnumOglShaderTypeDotNet.Geometry, EnumOglShaderTypeDotNet.Fragment },
                System.Array.ConvertAll(lists, l => l[0].Type));
        }

        [Fact]
        public void ListsAreRefilledNotAppendedAndReleaseTheParametersHandedOutBefore()
        {
            var definition = new CaltanorOglShaderDefinitionDotNet(ShaderEngine.Phong());
            // before is the wrapper from the first read. Reading Parameters again refills the same
            // list with new wrappers, so the 2.5 set through before shows at index 0 while before
            // itself now reads 0.
            var parameters = definition.Parameters;
            CaltanorOglShaderParameterDotNet before = parameters[0];
            before.SetSingleFloatValue(2.5f);

            Assert.Same(parameters, definition.Parameters);
            Assert.Equal(3, parameters.Count);
            Assert.Equal(2.5f, parameters[0].FloatVal1);
            Assert.Equal(0f, before.FloatVal1);
            // The geometry list is the same object on each read and still holds one source, so
            // reads refill instead of appending.
            Assert.Same(definition.GeometryShaders, definition.GeometryShaders);
            Assert.Single(definition.GeometryShaders);
        }

        [Fact]
        public void InstanceCarriesParametersAndDrawnSolidsAndIsUsableWhenInitialised()
        {
            var definition = new CaltanorOglShaderDefinitionDotNet(ShaderEngine.Phong());
            using (var modeller = new CaltanorModellerInterfaceDotNet())
            using (var solid = new CaltanorSolidObjectDotNet(modeller, 0.01f))
            using (var shader = new CaltanorOglShaderDotNet(definition))
            {
                // The instance gets the two explicit parameters in Parameters and keeps the one
                // fed from the environment in DynamicParameters.
                Assert.Same(definition, shader.ShaderDefinition);
                Assert.Equal(new[] { EnumOglShaderParameterTypeDotNet.SingleFloat, EnumOglShaderParameterTypeDotNet.Matrix },
                    shader.Parameters.ConvertAll(p => p.Type).ToArray());
                Assert.Equal(EnumOglShaderParameterTypeDotNet.TimeFromInit, Assert.Single(shader.DynamicParameters).Type);
                // Not usable until the definition is rebuilt and Init returns 0; Cleanup makes it
                // unusable again.
                Assert.False(shader.IsUsable);

                definition.Rebuild();
                Assert.Equal(0, shader.Init());
                Assert.True(shader.IsUsable);
                Assert.True(shader.ElapsedTime >= 0);
                Assert.Equal(0, shader.Rebuild());

                // Assigning the shader to the solid lists the solid in DrawnObjects; the second
                // Single shows a further read adds no duplicate.
                solid.OglShader = shader;
                Assert.IsType<CaltanorSolidObjectDotNet>(Assert.Single(shader.DrawnObjects));
                Assert.Single(shader.DrawnObjects);

                shader.Cleanup();
                Assert.False(shader.IsUsable);
            }
        }

        [Fact]
        public void OnlyOwnedRecordsAreDestroyedOnDispose()
        {
            var definition = new CaltanorOglShaderDefinitionDotNet(ShaderEngine.Phong());
            var owned = new CaltanorOglShaderDotNet(definition);
            // A wrapper read from ShaderInstances does not own its record, so disposing it leaves
            // the instance listed; disposing the wrapper made with new removes it.
            definition.ShaderInstances[0].Dispose();
            Assert.Single(definition.ShaderInstances);
            owned.Dispose();
            Assert.Empty(definition.ShaderInstances);

            // Likewise a parameter read from the list does not own its record: the value 4
            // survives Dispose.
            definition.Parameters[0].SetSingleFloatValue(4f);
            definition.Parameters[0].Dispose();
            Assert.Equal(4f, definition.Parameters[0].FloatVal1);
        }

        [Fact]
        public void ParameterKeepsWhatItIsSet()
        {
            // Index 1 is Phong's Matrix parameter for pass 1; a matrix holds 16 floats, and once
            // Type is Color, FloatMatVal reads null.
            CaltanorOglShaderParameterDotNet p = new CaltanorOglShaderDefinitionDotNet(ShaderEngine.Phong()).Parameters[1];
            Assert.Equal(EnumOglShaderParameterTypeDotNet.Matrix, p.Type);
            Assert.Equal(EnumOglShaderParameterInputTypeDotNet.Explicit, p.Input);
            Assert.Equal(1, p.PassContext);
            Assert.Equal(16, p.FloatMatVal.Length);

            Assert.Equal(0, p.SetOGLColor(0.1f, 0.2f, 0.3f, 0.4f));
            p.SingleValueMinimum = -1;
            p.SingleValueMaximum = 5;
            p.Location = 3;
            p.TextureId = 11;
            p.TextureUnit = 2;
            p.PassContext = 4;
            p.Type = EnumOglShaderParameterTypeDotNet.Color;
            Assert.Equal(new object[] { 0.1f, 0.2f, 0.3f, 0.4f, -1f, 5f, 3, 11u, 2u, 4, EnumOglShaderParameterTypeDotNet.Color },
                new object[] { p.OGLRed, p.OGLGreen, p.OGLBlue, p.OGLAlpha, p.SingleValueMinimum, p.SingleValueMaximum,
                    p.Location, p.TextureId, p.TextureUnit, p.PassContext, p.Type });
            Assert.Null(p.FloatMatVal);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void EachSetterFillsItsComponents(int n)
        {
            CaltanorOglShaderParameterDotNet p = new CaltanorOglShaderDefinitionDotNet(ShaderEngine.Phong()).Parameters[0];
            float[] f = { 1.5f, 2.5f, 3.5f, 4.5f };
            int[] i = { 7, 8, 9, 10 };
            bool[] b = { true, true, true, true };
            // For n components the float, int and bool setters each fill the first n values and
            // leave the rest at 0 or false, even on this SingleFloat parameter; for n = 2 the
            // floats read 1.5, 2.5, 0, 0.
            int[] results = n == 1 ? new[] { p.SetSingleFloatValue(f[0]), p.SetSingleIntValue(i[0]), p.SetSingleBoolValue(b[0]) }
                : n == 2 ? new[] { p.SetDoubleFloatValue(f[0], f[1]), p.SetDoubleIntValue(i[0], i[1]), p.SetDoubleBoolValue(b[0], b[1]) }
                : n == 3 ? new[] { p.SetTrippleFloatValue(f[0], f[1], f[2]), p.SetTrippleIntValue(i[0], i[1], i[2]), p.SetTrippleBoolValue(b[0], b[1], b[2]) }
                : new[] { p.SetQuadFloatValue(f[0], f[1], f[2], f[3]), p.SetQuadIntValue(i[0], i[1], i[2], i[3]), p.SetQuadBoolValue(b[0], b[1], b[2], b[3]) };
            Assert.Equal(new[] { 0, 0, 0 }, results);

            float[] floats = { p.FloatVal1, p.FloatVal2, p.FloatVal3, p.FloatVal4 };
            int[] ints = { p.IntVal1, p.IntVal2, p.IntVal3, p.IntVal4 };
            bool[] bools = { p.BoolVal1, p.BoolVal2, p.BoolVal3, p.BoolVal4 };
            for (int k = 0; k < 4; k++)
            {
                Assert.Equal(k < n ? f[k] : 0f, floats[k]);
                Assert.Equal(k < n ? i[k] : 0, ints[k]);
                Assert.Equal(k < n, bools[k]);
            }
        }
    }
}
