/*
 * Wraps a native label object, exposing height, text frame and a computed length, and forwarding
 * boundary and transform calls to it. One constructor wraps an existing native label it does not
 * own. The other allocates and constructs a new one from a font's native object and owns it. Both
 * give the pointer to InitGeoObject so the base class shares it. Dispose runs ReleaseNativeObject,
 * which deletes the native label only when owned, frees the glyph buffer when set and nulls both
 * pointers, and then runs the base Dispose.
 */
namespace GarraTro
{
    using System.Runtime.InteropServices;

    public class CaltanorLabelObjectDotNet : CaltanorGeoObjectDotNet
    {
        /// <summary>
        /// False only for labels this wrapper allocated. Those are the only ones
        /// ReleaseNativeObject will Destruct and delete.
        /// </summary>
        private bool m_NativeObjectIsReferenced;
        internal unsafe CaltanorLabelObject* m_NativeCaltanorLabelObject;
        /// <summary>
        /// Both constructors set this to null. Release frees it with Module1.free whenever it is
        /// non-null.
        /// </summary>
        private unsafe _GLYPHMETRICSFLOAT* m_NativeFontInfo;

        /// <summary>
        /// Takes no ownership: disposing this wrapper leaves the native label to its creator.
        /// </summary>
        public unsafe CaltanorLabelObjectDotNet(CaltanorLabelObject* nativeLabelObject)
        {
            // Any exception before noException is set leads the finally block to dispose the base.
            bool noException = false;
            try
            {
                this.m_NativeCaltanorLabelObject = nativeLabelObject;
                this.m_NativeObjectIsReferenced = true;
                this.InitGeoObject((CaltanorGeoObject*) nativeLabelObject);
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
        /// Creates an owned native label from the font's native object. A null font throws inside
        /// the inner try, which deletes the allocated storage, and the outer finally then disposes
        /// the base.
        /// </summary>
        public unsafe CaltanorLabelObjectDotNet(CaltanorFontObjectDotNet font)
        {
            bool noException = false;
            try
            {
                CaltanorLabelObject* nativeCaltanorLabelObject;
                bool constructed = false;
                // Storage comes first, then Construct runs in place. If Construct throws,
                // constructed stays false and the storage is deleted.
                CaltanorLabelObject* target = (CaltanorLabelObject*) Module1.@new(0x240);
                try
                {
                    if (target != null)
                    {
                        nativeCaltanorLabelObject = target->Construct(font.m_NativeCaltanorFontObject);
                    }
                    else
                    {
                        nativeCaltanorLabelObject = null;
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
                this.m_NativeCaltanorLabelObject = nativeCaltanorLabelObject;
                // Owned, so ReleaseNativeObject will Destruct and delete it.
                this.m_NativeObjectIsReferenced = false;
                this.InitGeoObject((CaltanorGeoObject*) nativeCaltanorLabelObject);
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
        /// The native label is destroyed only when owned, the glyph buffer is freed if set, and
        /// then both pointers are nulled so a repeated call skips the delete.
        /// </summary>
        private unsafe void ReleaseNativeObject()
        {
            if (!this.m_NativeObjectIsReferenced)
            {
                CaltanorLabelObject* pTarget = this.m_NativeCaltanorLabelObject;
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
            this.m_NativeCaltanorLabelObject = null;
            this.m_NativeCaltanorGeoObject = null;
        }

        /// <summary>
        /// Reads and writes the native field directly with no null check, so it is valid only
        /// before Dispose.
        /// </summary>
        public unsafe double Height
        {
            get
            {
                return this.m_NativeCaltanorLabelObject->Height;
            }
            set
            {
                this.m_NativeCaltanorLabelObject->Height = value;
            }
        }

        /// <summary>
        /// Cast between the managed enum and the native int with no range check.
        /// </summary>
        public unsafe EnumTextFrameAttributeTypeDotNet TextFrame
        {
            get
            {
                return (EnumTextFrameAttributeTypeDotNet) this.m_NativeCaltanorLabelObject->TextFrame;
            }
            set
            {
                this.m_NativeCaltanorLabelObject->TextFrame = (int) value;
            }
        }

        /// <summary>
        /// Read-only. Each read calls the native Lenght method rather than reading a stored field.
        /// </summary>
        public unsafe double Lenght
        {
            get
            {
                return this.m_NativeCaltanorLabelObject->Lenght();
            }
        }

        /// <summary>
        /// Returns the native status unchanged.
        /// </summary>
        public unsafe int SetBoundary()
        {
            return this.m_NativeCaltanorLabelObject->SetBoundary();
        }

        /// <summary>
        /// Returns 0 for a null result or a missing native label. A null cs is allowed and
        /// forwarded as a null UCS pointer, so Transform(null, r, dir) still reaches native code.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, CaltanorLabelObjectDotNet result, EnumTransformDirectionDotNet dir)
        {
            int num;
            if (result == null)
            {
                return 0;
            }
            if (cs == null)
            {
                CaltanorLabelObject* nativeCaltanorLabelObject = this.m_NativeCaltanorLabelObject;
                if (nativeCaltanorLabelObject != null)
                {
                    num = nativeCaltanorLabelObject->Transform(null, result.m_NativeCaltanorLabelObject, (EnumTransformDirection) dir);
                }
                else
                {
                    num = 0;
                }
                return num;
            }
            CaltanorLabelObject* objPtr2 = this.m_NativeCaltanorLabelObject;
            if (objPtr2 != null)
            {
                num = objPtr2->Transform(cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorLabelObject, (EnumTransformDirection) dir);
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// In-place form, where cs is required. A null cs or a null native label returns 0 without
        /// a native call.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir)
        {
            int num;
            if (cs == null)
            {
                return 0;
            }
            CaltanorLabelObject* nativeCaltanorLabelObject = this.m_NativeCaltanorLabelObject;
            if (nativeCaltanorLabelObject != null)
            {
                num = nativeCaltanorLabelObject->Transform(cs.m_NativeCaltanorUcsObject, (EnumTransformDirection) dir);
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Releases native resources for both flags, then always runs the base Dispose through the
        /// finally block.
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
