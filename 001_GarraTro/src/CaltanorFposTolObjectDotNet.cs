/*
 * Wraps a native FposTol object, exposing height, angle and tolerance type and forwarding boundary
 * and transform calls to it. The only constructor wraps an existing native object and passes it to
 * InitGeoObject, so the base class shares that pointer. Because the ownership flag is always set
 * to true there, ReleaseNativeObject never destroys the native object; it only frees the two glyph
 * buffers if set and nulls both pointers. Dispose runs that release and then the base Dispose with
 * the same flag.
 */
namespace GarraTro
{
    using System.Runtime.InteropServices;

    public class CaltanorFposTolObjectDotNet : CaltanorGeoObjectDotNet
    {
        /// <summary>
        /// Set only by the constructor, always to true, so the Destruct and delete branch in
        /// ReleaseNativeObject is not taken for instances built here.
        /// </summary>
        private bool m_NativeObjectIsReferenced;
        internal unsafe CaltanorFposTolObject* m_NativeCaltanorFposTolObject;
        /// <summary>
        /// This buffer and the symbol buffer below both start null. Each is freed separately with
        /// Module1.free on release when it is non-null.
        /// </summary>
        private unsafe _GLYPHMETRICSFLOAT* m_NativeFontInfo;
        private unsafe _GLYPHMETRICSFLOAT* m_NativeSymbolInfo;

        /// <summary>
        /// Wraps without taking ownership. If any step throws, the finally block disposes the base
        /// before the exception leaves.
        /// </summary>
        public unsafe CaltanorFposTolObjectDotNet(CaltanorFposTolObject* nativeFposTolObject)
        {
            bool noException = false;
            try
            {
                this.m_NativeCaltanorFposTolObject = nativeFposTolObject;
                this.m_NativeObjectIsReferenced = true;
                // InitGeoObject gets the same pointer cast to the base type. Release clears the
                // base's copy too.
                this.InitGeoObject((CaltanorGeoObject*) nativeFposTolObject);
                this.m_NativeFontInfo = null;
                this.m_NativeSymbolInfo = null;
                noException = true;
            }
            finally
            {
                if (!noException)
                {
                    base.Dispose(true);
                }
            }
        }

        private void Destroy()
        {
            this.ReleaseNativeObject();
        }

        /// <summary>
        /// Destroys the native object only when it is not referenced, frees each glyph buffer that
        /// is non-null, and clears both object pointers.
        /// </summary>
        private unsafe void ReleaseNativeObject()
        {
            if (!this.m_NativeObjectIsReferenced)
            {
                CaltanorFposTolObject* pTarget = this.m_NativeCaltanorFposTolObject;
                if (pTarget != null)
                {
                    pTarget->Destruct();
                    Module1.delete(pTarget);
                }
            }
            _GLYPHMETRICSFLOAT* fontInfo = this.m_NativeFontInfo;
            if (fontInfo != null)
            {
                Module1.free(fontInfo);
            }
            _GLYPHMETRICSFLOAT* symbolInfo = this.m_NativeSymbolInfo;
            if (symbolInfo != null)
            {
                Module1.free(symbolInfo);
            }
            this.m_NativeCaltanorFposTolObject = null;
            this.m_NativeCaltanorGeoObject = null;
        }

        /// <summary>
        /// Direct field access with no null check, so use it only while the native object is alive.
        /// </summary>
        public unsafe double Height
        {
            get
            {
                return this.m_NativeCaltanorFposTolObject->Height;
            }
            set
            {
                this.m_NativeCaltanorFposTolObject->Height = value;
            }
        }

        public unsafe double Angle
        {
            get
            {
                return this.m_NativeCaltanorFposTolObject->Angle;
            }
            set
            {
                this.m_NativeCaltanorFposTolObject->Angle = value;
            }
        }

        /// <summary>
        /// Converted to and from the native int with a plain cast and no range check.
        /// </summary>
        public unsafe EnumFposTolAttributeTypeDotNet TolType
        {
            get
            {
                return (EnumFposTolAttributeTypeDotNet) this.m_NativeCaltanorFposTolObject->TolType;
            }
            set
            {
                this.m_NativeCaltanorFposTolObject->TolType = (int) value;
            }
        }

        /// <summary>
        /// Returns the native status code unchanged.
        /// </summary>
        public unsafe int SetBoundary()
        {
            return this.m_NativeCaltanorFposTolObject->SetBoundary();
        }

        /// <summary>
        /// Returns 0 at once for a null result. A null cs is forwarded as a null UCS pointer
        /// instead of being rejected, and a missing native object yields 0.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, CaltanorFposTolObjectDotNet result, EnumTransformDirectionDotNet dir)
        {
            int num;
            if (result == null)
            {
                return 0;
            }
            if (cs == null)
            {
                CaltanorFposTolObject* nativeCaltanorFposTolObject = this.m_NativeCaltanorFposTolObject;
                if (nativeCaltanorFposTolObject != null)
                {
                    num = nativeCaltanorFposTolObject->Transform(null, result.m_NativeCaltanorFposTolObject, (EnumTransformDirection) dir);
                }
                else
                {
                    num = 0;
                }
                return num;
            }
            CaltanorFposTolObject* objPtr2 = this.m_NativeCaltanorFposTolObject;
            if (objPtr2 != null)
            {
                num = objPtr2->Transform(cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorFposTolObject, (EnumTransformDirection) dir);
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// In-place overload: cs is required here, and a null cs or null native object returns 0
        /// without a native call.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir)
        {
            int num;
            if (cs == null)
            {
                return 0;
            }
            CaltanorFposTolObject* nativeCaltanorFposTolObject = this.m_NativeCaltanorFposTolObject;
            if (nativeCaltanorFposTolObject != null)
            {
                num = nativeCaltanorFposTolObject->Transform(cs.m_NativeCaltanorUcsObject, (EnumTransformDirection) dir);
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// The release runs for both flags, and the try/finally guarantees the base Dispose is
        /// reached.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                try
                {
                    this.ReleaseNativeObject();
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
                    this.ReleaseNativeObject();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
