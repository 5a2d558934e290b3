/*
 * Checks the UI control wrappers and the OpenGL display-list helpers, importing the engine's font
 * getter, allocator, deallocator and control constructors through P/Invoke so a test can build
 * controls inside engine memory. Wrappers made with no argument own their controls and are
 * released by using blocks. A wrapper made over an engine pointer is disposed without freeing that
 * record, so the test frees those records afterwards with the engine's delete.
 */
using System.Runtime.InteropServices;
using GarraTro;
using Xunit;

namespace GarraTro.Tests
{
    /// <summary>
    /// Unsafe because the imported functions take and return raw engine pointers.
    /// </summary>
    public unsafe class UiTests
    {
        /// <summary>The engine makes its fonts; a caller gets one from it.</summary>
        [DllImport("CALTANORInterface.dll")]
        private static extern CaltanorFontObject* StandInUiFont();

        // The engine's control collection makes and holds its controls: its allocator and constructors.
        [DllImport("CALTANORInterface.dll", EntryPoint = "new")]
        private static extern void* EngineNew(uint size);

        /// <summary>
        /// Records obtained from EngineNew are freed through this call, not by the wrappers.
        /// </summary>
        [DllImport("CALTANORInterface.dll", EntryPoint = "delete")]
        private static extern void EngineDelete(void* record);

        /// <summary>
        /// Builds a button in a record taken from EngineNew and returns it as a button pointer.
        /// </summary>
        [DllImport("CALTANORInterface.dll")]
        private static extern CaltanorUiButtonObject* CaltanorUiButtonObjectF(void* record);

        [DllImport("CALTANORInterface.dll")]
        private static extern CaltanorUiImageObject* CaltanorUiImageObjectF(void* record);

        [DllImport("CALTANORInterface.dll")]
        private static extern CaltanorUiTextObject* CaltanorUiTextObjectF(void* record, CaltanorFontObject* font);

        [Fact]
        public void ButtonKeepsPlaceSizeAndActivationUntilReset()
        {
            using (var button = new CaltanorUiButtonObjectDotNet())
            {
                // Each of these fields reads back as ushort, so the expected values are cast to
                // ushort for the boxed comparison.
                button.X = 10; button.Y = 20; button.Z = 1; button.Width = 100; button.Height = 40;
                button.Activated = true;
                Assert.Equal(new object[] { (ushort)10, (ushort)20, (ushort)1, (ushort)100, (ushort)40, true },
                    new object[] { button.X, button.Y, button.Z, button.Width, button.Height, button.Activated });
                Assert.Equal(EnumCaltanorEntityTypesDotNet.CmitypeUiButton, button.UiControlType);
                Assert.Equal(EnumCaltanorVisualTypesDotNet.UIControl, button.VisualType);
                Assert.Equal(EnumUiButtonTypeDotNet.PushButton, button.ButtonType);
                Assert.Equal(EnumMaskTypeDotNet.NoMask, button.Mask);

                var center = new CaltanorPointStructDotNet();
                button.GetBdryCenterPoint(center);
                // The centre is the corner plus half the size: 10 + 100/2 = 60, 20 + 40/2 = 40,
                // with Z kept at 1.
                Assert.Equal(new[] { 60.0, 40.0, 1.0 }, new[] { center.X, center.Y, center.Z });

                button.DeleteOpenGLRessources();
                // Reset clears place, size and activation but keeps the control type.
                button.Reset();
                Assert.Equal(new object[] { (ushort)0, (ushort)0, false, EnumCaltanorEntityTypesDotNet.CmitypeUiButton },
                    new object[] { button.X, button.Width, button.Activated, button.UiControlType });
            }
        }

        [Fact]
        public void ImageAndTextAreControlsOfTheirOwnKind()
        {
            using (var image = new CaltanorUiImageObjectDotNet())
            using (var text = new CaltanorUiTextObjectDotNet(new CaltanorFontObjectDotNet(StandInUiFont())))
            {
                Assert.Equal(EnumCaltanorEntityTypesDotNet.CmitypeUiBitmap, image.UiControlType);
                Assert.Equal(EnumMaskTypeDotNet.NoMask, image.Mask);
                Assert.Equal(EnumCaltanorEntityTypesDotNet.CmitypeUiText, text.UiControlType);

                // Width set through the base control type changes the text control itself; after
                // its OpenGL resources are deleted, Width is still 80 and DisplayList is 0.
                CaltanorUiControlObjectDotNet control = text;
                control.Width = 80;
                text.DeleteOpenGLRessources();
                image.DeleteOpenGLRessources();
                Assert.Equal((ushort)80, text.Width);
                Assert.Equal(0u, text.DisplayList);
            }
        }

        [Fact]
        public void DisposingWrappersOfTheEnginesControlsLeavesThemToTheEngine()
        {
            // Each record comes from the engine's allocator and is built in place by the matching
            // constructor.
            CaltanorUiButtonObject* button = CaltanorUiButtonObjectF(EngineNew(0xe8));
            CaltanorUiImageObject* image = CaltanorUiImageObjectF(EngineNew(0xd8));
            CaltanorUiTextObject* text = CaltanorUiTextObjectF(EngineNew(0xd0), StandInUiFont());
            // Disposing a wrapper over an engine record leaves the record alive: new wrappers over
            // the same pointers still read the widths set before.
            new CaltanorUiButtonObjectDotNet(button) { Width = 100 }.Dispose();
            new CaltanorUiImageObjectDotNet(image) { Width = 60 }.Dispose();
            new CaltanorUiTextObjectDotNet(text) { Width = 80 }.Dispose();
            Assert.Equal(new ushort[] { 100, 60, 80 }, new[] { new CaltanorUiButtonObjectDotNet(button).Width,
                new CaltanorUiImageObjectDotNet(image).Width, new CaltanorUiTextObjectDotNet(text).Width });
            // The records are freed only here, with the engine's own delete.
            EngineDelete(button);
            EngineDelete(image);
            EngineDelete(text);
        }

        [Fact]
        public void DisplayListHelpersReachOpenGlAndResetTheList()
        {
            uint font = 5, symbols = 9, none = 0;
            // Each helper takes the display-list handle by reference, returns 0 and sets the
            // handle to 0; a handle that is already 0 gets the same result.
            Assert.Equal(0, CaltanorOpenGLHelpersDotNet.DeleteOpenGLWindowsStandardFontRessources(ref font));
            Assert.Equal(0, CaltanorOpenGLHelpersDotNet.DeleteOpenGLCaltanorSymbolRessources(ref symbols));
            Assert.Equal(0, CaltanorOpenGLHelpersDotNet.DeleteOpenGLCaltanorSymbolRessources(ref none));
            Assert.Equal(new[] { 0u, 0u, 0u }, new[] { font, symbols, none });
        }
    }
}
