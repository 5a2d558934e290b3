/*
 * Wraps a native dimension object for managed callers, exposing its stored fields and computed
 * queries as properties and forwarding boundary, text-height, update and transform calls to it.
 * The first constructor wraps a native object it does not own. The second allocates and constructs
 * a new native object from a font and takes ownership of it. Both hand the same pointer to
 * InitGeoObject, so the base class and this class refer to one native object. Dispose, with either
 * flag, runs ReleaseNativeObject, which destroys the native object only when it is owned, frees
 * the glyph metrics buffer if it is set, and nulls both pointers before base disposal.
 */
namespace GarraTro
{
    using System.Runtime.InteropServices;

    public class CaltanorDimensionObjectDotNet : CaltanorGeoObjectDotNet
    {
        /// <summary>
        /// True when the native object came from outside and must not be destroyed here. False when
        /// this wrapper allocated it and must Destruct and delete it on release.
        /// </summary>
        private bool m_NativeObjectIsReferenced;
        internal unsafe CaltanorDimensionObject* m_NativeCaltanorDimensionObject;
        /// <summary>
        /// Both constructors leave this null. ReleaseNativeObject frees it with Module1.free
        /// whenever it is non-null.
        /// </summary>
        private unsafe _GLYPHMETRICSFLOAT* m_NativeFontInfo;

        /// <summary>
        /// Wraps an existing native dimension without taking ownership, so the caller stays
        /// responsible for the native object's lifetime.
        /// </summary>
        public unsafe CaltanorDimensionObjectDotNet(CaltanorDimensionObject* nativeDimensionObject)
        {
            // If any step throws before noException is set, the finally block runs
            // base.Dispose(true), so the partly built base state is torn down before the exception
            // leaves the constructor.
            bool noException = false;
            try
            {
                this.m_NativeCaltanorDimensionObject = nativeDimensionObject;
                this.m_NativeObjectIsReferenced = true;
                // The same pointer, cast to the geo base type, goes to the base class.
                // ReleaseNativeObject later clears m_NativeCaltanorGeoObject together with this
                // class's pointer.
                this.InitGeoObject((CaltanorGeoObject*) nativeDimensionObject);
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
        /// Builds a new native dimension from the font's native font object, and this wrapper owns
        /// it. If font is null, reading its field throws inside the inner try: constructed stays
        /// false, the raw storage is deleted, and then the outer finally disposes the base.
        /// </summary>
        public unsafe CaltanorDimensionObjectDotNet(CaltanorFontObjectDotNet font)
        {
            bool noException = false;
            try
            {
                CaltanorDimensionObject* nativeCaltanorDimensionObject;
                bool constructed = false;
                // Storage is allocated first and Construct runs on it in place. If Construct
                // throws, the inner finally deletes the storage so it is not leaked.
                CaltanorDimensionObject* target = (CaltanorDimensionObject*) Module1.@new(960);
                try
                {
                    if (target != null)
                    {
                        nativeCaltanorDimensionObject = target->Construct(font.m_NativeCaltanorFontObject);
                    }
                    else
                    {
                        // When allocation yields null, the wrapper ends up holding a null native
                        // pointer, and Transform returns 0 for it.
                        nativeCaltanorDimensionObject = null;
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
                this.m_NativeCaltanorDimensionObject = nativeCaltanorDimensionObject;
                // Marks the object as owned, so ReleaseNativeObject will Destruct and delete it.
                this.m_NativeObjectIsReferenced = false;
                this.InitGeoObject((CaltanorGeoObject*) nativeCaltanorDimensionObject);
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
        /// Runs the same release path as Dispose but does not call the base Dispose.
        /// </summary>
        private void Destroy()
        {
            this.ReleaseNativeObject();
        }

        /// <summary>
        /// The native object is destroyed only when owned, the glyph buffer is freed next, and then
        /// both pointers are cleared. A second call therefore finds a null object pointer and skips
        /// Destruct and delete.
        /// </summary>
        private unsafe void ReleaseNativeObject()
        {
            if (!this.m_NativeObjectIsReferenced)
            {
                CaltanorDimensionObject* pTarget = this.m_NativeCaltanorDimensionObject;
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
            this.m_NativeCaltanorDimensionObject = null;
            this.m_NativeCaltanorGeoObject = null;
        }

        /// <summary>
        /// Like the other stored-field properties below, this reads and writes the native field
        /// directly with no null check. It is usable only while the wrapper holds a live native
        /// object, that is, before Dispose.
        /// </summary>
        public unsafe double Height
        {
            get
            {
                return this.m_NativeCaltanorDimensionObject->Height;
            }
            set
            {
                this.m_NativeCaltanorDimensionObject->Height = value;
            }
        }

        public unsafe short DimPrecision
        {
            get
            {
                return this.m_NativeCaltanorDimensionObject->DimPrecision;
            }
            set
            {
                this.m_NativeCaltanorDimensionObject->DimPrecision = value;
            }
        }

        /// <summary>
        /// The enum properties cast between the managed enum and the native int without a range
        /// check. An int that the managed enum does not name passes through unchanged in either
        /// direction.
        /// </summary>
        public unsafe EnumDimVerPositionTypeDotNet VerPosition
        {
            get
            {
                return (EnumDimVerPositionTypeDotNet) this.m_NativeCaltanorDimensionObject->VerPosition;
            }
            set
            {
                this.m_NativeCaltanorDimensionObject->VerPosition = (int) value;
            }
        }

        public unsafe EnumDimHorPositionTypeDotNet HorPosition
        {
            get
            {
                return (EnumDimHorPositionTypeDotNet) this.m_NativeCaltanorDimensionObject->HorPosition;
            }
            set
            {
                this.m_NativeCaltanorDimensionObject->HorPosition = (int) value;
            }
        }

        public unsafe EnumDimLeaderTypeDotNet Leaders
        {
            get
            {
                return (EnumDimLeaderTypeDotNet) this.m_NativeCaltanorDimensionObject->Leaders;
            }
            set
            {
                this.m_NativeCaltanorDimensionObject->Leaders = (int) value;
            }
        }

        public unsafe EnumDimTolTypeDotNet ToleranceType
        {
            get
            {
                return (EnumDimTolTypeDotNet) this.m_NativeCaltanorDimensionObject->ToleranceType;
            }
            set
            {
                this.m_NativeCaltanorDimensionObject->ToleranceType = (int) value;
            }
        }

        /// <summary>
        /// MarshalAs U1 marshals the bool as a single byte at the native boundary.
        /// </summary>
        public unsafe bool DrawCenterLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_NativeCaltanorDimensionObject->DrawCenterLine;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_NativeCaltanorDimensionObject->DrawCenterLine = value;
            }
        }

        public unsafe bool ArcInside
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_NativeCaltanorDimensionObject->ArcInside;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_NativeCaltanorDimensionObject->ArcInside = value;
            }
        }

        public unsafe float ArcPrecision
        {
            get
            {
                return this.m_NativeCaltanorDimensionObject->ArcPrecision;
            }
            set
            {
                this.m_NativeCaltanorDimensionObject->ArcPrecision = value;
            }
        }

        /// <summary>
        /// The getter narrows the native value to ushort with an explicit cast.
        /// </summary>
        public unsafe ushort ArcPrecisionMin
        {
            get
            {
                return (ushort) this.m_NativeCaltanorDimensionObject->ArcPrecisionMin;
            }
            set
            {
                this.m_NativeCaltanorDimensionObject->ArcPrecisionMin = value;
            }
        }

        /// <summary>
        /// This and the next three properties are read-only and call a native method on every read
        /// instead of reading a stored field.
        /// </summary>
        public unsafe double DimValue
        {
            get
            {
                return this.m_NativeCaltanorDimensionObject->DimValue();
            }
        }

        public unsafe double DimAngle
        {
            get
            {
                return this.m_NativeCaltanorDimensionObject->DimAngle();
            }
        }

        public unsafe bool IsInside
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_NativeCaltanorDimensionObject->IsInside();
            }
        }

        public unsafe EnumDimAttributeTypeDotNet DimType
        {
            get
            {
                return (EnumDimAttributeTypeDotNet) this.m_NativeCaltanorDimensionObject->DimAttributeType();
            }
        }

        /// <summary>
        /// SetBoundary, EditTextHeight and Update return the native int status unchanged.
        /// </summary>
        public unsafe int SetBoundary()
        {
            return this.m_NativeCaltanorDimensionObject->SetBoundary();
        }

        public unsafe int EditTextHeight(double textHeight)
        {
            return this.m_NativeCaltanorDimensionObject->EditTextHeight(textHeight);
        }

        public unsafe int Update()
        {
            return this.m_NativeCaltanorDimensionObject->Update();
        }

        /// <summary>
        /// Returns 0 without calling native code when cs is null or when this wrapper holds no
        /// native object. Otherwise it passes cs's native UCS pointer and dir, cast to the native
        /// enum, and returns the native result.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir)
        {
            int num;
            if (cs == null)
            {
                return 0;
            }
            CaltanorDimensionObject* nativeCaltanorDimensionObject = this.m_NativeCaltanorDimensionObject;
            if (nativeCaltanorDimensionObject != null)
            {
                num = nativeCaltanorDimensionObject->Transform(cs.m_NativeCaltanorUcsObject, (EnumTransformDirection) dir);
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Both branches call ReleaseNativeObject and differ only in the flag passed to the base.
        /// The try/finally makes the base Dispose run even if the release throws.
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
