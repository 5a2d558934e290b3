using System.Runtime.InteropServices;

namespace GarraTro
{
    public class CaltanorUiButtonObjectDotNet : CaltanorUiControlObjectDotNet
    {
        private bool m_NativeObjectIsReferenced;


        /// <summary>
        /// This is the native pointer on the referenced 'CaltanorUiButtonObject' structure. It is only internally used 
        /// by the framework and inaccessible for the clients. 
        /// </summary>
        internal unsafe CaltanorUiButtonObject* m_NativeCaltanorUiButtonObject;

        /// <summary> 
        /// Constructor is executed internally by the method Container(CaltanorUiControlCollectionDotNet.Add()). 
        /// </summary> 
        /// <param name="nativeUiButtonObject">Pointer on native CaltanorUiButtonObject structure.</param> 
        public unsafe CaltanorUiButtonObjectDotNet(CaltanorUiButtonObject* nativeUiButtonObject)
        {
            bool noException = false;
            try
            {
                this.m_NativeCaltanorUiButtonObject = nativeUiButtonObject;
                this.m_NativeObjectIsReferenced = true;
                InitUiControlObject((CaltanorUiControlObject*)nativeUiButtonObject);
                noException = true;
            }
            finally
            {
                if (!noException)
                    base.Dispose(true);
            }
        }

        /// <summary> 
        /// This constructor allows to create a 'CaltanorUiButtonObject'. It then could be added to the UI control 
        /// collection. In this way it can be outsourced onto GDF server to let it be serialized there. Note that 
        /// the internal CaltanorNew() method is automatically invoked by the .NET framework. Do not do it 
        /// explicitly. To free the underlying system ressources, the object has to be disposed. 
        /// </summary> 
        public unsafe CaltanorUiButtonObjectDotNet()
        {
            unsafe
            {
                bool noException = false;
                try
                {
                    CaltanorUiButtonObject* pCaltanorUiButtonObject;
                    CaltanorUiButtonObject* newObject = (CaltanorUiButtonObject*)NativeMethods.CaltanorNewF(0xe8);
                    bool constructed = false;
                    try
                    {
                        if (newObject != null)
                        {
                            pCaltanorUiButtonObject = NativeMethods.CaltanorUiButtonObjectF(newObject);
                            constructed = true;
                        }
                        else
                        {
                            pCaltanorUiButtonObject = null;
                            constructed = true;
                        }
                    }
                    finally
                    {
                        if (!constructed)
                            NativeMethods.CaltanorDeleteF(newObject);
                    }
                    this.m_NativeCaltanorUiButtonObject = pCaltanorUiButtonObject;
                    this.m_NativeObjectIsReferenced = false;
                    InitUiControlObject((CaltanorUiControlObject*)pCaltanorUiButtonObject);
                    noException = true;
                }
                finally
                {
                    if (!noException)
                        base.Dispose(true);
                }
            }
        }

        private void CaltanorUiButtonObjectDestruct()
        {
            unsafe
            {
                CaltanorUiButtonObjectDestruct2();
            }
        }

        private unsafe void CaltanorUiButtonObjectDestruct2()
        {
            if (!this.m_NativeObjectIsReferenced)
            {
                CaltanorUiButtonObject* nativeObject = this.m_NativeCaltanorUiButtonObject;
                if (nativeObject != null)
                {
                    NativeMethods.CaltanorUiButtonObjectDestructF(nativeObject);
                    NativeMethods.CaltanorDeleteF(nativeObject);
                }
            }
            this.m_NativeCaltanorUiButtonObject = null;
            base.m_NativeCaltanorUiControlObject = null;
        }

        /// <summary>
        /// This method allows to delete OpenGL resources.
        /// </summary>
        public unsafe void DeleteOpenGLRessources()
        {
            NativeMethods.CaltanorUiButtonObjectDeleteOpenGLRessourcesF(this.m_NativeCaltanorUiButtonObject);
        }

        /// <summary>
        /// This method allows to retrieve UI button type: Radio button, Normal button, Check box.
        /// </summary>
        public unsafe EnumUiButtonTypeDotNet ButtonType
        {
            get
            {
                return (EnumUiButtonTypeDotNet)NativeMethods.CaltanorUiButtonObjectTypeF(this.m_NativeCaltanorUiButtonObject);
            }
        }

        /// <summary>
        /// This method allows to retrieve state of Mask ("tessellation" type of UI button: 'TriangleHex').
        /// </summary>
        public unsafe EnumMaskTypeDotNet Mask
        {
            get
            {
                return (EnumMaskTypeDotNet)NativeMethods.CaltanorUiButtonObjectMaskF(this.m_NativeCaltanorUiButtonObject);
            }
        }

        /// <summary>
        /// This method allows to retrieve activated state of 'button' and to set this property.
        /// </summary>
        public unsafe bool Activated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return NativeMethods.CaltanorUiButtonObjectActivatedF(this.m_NativeCaltanorUiButtonObject);
            }
            set
            {
                NativeMethods.CaltanorUiButtonObjectSetActivatedF(this.m_NativeCaltanorUiButtonObject, value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.CaltanorUiButtonObjectDestruct2();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                this.CaltanorUiButtonObjectDestruct2();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
