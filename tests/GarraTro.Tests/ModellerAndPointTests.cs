/*
 * Tests the modeller handle and the point wrapper. It covers points defined in 3D, in 2D inside a
 * coordinate system, and relative to other points. It also checks the MissingArgument and
 * InvalidArguments codes for absent or empty inputs, transforms into a result or in place, and the
 * position info of a free point.
 */
using System.Collections;
using GarraTro;
using Xunit;

namespace GarraTro.Tests
{
    public class ModellerAndPointTests
    {
        [Fact]
        public void ModellerHandleIsValidUntilDisposed()
        {
            var modeller = new CaltanorModellerInterfaceDotNet();
            Assert.True(modeller.IsValid);
            modeller.Dispose();
        }

        [Fact]
        public void PointDefinedIn3DReadsBackAsStruct()
        {
            using (var p = new CaltanorPointObjectDotNet())
            {
                Assert.Equal(0, p.DefineAsPnt3D(null, 1, 2, 3));
                var s = new CaltanorPointStructDotNet();
                Assert.Equal(0, p.Convert2PointStruct(s));
                Assert.Equal(new[] { 1.0, 2.0, 3.0 }, new[] { s.X, s.Y, s.Z });
                // 3628 is ResultCodeDotNet.MissingArgument; the struct is filled in place, so a
                // null one gives that code instead of 0.
                Assert.Equal(3628, p.Convert2PointStruct(null));
            }
        }

        [Fact]
        public void PointWaysRelativeToOtherPointsAndInACoordinateSystem()
        {
            using (var ucs = new CaltanorUcsObjectDotNet())
            using (var a = new CaltanorPointObjectDotNet())
            using (var b = new CaltanorPointObjectDotNet())
            using (var p = new CaltanorPointObjectDotNet())
            {
                // Origin at x = 10, so (1, 2) in this system is (11, 2) in world coordinates.
                ucs.DefineAsUcs3D(null, 10, 0, 0, 0, 0, 0);
                a.DefineAsPnt2D(ucs, 1, 2);
                Assert.Equal(new[] { 11.0, 2.0 }, new[] { a.X, a.Y });
                b.DefineAsPnt2D(null, 4, 6);

                // a = (11,2) and b = (4,6), so the point between them is ((11+4)/2, (2+6)/2) =
                // (7.5, 4).
                p.DefineAsPntBetween(null, a, b);
                Assert.Equal(new[] { 7.5, 4.0 }, new[] { p.X, p.Y });
                // The offsets are added to b: (4+1, 6-1) = (5,5).
                p.DefineAsPntRel(null, b, 1, -1);
                Assert.Equal(new[] { 5.0, 5.0 }, new[] { p.X, p.Y });
                // Hor adds 2 to b's X only, giving (6,6); Ver adds 2 to its Y only, giving (4,8).
                p.DefineAsPntHor(null, b, 2);
                Assert.Equal(new[] { 6.0, 6.0 }, new[] { p.X, p.Y });
                p.DefineAsPntVer(null, b, 2);
                Assert.Equal(new[] { 4.0, 8.0 }, new[] { p.X, p.Y });
                // 90 degrees at distance 3 from (4,6) is (4,9); X and Y are compared to 9 decimals
                // because the cosine of 90 degrees in floating point is not exactly 0.
                p.DefineAsPntPolar(null, b, 90, 3);
                Assert.Equal(4.0, p.X, 9);
                Assert.Equal(9.0, p.Y, 9);
                // X comes from a (11) and Y from b (6).
                p.DefineAsPntRelXY(null, a, b);
                Assert.Equal(new[] { 11.0, 6.0 }, new[] { p.X, p.Y });
            }
        }

        [Fact]
        public void PointWaysWithoutTheirArgumentsReturnMissingArgument()
        {
            using (var p = new CaltanorPointObjectDotNet())
            {
                Assert.Equal(3628, p.DefineAsPntRel(null, null, 1, 1));
                Assert.Equal(3628, p.DefineAsPntBetween(null, p, null));
                Assert.Equal(3628, p.DefineAsPntInt(null, p, null, EnumCoordPositionDotNet.PosLowerX));
                Assert.Equal(3628, p.DefineAsPntOnLine(null, null, EnumCoordPositionDotNet.PosLowerX, 1));
                Assert.Equal(3628, p.DefineAsPntCGravity(null, null));
                // An empty list is InvalidArguments (3630), while a null one is MissingArgument
                // (3628).
                Assert.Equal(3630, p.DefineAsPntCGravity(null, new ArrayList()));
            }
        }

        [Fact]
        public void PointTransformIntoResultLeavesTheSourceAndInPlaceMovesIt()
        {
            using (var ucs = new CaltanorUcsObjectDotNet())
            using (var p = new CaltanorPointObjectDotNet())
            using (var r = new CaltanorPointObjectDotNet())
            {
                ucs.DefineAsUcs3D(null, 0, 5, 0, 0, 0, 0);
                p.DefineAsPnt3D(null, 1, 1, 1);
                // A null result returns 0 and changes nothing, so p keeps Y = 1 while r gets 1 + 5
                // = 6.
                Assert.Equal(0, p.Transform(ucs, null, EnumTransformDirectionDotNet.Dir1Up));
                Assert.Equal(0, p.Transform(ucs, r, EnumTransformDirectionDotNet.Dir1Up));
                Assert.Equal(new[] { 1.0, 6.0, 1.0 }, new[] { r.X, r.Y, r.Z });
                Assert.Equal(1.0, p.Y);
                // In place, Dir1Down subtracts the origin: 1 - 5 = -4. A null system in place also
                // returns 0.
                Assert.Equal(0, p.Transform(ucs, EnumTransformDirectionDotNet.Dir1Down));
                Assert.Equal(-4.0, p.Y);
                Assert.Equal(0, p.Transform(null, EnumTransformDirectionDotNet.Dir1Down));
            }
        }

        [Fact]
        public void PositionInfoOfAFreePointIsEmptyAndKept()
        {
            using (var p = new CaltanorPointObjectDotNet())
            {
                // The list is empty, and every read returns the same list object.
                var infos = p.PositionInfo;
                Assert.Empty(infos);
                Assert.Same(infos, p.PositionInfo);
            }
        }
    }
}
