/*
 * Holds an ordered list of points and a Closed flag; a new polygon has no points and is open.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace GarraTro
{
    /////////////////////////////////////////////////////////////////////////
    public class CaltanorPolygonStructDotNet
    {
        public List<CaltanorPointStructDotNet> PolygonPoints;
        public bool Closed;

        //////////////////////////////////////////////////////////////////////
        public CaltanorPolygonStructDotNet()
        {
            // The list starts empty rather than null, so points can be added at once without a
            // null check.
            PolygonPoints = new List<CaltanorPointStructDotNet>();
            Closed = false;
        } // CaltanorPolygonStructDotNet
    } // CaltanorPolygonStructDotNet
} // namespace
