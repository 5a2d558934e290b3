/*
 * Wraps one vertex of a native mesh as a geometry object. It exposes the vertex's array position,
 * its coordinates and a native draw call. The vertex is borrowed from a parent mesh wrapper and
 * never released here. Disposal clears the vertex and base geometry pointers and then calls the
 * base dispose.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591
namespace GarraTro
{
    public class CaltanorMeshVertexObjectDotNet : CaltanorGeoObjectDotNet
    {
        #region Defines
        bool m_NativeObjectIsReferenced;
        unsafe CaltanorMeshVertexObject* m_NativeCaltanorMeshVertexObject;
        CaltanorMeshObjectDotNet m_Mesh;
        #endregion

        #region Constructors
        /// <summary>
        /// Marks the vertex as borrowed and keeps father as the parent. If InitGeoObject throws,
        /// only the base dispose runs.
        /// </summary>
        public unsafe CaltanorMeshVertexObjectDotNet(CaltanorMeshObjectDotNet father, CaltanorMeshVertexObject* nativeMeshVertexObject)
        {
            bool noException = false;
            try
            {
                m_NativeCaltanorMeshVertexObject = nativeMeshVertexObject;

                m_NativeObjectIsReferenced = true;
                m_Mesh = father;

                InitGeoObject((CaltanorGeoObject*)nativeMeshVertexObject);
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
                if (m_NativeCaltanorMeshVertexObject != null)
                {
                    NativeMethods.DestroyCaltanorMeshVertexObject(m_NativeCaltanorMeshVertexObject);
                    NativeMethods.DeleteCaltanorMeshVertexObject(m_NativeCaltanorMeshVertexObject);
                }
            }
            m_NativeCaltanorMeshVertexObject = null;
            m_NativeCaltanorGeoObject = null;
        }
        #endregion

        #region Property methods

        public CaltanorMeshObjectDotNet Mesh
        {
            get { return m_Mesh; }
        }

        public unsafe uint ArrayPosition
        {
            get { return (uint)m_NativeCaltanorMeshVertexObject->arrayPos; }
        }

        /// <summary>
        /// X, Y and Z are read live from the native point on each access, so they reflect later
        /// changes to the mesh.
        /// </summary>
        public unsafe Double X
        {
            get { return m_NativeCaltanorMeshVertexObject->point.X; }
        }

        public unsafe Double Y
        {
            get { return m_NativeCaltanorMeshVertexObject->point.Y; }
        }

        public unsafe Double Z
        {
            get { return m_NativeCaltanorMeshVertexObject->point.Z; }
        }
        #endregion

        #region Methods
        public unsafe int DrawMeshVertex(float unitSize)
        {
            return NativeMethods.DrawCaltanorMeshVertex(m_NativeCaltanorMeshVertexObject, unitSize);
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// MyDestructor runs first, then base.Dispose inside a finally block, so the base cleanup
        /// survives a throwing native release.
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
