/*
 * Wraps a native FposBase object, exposing its height, text frame and angle as properties and
 * forwarding boundary and transform calls to it. One constructor wraps an existing native object
 * without owning it. The other allocates and constructs one from a font's native object and takes
 * ownership. Both pass the pointer to InitGeoObject, so the base shares the same native object.
 * Dispose runs ReleaseNativeObject, which deletes the native object only when owned, frees the
 * glyph buffer when set, and nulls the derived and base pointers.
 */
namespace GarraTro
{
    using System.Runtime.InteropServices;

    public class CaltanorFposBaseObjectDotNet : CaltanorGeoObjectDotNet
    {
        /// <summary>
        /// Set to true by the wrapping constructor and false by the font constructor. Only when it
        /// is false does ReleaseNativeObject Destruct and delete the native object.
        /// </summary>
        private bool m_NativeObjectIsReferenced;
        internal unsafe CaltanorFposBaseObject* m_NativeCaltanorFposBaseObject;
        /// <summary>
        /// Starts null in both constructors. It is freed on release only if non-null.
        /// </summary>
        private unsafe _GLYPHMETRICSFLOAT* m_NativeFontInfo;

        /// <summary>
        /// Does not take ownership, so disposing this wrapper leaves the native object alive.
        /// </summary>
        public unsafe CaltanorFposBaseObjectDotNet(CaltanorFposBaseObject* nativeFposBaseObject)
        {
            // A failure before noException is set makes the finally block dispose the base before
            // the exception propagates.
            bool noException = false;
            try
            {
                this.m_NativeCaltanorFposBaseObject = nativeFposBaseObject;
                this.m_NativeObjectIsReferenced = true;
                this.InitGeoObject((CaltanorGeoObject*) nativeFposBaseObject);
                this.m_NativeFontInfo = null;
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

        /// <summary>
        /// Creates an owned native object from font.m_NativeCaltanorFontObject. A null font throws
        /// inside the inner try, which deletes the allocated storage before the outer finally
        /// disposes the base.
        /// </summary>
        public unsafe CaltanorFposBaseObjectDotNet(CaltanorFontObjectDotNet font)
        {
            bool noException = false;
            try
            {
                CaltanorFposBaseObject* nativeCaltanorFposBaseObject;
                bool constructed = false;
                // Construct runs on freshly allocated storage. The constructed flag makes sure
                // that storage is deleted if Construct throws, and kept otherwise.
                CaltanorFposBaseObject* target = (CaltanorFposBaseObject*) Module1.@new(560);
                try
                {
                    if (target != null)
                    {
                        nativeCaltanorFposBaseObject = target->Construct(font.m_NativeCaltanorFontObject);
                    }
                    else
                    {
                        nativeCaltanorFposBaseObject = null;
                    }
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(target);
                    }
                }
                this.m_NativeCaltanorFposBaseObject = nativeCaltanorFposBaseObject;
                // Ownership flag: release will Destruct and delete this object.
                this.m_NativeObjectIsReferenced = false;
                this.InitGeoObject((CaltanorGeoObject*) nativeCaltanorFposBaseObject);
                this.m_NativeFontInfo = null;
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
        /// Order is destroy the owned native object, then free the glyph buffer, then null both
        /// pointers. Nulling the object pointer makes a repeated call skip Destruct and delete.
        /// </summary>
        private unsafe void ReleaseNativeObject()
        {
            if (!this.m_NativeObjectIsReferenced)
            {
                CaltanorFposBaseObject* pTarget = this.m_NativeCaltanorFposBaseObject;
                if (pTarget != null)
                {
                    pTarget->Destruct();
                    Module1.delete(pTarget);
                }
            }
            _GLYPHMETRICSFLOAT* pointer2 = this.m_NativeFontInfo;
            if (pointer2 != null)
            {
                Module1.free(pointer2);
            }
            this.m_NativeCaltanorFposBaseObject = null;
            this.m_NativeCaltanorGeoObject = null;
        }

        /// <summary>
        /// Height and the properties below access the native fields directly with no null check, so
        /// they must not be used after Dispose.
        /// </summary>
        public unsafe double Height
        {
            get
            {
                return this.m_NativeCaltanorFposBaseObject->Height;
            }
            set
            {
                this.m_NativeCaltanorFposBaseObject->Height = value;
            }
        }

        /// <summary>
        /// Cast between the managed enum and the native int with no range check.
        /// </summary>
        public unsafe EnumTextFrameAttributeTypeDotNet TextFrame
        {
            get
            {
                return (EnumTextFrameAttributeTypeDotNet) this.m_NativeCaltanorFposBaseObject->TextFrame;
            }
            set
            {
                this.m_NativeCaltanorFposBaseObject->TextFrame = (int) value;
            }
        }

        public unsafe double Angle
        {
            get
            {
                return this.m_NativeCaltanorFposBaseObject->Angle;
            }
            set
            {
                this.m_NativeCaltanorFposBaseObject->Angle = value;
            }
        }

        /// <summary>
        /// Returns the native status code as is.
        /// </summary>
        public unsafe int SetBoundary()
        {
            return this.m_NativeCaltanorFposBaseObject->SetBoundary();
        }

        /// <summary>
        /// Writes the transformed copy into result's native object and returns 0 without any native
        /// call when result is null. A null cs is allowed and passed to native code as a null UCS
        /// pointer. For example, Transform(null, r, dir) calls native Transform(null, r's pointer,
        /// dir) if this wrapper holds a native object, and returns 0 if it does not.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, CaltanorFposBaseObjectDotNet result, EnumTransformDirectionDotNet dir)
        {
            int num;
            if (result == null)
            {
                return 0;
            }
            if (cs == null)
            {
                CaltanorFposBaseObject* nativeCaltanorFposBaseObject = this.m_NativeCaltanorFposBaseObject;
                if (nativeCaltanorFposBaseObject != null)
                {
                    num = nativeCaltanorFposBaseObject->Transform(null, result.m_NativeCaltanorFposBaseObject, (EnumTransformDirection) dir);
                }
                else
                {
                    num = 0;
                }
                return num;
            }
            CaltanorFposBaseObject* objPtr2 = this.m_NativeCaltanorFposBaseObject;
            if (objPtr2 != null)
            {
                num = objPtr2->Transform(cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorFposBaseObject, (EnumTransformDirection) dir);
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// In-place overload, which requires cs. A null cs or a null native object gives 0 without
        /// calling native code.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir)
        {
            int num;
            if (cs == null)
            {
                return 0;
            }
            CaltanorFposBaseObject* nativeCaltanorFposBaseObject = this.m_NativeCaltanorFposBaseObject;
            if (nativeCaltanorFposBaseObject != null)
            {
                num = nativeCaltanorFposBaseObject->Transform(cs.m_NativeCaltanorUcsObject, (EnumTransformDirection) dir);
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Releases native resources in both the disposing and finalizing paths. The finally block
        /// makes the base Dispose run with the same flag even if the release throws.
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
