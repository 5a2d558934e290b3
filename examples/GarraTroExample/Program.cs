// GarraTro example: makes a few geometry objects through the wrappers on the engine
// (here its stand-in) and prints the values that it reads back from them.
using System;
using System.Globalization;
using GarraTro;

namespace GarraTroExample
{
    internal static class Program
    {
        /// <summary>
        /// Formats with at most three decimals, in the invariant culture and without trailing
        /// zeros, so 90.0 prints as 90 and a rounding remainder such as 6.1E-17 prints as 0.
        /// </summary>
        static string F(double v) => v.ToString("0.###", CultureInfo.InvariantCulture);

        private static int Main()
        {
            // The six wrappers are disposed in reverse order when the block ends, so the UCS goes
            // last, after p1 and the arc that were defined in it.
            using (var ucs = new CaltanorUcsObjectDotNet())
            using (var p1 = new CaltanorPointObjectDotNet())
            using (var p2 = new CaltanorPointObjectDotNet())
            using (var line = new CaltanorLineObjectDotNet())
            using (var arc = new CaltanorArcObjectDotNet())
            using (var matrix = new CaltanorMatrixObjectDotNet())
            {
                // null gives the UCS no parent coordinate system. The first column of TransMatrix
                // is printed as its X axis.
                ucs.DefineAsUcs3D(null, 10, 0, 0, 0, 0, 90);
                Console.WriteLine($"UCS origin ({F(ucs.X)}, {F(ucs.Y)}, {F(ucs.Z)}), X axis ({F(ucs.TransMatrix.Values[0, 0])}, {F(ucs.TransMatrix.Values[1, 0])}, {F(ucs.TransMatrix.Values[2, 0])})");

                // p1 is given in the UCS, while the message prints its X, Y and Z as world
                // coordinates.
                p1.DefineAsPnt2D(ucs, 1, 2);
                p2.DefineAsPnt3D(null, 4, 5, 6);
                Console.WriteLine($"Point (1, 2) in the UCS is ({F(p1.X)}, {F(p1.Y)}, {F(p1.Z)}) in the world; second point ({F(p2.X)}, {F(p2.Y)}, {F(p2.Z)})");

                // With null, the line is placed by the two point objects alone. Its end
                // coordinates are read back from the line itself.
                line.DefineAsLinePntPnt(null, p1, p2);
                Console.WriteLine($"Line from ({F(line.SX)}, {F(line.SY)}, {F(line.SZ)}) to ({F(line.EX)}, {F(line.EY)}, {F(line.EZ)})");

                arc.DefineAsArc2D(ucs, 0, 0, 5, 0, 90);
                Console.WriteLine($"Arc centre ({F(arc.CX)}, {F(arc.CY)}, {F(arc.CZ)}), radius {F(arc.Radius)}, angles {F(arc.SA)}..{F(arc.EA)}, circle: {arc.IsCircle}");

                // Translate runs before RotateAboutZAxis, and the move and scale printed next are
                // read from the matrix after both calls.
                matrix.Translate(1, 2, 3);
                matrix.RotateAboutZAxis(90);
                Console.WriteLine($"Matrix move ({F(matrix.GetDx())}, {F(matrix.GetDy())}, {F(matrix.GetDz())}), scale ({F(matrix.GetXScale())}, {F(matrix.GetYScale())}, {F(matrix.GetZScale())})");
            }
            return 0;
        }
    }
}
