/*
 * Links a facet to the mesh element it belongs to and gives it its own three vertex indices and a
 * face number.
 */
using System.Runtime.CompilerServices;

namespace GarraTro
{
    /////////////////////////////////////////////////////////////////////////
    public class CaltanorMeshFacetStructDotNet
    {
        public CaltanorMeshElementStructDotNet MeshElement;
        public uint[] VertexIndices;
        public uint FaceNumber;

        /////////////////////////////////////////////////////////////////////////
        public CaltanorMeshFacetStructDotNet(CaltanorMeshElementStructDotNet meshElement)
        {
            // Keeps the reference passed in, not a copy, so later changes to that element show
            // through the facet; null is not rejected.
            MeshElement = meshElement;
            // This array is separate from MeshElement.VertexIndices.
            VertexIndices = new[] { 0u, 0u, 0u };
            FaceNumber = 0;
        } // CaltanorMeshFacetStructDotNet
    } // CaltanorMeshFacetStructDotNet
} // namespace
