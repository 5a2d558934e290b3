using System.Runtime.InteropServices;

namespace GarraTro
{
    public class CaltanorVertexObjectDotNet : CaltanorGeoObjectDotNet
    {
        private bool m_NativeObjectIsReferenced;

        /// <summary>
        /// This is the native pointer on the referenced 'CaltanorVertexObject' structure. It is only internally used
        /// by the framework and inaccessible for the clients.
        /// </summary>
        internal unsafe CaltanorVertexObject* m_NativeCaltanorVertexObject;

        /// <summary>
        /// Internally used.
        /// 
        /// This is the solid the vertex belongs to.
        /// </summary>
        internal CaltanorSolidObjectDotNet m_Solid;

        /// <summary>
        /// Constructor is executed internally by the method Container(CaltanorSolidVertexCollectionDotNet.Add()).
        /// </summary>
        /// <param name="nativeVertexObject">Pointer on native CaltanorVertexObject structure.</param>
        public unsafe CaltanorVertexObjectDotNet(CaltanorVertexObject* nativeVertexObject)
        {
            unsafe
            {
                bool constructed = false;
                try
                {
                    this.m_NativeCaltanorVertexObject = nativeVertexObject;
                    this.m_NativeObjectIsReferenced = true;
                    this.m_Solid = null;
                    InitGeoObject((CaltanorGeoObject*)nativeVertexObject);
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        base.Dispose(true);
                    }
                }
            }
        }

        private void CaltanorVertexObjectDestruct()
        {
            unsafe
            {
                this.CaltanorVertexObjectDestruct2();
            }
        }

        private unsafe void CaltanorVertexObjectDestruct2()
        {
            if (!this.m_NativeObjectIsReferenced)
            {
                CaltanorVertexObject* nativeVertex = this.m_NativeCaltanorVertexObject;
                if (nativeVertex != null)
                {
                    NativeMethods.CaltanorVertexObjectDestructF(nativeVertex);
                    NativeMethods.CaltanorDeleteF(nativeVertex);
                }
            }
            this.m_NativeCaltanorVertexObject = null;
            base.m_NativeCaltanorGeoObject = null;
        }

        /// <summary>
        /// This method allows to obtain the x coordinate of the 'CaltanorVertexObject'.
        /// </summary>
        public unsafe double X
        {
            get
            {
                return this.m_NativeCaltanorVertexObject->m_X;
            }
        }

        /// <summary>
        /// This method allows to obtain the y coordinate of the 'CaltanorVertexObject'.
        /// </summary>
        public unsafe double Y
        {
            get
            {
                return this.m_NativeCaltanorVertexObject->m_Y;
            }
        }

        /// <summary>
        /// This method allows to obtain the z coordinate of the 'CaltanorVertexObject'.
        /// </summary>
        public unsafe double Z
        {
            get
            {
                return this.m_NativeCaltanorVertexObject->m_Z;
            }
        }

        /// <summary>
        /// This method allows to return solid the vertex belongs to.
        /// </summary>
        public CaltanorSolidObjectDotNet Solid
        {
            get
            {
                return this.m_Solid;
            }
        }

        /// <summary>
        /// Internal method. Do not use it if you do not definitely know what you do.
        /// </summary>
        public unsafe int DrawVertex(float unitSize)
        {
            return NativeMethods.DrawVertexF(this.m_NativeCaltanorVertexObject, unitSize);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.CaltanorVertexObjectDestruct2();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                this.CaltanorVertexObjectDestruct2();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
