/*
 * Wraps one facet of a native mesh as a geometry object. It exposes the facet's array position and
 * its native draw call. The facet is always borrowed from a parent mesh wrapper, which this
 * wrapper keeps a reference to. Disposal clears the facet and base geometry pointers and then
 * hands off to the base class.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591
namespace GarraTro
{
    public class CaltanorMeshFacetObjectDotNet : CaltanorGeoObjectDotNet
    {
        #region Defines
        bool m_NativeObjectIsReferenced;
        unsafe CaltanorMeshFacetObject* m_NativeCaltanorMeshFacetObject;
        /// <summary>
        /// Parent mesh wrapper passed in by the constructor. Holding it keeps the parent reachable
        /// for as long as this facet wrapper is.
        /// </summary>
        CaltanorMeshObjectDotNet m_Mesh;
        #endregion

        #region Constructors
        /// <summary>
        /// Marks the facet as borrowed, so MyDestructor never destroys it. If InitGeoObject throws,
        /// only the base-class dispose runs and the native facet is left alone.
        /// </summary>
        public unsafe CaltanorMeshFacetObjectDotNet(CaltanorMeshObjectDotNet father, CaltanorMeshFacetObject* nativeMeshFacetObject)
        {
            bool noException = false;
            try
            {
                m_NativeCaltanorMeshFacetObject = nativeMeshFacetObject;

                m_NativeObjectIsReferenced = true;
                m_Mesh = father;

                InitGeoObject((CaltanorGeoObject*)nativeMeshFacetObject);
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
                if (m_NativeCaltanorMeshFacetObject != null)
                {
                    NativeMethods.DestroyCaltanorMeshFacetObject(m_NativeCaltanorMeshFacetObject);
                    NativeMethods.DeleteCaltanorMeshFacetObject(m_NativeCaltanorMeshFacetObject);
                }
            }
            m_NativeCaltanorMeshFacetObject = null;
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
            // Read from native memory on each access and cast to uint.
            get { return (uint)m_NativeCaltanorMeshFacetObject->arrayPos; }
        }
        #endregion

        #region Methods
        public unsafe int DrawMeshFacet()
        {
            return NativeMethods.DrawCaltanorMeshFacet(m_NativeCaltanorMeshFacetObject);
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Both branches run MyDestructor first, then base.Dispose in a finally block. The base
        /// cleanup therefore still runs if the native release throws, and the flag reaches the base
        /// unchanged.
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
