/*
 * Holds one 3D point as double coordinates, all zero until set; the arc and 3D rectangle holders
 * here build on it.
 */
using System.Runtime.CompilerServices;

namespace GarraTro
{
    /////////////////////////////////////////////////////////////////////////
    public class CaltanorPointStructDotNet
    {
        public double X;
        public double Y;
        public double Z;

        /////////////////////////////////////////////////////////////////////////
        public CaltanorPointStructDotNet()
        {
            X = 0;
            Y = 0;
            Z = 0;
        }
    } // CaltanorPointStructDotNet
} // namespace
