/*
 * Wraps a native text object as a geo object, either referencing an existing one or constructing
 * and owning a new one from a font wrapper's native font. Height, rotation angle, alignment and
 * mirror attribute are read and written at fixed byte offsets in the native object. Length,
 * boundary and the transforms call native methods. Disposal frees an owned text object and any
 * glyph metrics buffer, nulls both this class's pointer and the base geo pointer, and then always
 * disposes the base part.
 */
using System;
using System.Runtime.InteropServices;

namespace GarraTro
{
     public unsafe class CaltanorTextObjectDotNet:CaltanorGeoObjectDotNet 
    {

        private bool m_NativeObjectIsReferenced;
        unsafe internal CaltanorTextObject* m_NativeCaltanorTextObject;
        /// <summary>
        /// Both constructors set this to null. NativeDispose frees it when it is non-null, whether
        /// or not the text object is owned.
        /// </summary>
        unsafe private _GLYPHMETRICSFLOAT* m_NativeFontInfo;
        /// <summary>
        /// Wraps an existing native text object as referenced, so this wrapper never frees it. If
        /// InitGeoObject throws, the base part is disposed.
        /// </summary>
        public unsafe CaltanorTextObjectDotNet(CaltanorTextObject* nativeTextObject): base()
        {
            bool CaltanorGeoObjectRetrieved = false;
            try
            {
m_NativeCaltanorTextObject = nativeTextObject;            

m_NativeObjectIsReferenced = true;            

InitGeoObject((CaltanorGeoObject*)nativeTextObject);
                

m_NativeFontInfo = null;
  
                CaltanorGeoObjectRetrieved = true;
            }
            finally
            {
                if(CaltanorGeoObjectRetrieved == false)
                {
                    
                    // fault, prevent memory leak
                    base.Dispose(true);

               }
            }           
            
        }
        
        /// <summary>
        /// Allocates 608 raw bytes and runs the native text constructor with the font's native
        /// pointer. If that throws, for example because font is null, the raw block is freed and
        /// the outer finally disposes the base part before the exception propagates. A null
        /// allocation leaves the text pointer null. The new object is owned, so dispose destroys
        /// and frees it.
        /// </summary>
        public unsafe CaltanorTextObjectDotNet(CaltanorFontObjectDotNet font): base()
        {
            bool CaltanorGeoObjectRetrieved = false;
            try
            {
                CaltanorTextObject* nativeTextObject;
                CaltanorTextObject* allocatedTextObject;
                bool textObjectConstructed = false;
                 allocatedTextObject = (CaltanorTextObject*)OperatorDelete.operatornew(
                (UInt32)( 608));
                try
                {                
                    if( (CaltanorTextObject*)allocatedTextObject  != null ) {
                        nativeTextObject = (CaltanorTextObject*)allocatedTextObject -> _CaltanorTextObject(font.m_NativeCaltanorFontObject);
                    } else {
nativeTextObject = null;
                    }
                    textObjectConstructed = true;
                } finally { 
                    if(textObjectConstructed == false) {
                        OperatorDelete.operatordelete((void*)allocatedTextObject);
                    }
                }            
                
            
m_NativeCaltanorTextObject = nativeTextObject;            

m_NativeObjectIsReferenced = false;            

InitGeoObject((CaltanorGeoObject*)nativeTextObject);
                

m_NativeFontInfo = null;
  
                CaltanorGeoObjectRetrieved = true;
            }
            finally
            {
                if(CaltanorGeoObjectRetrieved == false)
                {
                    
                    // fault, prevent memory leak
                    base.Dispose(true);

               }
            }           
        }


        private void NativeFinalize()
        {
            NativeDispose();
        }
        
        unsafe private void NativeDispose()
        {
            
 
            // Only an owned text object is destroyed and then freed; a referenced one is just
            // forgotten.
            if( m_NativeObjectIsReferenced == false) {
                 if( (CaltanorTextObject*)m_NativeCaltanorTextObject  != null) {    
m_NativeCaltanorTextObject->Destroy();
OperatorDelete.operatordelete(((void*)m_NativeCaltanorTextObject ));
                }
            }

            _GLYPHMETRICSFLOAT* nm = m_NativeFontInfo;
            if( nm != null ) {
                OperatorDelete.operatordelete((void*)nm);
            }
            
m_NativeCaltanorTextObject = null;
            m_NativeCaltanorGeoObject = null;
            
        }

       
    


#region CaltanorTextObject - definition

public unsafe Double Height
{
    get
    {
    
        // A double at byte offset 584. RotAng uses offset 592, and Alignment and MirrorAttribute
        // are ints at offsets 600 and 604, cast to and from their enums without range checks.
        return (*(double*)((nint)m_NativeCaltanorTextObject + 584u));
    
    }
set
{(*(double*)((nint)m_NativeCaltanorTextObject + 584u)) = value;
}
}

public unsafe Double RotAng
{
    get
    {
    
        return (*(double*)((nint)m_NativeCaltanorTextObject + 592u));
    
    }
set
{(*(double*)((nint)m_NativeCaltanorTextObject + 592u)) = value;
}
}

public unsafe EnumTextAlignmentTypeDotNet Alignment
{
    get
    {
    
        return (EnumTextAlignmentTypeDotNet)(*(int*)((nint)m_NativeCaltanorTextObject + 600u));
    
    }
set
{(*(int*)((nint)m_NativeCaltanorTextObject + 600u)) = (int)value;
}
}

public unsafe EnumTextMirrAttributeTypeDotNet MirrorAttribute
{
    get
    {
    
        return (EnumTextMirrAttributeTypeDotNet)(*(int*)((nint)m_NativeCaltanorTextObject + 604u));
    
    }
set
{(*(int*)((nint)m_NativeCaltanorTextObject + 604u)) = (int)value;
}
}

public unsafe Double Lenght
{
    get
    {
        Double retval;
        retval = (m_NativeCaltanorTextObject)->GetLenght();
        return retval;
    }    
}


public unsafe Int32 SetBoundary()
{
    Int32 retval;
    retval = m_NativeCaltanorTextObject->SetBoundary();
    return retval;
}

/// <summary>
/// A null result is refused with MissingArgument. A null cs is passed on as a null
/// coordinate-system pointer.
/// </summary>
public unsafe Int32 Transform(CaltanorUcsObjectDotNet cs,CaltanorTextObjectDotNet result,EnumTransformDirectionDotNet dir)
{
  Int32 retval;
    if(result  == null) {
        return (int)ResultCodeDotNet.MissingArgument;
    }
    
    if(cs  == null) {
            retval = m_NativeCaltanorTextObject->Transform((CaltanorUcsObject*)null , result.m_NativeCaltanorTextObject,((EnumTransformDirection)dir));
            return retval;

        } else {
            retval = m_NativeCaltanorTextObject->Transform(cs.m_NativeCaltanorUcsObject ,result.m_NativeCaltanorTextObject,((EnumTransformDirection)dir));
            return retval;

        }
}

/// <summary>
/// This overload transforms the text itself, and here a null cs is refused rather than passed on.
/// </summary>
unsafe public Int32 Transform(CaltanorUcsObjectDotNet cs,EnumTransformDirectionDotNet dir)
{
    Int32 retval;
    if(cs  == null) {
        return (int)ResultCodeDotNet.MissingArgument;
    }

    retval = m_NativeCaltanorTextObject->Transform(cs.m_NativeCaltanorUcsObject,((EnumTransformDirection)dir));
    return retval;
}
#endregion

/// <summary>
/// The text side is released first, and the base call sits in a finally so it runs even if
/// NativeDispose throws.
/// </summary>
protected override void Dispose(Boolean disposing)
{
if(disposing) {
    try
{
    NativeDispose();
}
finally
{
    base.Dispose(true);
}
} else {
        try
        {
            NativeDispose();
        }
        finally
        {
            base.Dispose(false);
        }
}
}
        
    }
}
