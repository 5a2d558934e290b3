/*
 * Holds three vertex indices and a facet normal index, all zero until a caller sets them.
 */
using System.Runtime.CompilerServices;

namespace GarraTro
{
    /////////////////////////////////////////////////////////////////////////
    public class CaltanorTriangStructDotNet
    {
        public uint[] Indices;
        public uint FacetNormalIndex;

        /////////////////////////////////////////////////////////////////////
        public CaltanorTriangStructDotNet()
        {
            // The array always starts with exactly three entries.
            Indices = new [] {0u, 0u, 0u};
            FacetNormalIndex = 0;
        } // CaltanorTriangStructDotNet
    } // CaltanorTriangStructDotNet
} // namespace
