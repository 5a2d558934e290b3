/*
 * Holds two corner points, Llc and Urc, each created with the object and starting at the origin.
 */
using System.Runtime.CompilerServices;

namespace GarraTro
{
    /////////////////////////////////////////////////////////////////////////
    public class CaltanorRect3dStructDotNet
    {
        /// <summary>
        /// readonly fixes which point object the field refers to; its coordinates can still be
        /// changed in place.
        /// </summary>
        public readonly CaltanorPointStructDotNet Llc = new CaltanorPointStructDotNet();
        public readonly CaltanorPointStructDotNet Urc = new CaltanorPointStructDotNet();

        /////////////////////////////////////////////////////////////////////////
        public CaltanorRect3dStructDotNet()
        {
        }
    } // CaltanorRect3dStructDotNet
} // namespace
