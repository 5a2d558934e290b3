/*
 * Tests the annotation wrappers on records that the native library builds through test entry
 * points. A test makes a record with Engine, wraps it, sets properties and transforms it through a
 * coordinate system, either in place or into a second wrapper. It then sets the boundary, compares
 * the box, and finally deletes the record with EngineDelete. Every expected box follows from the
 * one shared font, whose characters are 0.5 wide and 1 high at cell size. A string's length is its
 * character count × 0.5 × its height.
 */
using System;
using System.Runtime.InteropServices;
using GarraTro;
using Xunit;

namespace GarraTro.Tests
{
    /// <summary>Texts, labels, fonts, dimensions and symbols on the engine stand-in.</summary>
    public unsafe class AnnotationTests
    {
        // Fonts, and annotation records with their anchor points and string, are made by the
        // engine (its commands, a component's embedded objects): the test gets them from it.
        [DllImport("CALTANORInterface.dll")]
        private static extern IntPtr StandIn_Font(float cellWidth, float cellHeight, double depth);

        /// <summary>
        /// count is the number of points in the flat coordinate array, and text may be null for
        /// records that carry no string.
        /// </summary>
        [DllImport("CALTANORInterface.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr StandIn_Annotation(int type, IntPtr font, double[] points, int count, string text);

        /// <summary>
        /// Binds to the library export named delete, which frees a record made by
        /// StandIn_Annotation.
        /// </summary>
        [DllImport("CALTANORInterface.dll", EntryPoint = "delete")]
        private static extern void EngineDelete(IntPtr record);

        /// <summary>
        /// Type codes handed to StandIn_Annotation to choose which kind of record it builds.
        /// </summary>
        private const int Text = 3, Dimension = 4, Label = 13, RawSym = 14, FposBase = 15, FposTol = 16;
        private const EnumTransformDirectionDotNet Up = EnumTransformDirectionDotNet.Dir1Up;

        /// <summary>
        /// Made once for the whole class, so every Font() wrapper, and every record made by Engine,
        /// shares this record's cell size and display lists.
        /// </summary>
        private static readonly IntPtr FontRecord = StandIn_Font(0.5f, 1f, 0.2);

        private static CaltanorFontObjectDotNet Font() => new CaltanorFontObjectDotNet((CaltanorFontObject*)FontRecord);

        /// <summary>
        /// points is a flat list of x, y, z triples, so its length over 3 is the point count: the
        /// dimension's 9 values give three points.
        /// </summary>
        private static IntPtr Engine(int type, string text, params double[] points) =>
            StandIn_Annotation(type, FontRecord, points, points.Length / 3, text);

        /// <summary>
        /// Origin (x, y), turned zAngle degrees about Z and scaled by scale. The definition must
        /// return 0 before the UCS is used.
        /// </summary>
        private static CaltanorUcsObjectDotNet Ucs(double x, double y, double zAngle = 0, double scale = 1)
        {
            var ucs = new CaltanorUcsObjectDotNet();
            Assert.Equal(0, ucs.DefineAsUcs2D(null, x, y, zAngle, scale));
            return ucs;
        }

        /// <summary>
        /// Rounding to 9 places keeps floating error from rotations, such as cos 90° not being
        /// exactly 0, from breaking the exact comparison.
        /// </summary>
        private static void AssertBox(CaltanorGeoObjectDotNet o, double lx, double ly, double ux, double uy)
        {
            var b = o.Boundary;
            Assert.Equal(new[] { lx, ly, ux, uy }, new[] { Math.Round(b.Llc.X, 9), Math.Round(b.Llc.Y, 9), Math.Round(b.Urc.X, 9), Math.Round(b.Urc.Y, 9) });
        }

        [Fact]
        public void FontTextAndLabelMeasureAndPlaceTheirString()
        {
            var font = Font();
            Assert.Equal(0.2, font.Depth);
            Assert.Equal(new[] { 0.5, 1.0 }, new[] { font.GetCharacterLength('A'), font.GetCharacterHeight('A') });
            // Display lists exist only for characters passed to PrepareRendering. Here A and B get
            // consecutive lists, C gets none, and DeleteOpenGLRessources clears them again.
            Assert.Equal(0u, font.GetCharacterDisplayList('A'));
            Assert.Equal(0, font.PrepareRendering("AB"));
            Assert.NotEqual(0u, font.GetCharacterDisplayList('A'));
            Assert.Equal(font.GetCharacterDisplayList('A') + 1, font.GetCharacterDisplayList('B'));
            Assert.Equal(0u, font.GetCharacterDisplayList('C'));
            font.DeleteOpenGLRessources();
            Assert.Equal(0u, font.GetCharacterDisplayList('A'));

            IntPtr native = Engine(Text, "ABCD", 1, 2, 0);
            using (var made = new CaltanorTextObjectDotNet(font))
            using (var text = new CaltanorTextObjectDotNet((CaltanorTextObject*)native))
            using (var ucs = Ucs(10, 0))
            {
                Assert.Equal(EnumCaltanorEntityTypesDotNet.CmitypeText, made.GeometryType);
                // A text made from a font alone has no string, so its length is 0.
                Assert.Equal(0.0, made.Lenght);
                text.Height = 2;
                text.RotAng = 90;
                // 4 characters × 0.5 × height 2 = 4.
                Assert.Equal(4.0, text.Lenght);
                Assert.Equal(0, text.Transform(ucs, Up));
                Assert.Equal(0, text.SetBoundary());
                // Insertion point (1, 2) moved by the UCS origin (10, 0) becomes (11, 2). Turned
                // 90°, the text runs 4 along +Y to y 6, and its height 2 lies toward -X, down to x
                // 9.
                AssertBox(text, 9, 2, 11, 6);
                text.RotAng = 0;
                text.Alignment = EnumTextAlignmentTypeDotNet.TopRight;
                text.MirrorAttribute = EnumTextMirrAttributeTypeDotNet.YMirrTxt;
                // A null UCS copies the text into made, carrying the alignment and mirror set just
                // before.
                Assert.Equal(0, text.Transform(null, made, Up));
                Assert.Equal(EnumTextAlignmentTypeDotNet.TopRight, made.Alignment);
                made.SetBoundary();
                // Aligned top-right, the 4-long text ends at x 11 and so starts at 7. The expected
                // y range 2 to 4 puts its height of 2 above the insertion point.
                AssertBox(made, 7, 2, 11, 4);
            }
            EngineDelete(native);

            // Two points: (0, 0, 0) holds the string and (-3, -1, 0) is the second point.
            native = Engine(Label, "AB", 0, 0, 0, -3, -1, 0);
            using (var label = new CaltanorLabelObjectDotNet((CaltanorLabelObject*)native))
            using (var moved = new CaltanorLabelObjectDotNet(font))
            using (var ucs = Ucs(10, 0))
            {
                label.Height = 1.5;
                label.TextFrame = EnumTextFrameAttributeTypeDotNet.Rectangle;
                Assert.Equal(1.5, label.Lenght);
                Assert.Equal(0, label.Transform(ucs, moved, Up));
                Assert.Equal(EnumTextFrameAttributeTypeDotNet.Rectangle, moved.TextFrame);
                Assert.Equal(0, moved.SetBoundary());
                // The box joins the string at (10, 0), which is 1.5 long and 1.5 high and so
                // reaches (11.5, 1.5), with the moved second point (7, -1).
                AssertBox(moved, 7, -1, 11.5, 1.5);
            }
            EngineDelete(native);
        }

        [Fact]
        public void DimensionMeasuresBetweenItsPointsAndFollowsItsSettings()
        {
            using (var made = new CaltanorDimensionObjectDotNet(Font()))
            {
                made.DimPrecision = 3;
                made.VerPosition = EnumDimVerPositionTypeDotNet.Between;
                made.HorPosition = EnumDimHorPositionTypeDotNet.Manu;
                made.Leaders = EnumDimLeaderTypeDotNet.Both;
                made.ToleranceType = EnumDimTolTypeDotNet.PlusMinus;
                made.DrawCenterLine = true;
                made.ArcInside = true;
                made.ArcPrecision = 0.25f;
                made.ArcPrecisionMin = 12;
                // EditTextHeight sets Height, as the next assertion reads back.
                Assert.Equal(0, made.EditTextHeight(3.5));
                Assert.Equal(3.5, made.Height);
                Assert.Equal(new object[] { (short)3, EnumDimVerPositionTypeDotNet.Between, EnumDimHorPositionTypeDotNet.Manu, EnumDimLeaderTypeDotNet.Both, EnumDimTolTypeDotNet.PlusMinus, true, true, 0.25f, (ushort)12 },
                    new object[] { made.DimPrecision, made.VerPosition, made.HorPosition, made.Leaders, made.ToleranceType, made.DrawCenterLine, made.ArcInside, made.ArcPrecision, made.ArcPrecisionMin });
            }

            // Points (0, 0), (3, 4) and (0, 6); the measured value is the distance from the first
            // point to the second.
            IntPtr native = Engine(Dimension, null, 0, 0, 0, 3, 4, 0, 0, 6, 0);
            using (var dim = new CaltanorDimensionObjectDotNet((CaltanorDimensionObject*)native))
            using (var ucs = Ucs(10, 0, 90, 2))
            {
                Assert.Equal(EnumDimAttributeTypeDotNet.Linear, dim.DimType);
                Assert.Equal(5.0, dim.DimValue);
                // atan2(4, 3) in degrees is 53.130102354.
                Assert.Equal(53.130102354, Math.Round(dim.DimAngle, 9));
                dim.DimPrecision = 1;                         // "5.0": three characters
                Assert.Equal(0, dim.EditTextHeight(1));
                // At height 1, the three characters are 3 × 0.5 × 1 = 1.5 long and fit within 5.
                // At height 4 they are 6 long and don't.
                Assert.True(dim.IsInside);
                Assert.Equal(0, dim.EditTextHeight(4));
                Assert.False(dim.IsInside);
                Assert.Equal(0, dim.Transform(ucs, Up));
                Assert.Equal(0, dim.Update());
                // The UCS scale of 2 doubles 5 to 10, so the 6-long text fits inside again.
                Assert.Equal(10.0, Math.Round(dim.DimValue, 9));
                Assert.True(dim.IsInside);
                Assert.Equal(0, dim.SetBoundary());
                // Turning 90° and scaling by 2 send (x, y) to (10 − 2y, 2x): (0, 0) goes to (10,
                // 0), (3, 4) to (2, 6) and (0, 6) to (−2, 0).
                AssertBox(dim, -2, 0, 10, 6);
            }
            EngineDelete(native);
        }

        [Fact]
        public void SymbolsKeepTheirSettingsAndMoveWithACoordinateSystem()
        {
            using (var p1 = new CaltanorPointObjectDotNet())
            using (var p2 = new CaltanorPointObjectDotNet())
            using (var arrow = new CaltanorArrowObjectDotNet())
            using (var ucs = Ucs(10, 0))
            {
                p1.DefineAsPnt3D(null, 1, 1, 0);
                p2.DefineAsPnt3D(null, 4, 5, 0);
                Assert.Equal(0, arrow.DefineAsArrowOn2Points(null, p1, p2, 0.5, true));
                // The tuple comparison checks both settings in one assertion.
                Assert.Equal((true, 0.5), (arrow.BothSides, arrow.Height));
                arrow.BothSides = false;
                arrow.Height = 0.75;
                Assert.Equal((false, 0.75), (arrow.BothSides, arrow.Height));
                Assert.Equal(0, arrow.Transform(ucs, Up));
                Assert.Equal(0, arrow.SetBoundary());
                // The box is just the two points moved by 10 in X: (11, 1) and (14, 5). The
                // arrow's height doesn't widen it.
                AssertBox(arrow, 11, 1, 14, 5);
            }

            IntPtr baseNative = Engine(FposBase, "A", 1, 1, 0), tolNative = Engine(FposTol, "0.1", 0, 0, 0);
            // symResult starts at (5, 5, 5); the box checked later shows that the transform
            // overwrites that position.
            IntPtr symNative = Engine(RawSym, null, 0, 0, 0), symResult = Engine(RawSym, null, 5, 5, 5);
            using (var made = new CaltanorFposBaseObjectDotNet(Font()))
            using (var fposBase = new CaltanorFposBaseObjectDotNet((CaltanorFposBaseObject*)baseNative))
            using (var tol = new CaltanorFposTolObjectDotNet((CaltanorFposTolObject*)tolNative))
            using (var sym = new CaltanorRawSymObjectDotNet((CaltanorRawSymObject*)symNative))
            using (var result = new CaltanorRawSymObjectDotNet((CaltanorRawSymObject*)symResult))
            using (var ucs = Ucs(10, 0))
            {
                Assert.Equal(EnumCaltanorEntityTypesDotNet.CmitypeFposBas, made.GeometryType);
                fposBase.Height = 2;
                fposBase.Angle = 90;
                fposBase.TextFrame = EnumTextFrameAttributeTypeDotNet.Balloon;
                Assert.Equal(0, fposBase.Transform(ucs, made, Up));
                Assert.Equal((2.0, 90.0, EnumTextFrameAttributeTypeDotNet.Balloon), (made.Height, made.Angle, made.TextFrame));
                Assert.Equal(0, made.SetBoundary());
                // The single character is 1 × 0.5 × 2 = 1 long and, turned 90°, runs from y 1 to
                // 2. Its height 2 lies toward -X, from 11 down to 9.
                AssertBox(made, 9, 1, 11, 2);

                tol.Height = 2;
                tol.TolType = EnumFposTolAttributeTypeDotNet.FptFlat;
                Assert.Equal(EnumFposTolAttributeTypeDotNet.FptFlat, tol.TolType);
                Assert.Equal(0, tol.Transform(ucs, Up));
                Assert.Equal(0, tol.SetBoundary());
                // The expected width 5 is the string 0.1 at 3 × 0.5 × 2 = 3, plus the height 2.
                AssertBox(tol, 10, 0, 15, 2);

                sym.Height = 3;
                sym.SymType = EnumRawSymAttributeTypeDotNet.RsOpen;
                sym.GrooveDir = EnumRawDirTypeDotNet.RdPara;
                Assert.Equal(0, sym.Transform(ucs, result, Up));
                Assert.Equal((3.0, EnumRawSymAttributeTypeDotNet.RsOpen, EnumRawDirTypeDotNet.RdPara), (result.Height, result.SymType, result.GrooveDir));
                Assert.Equal(0, result.SetBoundary());
                // The source's (0, 0) moved to (10, 0), with a square whose side is the height 3.
                AssertBox(result, 10, 0, 13, 3);
            }
            foreach (var p in new[] { baseNative, tolNative, symNative, symResult })
                EngineDelete(p);
        }

        [Fact]
        public void NullArgumentsGiveTheWrappersResultCodes()
        {
            IntPtr native = Engine(Text, "AB", 0, 0, 0);
            using (var text = new CaltanorTextObjectDotNet((CaltanorTextObject*)native))
            using (var arrow = new CaltanorArrowObjectDotNet())
            using (var p = new CaltanorPointObjectDotNet())
            using (var ucs = Ucs(10, 0))
            {
                // A null result or a null UCS gives the code 3628.
                Assert.Equal(3628, text.Transform(ucs, null, Up));
                Assert.Equal(3628, text.Transform(null, Up));
                // A null point, either one, gives 0x0e3c, a different code from the one Transform
                // returns.
                Assert.Equal(0x0e3c, arrow.DefineAsArrowOn2Points(null, p, null, 1, true));
                Assert.Equal(0x0e3c, arrow.DefineAsArrowOn2Points(ucs, null, p, 1, true));
                // The failed calls leave BothSides at false; a successful call with true would set
                // it.
                Assert.False(arrow.BothSides);
            }
            EngineDelete(native);

            Assert.Equal(3628, Font().PrepareRendering(null));
            // A font wrapper over a null record returns 3628 from PrepareRendering, 0 from the
            // display list and size queries, and a Delete call that does nothing.
            var none = new CaltanorFontObjectDotNet(null);
            Assert.Equal(3628, none.PrepareRendering("A"));
            Assert.Equal(0u, none.GetCharacterDisplayList('A'));
            Assert.Equal(new[] { 0.0, 0.0 }, new[] { none.GetCharacterLength('A'), none.GetCharacterHeight('A') });
            none.DeleteOpenGLRessources();
        }

        // Without a coordinate system the wrappers hand the engine none: the result is a copy.
        [Fact]
        public void TransformWithoutCoordinateSystemCopiesIntoTheResult()
        {
            // Each source has its insertion point at (1, 0, 0). The copy targets either come from
            // a font or are records placed at the origin.
            IntPtr text = Engine(Text, "ABC", 1, 0, 0), label = Engine(Label, "AB", 1, 0, 0), fposBase = Engine(FposBase, "A", 1, 0, 0);
            IntPtr tol = Engine(FposTol, "1", 1, 0, 0), tolCopy = Engine(FposTol, null, 0, 0, 0), sym = Engine(RawSym, null, 1, 0, 0), symCopy = Engine(RawSym, null, 0, 0, 0);
            using (var t = new CaltanorTextObjectDotNet((CaltanorTextObject*)text) { Height = 2 })
            using (var tCopy = new CaltanorTextObjectDotNet(Font()))
            using (var l = new CaltanorLabelObjectDotNet((CaltanorLabelObject*)label) { Height = 2 })
            using (var lCopy = new CaltanorLabelObjectDotNet(Font()))
            using (var b = new CaltanorFposBaseObjectDotNet((CaltanorFposBaseObject*)fposBase) { Height = 2 })
            using (var bCopy = new CaltanorFposBaseObjectDotNet(Font()))
            using (var f = new CaltanorFposTolObjectDotNet((CaltanorFposTolObject*)tol) { Height = 2 })
            using (var fCopy = new CaltanorFposTolObjectDotNet((CaltanorFposTolObject*)tolCopy))
            using (var s = new CaltanorRawSymObjectDotNet((CaltanorRawSymObject*)sym) { Height = 2 })
            using (var sCopy = new CaltanorRawSymObjectDotNet((CaltanorRawSymObject*)symCopy))
            using (var p1 = new CaltanorPointObjectDotNet())
            using (var p2 = new CaltanorPointObjectDotNet())
            using (var a = new CaltanorArrowObjectDotNet())
            using (var aCopy = new CaltanorArrowObjectDotNet())
            {
                Assert.Equal(0, t.Transform(null, tCopy, Up));
                // ABC at height 2: 3 × 0.5 × 2 = 3. The label's AB at the same height gives 2.
                Assert.Equal(3.0, tCopy.Lenght);
                Assert.Equal(0, l.Transform(null, lCopy, Up));
                Assert.Equal(2.0, lCopy.Lenght);
                Assert.Equal(0, b.Transform(null, bCopy, Up));
                Assert.Equal(2.0, bCopy.Height);
                Assert.Equal(0, f.Transform(null, fCopy, Up));
                Assert.Equal(0, s.Transform(null, sCopy, Up));
                Assert.Equal(2.0, sCopy.Height);
                p2.DefineAsPnt3D(null, 3, 0, 0);
                a.DefineAsArrowOn2Points(null, p1, p2, 2, true);
                Assert.Equal(0, a.Transform(null, aCopy, Up));
                Assert.Equal((true, 2.0), (aCopy.BothSides, aCopy.Height));
                tCopy.SetBoundary();
                // An unchanged copy: x 1 to 4 for the length 3, and y 0 to 2 for the height.
                AssertBox(tCopy, 1, 0, 4, 2);
                fCopy.SetBoundary();
                // The string 1 is 1 long, plus the height 2, for a width of 3 from x 1.
                AssertBox(fCopy, 1, 0, 4, 2);
                aCopy.SetBoundary();
                // p1 was never defined, and the box shows it at the origin. The arrow spans (0, 0)
                // to (3, 0) with no height in the box.
                AssertBox(aCopy, 0, 0, 3, 0);
            }
            foreach (var p in new[] { text, label, fposBase, tol, tolCopy, sym, symCopy })
                EngineDelete(p);
        }

        // The engine's records and fonts stay the engine's: a wrapper that only references one
        // leaves it intact when disposed.
        [Fact]
        public void DisposingReferencingWrappersLeavesTheEnginesRecords()
        {
            // A disposed wrapper leaves the shared font record in place, so new wrappers still
            // read its depth and cell size.
            Font().Dispose();
            Assert.Equal(0.2, Font().Depth);
            Assert.Equal(0.5, Font().GetCharacterLength('A'));

            IntPtr text = Engine(Text, "ABCD", 0, 0, 0), dim = Engine(Dimension, null, 0, 0, 0, 3, 4, 0), sym = Engine(RawSym, null, 0, 0, 0);
            // These wrappers are disposed at once, and the Height values they set stay in the
            // records.
            new CaltanorTextObjectDotNet((CaltanorTextObject*)text) { Height = 1 }.Dispose();
            new CaltanorDimensionObjectDotNet((CaltanorDimensionObject*)dim).Dispose();
            new CaltanorRawSymObjectDotNet((CaltanorRawSymObject*)sym) { Height = 3 }.Dispose();
            using (var t = new CaltanorTextObjectDotNet((CaltanorTextObject*)text))
            using (var d = new CaltanorDimensionObjectDotNet((CaltanorDimensionObject*)dim))
            using (var s = new CaltanorRawSymObjectDotNet((CaltanorRawSymObject*)sym))
            {
                // ABCD at the height 1 set earlier: 4 × 0.5 × 1 = 2.
                Assert.Equal(2.0, t.Lenght);
                Assert.Equal(5.0, d.DimValue);
                s.SetBoundary();
                // A square of the height 3 that the earlier wrapper set.
                AssertBox(s, 0, 0, 3, 3);
            }
            foreach (var p in new[] { text, dim, sym })
                EngineDelete(p);
        }
    }
}
