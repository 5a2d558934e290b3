/*
 * Holds five colours, each as an array of three floats with every component starting at zero.
 */
using System.Runtime.CompilerServices;

namespace GarraTro
{
    /////////////////////////////////////////////////////////////////////////
    public class CaltanorColorSettingsDotNet
    {
        public float[] HlCol;
        public float[] TmpCol;
        public float[] BgCol;
        public float[] BlinkCol;
        public float[] EdgeCol;

        /////////////////////////////////////////////////////////////////////////
        public CaltanorColorSettingsDotNet()
        {
            // Each field gets its own array, so writing a component of HlCol leaves the other
            // colours unchanged.
            HlCol = new[] {0f, 0f, 0f};
            TmpCol = new[] {0f, 0f, 0f};
            BgCol = new[] {0f, 0f, 0f};
            BlinkCol = new[] {0f, 0f, 0f};
            EdgeCol = new[] {0f, 0f, 0f};
        } // CaltanorColorSettingsDotNet
    } // CaltanorColorSettingsDotNet
} // namespace
