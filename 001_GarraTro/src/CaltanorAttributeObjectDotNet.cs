/*
 * Wraps a native attribute object in a managed IDisposable. The pointer constructor borrows an
 * existing native object. The parameterless constructor allocates 40 bytes with new_, constructs
 * the native object in place and owns it. CreateCopy forwards to the native copy function, with
 * another wrapper as the second argument. Destruct, Dispose_Impl and both branches of
 * Dispose(bool) perform the same step: they destroy and delete the native object only when it is
 * owned, then null the pointer.
 */
using System;
using System.Runtime.InteropServices;

//-----------------------------------------------------------------------------------------------
namespace GarraTro
{
    public class CaltanorAttributeObjectDotNet : IDisposable
    {        
        
        /// <summary>
        /// Adopts an existing native attribute object. Because m_NativeObjectIsReferenced is true,
        /// disposal only nulls the pointer and never frees the object.
        /// </summary>
        public unsafe CaltanorAttributeObjectDotNet(CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject* nativeAttributeObject)
        {
            m_NativeCaltanorAttributeObject = nativeAttributeObject;
            m_NativeObjectIsReferenced = true;
        }

        /// <summary>
        /// Builds the native object in 40 raw bytes from new_ and owns the result.
        /// </summary>
        public unsafe CaltanorAttributeObjectDotNet()
        {
            CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject* newObject = (CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject*)CaltanorMathAndGeomDllWrapper.new_(40);
            bool constructed = false;
            CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject* constructedObject;
            try
            {
                if (newObject != null)
                {
                    constructedObject = CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject_CaltanorAttributeObject(newObject);
                    constructed = true;
                }
                else
                {
                    constructedObject = null;
                    constructed = true;
                }
            }
            finally
            {
                // Reached with constructed still false only when the native constructor threw; the
                // raw block is freed before the exception leaves. If new_ returned null, the
                // wrapper simply keeps a null pointer.
                if (!constructed)
                {
                    CaltanorMathAndGeomDllWrapper.delete(newObject);
                }
            }
            m_NativeCaltanorAttributeObject = constructedObject;
            m_NativeObjectIsReferenced = false;
        }       
        
        /// <summary>
        /// Same teardown as Dispose_Impl: destroy, then delete, only for an owned object, and then
        /// null the pointer.
        /// </summary>
        private unsafe void Destruct()
        {
            if (!m_NativeObjectIsReferenced)
            {
                CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject* nativeCaltanorAttributeObject = m_NativeCaltanorAttributeObject;
                if (nativeCaltanorAttributeObject != null)
                {
                    CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject_destructor(nativeCaltanorAttributeObject);
                    CaltanorMathAndGeomDllWrapper.delete(nativeCaltanorAttributeObject);
                }
            }
            m_NativeCaltanorAttributeObject = null;
        }

        private unsafe void Dispose_Impl()
        {
            if (!m_NativeObjectIsReferenced)
            {
                CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject* nativeCaltanorAttributeObject = m_NativeCaltanorAttributeObject;
                if (nativeCaltanorAttributeObject != null)
                {
                    CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject_destructor(nativeCaltanorAttributeObject);
                    CaltanorMathAndGeomDllWrapper.delete(nativeCaltanorAttributeObject);
                }
            }
            m_NativeCaltanorAttributeObject = null;
        }
        
        /// <summary>
        /// A null copy returns 0x0e3c with no native call. Otherwise this object's pointer goes
        /// first and copy's pointer second, and the native status is returned unchanged. copy must
        /// already wrap a native object, because only its existing pointer is passed.
        /// </summary>
        public unsafe int CreateCopy(CaltanorAttributeObjectDotNet copy)
        {
            if (copy == null)
            {
                return 0x0e3c;
            }

            return CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject_CreateCopy(m_NativeCaltanorAttributeObject, copy.m_NativeCaltanorAttributeObject);
        }
                
        /// <summary>
        /// Both branches reach the same state: the disposing path inlines the teardown and the
        /// other path calls Dispose_Impl. Since the pointer ends up null, a repeated call skips all
        /// native work.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!m_NativeObjectIsReferenced)
                {
                    CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject* nativeCaltanorAttributeObject = m_NativeCaltanorAttributeObject;
                    if (nativeCaltanorAttributeObject != null)
                    {
                        CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject_destructor(nativeCaltanorAttributeObject);
                        CaltanorMathAndGeomDllWrapper.delete(nativeCaltanorAttributeObject);
                    }
                }
                m_NativeCaltanorAttributeObject = null;
            }
            else
            {
                Dispose_Impl();
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Public entry point: it runs the disposing path and then calls GC.SuppressFinalize for
        /// this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Internal so that other wrappers can pass it to native calls; it is null after disposal.
        /// </summary>
        internal unsafe CaltanorAttributeObjectDllWrapper.CaltanorAttributeObject* m_NativeCaltanorAttributeObject;
        /// <summary>
        /// True when the pointer was adopted and must not be freed here; false when this wrapper
        /// created the object.
        /// </summary>
        private bool m_NativeObjectIsReferenced;
    }
}
