using System.Runtime.InteropServices;

namespace GarraTro
{
    public class CaltanorUiTextObjectDotNet : CaltanorUiControlObjectDotNet
    {

        private bool m_NativeObjectIsReferenced;

        /// <summary>
        /// This is the native pointer on the referenced CaltanorUiTextObject structure. It is only internally used
        /// by the framework and inaccessible for the clients.
        /// </summary>
        internal unsafe CaltanorUiTextObject* m_NativeCaltanorUiTextObject;

        /// <summary>
        /// This is the native pointer on the glyph metrics of the font. It is only internally used
        /// by the framework and inaccessible for the clients.
        /// </summary>
        private unsafe _GLYPHMETRICSFLOAT* m_NativeFontInfo;

        /// <summary>
        /// Constructor is executed internally by the method Container(CaltanorUiControlCollectionDotNet.Add()).
        /// </summary>
        /// <param name="nativeUiTextObject">Pointer on native CaltanorUiTextObject structure.</param>
        public unsafe CaltanorUiTextObjectDotNet(CaltanorUiTextObject* nativeUiTextObject)
        {
            bool noException = false;
            try
            {
                this.m_NativeCaltanorUiTextObject = nativeUiTextObject;
                this.m_NativeObjectIsReferenced = true;
                InitUiControlObject((CaltanorUiControlObject*)nativeUiTextObject);
                this.m_NativeFontInfo = null;
                noException = true;
            }
            finally
            {
                if (!noException)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// This constructor allows to create a 'CaltanorUiTextObject'. It then could be added to the UI control collection. 
        /// In this way it can be outsourced onto GDF server to let it be serialized there. Note that the internal 
        /// CaltanorNew() method is automatically invoked by the .NET framework. Do not do it explicitly.
        /// To free the underlying system ressources, the object has to be disposed.
        /// </summary>
        public unsafe CaltanorUiTextObjectDotNet(CaltanorFontObjectDotNet font)
        {
            unsafe
            {
                bool noException = false;
                try
                {
                    CaltanorUiTextObject* pCaltanorUiTextObject;
                    CaltanorUiTextObject* newObject = (CaltanorUiTextObject*)NativeMethods.CaltanorNewF(0xd0);
                    bool constructed = false;
                    try
                    {
                        if (newObject != null)
                        {
                            pCaltanorUiTextObject = NativeMethods.CaltanorUiTextObjectF(newObject, font.m_NativeCaltanorFontObject);
                            constructed = true;
                        }
                        else
                        {
                            pCaltanorUiTextObject = null;
                            constructed = true;
                        }
                    }
                    finally
                    {
                        if (!constructed)
                            NativeMethods.CaltanorDeleteF(newObject);
                    }
                    this.m_NativeCaltanorUiTextObject = pCaltanorUiTextObject;
                    this.m_NativeObjectIsReferenced = false;
                    InitUiControlObject((CaltanorUiControlObject*)pCaltanorUiTextObject);
                    this.m_NativeFontInfo = null; 
                    noException = true;
                }
                finally
                {
                    if (!noException)
                        base.Dispose(true);
                }
            }
        }

        private void CaltanorUiTextObjectDestruct()
        {
            unsafe
            {
                this.CaltanorUiTextObjectDestruct2();
            }
        }

        private unsafe void CaltanorUiTextObjectDestruct2()
        {
            _GLYPHMETRICSFLOAT* fontInfo;
            if (!this.m_NativeObjectIsReferenced)
            {
                CaltanorUiTextObject* nativeObject = this.m_NativeCaltanorUiTextObject;
                if (nativeObject != null)
                {
                    NativeMethods.CaltanorUiTextObjectDestructF(nativeObject);
                    NativeMethods.CaltanorDeleteF(nativeObject);
                }
            }
            fontInfo = this.m_NativeFontInfo;
            if (fontInfo != null)
            {
                NativeMethods.free(fontInfo);
            }
            this.m_NativeCaltanorUiTextObject = null;
            base.m_NativeCaltanorUiControlObject = null;
        }

        /// <summary>
        /// This method allows to delete OpenGL resources.
        /// </summary>
        public unsafe void DeleteOpenGLRessources()
        {
            NativeMethods.CaltanorUiControlObjectDeleteOpenGLRessourcesF((CaltanorUiControlObject*)this.m_NativeCaltanorUiTextObject);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.CaltanorUiTextObjectDestruct2();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                this.CaltanorUiTextObjectDestruct2();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
