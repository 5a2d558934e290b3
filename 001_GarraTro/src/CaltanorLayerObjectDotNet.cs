/*
 * Wraps a native layer object. Line width, visibility, selectability, entity count and the
 * override flag are read and written directly at fixed byte offsets, while line style, colors and
 * copying go through native methods. A wrapper either references an existing layer, given as a
 * pointer or found by id, and never frees it, or owns a layer it constructed itself. An owned
 * layer is destroyed and freed on dispose or finalization. Dispose() and the finalizer both go
 * through Dispose(bool), and the pointer is null afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace GarraTro
{
    unsafe public class CaltanorLayerObjectDotNet: IDisposable
    {
        private bool m_NativeObjectIsReferenced;
        internal CaltanorLayerObject* m_NativeCaltanorLayerObject;
        
        public CaltanorLayerObjectDotNet(CaltanorLayerObject* nativeLayerObject)
        {
m_NativeCaltanorLayerObject = nativeLayerObject;            
m_NativeObjectIsReferenced = true;            
        }

        /// <summary>
        /// Looks up an existing layer by id and wraps it as referenced, so disposing this wrapper
        /// leaves that layer alive.
        /// </summary>
        public CaltanorLayerObjectDotNet(uint layerId)
            : this(Module1.CaltanorLayerObject_FindById(layerId))
        {
        }

       /// <summary>
       /// Allocates 52 raw bytes and runs the native layer constructor in place. If that
       /// constructor throws, the raw block is freed and the exception propagates before any field
       /// is set. Only this constructor marks the layer as owned.
       /// </summary>
       public CaltanorLayerObjectDotNet()
        {
            CaltanorLayerObject* newObject;
            CaltanorLayerObject* constructedLayerObject;
            bool constructed = false;
           
newObject = (CaltanorLayerObject*)OperatorDelete.operatornew(
                (UInt32)( 52u ));
            try
            {                
                if( newObject  != null ) {
constructedLayerObject = newObject -> _CaltanorLayerObject();
                } else {
constructedLayerObject = null;                    
                }
// ok, no exceptions : object is attached                
constructed = true;
            } finally { 
                if(constructed == false) {
                    OperatorDelete.operatordelete(newObject);
                }
            }           
m_NativeCaltanorLayerObject = constructedLayerObject;
m_NativeObjectIsReferenced = false;
        }

 
            private void NativeDispose()
        {
 
        if( m_NativeObjectIsReferenced == false) {
            if( (CaltanorLayerObject*)m_NativeCaltanorLayerObject != null ) {
                
                m_NativeCaltanorLayerObject->Destroy();
                OperatorDelete.operatordelete(((void*)m_NativeCaltanorLayerObject ));

            }
        }

       m_NativeCaltanorLayerObject = null;            
            
        }

            private void NativeFinalize()
        {
 
        if( m_NativeObjectIsReferenced == false) {
            if( (CaltanorLayerObject*)m_NativeCaltanorLayerObject != null ) {
                
                m_NativeCaltanorLayerObject->Destroy();
                OperatorDelete.operatordelete(((void*)m_NativeCaltanorLayerObject ));

            }
        }

       m_NativeCaltanorLayerObject = null;            
            
        }
        
     ~CaltanorLayerObjectDotNet()
        {
            Dispose(false);
        }
        
      
       

#region CaltanorLayerObject - definition

public Single LineWidth
{
    get
    {return (*(Single*)((nint)m_NativeCaltanorLayerObject + 36u));
}
set
{(*(Single*)((nint)m_NativeCaltanorLayerObject + 36u)) = value;
}    
}

public Boolean Visible
{
    get
    {return ((*(Byte*)((nint)m_NativeCaltanorLayerObject + 40u)) != 0);
}
set
{(*(Byte*)((nint)m_NativeCaltanorLayerObject + 40u)) = (Byte)(value ? 1 : 0);
}    
}

public Boolean Selectable
{
    get
    {return ((*(Byte*)((nint)m_NativeCaltanorLayerObject + 41u)) != 0);
}
set
{(*(Byte*)((nint)m_NativeCaltanorLayerObject + 41u)) = (Byte)(value ? 1 : 0);
}    
}


public UInt32 EntCount
{
    get
    {return ((UInt32)((*(int*)((nint)m_NativeCaltanorLayerObject + 44u))));
}    
}

public Boolean OverrideEntitySettings
{
    get
    {return ((*(Byte*)((nint)m_NativeCaltanorLayerObject + 48u)) != 0);
}
set
{(*(Byte*)((nint)m_NativeCaltanorLayerObject + 48u)) = (Byte)(value ? 1 : 0);
}    
}



public EnumLineStyleIndexDotNet LinePatternType
{
    get
    {   
        EnumLineStyleIndexDotNet retval;
        retval =(EnumLineStyleIndexDotNet)(m_NativeCaltanorLayerObject)->GetLineStyle();
       return retval;
    }
    set
    {
(m_NativeCaltanorLayerObject)->SetLineStyle(((EnumLineStyleIndex)value));
    }    
}



public EnumColorIndexDotNet ColorIndex
{
    get
    {   
        EnumColorIndexDotNet retval;
        retval =(EnumColorIndexDotNet)(m_NativeCaltanorLayerObject)->GetColorIndex();
       return retval;
    }
    set
    {
(m_NativeCaltanorLayerObject)->SetColorIndex(((EnumColorIndex)value));
    }    
}

/// <summary>
/// RGB components are bytes from 0 to 255, while the OpenGL variant below takes floats. Each
/// returns the native result code.
/// </summary>
public Int32 SetRGBColor(Byte red,Byte green,Byte blue)
{
    Int32 retval;
    retval = (m_NativeCaltanorLayerObject)->SetRGBColor(red,green,blue);
    return retval;
}

public Int32 SetOGLColor(Single red,Single green,Single blue)
{
    Int32 retval;
    retval = (m_NativeCaltanorLayerObject)->SetOGLColor(red,green,blue);
    return retval;
}

public Single OGLRed
{
    get
    {   
        Single retval;
        retval = (m_NativeCaltanorLayerObject)->GetRedValue();
        return retval;
    }    
}

public Single OGLGreen
{
    get
    {   
        Single retval;
        retval = (m_NativeCaltanorLayerObject)->GetGreenValue();
        return retval;
    }    
}

public Single OGLBlue
{
    get
    {   
        Single retval;
        retval = (m_NativeCaltanorLayerObject)->GetBlueValue();
        return retval;
    }    
}

public Byte RGBRed
{
    get
    {   
        Byte retval;
        retval = (m_NativeCaltanorLayerObject)->GetRGB_RED();
        return retval;
    }    
}

public Byte RGBGreen
{
    get
    {   
        Byte retval;
        retval = (m_NativeCaltanorLayerObject)->GetRGB_GREEN();
        return retval;
    }    
}

public Byte RGBBlue
{
    get
    {   
        Byte retval;
        retval = (m_NativeCaltanorLayerObject)->GetRGB_BLUE();
        return retval;
    }    
}

/// <summary>
/// Copies this layer into the native layer of copy. A null copy returns MissingArgument without any
/// native call.
/// </summary>
public Int32 CreateCopy(CaltanorLayerObjectDotNet  copy)
{
    Int32 retval;
    if(copy  == null) {        return (int)ResultCodeDotNet.MissingArgument;
    }

    retval = m_NativeCaltanorLayerObject->CreateCopy(copy.m_NativeCaltanorLayerObject);
    return retval;
}


#endregion 

/// <summary>
/// The disposing branch applies the ownership rule inline, while the finalizer branch calls
/// NativeFinalize, which does the same steps.
/// </summary>
protected virtual void Dispose(Boolean disposing)
{
if(disposing) {
    if( m_NativeObjectIsReferenced == false) {
            if( (CaltanorLayerObject*)m_NativeCaltanorLayerObject != null ) {
                
m_NativeCaltanorLayerObject->Destroy();
OperatorDelete.operatordelete(((void*)m_NativeCaltanorLayerObject ));

            }
    }

m_NativeCaltanorLayerObject = null;
} else {
            NativeFinalize();
}
}
        
#region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // The native side is already released, so the finalizer is suppressed to avoid a
            // second pass.
            GC.SuppressFinalize(this);
        }

#endregion 
        
    }
}
