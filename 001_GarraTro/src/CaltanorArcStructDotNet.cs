/*
 * Holds an arc's centre, radius and angle range, three direction points, its start and end points,
 * and two precision values. A new arc is a full turn of radius 1 about the origin.
 */
using System.Runtime.CompilerServices;

namespace GarraTro
{
    /////////////////////////////////////////////////////////////////////////
    public class CaltanorArcStructDotNet
    {
        public double CX;
        public double CY;
        public double CZ;
        public double Radius;
        public double SA;
        public double EA;
        public CaltanorPointStructDotNet PX;
        public CaltanorPointStructDotNet PY;
        public CaltanorPointStructDotNet PZ;
        public CaltanorPointStructDotNet SP;
        public CaltanorPointStructDotNet EP;
        public float ArcPrecision;
        public int ArcPrecisionMin;

        /////////////////////////////////////////////////////////////////////////
        public CaltanorArcStructDotNet()
        {
            CX = 0;
            CY = 0;
            CZ = 0;
            Radius = 1;
            SA = 0;
            // SA 0 to EA 360 spans one whole turn.
            EA = 360;

            // PX, PY and PZ become (1,0,0), (0,1,0) and (0,0,1), each its own instance, so
            // changing one leaves the others alone.
            PX = new CaltanorPointStructDotNet();
            PX.X = 1;
            PY = new CaltanorPointStructDotNet();
            PY.Y = 1;
            PZ = new CaltanorPointStructDotNet();
            PZ.Z = 1;
            // SP and EP both start at (1, 0, 0), one radius along PX from the default centre, so
            // start and end coincide as a full turn needs.
            SP = new CaltanorPointStructDotNet();
            SP.X = 1;
            EP = new CaltanorPointStructDotNet();
            EP.X = 1;
            ArcPrecision = 1;
            ArcPrecisionMin = 16;
        }
    } // CaltanorArcStructDotNet
} // namespace
