/*
 * Wraps a native arrow object in a managed class built on CaltanorGeoObjectDotNet. One constructor
 * adopts a native pointer that is owned elsewhere. The other allocates a 504-byte block with new_,
 * runs the native constructor in it and owns the result. Both constructors then pass the same
 * pointer, viewed as its geo-object base, to InitGeoObject. BothSides and Height read and write
 * native memory directly at fixed offsets, while SetBoundary, Transform and DefineAsArrowOn2Points
 * forward to exported native functions and return their int status. Disposal destroys and frees
 * the native object only when this wrapper owns it, nulls both pointers and then disposes the
 * base.
 */
using System.Runtime.InteropServices;

//-----------------------------------------------------------------------------------------------
namespace GarraTro
{
    public class CaltanorArrowObjectDotNet : CaltanorGeoObjectDotNet
    {
        /// <summary>
        /// Adopts a native arrow owned by someone else. m_NativeObjectIsReferenced is true, so
        /// disposal later nulls the pointer without destroying or freeing the object. noException
        /// becomes true only after InitGeoObject returns; if that call throws, the finally block
        /// runs base.Dispose(true) before the exception leaves the constructor.
        /// </summary>
        public unsafe CaltanorArrowObjectDotNet(CaltanorArrowObjectDllWrapper.CaltanorArrowObject* nativeArrowObject)
        {
            bool noException = false;
            try
            {
                m_NativeCaltanorArrowObject = nativeArrowObject;
                m_NativeObjectIsReferenced = true;

                // The pointer is cast first to the wrapper's own geo-object view and then to the
                // CaltanorGeoObject type that InitGeoObject takes; C# pointer casts keep the
                // address unchanged.
                InitGeoObject((CaltanorGeoObject*)(CaltanorArrowObjectDllWrapper.CaltanorGeoObject*)nativeArrowObject);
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
        /// Creates and owns a new native arrow. new_ supplies 504 raw bytes, the native constructor
        /// builds the object in them, and the constructor's return value becomes the stored
        /// pointer.
        /// </summary>
        public unsafe CaltanorArrowObjectDotNet()
        {
            bool noException = false;
            try
            {
                CaltanorArrowObjectDllWrapper.CaltanorArrowObject* constructedObject;
                CaltanorArrowObjectDllWrapper.CaltanorArrowObject* newObject = (CaltanorArrowObjectDllWrapper.CaltanorArrowObject*)CaltanorMathAndGeomDllWrapper.new_(504);

                // constructed stays false only if the native constructor throws. The inner finally
                // then returns the raw block with delete, so no memory is left without an object
                // in it, and the outer finally still disposes the base.
                bool constructed = false;
                try
                {
                    if (newObject != null)
                    {
                        constructedObject = CaltanorArrowObjectDllWrapper.CaltanorArrowObject_CaltanorArrowObject(newObject);
                        constructed = true;
                    }
                    else
                    {
                        // If new_ returns null, no constructor runs and the wrapper keeps a null
                        // pointer while still counting as owner. Dispose_Impl checks for null and
                        // skips native teardown in that case.
                        constructedObject = null;
                        constructed = true;
                    }
                }
                finally
                {
                    if (!constructed)
                    {
                        CaltanorMathAndGeomDllWrapper.delete(newObject);
                    }
                }

                m_NativeCaltanorArrowObject = constructedObject;
                m_NativeObjectIsReferenced = false;

                InitGeoObject((CaltanorGeoObject*)(CaltanorArrowObjectDllWrapper.CaltanorGeoObject*)constructedObject);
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
        /// Runs exactly the teardown of Dispose_Impl.
        /// </summary>
        private void Destruct() 
        {
            Dispose_Impl();
        }

        /// <summary>
        /// Teardown mirrors creation in reverse: the native destructor runs first, then delete
        /// returns the memory that came from new_. Borrowed objects are skipped. Both pointer
        /// fields are nulled afterwards, so a second call sees a null pointer and does no native
        /// work.
        /// </summary>
        private unsafe void Dispose_Impl()
        {
            if (!m_NativeObjectIsReferenced)
            {
                CaltanorArrowObjectDllWrapper.CaltanorArrowObject* nativeCaltanorArrowObject = m_NativeCaltanorArrowObject;
                if (nativeCaltanorArrowObject != null)
                {
                    CaltanorArrowObjectDllWrapper.CaltanorArrowObject_destructor(nativeCaltanorArrowObject);
                    CaltanorMathAndGeomDllWrapper.delete(nativeCaltanorArrowObject);
                }
            }

            m_NativeCaltanorArrowObject = null;
            m_NativeCaltanorGeoObject = null;
        }

        /// <summary>
        /// The flag is the single byte at offset 0x1e8 of the native object, and any nonzero byte
        /// reads as true. The setter stores a one-byte C# bool (1 or 0) there. No native call is
        /// involved, so the native pointer must still be live.
        /// </summary>
        public unsafe bool BothSides
        {
            get
            {
                return (*((byte*)(((byte*)m_NativeCaltanorArrowObject) + 0x1e8L)) != 0);
            }
            set
            {
                *((bool*)(((byte*)m_NativeCaltanorArrowObject) + 0x1e8L)) = value;
            }
        }

        /// <summary>
        /// An 8-byte double at offset 0x1f0, read and written in place in the same way as
        /// BothSides.
        /// </summary>
        public unsafe double Height
        {
            get
            {
                return *((double*)(((byte*)m_NativeCaltanorArrowObject) + 0x1f0L));
            }
            set
            {
                *((double*)(((byte*)m_NativeCaltanorArrowObject) + 0x1f0L)) = value;
            }
        }        
        
        public unsafe int SetBoundary()
        {
            return CaltanorArrowObjectDllWrapper.CaltanorArrowObject_SetBoundary(m_NativeCaltanorArrowObject);
        }

        /// <summary>
        /// Writes the outcome into result's native object. A null result returns 0 with no native
        /// call, while a null cs is passed on as a null coordinate-system pointer. dir is cast to
        /// the native enum by value, so the two enums must keep the same numbering.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, CaltanorArrowObjectDotNet result, EnumTransformDirectionDotNet dir)
        {
            if (result == null)
            {
                return 0;
            }

            if (cs == null)
            {
                return CaltanorArrowObjectDllWrapper.CaltanorArrowObject_Transform(m_NativeCaltanorArrowObject, null, result.m_NativeCaltanorArrowObject, (CaltanorArrowObjectDllWrapper.EnumTransformDirection)dir);
            }
            return CaltanorArrowObjectDllWrapper.CaltanorArrowObject_Transform(m_NativeCaltanorArrowObject, cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorArrowObject, (CaltanorArrowObjectDllWrapper.EnumTransformDirection)dir);
        }

        /// <summary>
        /// Only this arrow's pointer is passed, with no separate result object. Unlike the
        /// three-argument overload, a null cs makes this one return 0 instead of passing a null
        /// pointer on.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir)
        {
            if (cs == null)
            {
                return 0;
            }

            return CaltanorArrowObjectDllWrapper.CaltanorArrowObject_Transform(m_NativeCaltanorArrowObject, cs.m_NativeCaltanorUcsObject, (CaltanorArrowObjectDllWrapper.EnumTransformDirection)dir);
        }

        /// <summary>
        /// Both points are required: if either one is null, nothing is called and 0x0e3c is
        /// returned. currentCs may be null and then goes through as a null pointer, and doubleSided
        /// is sent as sbyte 1 or 0.
        /// </summary>
        public unsafe int DefineAsArrowOn2Points(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt1, CaltanorPointObjectDotNet pnt2, double ht, bool doubleSided)
        {
            if ((pnt1 != null) && (pnt2 != null))
            {
                if (currentCs == null)
                {
                    return CaltanorArrowObjectDllWrapper.CaltanorArrowObject_DefineAsArrowOn2Points(m_NativeCaltanorArrowObject, null, pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject, ht, doubleSided ? ((sbyte)1) : ((sbyte)0));
                }
                return CaltanorArrowObjectDllWrapper.CaltanorArrowObject_DefineAsArrowOn2Points(m_NativeCaltanorArrowObject, currentCs.m_NativeCaltanorUcsObject, pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject, ht, doubleSided ? ((sbyte)1) : ((sbyte)0));
            }

            return 0x0e3c;
        }
                        
        /// <summary>
        /// Both branches run Dispose_Impl first. The base class then receives the same disposing
        /// value inside a finally, so base disposal still happens if the native teardown throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Dispose_Impl();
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
                    Dispose_Impl();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        
                        
        /// <summary>
        /// Internal so that other wrappers can hand it to native calls; it is null after disposal.
        /// </summary>
        internal unsafe CaltanorArrowObjectDllWrapper.CaltanorArrowObject* m_NativeCaltanorArrowObject;
        /// <summary>
        /// True for an adopted pointer that is owned elsewhere; false when this wrapper created the
        /// native object and must destroy it.
        /// </summary>
        private bool m_NativeObjectIsReferenced;
    }
}
