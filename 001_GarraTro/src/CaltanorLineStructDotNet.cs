/*
 * Holds a line segment as a start point (SX, SY, SZ) and an end point (EX, EY, EZ).
 */
using System.Runtime.CompilerServices;

namespace GarraTro
{
    /////////////////////////////////////////////////////////////////////////
    public class CaltanorLineStructDotNet
    {
        public double SX;
        public double SY;
        public double SZ;
        public double EX;
        public double EY;
        public double EZ;

        /////////////////////////////////////////////////////////////////////////
        public CaltanorLineStructDotNet()
        {
            // Both ends start at the origin, so a new line has zero length until a caller sets the
            // coordinates.
            SX = 0;
            SY = 0;
            SZ = 0;

            EX = 0;
            EY = 0;
            EZ = 0;
        }
    } // CaltanorLineStructDotNet
} // namespace
