/*
 * Exercises the solid wrapper against one modeller per test: the helpers below register every
 * wrapper in a list, and Dispose releases them in reverse order of creation before the modeller
 * itself. Cube builds a box of known size, and that size drives the expected volumes, bounds and
 * display arrays. The tests check definitions, modifications written into result solids, integer
 * result codes, how containers are refreshed, arrays copied out of the engine and face settings
 * taken from the solid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GarraTro;
using Xunit;

namespace GarraTro.Tests
{
    public class SolidTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own modeller; it is
        /// passed to every solid made by NewSolid.
        /// </summary>
        private readonly CaltanorModellerInterfaceDotNet modeller = new CaltanorModellerInterfaceDotNet();
        private readonly List<IDisposable> owned = new List<IDisposable>();

        public void Dispose()
        {
            // Reversing disposes the most recently created wrappers first, and the modeller goes
            // last, after every solid built with it.
            owned.Reverse();
            owned.ForEach(d => d.Dispose());
            modeller.Dispose();
        }

        /// <summary>
        /// Registers a wrapper for disposal at the end of the test and returns it, so creating and
        /// owning fit in one expression.
        /// </summary>
        private T Own<T>(T d) where T : IDisposable { owned.Add(d); return d; }

        /// <summary>
        /// A new solid is empty until a DefineAs call or a modification fills it, as the Empty
        /// checks below show.
        /// </summary>
        private CaltanorSolidObjectDotNet NewSolid() => Own(new CaltanorSolidObjectDotNet(modeller, 0.01f));

        private CaltanorPointObjectDotNet Point(double x, double y, double z)
        {
            var p = Own(new CaltanorPointObjectDotNet());
            p.DefineAsPnt3D(null, x, y, z);
            return p;
        }

        /// <summary>A 2 x 3 x 4 cube with its corner at (1, 2, 3).</summary>
        private CaltanorSolidObjectDotNet Cube()
        {
            var cube = NewSolid();
            // Sizes 2, 3, 4 from corner (1, 2, 3) give volume 24 and far corner (3, 5, 7), the
            // figures the tests below expect; a nonzero return fails the test at once.
            Assert.Equal(0, cube.DefineAsSolidCube(null, Point(1, 2, 3), 2, 3, 4, 0));
            return cube;
        }

        /// <summary>
        /// Flattens a point into an array so that one Assert.Equal compares all three coordinates.
        /// </summary>
        private static double[] Xyz(CaltanorPointStructDotNet p) => new[] { p.X, p.Y, p.Z };

        [Fact]
        public void PrimitiveAndProfileSolidsAreDefined()
        {
            var cube = Cube();
            Assert.True(cube.Valid);
            Assert.Equal(EnumSolidTypeDotNet.Solid, cube.SolidType);
            Assert.Equal(24.0, cube.SolidVolume, 9);
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, Xyz(cube.Wmin));
            Assert.Equal(new[] { 3.0, 5.0, 7.0 }, Xyz(cube.Wmax));
            // A box has 6 faces, 12 edges and 8 vertices; positions start at 1, so position 8 is
            // the last vertex, here the far corner.
            Assert.Equal(new[] { 6, 12, 8 }, new[] { cube.Faces.Count, cube.Edges.Count, cube.Vertices.Count });
            var far = cube.GetVertexByPosition(8);
            Assert.Equal(new[] { 3.0, 5.0, 7.0 }, new[] { far.X, far.Y, far.Z });

            var sphere = NewSolid();
            Assert.Equal(0, sphere.DefineAsSolidSphere(null, Point(0, 0, 0), 3));
            // Radius 3 gives 4/3 · π · 27 = 36π, and the bounds reach (3, 3, 3) from the origin.
            Assert.Equal(36 * Math.PI, sphere.SolidVolume, 9);
            Assert.Equal(new[] { 3.0, 3.0, 3.0 }, Xyz(sphere.Wmax));

            var profile = NewSolid();
            var edge = Own(new CaltanorLineObjectDotNet());
            // The profile list holds the same edge twice with a separator between them and is
            // extruded by 5.
            var profileObjects = new ArrayList { edge, new CaltanorSeparatorDotNet(), edge };
            Assert.Equal(0, profile.DefineAsSolidExtrusion(null, profileObjects, 5, EnumTransformDirection2DotNet.Dir2Up));
            Assert.Equal(EnumSolidTypeDotNet.Solid, profile.SolidType);
        }

        [Fact]
        public void ModificationIntoAResultGivesItTheShapeAndTopology()
        {
            var cube = Cube();
            var result = NewSolid();
            var edge = cube.GetEdgeByPosition(1);
            // Position 1 is Edges[0]; 0 and 13 lie outside the 12 edges and give null instead of
            // throwing.
            Assert.Same(cube.Edges[0], edge);
            Assert.Null(cube.GetEdgeByPosition(0));
            Assert.Null(cube.GetEdgeByPosition(13));

            // The fillet writes into result; result has 6 faces and the same upper bound as the
            // cube.
            Assert.Equal(0, cube.ModifyBySimpleFillet(result, new ArrayList { edge }, 0.5));
            Assert.Equal(6, result.Faces.Count);
            Assert.Equal(Xyz(cube.Wmax), Xyz(result.Wmax));

            var moved = NewSolid();
            var cs = Own(new CaltanorUcsObjectDotNet());
            cs.DefineAsUcs3D(null, 10, 0, 0, 0, 0, 0);
            // A UCS at x = 10 moves the cube's minimum corner from (1, 2, 3) to (11, 2, 3) in
            // moved; SetBoundary then marks its boundary as calculated.
            Assert.Equal(0, cube.Transform(cs, moved, EnumTransformDirectionDotNet.Dir1Up));
            Assert.Equal(new[] { 11.0, 2.0, 3.0 }, Xyz(moved.Wmin));
            Assert.Equal(0, moved.SetBoundary());
            Assert.True(moved.IsBoundaryCalculated);
        }

        [Fact]
        public void ResultCodesOfTheWrapper()
        {
            // A solid made with no modeller is not valid, its Faces is null, and each call below
            // returns the same code.
            var invalid = Own(new CaltanorSolidObjectDotNet(null, 0.01f));
            var cube = Cube();
            var result = NewSolid();
            var noSolids = new List<CaltanorSolidObjectDotNet>();

            Assert.False(invalid.Valid);
            Assert.Null(invalid.Faces);
            Assert.Equal(3550, invalid.DefineAsSolidCube(null, Point(0, 0, 0), 1, 1, 1, 0));
            Assert.Equal(3550, invalid.ModifyByHollow(new List<CaltanorFaceObjectDotNet>(), 1));
            Assert.Equal(3550, invalid.CalculateDisplay());

            // Here a null point, a null result and a null draft argument each return one code,
            // while an empty profile list, tool list or point list returns another.
            Assert.Equal(3628, result.DefineAsSolidCube(null, null, 1, 1, 1, 0));
            Assert.Equal(3628, cube.ModifyByUnification(null, new List<CaltanorSolidObjectDotNet> { result }));
            Assert.Equal(3628, cube.ModifyByDraftang(cube.Faces[0], null, 5));

            Assert.Equal(3630, result.DefineAsSolidLoft(new ArrayList()));
            Assert.Equal(3630, cube.ModifyBySubstraction(result, noSolids));
            Assert.Equal(3630, cube.ModifyByHole(null, new List<CaltanorPointObjectDotNet>(), 1, 1, 0, 0));
        }

        [Fact]
        public void ContainersAreRefreshedAfterAModification()
        {
            var cube = Cube();
            var face = cube.Faces[0];
            // Faces gives back the same wrapper while the solid is unchanged; after the hollow the
            // container holds new wrappers.
            Assert.Same(face, cube.Faces[0]);
            Assert.Equal(0, cube.ModifyByHollow(new List<CaltanorFaceObjectDotNet> { face }, 0.2));
            Assert.NotSame(face, cube.Faces[0]);

            var tool = Cube();
            var united = NewSolid();
            var subtracted = NewSolid();
            // New result solids have empty containers, not null ones as the invalid solid has; the
            // union and the subtraction fill them.
            Assert.Empty(united.Faces);
            Assert.Empty(subtracted.Vertices);
            Assert.Equal(0, cube.ModifyByUnification(united, new List<CaltanorSolidObjectDotNet> { tool }));
            Assert.Equal(0, cube.ModifyBySubstraction(subtracted, new List<CaltanorSolidObjectDotNet> { tool }));
            Assert.Equal(6, united.Faces.Count);
            Assert.Equal(8, subtracted.Vertices.Count);
        }

        [Fact]
        public void ArraysAreCopiedOutOfTheEngineRecords()
        {
            var cube = Cube();
            var bottom = cube.GetFaceByPosition(1);
            // There is no vertex array before CalculateDisplay; afterwards 6 faces of 4 vertices
            // give 24.
            Assert.Null(bottom.RetrieveVertexArray());
            Assert.Equal(0, cube.CalculateDisplay());
            Assert.True(bottom.IsDisplayCalculated);
            Assert.Equal(24U, cube.NrOfVertices);

            // The bottom face lies at z = 3 with corners (1,2), (1,5), (3,5), (3,2) and normal
            // (0,0,-1) at each vertex; its quad becomes two triangles, the second on vertices 0,
            // 2, 3.
            Assert.Equal(new float[] { 1, 2, 3, 1, 5, 3, 3, 5, 3, 3, 2, 3 }, bottom.RetrieveVertexArray());
            Assert.Equal(new float[] { 0, 0, -1, 0, 0, -1, 0, 0, -1, 0, 0, -1 }, bottom.RetrieveNormalArray());
            var triangles = bottom.RetrieveTriangleArray();
            Assert.Equal(2, triangles.Length);
            Assert.Equal(new uint[] { 0, 2, 3 }, triangles[1].Indices);

            // After TextureScaleX is set, UpdateTextureMapping produces the coordinates checked
            // next, two floats per vertex.
            bottom.TextureScaleX = 3;
            Assert.Equal(0, bottom.UpdateTextureMapping());
            Assert.Equal(new float[] { 0, 0, 1, 0, 1, 2, 0, 2 }, bottom.RetrieveTextureArray());
            // Edge 1 runs along x from (1, 2, 3) to (3, 2, 3): two points of three floats each.
            Assert.Equal(new float[] { 1, 2, 3, 3, 2, 3 }, cube.GetEdgeByPosition(1).RetrievePolygonArray());
        }

        [Fact]
        public void TopologyKnowsItsSolidAndTakesItsSettings()
        {
            var cube = Cube();
            // Faces, edges and vertices each point back to the very solid wrapper they came from.
            Assert.Same(cube, cube.Faces[2].Solid);
            Assert.Same(cube, cube.Edges[2].Solid);
            Assert.Same(cube, cube.Vertices[2].Solid);

            cube.TextureMode = EnumTextureTypeDotNet.Chrome;
            cube.TextureCombine = EnumCombineTypeDotNet.CombineWithColor;
            cube.TextureAngle = 30;
            // UpdateFaceSettings copies the solid's texture mode, combine type and angle into its
            // faces, as face 2 shows.
            Assert.Equal(0, cube.UpdateFaceSettings(false));
            var face = cube.Faces[2];
            Assert.Equal(EnumTextureTypeDotNet.Chrome, face.TextureMode);
            Assert.Equal(EnumCombineTypeDotNet.CombineWithColor, face.TextureCombine);
            Assert.Equal(30, face.TextureAngle);
        }
    }
}
