/*
 * Wraps a native column-definition object in a managed IDisposable. The object is either adopted
 * from a pointer or created and owned in a 16-byte (0x10) block from new_. Its only data member
 * here, ErrorNumber, is read and written directly in native memory rather than through a native
 * call. Disposal destroys and frees the native object only when this wrapper created it, and it
 * always leaves the pointer null.
 */
using System;
using System.Runtime.InteropServices;

//-----------------------------------------------------------------------------------------------
namespace GarraTro
{
    public class CaltanorColumnDefObjectDotNet:IDisposable
    {        
        /// <summary>
        /// Borrows a native object owned elsewhere, so disposal will null the pointer without
        /// destroying or freeing it.
        /// </summary>
        public unsafe CaltanorColumnDefObjectDotNet(CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject* nativeColumnDefObject)
        {
            m_NativeCaltanorColumnDefObject = nativeColumnDefObject;
            m_NativeObjectIsReferenced = true;
        }
                        
        /// <summary>
        /// Allocates 16 raw bytes and runs the native constructor in them. The constructor's return
        /// value becomes the owned pointer, or the pointer stays null if new_ returned null.
        /// </summary>
        public unsafe CaltanorColumnDefObjectDotNet()
        {
            CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject* newObject = (CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject*)CaltanorMathAndGeomDllWrapper.new_(0x10);
            bool constructed = false;
            CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject* constructedObject;
            try
            {
                if (newObject != null)
                {
                    constructedObject = CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject_CaltanorColumnDefObject(newObject);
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
                // Only a throwing native constructor leaves constructed false; delete then returns
                // the raw block so it is not lost when the exception propagates.
                if (!constructed)
                {
                    CaltanorMathAndGeomDllWrapper.delete(newObject);
                }
            }
            m_NativeCaltanorColumnDefObject = constructedObject;
            m_NativeObjectIsReferenced = false;
        }
        
        /// <summary>
        /// Identical teardown to Dispose_Impl: destructor, then delete, for owned objects only,
        /// followed by nulling the pointer.
        /// </summary>
        private unsafe void Destruct()
        {
            if (!m_NativeObjectIsReferenced)
            {
                CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject* nativeCaltanorColumnDefObject = m_NativeCaltanorColumnDefObject;
                if (nativeCaltanorColumnDefObject != null)
                {
                    CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject_destructor(nativeCaltanorColumnDefObject);
                    CaltanorMathAndGeomDllWrapper.delete(nativeCaltanorColumnDefObject);
                }
            }
            m_NativeCaltanorColumnDefObject = null;
        }

        /// <summary>
        /// The destructor must run before delete, matching the new_-then-constructor order used at
        /// creation. Nulling the pointer makes a second call a no-op.
        /// </summary>
        private unsafe void Dispose_Impl()
        {
            if (!m_NativeObjectIsReferenced)
            {
                CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject* nativeCaltanorColumnDefObject = m_NativeCaltanorColumnDefObject;
                if (nativeCaltanorColumnDefObject != null)
                {
                    CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject_destructor(nativeCaltanorColumnDefObject);
                    CaltanorMathAndGeomDllWrapper.delete(nativeCaltanorColumnDefObject);
                }
            }
            m_NativeCaltanorColumnDefObject = null;
        }
        
        /// <summary>
        /// The 4-byte int at offset 0xc of the native object, accessed in place. This requires a
        /// live pointer, which is null after disposal or after a failed allocation.
        /// </summary>
        public unsafe int ErrorNumber
        {
            get
            {
                return *((int*)(((byte*)m_NativeCaltanorColumnDefObject) + 0xcL));
            }
            set
            {
                *((int*)(((byte*)m_NativeCaltanorColumnDefObject) + 0xcL)) = value;
            }
        }                                                

        /// <summary>
        /// Both branches end in the same state. The disposing branch inlines the owned-object
        /// teardown, and the other branch delegates to Dispose_Impl.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!m_NativeObjectIsReferenced)
                {
                    CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject* nativeCaltanorColumnDefObject = m_NativeCaltanorColumnDefObject;
                    if (nativeCaltanorColumnDefObject != null)
                    {
                        CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject_destructor(nativeCaltanorColumnDefObject);
                        CaltanorMathAndGeomDllWrapper.delete(nativeCaltanorColumnDefObject);
                    }
                }
                m_NativeCaltanorColumnDefObject = null;
            }
            else
            {
                Dispose_Impl();
            }
        }
                
        #region IDisposable Members

        /// <summary>
        /// Runs the disposing path and then calls GC.SuppressFinalize for this instance.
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
        internal unsafe CaltanorColumnDefObjectDllWrapper.CaltanorColumnDefObject* m_NativeCaltanorColumnDefObject;
        /// <summary>
        /// Ownership flag: true for an adopted pointer, false for one this wrapper must destroy.
        /// </summary>
        private bool m_NativeObjectIsReferenced;
    }
}
