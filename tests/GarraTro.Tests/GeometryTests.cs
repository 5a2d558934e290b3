/*
 * Checks geometric definitions and transforms on line, arc, curve, coordinate system, matrix and
 * point wrappers, mostly by comparing read-back values to nine decimals against hand-worked
 * numbers. Small helpers make points, coordinate systems turned about Z and lines in the plane Z =
 * 0, and Near compares expected values in order. Definitions given a coordinate system read back
 * in world values, and Transform either writes into a result object and leaves the source alone or
 * moves the object in place. One test collects the result codes returned for null or empty
 * arguments.
 */
using System.Collections;
using System.Collections.Generic;
using GarraTro;
using Xunit;

namespace GarraTro.Tests
{
    public class GeometryTests
    {
        /// <summary>
        /// Named after the cases that return them below: 3628 for a null argument, 0x0e3c for a
        /// null object list or corner, 0x0e3e for an empty list and 3630 for an empty group.
        /// </summary>
        const int MissingArgument = 3628, NoObjects = 0x0e3c, EmptyList = 0x0e3e, EmptyGroup = 3630;
        /// <summary>
        /// Up maps local values of the given system to world values and Down maps world to local,
        /// as the transform test works out.
        /// </summary>
        const EnumTransformDirectionDotNet Up = EnumTransformDirectionDotNet.Dir1Up, Down = EnumTransformDirectionDotNet.Dir1Down;

        static CaltanorPointObjectDotNet Pnt(double x, double y, double z = 0)
        {
            var p = new CaltanorPointObjectDotNet();
            p.DefineAsPnt3D(null, x, y, z);
            return p;
        }

        /// <summary>
        /// zAngle turns the system about its Z axis in degrees; the other two angles stay 0.
        /// </summary>
        static CaltanorUcsObjectDotNet Ucs(double x, double y, double z, double zAngle = 0)
        {
            var u = new CaltanorUcsObjectDotNet();
            u.DefineAsUcs3D(null, x, y, z, 0, 0, zAngle);
            return u;
        }

        static CaltanorLineObjectDotNet Line(double sx, double sy, double ex, double ey)
        {
            var l = new CaltanorLineObjectDotNet();
            l.SetLineDirect(sx, sy, 0, ex, ey, 0);
            return l;
        }

        /// <summary>
        /// Each pair is compared in order to nine decimal places.
        /// </summary>
        static void Near(double[] expected, params double[] actual)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], actual[i], 9);
        }

        [Fact]
        public void LineDefinedInACoordinateSystemReadsBackInWorldValues()
        {
            using (var ucs = Ucs(10, 20, 30))
            using (var line = new CaltanorLineObjectDotNet())
            {
                // Local (1, 2) to (4, 6) in a system at (10, 20, 30) reads back as world (11, 22,
                // 30) to (14, 26, 30).
                Assert.Equal(0, line.DefineAsLine2D(ucs, 1, 2, 4, 6));
                var s = new CaltanorLineStructDotNet();
                Assert.Equal(0, line.Convert2LineStruct(s));
                Near(new[] { 11.0, 22, 30, 14, 26, 30 }, s.SX, s.SY, s.SZ, s.EX, s.EY, s.EZ);
                // EZ takes the world value 32, and the boundary box then spans Z from 30 to 32.
                line.EZ = 32;
                Assert.Equal(0, line.SetBoundary());
                Near(new[] { 11.0, 22, 30, 14, 26, 32 }, line.Boundary.Llc.X, line.Boundary.Llc.Y, line.Boundary.Llc.Z,
                    line.Boundary.Urc.X, line.Boundary.Urc.Y, line.Boundary.Urc.Z);
            }
        }

        [Fact]
        public void ArcThroughThreePointsKeepsCentreRadiusAndAngles()
        {
            using (var arc = new CaltanorArcObjectDotNet())
            {
                // (6, 5), (5, 6) and (4, 5) lie on the circle of radius 1 about (5, 5); walked
                // anticlockwise from 0 to 180 degrees the arc is not mirrored, and its box spans X
                // 4 to 6 and Y 5 to 6.
                Assert.Equal(0, arc.DefineAsArc3Points(null, Pnt(6, 5), Pnt(5, 6), Pnt(4, 5)));
                Near(new[] { 5.0, 5, 0, 1, 0, 180 }, arc.CX, arc.CY, arc.CZ, arc.Radius, arc.SA, arc.EA);
                Assert.False(arc.IsCircle);
                Assert.False(arc.Mirrored);
                Assert.Equal(0, arc.SetBoundary());
                Near(new[] { 4.0, 5, 6, 6 }, arc.Boundary.Llc.X, arc.Boundary.Llc.Y, arc.Boundary.Urc.X, arc.Boundary.Urc.Y);
                // The local matrix carries the centre as its translation, so element [0, 3] is CX,
                // 5.
                Assert.Equal(5.0, arc.LocalCsTransMatrix.Values[0, 3], 9);

                // The same points in reverse order walk the circle clockwise, so the arc is
                // flagged Mirrored with centre and radius unchanged.
                Assert.Equal(0, arc.DefineAsArc3Points(null, Pnt(4, 5), Pnt(5, 6), Pnt(6, 5)));
                Assert.True(arc.Mirrored);
                Near(new[] { 5.0, 5, 1 }, arc.CX, arc.CY, arc.Radius);

                // From 90 to 450 degrees is a full turn, so IsCircle holds and the corrected
                // angles stay 90 and 450.
                Assert.Equal(0, arc.SetArcDirect(1, 2, 3, 4, 90, 450));
                Assert.True(arc.IsCircle);
                Near(new[] { 90.0, 450 }, arc.SACorrected, arc.EACorrected);
            }
        }

        [Fact]
        public void RoundedRectangleCurveListsItsLinesAndArcs()
        {
            using (var curve = new CaltanorCurveObjectDotNet())
            {
                // The arc precision settings are set before DefineAsRectangleCurve and show up on
                // the corner arc's structure below.
                curve.ArcPrecision = 0.5f;
                curve.ArcPrecisionMin = 8;
                // A 10 by 4 rectangle with corner radius 1 gives four lines and four quarter arcs,
                // starting with the bottom edge (1, 0) to (9, 0) and the corner about (9, 1) from
                // -90 to 0 degrees.
                Assert.Equal(0, curve.DefineAsRectangleCurve(null, Pnt(0, 0), Pnt(10, 4), 1));
                curve.Precision = 0.01;
                curve.Steadiness = 2;
                ArrayList list = curve.CanonicalEntities;
                Assert.Equal(8, list.Count);
                var bottom = Assert.IsType<CaltanorLineStructDotNet>(list[0]);
                Near(new[] { 1.0, 0, 9, 0 }, bottom.SX, bottom.SY, bottom.EX, bottom.EY);
                var corner = Assert.IsType<CaltanorArcStructDotNet>(list[1]);
                Near(new[] { 9.0, 1, 1, -90, 0 }, corner.CX, corner.CY, corner.Radius, corner.SA, corner.EA);
                Near(new[] { 9.0, 0, 10, 1 }, corner.SP.X, corner.SP.Y, corner.EP.X, corner.EP.Y);
                Assert.Equal(0.5f, corner.ArcPrecision);
                Assert.Equal(8, corner.ArcPrecisionMin);
                Assert.Equal(0.01, curve.Precision);
                Assert.Equal(2, curve.Steadiness);
                Assert.Equal(0, curve.SetBoundary());
                // The rounded corners leave the box at the full 0 to 10 by 0 to 4.
                Near(new[] { 0.0, 0, 10, 4 }, curve.Boundary.Llc.X, curve.Boundary.Llc.Y, curve.Boundary.Urc.X, curve.Boundary.Urc.Y);
            }
        }

        [Fact]
        public void UcsRotationTurnsTheAxesAndTheInverseUndoesTheMatrix()
        {
            using (var ucs = Ucs(1, 2, 3))
            {
                // Turning 90 degrees about Z leaves the origin at (1, 2, 3) and puts X onto Y, so
                // the top-left block becomes 0, -1, 1, 0.
                Assert.Equal(0, ucs.ModifyByRotation(0, 0, 90));
                Near(new[] { 1.0, 2, 3 }, ucs.X, ucs.Y, ucs.Z);
                double[,] m = ucs.TransMatrix.Values, inv = ucs.InvMatrix.Values;
                Near(new[] { 0.0, -1, 1, 0 }, m[0, 0], m[0, 1], m[1, 0], m[1, 1]);
                // TransMatrix times InvMatrix must give the identity to nine decimals.
                for (int i = 0; i < 4; i++)
                    for (int j = 0; j < 4; j++) {
                        double sum = 0;
                        for (int k = 0; k < 4; k++) sum += m[i, k] * inv[k, j];
                        Assert.Equal(i == j ? 1.0 : 0.0, sum, 9);
                    }
                // GLTransMatrix holds m[0, 3] at [3, 0], the transposed place.
                Assert.Equal(m[0, 3], ucs.GLTransMatrix.Values[3, 0], 9);
                // The offset is added along world axes despite the turn: (1, 2, 3) + (1, 1, 1) =
                // (2, 3, 4).
                Assert.Equal(0, ucs.ModifyByTranslation(1, 1, 1));
                Near(new[] { 2.0, 3, 4 }, ucs.X, ucs.Y, ucs.Z);

                using (var l1 = Line(0, 0, 4, 0))
                using (var l2 = Line(1, -1, 1, 3))
                {
                    // The lines cross at (1, 0), which becomes the origin, and the unit axes come
                    // out with no rotation.
                    Assert.Equal(0, ucs.DefineAsUcsOn2Lines(l1, EnumEntPositionDotNet.PosStart, l2, EnumEntPositionDotNet.PosStart));
                    Near(new[] { 1.0, 0, 0, 1, 0, 0, 1 }, ucs.X, ucs.Y, ucs.Z, ucs.TransMatrix.Values[0, 0], ucs.TransMatrix.Values[1, 0],
                        ucs.TransMatrix.Values[0, 1], ucs.TransMatrix.Values[1, 1]);
                }
            }
        }

        [Fact]
        public void MatrixOperationsComposeAndReadOut()
        {
            using (var m = new CaltanorMatrixObjectDotNet())
            using (var copy = new CaltanorMatrixObjectDotNet())
            using (var centre = Pnt(1, 1, 1))
            using (var zAxis = Line(0, 0, 0, 0))
            {
                // Worked offsets: translating by (1, 2, 3) and then scaling by 2, 3, 4 about (1,
                // 1, 1) gives 1 + s(t - 1) per axis, that is (1, 4, 9); turning 90 degrees about Z
                // then gives (-4, 1, 9) with the scales kept.
                Assert.Equal(0, m.Translate(1, 2, 3));
                Assert.Equal(0, m.Scale(centre, 2, 3, 4));
                Near(new[] { 1.0, 4, 9 }, m.GetDx(), m.GetDy(), m.GetDz());
                Assert.Equal(0, m.RotateAboutZAxis(90));
                Near(new[] { -4.0, 1, 9, 2, 3, 4 }, m.GetDx(), m.GetDy(), m.GetDz(), m.GetXScale(), m.GetYScale(), m.GetZScale());

                Assert.Equal(0, m.CreateCopy(copy));
                Assert.Equal(m.Matrix.Values, copy.Matrix.Values);
                m.Reset();
                // With EZ 1 the line runs along Z; turning 90 about it gives 0, -1, 1, 0, and
                // mirroring at it afterwards gives 0, 1, -1, 0.
                zAxis.EZ = 1;
                Assert.Equal(0, m.RotateAbout3DLine(zAxis, 90));
                Near(new[] { 0.0, -1, 1, 0 }, m.Matrix.Values[0, 0], m.Matrix.Values[0, 1], m.Matrix.Values[1, 0], m.Matrix.Values[1, 1]);
                Assert.Equal(0, m.MirrorAt3DLine(zAxis));
                Near(new[] { 0.0, 1, -1, 0 }, m.Matrix.Values[0, 0], m.Matrix.Values[0, 1], m.Matrix.Values[1, 0], m.Matrix.Values[1, 1]);
                m.Reset();
                // copy still holds the earlier matrix with Dx -4, so combining a unit shift along
                // X gives -3.
                Assert.Equal(0, m.Translate(1, 0, 0));
                Assert.Equal(0, copy.Combine(m));
                Assert.Equal(-3.0, copy.GetDx(), 9);
            }
        }

        [Fact]
        public void NullArgumentsReturnTheWrappersResultCodes()
        {
            using (var p = Pnt(0, 0))
            using (var line = new CaltanorLineObjectDotNet())
            using (var arc = new CaltanorArcObjectDotNet())
            using (var curve = new CaltanorCurveObjectDotNet())
            using (var ucs = new CaltanorUcsObjectDotNet())
            using (var m = new CaltanorMatrixObjectDotNet())
            {
                // A null required object gives MissingArgument whichever argument position it is
                // in.
                Assert.Equal(MissingArgument, line.DefineAsLinePntPnt(null, p, null));
                Assert.Equal(MissingArgument, line.Convert2LineStruct(null));
                Assert.Equal(MissingArgument, arc.DefineAsArc3Points(null, p, null, p));
                Assert.Equal(MissingArgument, arc.DefineAsArcConcentric(null, null, 1, EnumInsideOutsideDotNet.Outside));
                Assert.Equal(MissingArgument, ucs.DefineAsUcsOn3Points(p, p, null));
                Assert.Equal(MissingArgument, ucs.DefineAsUcsOnPoint(null, null));
                Assert.Equal(MissingArgument, m.RotateAbout3DLine(null, 1));
                Assert.Equal(MissingArgument, m.MirrorAt3DLine(null));
                Assert.Equal(MissingArgument, m.Scale(null, 1, 1, 1));
                Assert.Equal(MissingArgument, m.Combine(null));
                Assert.Equal(MissingArgument, m.CreateCopy(null));
                // Curves tell a null list or null corner (NoObjects) apart from an empty list
                // (EmptyList); an empty group for the centre of gravity gives EmptyGroup.
                Assert.Equal(NoObjects, curve.DefineFromPointObjects(null, null, false));
                Assert.Equal(EmptyList, curve.DefineFromPointObjects(null, new List<CaltanorPointObjectDotNet>(), false));
                Assert.Equal(NoObjects, curve.DefineAsRectangleCurve(null, p, null, 0));
                Assert.Equal(EmptyList, curve.DefineAsOffsetCurve(null, new ArrayList(), 1));
                Assert.Equal(EmptyGroup, p.DefineAsPntCGravity(null, new ArrayList()));

                m.Translate(1, 2, 3);
                // Assigning null to Matrix keeps the earlier translation, so GetDx still reads 1.
                m.Matrix = null;
                Assert.Equal(1.0, m.GetDx());
            }
        }

        [Fact]
        public void TransformIntoAResultLeavesTheSourceAndInPlaceMovesIt()
        {
            using (var ucs = Ucs(10, 0, 0, 90))
            using (var line = Line(1, 0, 2, 0))
            using (var result = new CaltanorLineObjectDotNet())
            using (var arc = new CaltanorArcObjectDotNet())
            using (var arcResult = new CaltanorArcObjectDotNet())
            {
                // The system at (10, 0, 0) turned 90 degrees maps (1, 0) to (10, 1) and (2, 0) to
                // (10, 2) in result, while line keeps its own values.
                Assert.Equal(0, line.Transform(ucs, result, Up));
                Near(new[] { 10.0, 1, 10, 2 }, result.SX, result.SY, result.EX, result.EY);
                Near(new[] { 1.0, 2 }, line.SX, line.EX);
                // With no system the result is a plain copy of the line.
                Assert.Equal(0, line.Transform(null, result, Up));
                Near(new[] { 1.0, 0, 2, 0 }, result.SX, result.SY, result.EX, result.EY);
                // A null result still returns 0, and line stays unchanged through that call and
                // through the in-place call with no system.
                Assert.Equal(0, line.Transform(ucs, (CaltanorLineObjectDotNet)null, Up));
                Assert.Equal(0, line.Transform(null, Up));
                Near(new[] { 1.0, 2 }, line.SX, line.EX);
                // Worked Down: (1, 0) minus the origin is (-9, 0), turned back 90 degrees it is
                // (0, 9); (2, 0) gives (0, 8).
                Assert.Equal(0, line.Transform(ucs, Down));
                Near(new[] { 0.0, 9, 0, 8 }, line.SX, line.SY, line.EX, line.EY);

                // Quarter arc of radius 1 about (1, 0); transformed Up its centre goes to (10, 1)
                // with angles still 0 and 90, and its local X axis now points along world Y, so
                // [1, 0] is 1.
                arc.SetArcDirect(1, 0, 0, 1, 0, 90);
                Assert.Equal(0, arc.Transform(ucs, arcResult, Up));
                Near(new[] { 10.0, 1, 1, 0, 90 }, arcResult.CX, arcResult.CY, arcResult.Radius, arcResult.SA, arcResult.EA);
                Assert.Equal(1.0, arc.CX, 9);
                Assert.Equal(1.0, arcResult.LocalCsTransMatrix.Values[1, 0], 9);

                using (var inner = Ucs(1, 0, 0))
                using (var ucsResult = new CaltanorUcsObjectDotNet())
                {
                    // The system at local (1, 0, 0) lands at (10, 1) in ucsResult and stays at X 1
                    // itself; moving it in place with no system changes nothing, and moving it by
                    // ucs takes it to (10, 1).
                    Assert.Equal(0, inner.Transform(ucs, ucsResult, Up));
                    Near(new[] { 10.0, 1, 1 }, ucsResult.X, ucsResult.Y, inner.X);
                    Assert.Equal(0, inner.Transform(null, Up));
                    Assert.Equal(0, inner.Transform(ucs, Up));
                    Near(new[] { 10.0, 1 }, inner.X, inner.Y);
                }
            }
        }

        [Fact]
        public void CanonicalEntitiesFollowTheEngineContainerOfATransformedCurve()
        {
            using (var turn = Ucs(0, 0, 0, 90))
            using (var curve = new CaltanorCurveObjectDotNet())
            using (var result = new CaltanorCurveObjectDotNet())
            {
                // The rectangle's first corner arc about (9, 1), turned 90 degrees, is centred at
                // (-1, 9), with its X axis along (0, 1, 0), Y along (-1, 0, 0) and Z unchanged.
                Assert.Equal(0, curve.DefineAsRectangleCurve(null, Pnt(0, 0), Pnt(10, 4), 1));
                Assert.Equal(0, curve.Transform(turn, result, Up));
                var arc = (CaltanorArcStructDotNet)result.CanonicalEntities[1];
                Near(new[] { -1.0, 9, 0, 1, 0, -1, 0, 0, 0, 0, 1 }, arc.CX, arc.CY,
                    arc.PX.X, arc.PX.Y, arc.PX.Z, arc.PY.X, arc.PY.Y, arc.PY.Z, arc.PZ.X, arc.PZ.Y, arc.PZ.Z);
                // The source still reports CX 9 after the Transform into result, and only the
                // in-place Transform changes it to -1.
                Assert.Equal(9.0, ((CaltanorArcStructDotNet)curve.CanonicalEntities[1]).CX, 9);
                Assert.Equal(0, curve.Transform(turn, Up));
                Assert.Equal(-1.0, ((CaltanorArcStructDotNet)curve.CanonicalEntities[1]).CX, 9);

                // With centre (0, 0) and the arguments 4, 2, 0 the curve has four sides, the last
                // running from (0, -2) to (2, 0), so its corners lie 2 from the centre on the
                // axes.
                Assert.Equal(0, curve.DefineAsPolygonCurve(null, Pnt(0, 0), 4, 2, 0));
                ArrayList square = curve.CanonicalEntities;
                Assert.Equal(4, square.Count);
                var last = (CaltanorLineStructDotNet)square[3];
                Near(new[] { 0.0, -2, 2, 0 }, last.SX, last.SY, last.EX, last.EY);

                var points = new List<CaltanorPointObjectDotNet> { Pnt(0, 0), Pnt(1, 0), Pnt(1, 1) };
                Assert.Equal(0, curve.DefineFromPointObjects(null, points, true));
                Assert.Equal(6, curve.CanonicalEntities.Count);
            }
        }

        [Fact]
        public void PointsTakenFromLinesAndArcs()
        {
            using (var p = new CaltanorPointObjectDotNet())
            using (var l1 = Line(0, 0, 4, 0))
            using (var l2 = Line(1, -1, 1, 3))
            using (var l3 = Line(0, 2, 4, 2))
            using (var arc = new CaltanorArcObjectDotNet())
            {
                // The lines along Y = 0 and X = 1 meet at (1, 0).
                Assert.Equal(0, p.DefineAsPntInt(null, l1, l2, EnumCoordPositionDotNet.PosGreaterX));
                Near(new[] { 1.0, 0 }, p.X, p.Y);
                // The midpoint of (0, 0) to (4, 0) is (2, 0); PosGreaterY picks l2's end (1, 3);
                // distance 1 with PosGreaterX gives (3, 0), one unit in from the end at X 4.
                Assert.Equal(0, p.DefineAsPntMid(null, l1));
                Near(new[] { 2.0, 0 }, p.X, p.Y);
                Assert.Equal(0, p.DefineAsPntEnd(null, l2, EnumCoordPositionDotNet.PosGreaterY));
                Near(new[] { 1.0, 3 }, p.X, p.Y);
                Assert.Equal(0, p.DefineAsPntOnLine(null, l1, EnumCoordPositionDotNet.PosGreaterX, 1));
                Near(new[] { 3.0, 0 }, p.X, p.Y);
                // Projecting (3, 5) onto the line Y = 0 drops it to (3, 0).
                Assert.Equal(0, p.DefineAsPntProjected(null, Pnt(3, 5), l1));
                Near(new[] { 3.0, 0 }, p.X, p.Y);
                // On the arc of radius 2 about the origin the point at 90 degrees is (0, 2).
                Assert.Equal(0, arc.DefineAsArc2D(null, 0, 0, 2, 0, 180));
                Assert.Equal(0, p.DefineAsPntOnArc(null, arc, 90));
                Near(new[] { 0.0, 2 }, p.X, p.Y);
                // With a separator between l1 and l3 in the list, the centre of gravity is (2, 1),
                // halfway between their midpoints (2, 0) and (2, 2).
                Assert.Equal(0, p.DefineAsPntCGravity(null, new ArrayList { l1, new CaltanorSeparatorDotNet(), l3 }));
                Near(new[] { 2.0, 1 }, p.X, p.Y);
            }
        }
    }
}
