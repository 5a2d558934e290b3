/*
 * Wraps a native font object pointer for managed callers and forwards the depth query,
 * per-character display list and size queries, text preparation and OpenGL resource deletion to
 * it. The native object is destroyed and freed only when the referenced flag is false. The one
 * constructor here sets that flag to true, so disposing or finalizing such a wrapper only clears
 * its pointer. Dispose() and the finalizer both go through Dispose(bool). After either one the
 * pointer is null, and the null-guarded methods then return 0 or do nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace GarraTro
{
    public class CaltanorFontObjectDotNet: IDisposable
    {
        /// <summary>
        /// When true, the native object belongs elsewhere and is left alive. When false, releasing
        /// calls Destroy and then frees the raw memory, in that order, so the object's teardown
        /// runs before its memory is returned.
        /// </summary>
        private bool m_NativeObjectIsReferenced;
        internal unsafe CaltanorFontObject* m_NativeCaltanorFontObject;
        
        /// <summary>
        /// Stores the given pointer as is and marks it referenced, so this wrapper never frees it.
        /// </summary>
        public unsafe  CaltanorFontObjectDotNet(CaltanorFontObject* nativeFontObject)
        {
m_NativeCaltanorFontObject = nativeFontObject;            
m_NativeObjectIsReferenced = true;            
        }
        
        private unsafe void NativeDispose()
        {
 
        if( m_NativeObjectIsReferenced == false) {
            if( (CaltanorFontObject*)m_NativeCaltanorFontObject != null ) {
                
                m_NativeCaltanorFontObject->Destroy();
                OperatorDelete.operatordelete(((void*)m_NativeCaltanorFontObject ));

            }
        }

       m_NativeCaltanorFontObject = null;            
            
        }
        
     ~CaltanorFontObjectDotNet()
        {
            Dispose(false);
        }
        
   

        /// <summary>
        /// Reached from the finalizer through Dispose(false). It applies the same rule as the
        /// disposing branch: destroy and free only an owned, non-null object, then null the pointer
        /// either way.
        /// </summary>
        private unsafe void NativeFinalize()
        {
 
        if( m_NativeObjectIsReferenced == false) {
            if( (CaltanorFontObject*)m_NativeCaltanorFontObject != null ) {
                
                m_NativeCaltanorFontObject->Destroy();
                OperatorDelete.operatordelete(((void*)m_NativeCaltanorFontObject ));

            }
        }

       m_NativeCaltanorFontObject = null;            
            
        }
        
       

#region CaltanorFontObject - definition

   

public unsafe Double Depth
{
    get
    {   
        Double retval;
        retval = (m_NativeCaltanorFontObject)->GetDepth();
        return retval;
    }    
}


public unsafe Int32 PrepareRendering(string text)
{
    Int32 retval;
    // A null string is refused before any unmanaged memory is allocated.
    if(text  == null) {        return (int)ResultCodeDotNet.MissingArgument;
    }

    // Copies the string into a null-terminated UTF-16 buffer in unmanaged memory so the native
    // call gets a stable char pointer. The buffer is freed below on both the native-call path and
    // the missing-object path.
    IntPtr textPtr = Marshal.StringToHGlobalUni(text);
    char* charText = (char*)textPtr.ToPointer();
if(m_NativeCaltanorFontObject  != null) {
    
retval = m_NativeCaltanorFontObject -> PrepareRendering(charText);
    
    } else {
        
retval = (int)ResultCodeDotNet.MissingArgument;

    }
    Marshal.FreeHGlobal(textPtr);
    return retval;
}
   

 

#endregion 

protected virtual unsafe void Dispose(Boolean disposing)
{
if(disposing) {
    if( m_NativeObjectIsReferenced == false) {
            if( (CaltanorFontObject*)m_NativeCaltanorFontObject != null ) {
                
m_NativeCaltanorFontObject->Destroy();
OperatorDelete.operatordelete(((void*)m_NativeCaltanorFontObject ));

            }
    }

m_NativeCaltanorFontObject = null;
} else {
            NativeFinalize();
}
}
        
#region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already released the native side, so suppressing the finalizer
            // stops a second release through Dispose(false).
            GC.SuppressFinalize(this);
        }

#endregion 
        /// <summary>
        /// Returns 0 when no native object is attached, for example after Dispose. The char is
        /// marshalled as a 16-bit unsigned value, as in the two size queries below.
        /// </summary>
        public unsafe UInt32 GetCharacterDisplayList([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)] char character)
{
    UInt32 retval;
    CaltanorFontObject *pt;
    pt   = m_NativeCaltanorFontObject;
    if(  pt  == null) {return ((UInt32)0u);
    }

    retval = pt->GetCharacterDisplayList(character);
    return retval;
}

public unsafe Double GetCharacterLength([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)] char character)
{
    Double retval;
    CaltanorFontObject *pt;
    pt   = m_NativeCaltanorFontObject;
    if(  pt  == null) {return ((Double)0f);
    }

    retval = pt->GetCharacterLength(character);
    return retval;
}

public unsafe Double GetCharacterHeight([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)] char character)
{
    Double retval;
    CaltanorFontObject *pt;
    pt   = m_NativeCaltanorFontObject;
    if(  pt  == null) {return ((Double)0f);
    }

    retval = pt->GetCharacterHeight(character);
    return retval;
}

public unsafe void DeleteOpenGLRessources()
{
    CaltanorFontObject *pt;
    pt = m_NativeCaltanorFontObject;
    if(  pt  != null) {pt->DeleteOpenGLRessources();
    }
}
        
        
    }
}
