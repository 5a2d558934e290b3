/*
 * Tests the mesh and render mesh (grep) wrappers on records whose content is written straight into
 * the native record through the standin_ hooks. Field reads a wrapper's non-public native pointer
 * with a small dynamic method, so a hook can fill the very record that a wrapper already holds.
 * The tests then read counts, arrays and vertex, facet and element objects back through the
 * wrappers. They check when Transform moves, copies or leaves vertices alone, with or without a
 * coordinate system and a result record, and how DefineFromSolid treats null arguments.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using GarraTro;
using Xunit;

namespace GarraTro.Tests
{
    public unsafe class MeshTests
    {
        // The engine's mesher hands over this content (stand-in test hooks, stubs/CALTANORInterface/mesh.c).
        [DllImport("CALTANORInterface.dll")]
        static extern void standin_mesh_define(IntPtr mesh, int type, double[] xyz, uint nVertices, uint[] facets, uint nFacets);
        [DllImport("CALTANORInterface.dll")]
        static extern IntPtr standin_mesh_element(IntPtr mesh, uint index);
        [DllImport("CALTANORInterface.dll")]
        internal static extern IntPtr standin_grep_define(IntPtr grep, float[] vertices, uint nv, float[] normals, uint nn,
                                                          float[] texcoords, uint nt, int[] triangles, uint ntri);

        /// <summary>
        /// Gives the native record of any geometry wrapper as the IntPtr that the standin_ hooks
        /// take.
        /// </summary>
        internal static IntPtr Native(CaltanorGeoObjectDotNet o) => Field(o, "m_NativeCaltanorGeoObject");

        // A wrapper's native record (an internal pointer field; Mono's reflection reads pointer fields as null).
        internal static IntPtr Field(object o, string name)
        {
            // Walks from the runtime type up through the base classes until one declares the
            // field, since DeclaredOnly sees only the fields of the type searched; a name that no
            // class declares ends in a NullReferenceException once BaseType is null.
            FieldInfo f = null;
            for (var t = o.GetType(); f == null; t = t.BaseType)
                f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            // The method belongs to this test module with skipVisibility true, so its IL may load
            // a non-public field of another assembly. It casts the object to the declaring type,
            // loads the pointer field and converts it to a native int, never going through
            // FieldInfo.GetValue.
            var read = new DynamicMethod("read", typeof(IntPtr), new[] { typeof(object) }, typeof(MeshTests).Module, true);
            var il = read.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Castclass, f.DeclaringType);
            il.Emit(OpCodes.Ldfld, f);
            il.Emit(OpCodes.Conv_I);
            il.Emit(OpCodes.Ret);
            return ((Func<object, IntPtr>)read.CreateDelegate(typeof(Func<object, IntPtr>)))(o);
        }

        /// <summary>
        /// Four vertices as x, y, z triples: the origin and one point on each axis at 2, 3 and 4.
        /// The box therefore runs from (0,0,0) to (2,3,4), and a move of 10 in X gives 10,0,0
        /// 12,0,0 10,3,0 10,0,4.
        /// </summary>
        static readonly double[] Tetra = { 0, 0, 0, 2, 0, 0, 0, 3, 0, 0, 0, 4 };

        /// <summary>
        /// The tests use this system as a plain move by (x, y, z), with the last three arguments
        /// left at zero; callers dispose it with using.
        /// </summary>
        static CaltanorUcsObjectDotNet Moved(double x, double y, double z)
        {
            var cs = new CaltanorUcsObjectDotNet();
            cs.DefineAsUcs3D(null, x, y, z, 0, 0, 0);
            return cs;
        }

        [Fact]
        public void MeshFromModellerHandsOutItsVerticesFacetsAndElements()
        {
            using (var modeller = new CaltanorModellerInterfaceDotNet())
            using (var mesh = new CaltanorMeshObjectDotNet(modeller))
            {
                Assert.Null(mesh.RetrieveMeshVertexArray());   // not meshed yet: no array
                // A triangle mesh over Tetra with two facets, (0,1,2) and (0,1,3), passed as six
                // indices; the element count read back equals the facet count, 2.
                standin_mesh_define(Native(mesh), (int)EnumMeshTypeDotNet.Triangle, Tetra, 4, new uint[] { 0, 1, 2, 0, 1, 3 }, 2);

                Assert.Equal(EnumMeshTypeDotNet.Triangle, mesh.MeshType);
                Assert.Equal(new[] { 4u, 2u, 2u }, new[] { mesh.NrOfMeshVertices, mesh.NrOfMeshFacets, mesh.NrOfMeshElements });
                Assert.Equal(Tetra, mesh.RetrieveMeshVertexArray());

                var vertices = mesh.RetrieveMeshVertexObjects();
                Assert.Equal(4, vertices.Count);
                Assert.Equal(new[] { 0.0, 3.0, 0.0 }, new[] { vertices[2].X, vertices[2].Y, vertices[2].Z });
                // ArrayPosition is the vertex's index in the vertex array, and each vertex refers
                // back to the very same mesh wrapper instance.
                Assert.Equal(2u, vertices[2].ArrayPosition);
                Assert.Same(mesh, vertices[2].Mesh);

                var facets = mesh.RetrieveMeshFacetObjects();
                Assert.Equal(new[] { 0u, 1u }, facets.Select(f => f.ArrayPosition));
                Assert.Same(mesh, facets[1].Mesh);

                // The element wrapper is built by hand around the record that standin_mesh_element
                // returns for index 1 of the mesh's elements.
                var element = new CaltanorMeshElementObjectDotNet(mesh, (CaltanorMeshElementObject*)standin_mesh_element(Native(mesh), 1));
                Assert.Equal(1u, element.ArrayPosition);   // raw field at offset 448
                Assert.Same(mesh, element.Mesh);

                Assert.Equal(0, mesh.SetBoundary());
                // Wmin and Wmax are filled by SetBoundary from Tetra's smallest and largest
                // coordinates.
                Assert.Equal(new[] { 0.0, 0.0, 0.0, 2.0, 3.0, 4.0 },
                    new[] { mesh.Wmin.X, mesh.Wmin.Y, mesh.Wmin.Z, mesh.Wmax.X, mesh.Wmax.Y, mesh.Wmax.Z });
            }
        }

        [Fact]
        public void MeshTransformMovesVerticesAndChecksItsArguments()
        {
            using (var modeller = new CaltanorModellerInterfaceDotNet())
            using (var mesh = new CaltanorMeshObjectDotNet(modeller))
            using (var result = new CaltanorMeshObjectDotNet(modeller))
            using (var cs = Moved(10, 0, 0))
            {
                // Only one facet this time; the result must carry that count over.
                standin_mesh_define(Native(mesh), (int)EnumMeshTypeDotNet.Triangle, Tetra, 4, new uint[] { 0, 1, 2 }, 1);

                // Neither call reports an error: both return 0, and the unchanged vertex array
                // shows nothing was moved.
                Assert.Equal(0, mesh.Transform(cs, null, EnumTransformDirectionDotNet.Dir1Up));   // no result: nothing done
                Assert.Equal(0, mesh.Transform(null, EnumTransformDirectionDotNet.Dir1Up));       // no system: nothing done
                Assert.Equal(Tetra, mesh.RetrieveMeshVertexArray());

                Assert.Equal(0, mesh.Transform(null, result, EnumTransformDirectionDotNet.Dir1Up)); // no system: a copy
                Assert.Equal(Tetra, result.RetrieveMeshVertexArray());

                Assert.Equal(0, mesh.Transform(cs, result, EnumTransformDirectionDotNet.Dir1Up));
                // Dir1Up adds the system's origin (10,0,0) to each vertex, so (2,0,0) becomes
                // (12,0,0); the source mesh keeps Tetra.
                Assert.Equal(new double[] { 10, 0, 0, 12, 0, 0, 10, 3, 0, 10, 0, 4 }, result.RetrieveMeshVertexArray());
                Assert.Equal(12.0, result.RetrieveMeshVertexObjects()[1].X);
                Assert.Equal(1u, result.NrOfMeshFacets);
                Assert.Equal(Tetra, mesh.RetrieveMeshVertexArray());

                // Dir1Down in place subtracts the origin again, which brings the result back to
                // Tetra.
                Assert.Equal(0, result.Transform(cs, EnumTransformDirectionDotNet.Dir1Down));
                Assert.Equal(Tetra, result.RetrieveMeshVertexArray());
            }
        }

        /// <summary>
        /// A unit right triangle in z = 0, two normals (+Z and -Z) and three texture coordinate
        /// pairs.
        /// </summary>
        static readonly float[] V = { 0, 0, 0, 1, 0, 0, 0, 1, 0 };
        static readonly float[] N = { 0, 0, 1, 0, 0, -1 };
        static readonly float[] T = { 0, 0, 1, 0, 0, 1 };
        /// <summary>
        /// Each record is three vertex indices followed by a facet normal index: (0,1,2 | 0) and
        /// (2,1,0 | 1).
        /// </summary>
        static readonly int[] Tri = { 0, 1, 2, 0, 2, 1, 0, 1 };   // two 16-byte records

        [Fact]
        public void RenderMeshSettingsAndArraysComeFromTheEngineRecord()
        {
            // The counts passed are element counts, not array lengths: 9 floats are 3 vertices, 6
            // normal floats are 2 normals, 6 texture floats are 3 pairs, and 8 ints are 2
            // triangles.
            var grep = new CaltanorGrepObjectDotNet((CaltanorGrepObject*)standin_grep_define(IntPtr.Zero, V, 3, N, 2, T, 3, Tri, 2));
            grep.TextureMode = EnumTextureTypeDotNet.Texture;
            grep.TextureCombine = EnumCombineTypeDotNet.CombineWithColor;
            grep.TextureProjection = EnumProjectionTypeDotNet.Spheric;
            grep.TextureAngle = 30; grep.TextureScaleX = 2; grep.TextureScaleY = 3; grep.ShaderTextureScale = 4; grep.BumpFactor = 0.5f;
            grep.TextureProjectionDir = new CaltanorPointStructDotNet { X = 0, Y = 0, Z = 1 };
            Assert.Equal(EnumTextureTypeDotNet.Texture, grep.TextureMode);
            Assert.Equal(EnumCombineTypeDotNet.CombineWithColor, grep.TextureCombine);
            Assert.Equal(EnumProjectionTypeDotNet.Spheric, grep.TextureProjection);
            Assert.Equal(new[] { 30.0, 2, 3, 4, 0.5, 1 }, new[] { grep.TextureAngle, grep.TextureScaleX, grep.TextureScaleY,
                grep.ShaderTextureScale, grep.BumpFactor, grep.TextureProjectionDir.Z });

            Assert.Equal(new[] { 3u, 2u, 3u, 2u }, new[] { grep.NrOfVertices, grep.NrOfNormals, grep.NrOfTexcoords, grep.NrOfTriang });
            Assert.Equal(V, grep.RetrieveVertexArray());
            Assert.Equal(N, grep.RetrieveNormalArray());
            Assert.Equal(T, grep.RetrieveTextureArray());
            var triangles = grep.RetrieveTriangleArray();
            Assert.Equal(new uint[] { 2, 1, 0 }, triangles[1].Indices);
            Assert.Equal(new uint[] { 0, 1 }, triangles.Select(t => t.FacetNormalIndex));
            // No shader is attached to a record built this way.
            Assert.Null(grep.OglShader);
        }

        [Fact]
        public void RenderMeshOperationsKeepArraysAndCountsTogether()
        {
            // This record has no texture coordinates, so RetrieveTextureArray is null until
            // CreateTextureCoordinates makes one pair per vertex: 3 vertices give 6 floats.
            var grep = new CaltanorGrepObjectDotNet((CaltanorGrepObject*)standin_grep_define(IntPtr.Zero, V, 3, N, 2, null, 0, Tri, 2));
            // An empty record, used only as the transform target; its vertex array is null until
            // the transform fills it.
            var result = new CaltanorGrepObjectDotNet((CaltanorGrepObject*)standin_grep_define(IntPtr.Zero, null, 0, null, 0, null, 0, null, 0));
            using (var cs = Moved(0, 0, 5))
            {
                Assert.Null(grep.RetrieveTextureArray());
                Assert.Equal(0, grep.CreateTextureCoordinates());
                Assert.Equal(grep.NrOfVertices, grep.NrOfTexcoords);
                Assert.Equal(6, grep.RetrieveTextureArray().Length);

                Assert.Equal(0, grep.Transform(cs, null, EnumTransformDirectionDotNet.Dir1Up));
                Assert.Equal(0, grep.Transform(null, EnumTransformDirectionDotNet.Dir1Up));
                Assert.Null(result.RetrieveVertexArray());
                Assert.Equal(0, grep.Transform(cs, result, EnumTransformDirectionDotNet.Dir1Up));
                // The move by (0,0,5) adds 5 to each Z while the triangle count stays 2.
                Assert.Equal(new float[] { 0, 0, 5, 1, 0, 5, 0, 1, 5 }, result.RetrieveVertexArray());
                Assert.Equal(N, result.RetrieveNormalArray());   // a move leaves directions alone
                Assert.Equal(2u, result.NrOfTriang);
                Assert.Equal(0, result.SetBoundary());
                // The box of the moved triangle: X from 0 to 1, top Z at 5.
                Assert.Equal(new[] { 0.0, 1, 5 }, new[] { result.Wmin.X, result.Wmax.X, result.Wmax.Z });

                Assert.Equal(0, grep.UpdateTextureMapping());
                Assert.Equal(0, grep.ClearAllDisplayLists());
            }

            using (var modeller = new CaltanorModellerInterfaceDotNet())
            using (var solid = new CaltanorSolidObjectDotNet(modeller, 0.1f))
            {
                // With the modeller or the solid null, DefineFromSolid returns 0x164a and leaves
                // the record as it was, still with 3 vertices. With both given it returns 0, and
                // for this new solid the vertex and triangle arrays then read null.
                Assert.Equal(0x164a, grep.DefineFromSolid(null, null, solid));
                Assert.Equal(0x164a, grep.DefineFromSolid(modeller, null, null));
                Assert.Equal(3u, grep.NrOfVertices);
                Assert.Equal(0, grep.DefineFromSolid(modeller, null, solid));
                Assert.Equal(grep.NrOfVertices, grep.NrOfTexcoords);
                Assert.Null(grep.RetrieveVertexArray());
                Assert.Null(grep.RetrieveTriangleArray());
            }
        }
    }
}
