/*
 * Wraps a native mesh as a geometry object. Through it, callers read bounds, counts and a flat
 * vertex coordinate array, and get wrapper lists for the mesh's vertices and facets. The vertex
 * and facet wrappers it hands out borrow native members owned by this mesh and keep a reference
 * back to it. A mesh built from a modeller is owned and released on dispose; one wrapped from a
 * pointer is only borrowed.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

#pragma warning disable 1591
namespace GarraTro
{
    public class CaltanorMeshObjectDotNet : CaltanorGeoObjectDotNet
    {
        #region Defines
        /// <summary>
        /// False only for a mesh built by the modeller constructor; MyDestructor then destroys and
        /// deletes it.
        /// </summary>
        bool m_NativeObjectIsReferenced;
        internal unsafe CaltanorMeshObject* m_NativeCaltanorMeshObject;
        #endregion

        #region Constructors
        /// <summary>
        /// Borrows an existing native mesh; disposing this wrapper does not free it.
        /// </summary>
        public unsafe CaltanorMeshObjectDotNet(CaltanorMeshObject* nativeMeshObject)
        {
            bool noException = false;
            try
            {
                m_NativeCaltanorMeshObject = nativeMeshObject;

                m_NativeObjectIsReferenced = true;

                InitGeoObject((CaltanorGeoObject*)nativeMeshObject);
                noException = true;
            }
            finally
            {
                if (!noException)
                {
                    //Clean up other stuff here, but not unmanaged resource that are assigned
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// A null modeller returns early as a success, leaving the native pointer null and
        /// InitGeoObject uncalled. Otherwise the mesh is constructed in raw native memory, and if
        /// construction throws, that memory is deleted in the finally block.
        /// </summary>
        public unsafe CaltanorMeshObjectDotNet(CaltanorModellerInterfaceDotNet modeller)
        {
            bool noException = false;
            try
            {
                if (modeller == null)
                {
                    noException = true;
                    return;
                }

                CaltanorMeshObject* tmpObjectPointer = (CaltanorMeshObject*)NativeMethods.New(552u);
                CaltanorMeshObject* tmpNativeObject = null;
                bool created = false;
                try
                {
                    if (tmpObjectPointer != null)
                        tmpNativeObject = NativeMethods.CreateCaltanorMeshObject(tmpObjectPointer, modeller.m_NativeCaltanorModellerInterface);
                    created = true;
                }
                finally
                {
                    if (!created)
                        NativeMethods.DeleteCaltanorMeshObject(tmpObjectPointer);
                }

                m_NativeCaltanorMeshObject = tmpNativeObject;

                m_NativeObjectIsReferenced = false;
                InitGeoObject((CaltanorGeoObject*)m_NativeCaltanorMeshObject);
                noException = true;
            }
            finally
            {
                if (!noException)
                {
                    //Clean up other stuff here, but not unmanaged resource that are assigned
                    base.Dispose(true);
                }
            }
        }
        #endregion

        #region Destructors
        private void Destructor()
        {
            MyDestructor();
        }

        private unsafe void MyDestructor()
        {
            if (!m_NativeObjectIsReferenced)
            {
                if (m_NativeCaltanorMeshObject != null)
                {
                    NativeMethods.DestroyCaltanorMeshObject(m_NativeCaltanorMeshObject);
                    NativeMethods.DeleteCaltanorMeshObject(m_NativeCaltanorMeshObject);
                }
            }
            m_NativeCaltanorMeshObject = null;
            // The base-class geometry pointer is cleared too, so the base sees no dangling pointer
            // after the mesh is released.
            m_NativeCaltanorGeoObject = null;
        }
        #endregion

        #region Property methods

        /// <summary>
        /// Copies X, Y and Z from the native point into a new object, so later changes to the mesh
        /// do not show in the returned value. Wmax works the same way.
        /// </summary>
        public unsafe CaltanorPointStructDotNet Wmin
        {
            get
            {
                CaltanorPointStructDotNet tmpWmin = new CaltanorPointStructDotNet();
                CALTANOR_POINT_STRUCT_REC* tmpWminPointer = NativeMethods.GetCaltanorMeshWmin(m_NativeCaltanorMeshObject);
                tmpWmin.X = tmpWminPointer->X;
                tmpWmin.Y = tmpWminPointer->Y;
                tmpWmin.Z = tmpWminPointer->Z;

                return tmpWmin;
            }
        }

        public unsafe CaltanorPointStructDotNet Wmax
        {
            get
            {
                CaltanorPointStructDotNet tmpWmax = new CaltanorPointStructDotNet();
                CALTANOR_POINT_STRUCT_REC* tmpWmaxPointer = NativeMethods.GetCaltanorMeshWmax(m_NativeCaltanorMeshObject);
                tmpWmax.X = tmpWmaxPointer->X;
                tmpWmax.Y = tmpWmaxPointer->Y;
                tmpWmax.Z = tmpWmaxPointer->Z;

                return tmpWmax;
            }
        }

        public unsafe EnumMeshTypeDotNet MeshType
        {
            get { return (EnumMeshTypeDotNet)NativeMethods.GetCaltanorMeshType(m_NativeCaltanorMeshObject); }
        }

        public unsafe uint NrOfMeshVertices
        {
            get { return NativeMethods.GetCaltanorNrOfMeshVertices(m_NativeCaltanorMeshObject); }
        }

        public unsafe uint NrOfMeshElements
        {
            get { return NativeMethods.GetCaltanorNrOfMeshElements(m_NativeCaltanorMeshObject); }
        }

        public unsafe uint NrOfMeshFacets
        {
            get { return NativeMethods.GetCaltanorNrOfMeshFacets(m_NativeCaltanorMeshObject); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns three doubles per vertex, x, y and z in a row; two vertices give six entries. A
        /// null native array or a zero count returns null instead of an empty array.
        /// </summary>
        public unsafe double[] RetrieveMeshVertexArray()
        {
            double* tmpVertices = NativeMethods.GetCaltanorMeshVertexArray(m_NativeCaltanorMeshObject);
            uint noOfVertices = NativeMethods.GetCaltanorNrOfMeshVertices(m_NativeCaltanorMeshObject);

            if (tmpVertices == null || noOfVertices == 0)
            {
                return null;
            }

            double[] vectexArray = new double[noOfVertices * 3];
            if (0 < noOfVertices)
            {
                // i points at the z slot of the current triple, so i-2, i-1 and i fill x, y and z.
                // For the second vertex, i is 5 and fills entries 3, 4 and 5.
                int i = 2;
                double* tmpVerticesPointer = tmpVertices + 2;
                uint tmpNoOfVerticesUI = noOfVertices;

                do
                {
                    vectexArray[i - 2] = *(tmpVerticesPointer - 2);
                    vectexArray[i - 1] = *(tmpVerticesPointer - 1);
                    vectexArray[i] = *(tmpVerticesPointer);

                    tmpVerticesPointer += 3;
                    i += 3;
                    tmpNoOfVerticesUI--;
                }
                while (tmpNoOfVerticesUI > 0);
            }
            return vectexArray;
        }

        /// <summary>
        /// Walks the native vertex container from its first member and wraps each non-null member
        /// as a borrowed vertex with this mesh as its parent. Null members are skipped, so the list
        /// can be shorter than the member count. A null container returns null.
        /// </summary>
        public unsafe List<CaltanorMeshVertexObjectDotNet> RetrieveMeshVertexObjects()
        {
            CaltanorContainerObject* tmpVertices = NativeMethods.GetCaltanorMeshVertices(m_NativeCaltanorMeshObject);

            if (tmpVertices == null)
            {
                return null;
            }

            List<CaltanorMeshVertexObjectDotNet> tmpVertexList = new List<CaltanorMeshVertexObjectDotNet>();

            NativeMethods.FirstMemberCaltanorContainer(tmpVertices);

            int i = 0;
            if (0 < (int)NativeMethods.GetNoOfMembers(tmpVertices))
            {
                do
                {
                    CaltanorMeshVertexObject* tmpGeoPointer = (CaltanorMeshVertexObject*)NativeMethods.GetPointerCurrentMember(tmpVertices);
                    if (tmpGeoPointer != null)
                    {
                        CaltanorMeshVertexObjectDotNet tmpGeoObject = new CaltanorMeshVertexObjectDotNet(this, tmpGeoPointer);
                        tmpVertexList.Add(tmpGeoObject);
                    }
                    NativeMethods.NextMemberCaltanorContainer(tmpVertices);

                    i++;
                }
                while (i < (int)NativeMethods.GetNoOfMembers(tmpVertices));
            }

            return tmpVertexList;
        }

        /// <summary>
        /// Same walk as RetrieveMeshVertexObjects, this time over the facet container and producing
        /// borrowed facet wrappers.
        /// </summary>
        public unsafe List<CaltanorMeshFacetObjectDotNet> RetrieveMeshFacetObjects()
        {
            CaltanorContainerObject* tmpFacets = NativeMethods.GetCaltanorMeshFacets(m_NativeCaltanorMeshObject);

            if (tmpFacets == null)
            {
                return null;
            }

            List<CaltanorMeshFacetObjectDotNet> tmpFacetList = new List<CaltanorMeshFacetObjectDotNet>();

            NativeMethods.FirstMemberCaltanorContainer(tmpFacets);

            int i = 0;
            if (0 < (int)NativeMethods.GetNoOfMembers(tmpFacets))
            {
                do
                {
                    CaltanorMeshFacetObject* tmpGeoPointer = (CaltanorMeshFacetObject*)NativeMethods.GetPointerCurrentMember(tmpFacets);
                    if (tmpGeoPointer != null)
                    {
                        CaltanorMeshFacetObjectDotNet tmpGeoObject = new CaltanorMeshFacetObjectDotNet(this, tmpGeoPointer);
                        tmpFacetList.Add(tmpGeoObject);
                    }
                    NativeMethods.NextMemberCaltanorContainer(tmpFacets);

                    i++;
                }
                while (i < (int)NativeMethods.GetNoOfMembers(tmpFacets));
            }
            return tmpFacetList;
        }

        /// <summary>
        /// A null result returns 0 and makes no native call. A null cs is passed to the native
        /// transform as null, and the output goes into result's native mesh.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, CaltanorMeshObjectDotNet result, EnumTransformDirectionDotNet dir)
        {
            if (result == null)
            {
                return 0;
            }
            else if (cs == null)
            {
                return NativeMethods.TransformCaltanorMeshWrapper(m_NativeCaltanorMeshObject, null, result.m_NativeCaltanorMeshObject, (EnumTransformDirection)dir);
            }
            return NativeMethods.TransformCaltanorMeshWrapper(m_NativeCaltanorMeshObject, cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorMeshObject, (EnumTransformDirection)dir);
        }

        /// <summary>
        /// Transforms this mesh itself. A null cs returns 0 and makes no native call.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir)
        {
            if (cs == null)
            {
                return 0;
            }
            return NativeMethods.TransformCaltanorMeshWrapper(m_NativeCaltanorMeshObject, cs.m_NativeCaltanorUcsObject, (EnumTransformDirection)dir);
        }

        public unsafe int SetBoundary()
        {
            return NativeMethods.SetCaltanorMeshBoundary(m_NativeCaltanorMeshObject);
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Runs MyDestructor before base.Dispose, and the finally block makes sure the base cleanup
        /// happens even if the native release throws.
        /// </summary>
        protected override void Dispose(bool fromDisposeMethod)
        {
            if (fromDisposeMethod)
            {
                try
                {
                    MyDestructor();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    MyDestructor();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
