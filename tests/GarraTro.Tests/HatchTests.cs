/*
 * Exercises the hatch wrapper on hatch records taken from the engine through a user-defined
 * object's results. The tests cover defining a cross hatch or a blend fill from a mixed list of
 * boundary objects and reading its contours back as polygons. They also check the result codes for
 * missing or empty arguments, and the transform of a blend fill, with its texture settings, into a
 * second record. Each test takes fresh records from EngineResult, and small helpers build lines on
 * z = 0 and turn points into xyz arrays so whole point sequences compare in one Assert.Equal.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarraTro;
using Xunit;

namespace GarraTro.Tests
{
    public unsafe class HatchTests
    {
        // A hatch is a record that the engine makes: here one among a user-defined object's results.
        [DllImport("CALTANORInterface.dll")]
        private static extern void* StandIn_UdoWithResult(int type);

        /// <summary>
        /// Wraps the user-defined object that StandIn_UdoWithResult makes for the type code and
        /// returns its first result. Type 5, Hatch in EnumTypeDotNet, is read from the internal
        /// results; any other type is read from the exported results.
        /// </summary>
        internal static object EngineResult(int type)
        {
            var udo = new CaltanorUdoObjectDotNet((CaltanorUdoObject*)StandIn_UdoWithResult(type));
            return type == 5 ? udo.InternalResultObjects[0] : udo.ExportedResultObjects[0];
        }

        /// <summary>
        /// Every line lies in the z = 0 plane, so every polygon point compared later has a Z of 0.
        /// </summary>
        private static CaltanorLineObjectDotNet Line(double sx, double sy, double ex, double ey)
        {
            var line = new CaltanorLineObjectDotNet();
            line.SetLineDirect(sx, sy, 0, ex, ey, 0);
            return line;
        }

        /// <summary>
        /// These give plain three-element arrays so that sequences of points compare element by
        /// element in Assert.Equal.
        /// </summary>
        private static double[] Start(CaltanorLineObjectDotNet l) => new[] { l.SX, l.SY, l.SZ };
        private static double[] End(CaltanorLineObjectDotNet l) => new[] { l.EX, l.EY, l.EZ };
        private static double[] Xyz(CaltanorPointStructDotNet p) => new[] { p.X, p.Y, p.Z };

        /// <summary>
        /// Fails the calling test unless RetrieveBoundingPolygons returns 0; the polygons are read
        /// from the list passed in, which the call fills.
        /// </summary>
        private static List<CaltanorPolygonStructDotNet> Polygons(CaltanorHatchObjectDotNet hatch)
        {
            var polygons = new List<CaltanorPolygonStructDotNet>();
            Assert.Equal(0, hatch.RetrieveBoundingPolygons(polygons));
            return polygons;
        }

        /// <summary>
        /// A 2 by 2 square run counter-clockwise from (0,0), each line starting where the one
        /// before ends, so the first polygon's points equal the lines' start points in order.
        /// </summary>
        private static CaltanorLineObjectDotNet[] Square() =>
            new[] { Line(0, 0, 2, 0), Line(2, 0, 2, 2), Line(2, 2, 0, 2), Line(0, 2, 0, 0) };

        [Fact]
        public void CrossHatchHasOnePolygonPerContourBetweenSeparators()
        {
            var hatch = (CaltanorHatchObjectDotNet)EngineResult(5);
            var square = Square();
            var slot = Line(3, 0, 5, 0);
            var arc = new CaltanorArcObjectDotNet();
            // With centre (4,0) and radius 1, the arc's 0 degree end is (5,0), the slot's end, and
            // its 180 degree end is (3,0), the slot's start, so slot and arc close one contour.
            arc.SetArcDirect(4, 0, 0, 1, 0, 180);
            // Leading, doubled and trailing separators make no empty contour; nulls and other
            // objects are left out of the list that the engine gets.
            var list = new ArrayList { new CaltanorSeparatorDotNet() };
            list.AddRange(square);
            list.AddRange(new object[] { new CaltanorSeparatorDotNet(), null, new CaltanorSeparatorDotNet(),
                slot, new CaltanorPointObjectDotNet(), arc, new CaltanorSeparatorDotNet() });

            // The coordinate system argument is null; angle 45 and distance 2 are read back
            // unchanged as HatchAngle and HatchDistance.
            Assert.Equal(0, hatch.DefineAsCrossHatch(null, list, EnumCrosshatchTypeDotNet.Crossed, 45, 2));

            Assert.Equal(EnumHatchTypeDotNet.Hatch, hatch.HatchType);
            Assert.Equal(EnumCrosshatchTypeDotNet.Crossed, hatch.CrossType);
            Assert.Equal(new[] { 45.0, 2.0 }, new[] { hatch.HatchAngle, hatch.HatchDistance });
            var polygons = Polygons(hatch);
            // Only the square and the slot with its arc give contours: two polygons, both closed.
            Assert.Equal(2, polygons.Count);
            Assert.All(polygons, p => Assert.True(p.Closed));
            Assert.Equal(square.Select(Start), polygons[0].PolygonPoints.Select(Xyz));
            // the slot's line and the arc back to the line's start: the arc starts where the line ends
            Assert.Equal(new[] { Start(slot), End(slot) }, polygons[1].PolygonPoints.Select(Xyz));
            Assert.Equal(0, hatch.RetrieveBoundingPolygons(null));
        }

        [Fact]
        public void MissingOrEmptyArgumentsGiveTheirResultCodes()
        {
            var hatch = (CaltanorHatchObjectDotNet)EngineResult(5);
            // 3628 is ResultCodeDotNet.MissingArgument, for a null list; 3630 is InvalidArguments,
            // for an empty one.
            Assert.Equal(3628, hatch.DefineAsCrossHatch(null, null, EnumCrosshatchTypeDotNet.Single, 0, 1));
            Assert.Equal(3630, hatch.DefineAsCrossHatch(null, new ArrayList(), EnumCrosshatchTypeDotNet.Single, 0, 1));
            Assert.Equal(3628, hatch.DefineAsBlendFill(null, null));
            Assert.Equal(3630, hatch.DefineAsBlendFill(null, new ArrayList()));
            // Unlike the mesh and point wrappers, the hatch answers a null coordinate system in
            // place, or a null result record, with MissingArgument instead of 0.
            Assert.Equal(3628, hatch.Transform(null, EnumTransformDirectionDotNet.Dir1Up));
            Assert.Equal(3628, hatch.Transform(new CaltanorUcsObjectDotNet(), null, EnumTransformDirectionDotNet.Dir1Up));
        }

        [Fact]
        public void BlendFillKeepsTextureSettingsAndTransformsIntoAResult()
        {
            var hatch = (CaltanorHatchObjectDotNet)EngineResult(5);
            Assert.Equal(0, hatch.DefineAsBlendFill(null, new ArrayList(Square())));
            hatch.TextureProjection = EnumProjectionTypeDotNet.Spheric;
            hatch.TextureAngle = 30;
            hatch.TextureScaleX = 2;
            hatch.TextureScaleY = 3;
            hatch.BumpFactor = 0.5f;
            hatch.TextureMode = EnumTextureTypeDotNet.Chrome;
            // The texture settings are set after the boundary is defined and are checked on the
            // transformed copy, so Transform must carry them into the result record.
            hatch.TextureProjectionDir = new CaltanorPointStructDotNet { X = 1, Y = 0, Z = 0 };

            var ucs = new CaltanorUcsObjectDotNet();
            // Origin at x = 10, so Dir1Up adds 10 to every X, as the source and target polygon
            // comparison expects.
            Assert.Equal(0, ucs.DefineAsUcs3D(null, 10, 0, 0, 0, 0, 0));
            var moved = (CaltanorHatchObjectDotNet)EngineResult(5);
            Assert.Equal(0, hatch.Transform(ucs, moved, EnumTransformDirectionDotNet.Dir1Up));
            // The Boundary box read at the end is computed here from the moved points; the square
            // at x 10 to 12 gives Llc.X = 10 and Urc.Y = 2.
            Assert.Equal(0, moved.SetBoundary());

            Assert.Equal(EnumHatchTypeDotNet.Blend, moved.HatchType);
            Assert.Equal(EnumProjectionTypeDotNet.Spheric, moved.TextureProjection);
            // BumpFactor is a float, but 0.5 is exact in binary, so it compares equal to the
            // double 0.5.
            Assert.Equal(new[] { 30.0, 2, 3, 0.5 }, new[] { moved.TextureAngle, moved.TextureScaleX, moved.TextureScaleY, moved.BumpFactor });
            Assert.Equal(EnumTextureTypeDotNet.Chrome, moved.TextureMode);
            Assert.Equal(new[] { 1.0, 0, 0 }, Xyz(moved.TextureProjectionDir));
            var source = Polygons(hatch)[0].PolygonPoints;
            var target = Polygons(moved)[0].PolygonPoints;
            Assert.Equal(source.Select(p => new[] { p.X + 10, p.Y, p.Z }), target.Select(Xyz));
            Assert.Equal(target.Min(p => p.X), moved.Boundary.Llc.X);
            Assert.Equal(target.Max(p => p.Y), moved.Boundary.Urc.Y);
        }
    }
}
