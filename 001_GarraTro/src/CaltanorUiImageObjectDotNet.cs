using System.Runtime.InteropServices;

namespace GarraTro
{
    public class CaltanorUiImageObjectDotNet : CaltanorUiControlObjectDotNet
    {

        private bool m_NativeObjectIsReferenced;
        

        /// <summary>
        /// This is the native pointer on the referenced 'CaltanorUiImageObject' structure. It is only internally used
        /// by the framework and inaccessible for the clients.
        /// </summary>
        internal unsafe CaltanorUiImageObject* m_NativeCaltanorUiImageObject;

        /// <summary>
        /// Constructor is executed internally by the method Container(CaltanorUiControlCollectionDotNet.Add()).
        /// </summary>
        /// <param name="nativeUiImageObject">Pointer on native CaltanorUiImageObject structure.</param>
        public unsafe CaltanorUiImageObjectDotNet(CaltanorUiImageObject* nativeUiImageObject)
        {
            bool noException = false;
            try
            {
                this.m_NativeCaltanorUiImageObject = nativeUiImageObject;
                this.m_NativeObjectIsReferenced = true;
                InitUiControlObject((CaltanorUiControlObject*)nativeUiImageObject);
                noException = true;
            }
            finally
            {
                if (!noException)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// This constructor allows to create a CaltanorUiImageObject. It then could be added to the UI control
        /// collection. In this way it can be outsourced onto GDF server to let it be serialized there. Note 
        /// that the internal CaltanorNew() method is automatically invoked by the .NET framework. 
        /// Do not do it explicitly. To free the underlying system ressources, the object has to be disposed.
        /// </summary>
        public unsafe CaltanorUiImageObjectDotNet()
        {
            unsafe
            {
                bool noException = false;
                try
                {
                    CaltanorUiImageObject* pCaltanorUiImageObject;
                    CaltanorUiImageObject* newObject = (CaltanorUiImageObject*)NativeMethods.CaltanorNewF(0xd8);
                    bool constructed = false;
                    try
                    {
                        if (newObject != null)
                        {
                            pCaltanorUiImageObject = NativeMethods.CaltanorUiImageObjectF(newObject);
                            constructed = true;
                        }
                        else
                        {
                            pCaltanorUiImageObject = null;
                            constructed = true;
                        }
                    }
                    finally
                    {
                        if (!constructed)
                            NativeMethods.CaltanorDeleteF(newObject);
                    }
                    this.m_NativeCaltanorUiImageObject = pCaltanorUiImageObject;
                    this.m_NativeObjectIsReferenced = false;
                    InitUiControlObject((CaltanorUiControlObject*)pCaltanorUiImageObject);
                    noException = true;
                }
                finally
                {
                    if (!noException)
                        base.Dispose(true);
                }
            }
        }

        private void CaltanorUiImageObjectDestruct()
        {
            unsafe
            {
                this.CaltanorUiImageObjectDestruct2();
            }
        }

        private unsafe void CaltanorUiImageObjectDestruct2()
        {
            if (!this.m_NativeObjectIsReferenced)
            {
                CaltanorUiImageObject* nativeObject = this.m_NativeCaltanorUiImageObject;
                if (nativeObject != null)
                {
                    NativeMethods.CaltanorUiImageObjectDestructF(nativeObject);
                    NativeMethods.CaltanorDeleteF(nativeObject);
                }
            }
            this.m_NativeCaltanorUiImageObject = null;
            base.m_NativeCaltanorUiControlObject = null;
        }

        /// <summary>
        /// This method allows to delete OpenGL resources.
        /// </summary>
        public unsafe void DeleteOpenGLRessources()
        {
            NativeMethods.CaltanorUiImageObjectDeleteOpenGLRessourcesF(this.m_NativeCaltanorUiImageObject);
        }

        /// <summary>
        /// This method allows to retrieve state of 'Mask'.
        /// </summary>
        public unsafe EnumMaskTypeDotNet Mask
        {
            get
            {
                return (EnumMaskTypeDotNet)NativeMethods.CaltanorUiImageObjectMaskF(this.m_NativeCaltanorUiImageObject);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.CaltanorUiImageObjectDestruct2();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                this.CaltanorUiImageObjectDestruct2();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
