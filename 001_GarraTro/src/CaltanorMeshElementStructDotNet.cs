/*
 * Holds a mesh element's vertex indices together with their count, its element type and its form.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarraTro
{
    /////////////////////////////////////////////////////////////////////////
    public class CaltanorMeshElementStructDotNet
    {
        public uint[] VertexIndices;
        public uint NrOfVertexIndices;
        public EnumMeshElementTypeDotNet Type;
        public EnumMeshElementFormDotNet Form;

        /////////////////////////////////////////////////////////////////////////
        public CaltanorMeshElementStructDotNet(uint nrOfVertexIndices)
        {
            // The array length and NrOfVertexIndices come from the same argument, so they agree
            // after construction; a count of 0 gives an empty array. Nothing keeps them in step if
            // either field is later reassigned.
            VertexIndices = new uint[nrOfVertexIndices];
            NrOfVertexIndices = nrOfVertexIndices;
            // These defaults don't depend on the count, so a four-index element still starts typed
            // as Triangle.
            Type = EnumMeshElementTypeDotNet.Triangle;
            Form = EnumMeshElementFormDotNet.Straight;
        } // CaltanorMeshElementStructDotNet
    } // CaltanorMeshElementStructDotNet
} // namespace
