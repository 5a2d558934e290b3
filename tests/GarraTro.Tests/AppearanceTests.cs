/*
 * Checks how a point wrapper keeps its look: colour in byte RGB and float OpenGL form with a push
 * and pop save, named colour indices, visibility, highlight, line pattern and layer, and what
 * Reset puts back. The last test shows that a single point's boundary box has no extent.
 */
using GarraTro;
using Xunit;

namespace GarraTro.Tests
{
    public class AppearanceTests
    {
        [Fact]
        public void ColourIsSetInRgbOrOglAndRestoredByPop()
        {
            using (var p = new CaltanorPointObjectDotNet())
            {
                // SetRGBColor returns 0, and each float channel is its byte divided by 255, so 255
                // gives 1 and 51 gives 0.2.
                Assert.Equal(0, p.SetRGBColor(255, 0, 51));
                Assert.Equal(new float[] { 1, 0, 0.2f }, new[] { p.OGLRed, p.OGLGreen, p.OGLBlue });
                // PushColor saves the current colour so the OpenGL-side change below can be
                // undone; the byte channels follow that change, 1 becoming 255.
                p.PushColor();
                p.SetOGLColor(0, 1, 0);
                Assert.Equal(new byte[] { 0, 255, 0 }, new[] { p.RGBRed, p.RGBGreen, p.RGBBlue });
                p.PopColor();
                Assert.Equal(new byte[] { 255, 0, 51 }, new[] { p.RGBRed, p.RGBGreen, p.RGBBlue });
                // A colour set by channel values leaves the index at Free, and choosing a named
                // index afterwards rewrites the channels, as Red and Blue show.
                Assert.Equal(EnumColorIndexDotNet.Free, p.ColorIndex);
                p.ColorIndex = EnumColorIndexDotNet.Red;
                Assert.Equal(EnumColorIndexDotNet.Red, p.ColorIndex);
                Assert.Equal(new byte[] { 255, 0, 0 }, new[] { p.RGBRed, p.RGBGreen, p.RGBBlue });
                p.ColorIndex = EnumColorIndexDotNet.Blue;
                Assert.Equal(new byte[] { 0, 0, 255 }, new[] { p.RGBRed, p.RGBGreen, p.RGBBlue });
            }
        }

        [Fact]
        public void VisibilityHighlightLineAndLayerAreKeptAndResetRestoresDefaults()
        {
            using (var p = new CaltanorPointObjectDotNet())
            using (var layer = new CaltanorLayerObjectDotNet())
            {
                Assert.True(p.Visible);
                Assert.Null(p.Layer);
                Assert.Equal(EnumCaltanorVisualTypesDotNet.Geometry, p.VisualType);
                Assert.Equal(EnumLineStyleIndexDotNet.Cont, p.LinePatternType);
                p.Visible = false;
                p.HighLighted = true;
                p.LinePatternType = EnumLineStyleIndexDotNet.Dot;
                // The Dot pattern word is kept so it can be compared later: neither Dot nor Dashed
                // is the solid 0xFFFF, and the two differ.
                ushort dot = p.OGLLinePattern;
                p.LinePatternType = EnumLineStyleIndexDotNet.Dashed;
                p.Layer = layer;
                Assert.False(p.Visible);
                Assert.True(p.HighLighted);
                Assert.Equal(EnumLineStyleIndexDotNet.Dashed, p.LinePatternType);
                Assert.NotEqual((ushort)0xFFFF, p.OGLLinePattern);
                Assert.NotEqual((ushort)0xFFFF, dot);
                Assert.NotEqual(dot, p.OGLLinePattern);
                Assert.NotNull(p.Layer);
                Assert.Equal(EnumCaltanorEntityTypesDotNet.CmitypePoint, p.GeometryType);

                // Reset restores visibility, clears the highlight and returns to Cont with the
                // solid 0xFFFF word, but the layer assignment survives it.
                p.Reset();
                Assert.True(p.Visible);
                Assert.False(p.HighLighted);
                Assert.Equal((ushort)0xFFFF, p.OGLLinePattern);
                Assert.Equal(EnumLineStyleIndexDotNet.Cont, p.LinePatternType);
                Assert.NotNull(p.Layer);
            }
        }

        [Fact]
        public void BoundaryHasEightCornersAroundItsCentre()
        {
            using (var a = new CaltanorPointObjectDotNet())
            {
                // The point at (2, 4, 6) makes a box with no size, so all eight corners share Z 6,
                // the centre has X 2 and the boundary distance is 0.
                a.DefineAsPnt3D(null, 2, 4, 6);
                Assert.Equal(0, a.SetBoundary());
                Assert.Equal(4.0, a.Boundary.Urc.Y);
                Assert.Equal(0, a.GetBoundaryPoints(out CaltanorPointStructDotNet[] corners));
                Assert.Equal(8, corners.Length);
                Assert.All(corners, c => Assert.Equal(6.0, c.Z));
                var centre = new CaltanorPointStructDotNet();
                a.GetBdryCenterPoint(centre);
                Assert.Equal(2.0, centre.X);
                Assert.Equal(0.0, a.BdryDist);
            }
        }
    }
}
