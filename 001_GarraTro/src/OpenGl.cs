using System.Runtime.InteropServices;

namespace GarraTro
{
    /// <summary>The OpenGL calls of the library (opengl32.dll; GarraTro.dll.config maps it to libGL under Mono).</summary>
    internal static class OpenGl
    {
        [DllImport("opengl32.dll")]
        internal static extern void glDeleteLists(uint list, int range);
    }
}
