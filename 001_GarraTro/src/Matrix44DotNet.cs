/*
 * Holds a 4x4 grid of doubles that starts as the identity matrix, so an unchanged instance maps
 * every point to itself.
 */
using System.Runtime.CompilerServices;

namespace GarraTro
{
    /////////////////////////////////////////////////////////////////////////
    public class Matrix44DotNet
    {
        public double[,] Values;

        /////////////////////////////////////////////////////////////////////////
        public Matrix44DotNet()
        {
            // Ones on the diagonal from Values[0,0] to Values[3,3], zeros elsewhere.
            Values = new double[4,4]
            {
                {1, 0, 0, 0},
                {0, 1, 0, 0},
                {0, 0, 1, 0},
                {0, 0, 0, 1}
            };
        } // Matrix44DotNet
    } // Matrix44DotNet
} // namespace
