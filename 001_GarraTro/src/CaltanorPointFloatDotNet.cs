/*
 * Holds a 2D point as two floats; there is no parameterless constructor, so both coordinates must
 * be given at creation.
 */
using System.Runtime.CompilerServices;

namespace GarraTro
{
    /////////////////////////////////////////////////////////////////////////
    public class CaltanorPointFloatDotNet
    {
        public float X;
        public float Y;

        /////////////////////////////////////////////////////////////////////////
        public CaltanorPointFloatDotNet(float x, float y)
        {
            X = x;
            Y = y;
        }
    } // CaltanorPointFloatDotNet
} // namespace
