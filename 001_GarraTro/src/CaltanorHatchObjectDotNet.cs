/*
 * Exposes a native hatch object to managed code as a geo object. Its properties either call native
 * getters and setters or read and write fields at fixed byte offsets inside the native object.
 * Boundary data is copied out by walking native linked lists into managed polygons. Cross-hatch
 * and blend-fill definitions are built by packing line, arc and separator wrappers into a
 * temporary native container, which is destroyed after the native call. Disposal releases the
 * hatch pointer first and then always hands over to the base class Dispose. Most members use the
 * pointer without a null check, so they must not be called after Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace GarraTro
{
     unsafe public class CaltanorHatchObjectDotNet:CaltanorGeoObjectDotNet 
    {

private bool m_NativeObjectIsReferenced;
        unsafe internal CaltanorHatchObject* m_NativeCaltanorHatchObject;
        /// <summary>
        /// Wraps an existing native hatch as referenced, not owned, and registers the same pointer
        /// with the base class as its geo object. If InitGeoObject throws, the finally below
        /// disposes the base part before the exception propagates.
        /// </summary>
        public unsafe CaltanorHatchObjectDotNet(CaltanorHatchObject* nativeHatchObject): base()
        {
            bool CaltanorGeoObjectRetrieved = false;
            try
            {
m_NativeCaltanorHatchObject = nativeHatchObject;            

m_NativeObjectIsReferenced = true;            

InitGeoObject((CaltanorGeoObject*)nativeHatchObject);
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

        /// <summary>
        /// For an owned, non-null object this calls ResetData and then frees the memory; the font,
        /// layer and text wrappers call Destroy at this step instead. Both this class's pointer and
        /// the base geo pointer are nulled afterwards.
        /// </summary>
        private unsafe void NativeDispose()
        {
 
        if( m_NativeObjectIsReferenced == false) {
            CaltanorHatchObject* nativeObject;
            nativeObject = m_NativeCaltanorHatchObject;
            if( nativeObject  != null )
            {
                
                nativeObject->ResetData();
                
                OperatorDelete.operatordelete(nativeObject);

            }
        }

        m_NativeCaltanorHatchObject = null;        
        m_NativeCaltanorGeoObject = null;
            
        }

        
    


#region CaltanorHatchObject - definition

public unsafe void DeleteOpenGLRessources()
{
    m_NativeCaltanorHatchObject->DeleteOpenGLRessources();
}
    

    
public unsafe EnumCrosshatchTypeDotNet CrossType
{
    get
    {
        // Reads the crosshatch type as a 32-bit int at byte offset 628 of the native object. The
        // setter writes the raw int with no range check, so any value, defined in the enum or not,
        // is stored as is.
        return ((EnumCrosshatchTypeDotNet)((*(int*)((nint)m_NativeCaltanorHatchObject + 628u))));
    }

    set
    {
        (*(int*)((nint)m_NativeCaltanorHatchObject + 628u)) = (int)value;
    }    

}

/// <summary>
/// Same fixed-offset int access as CrossType, at byte offset 632.
/// </summary>
public unsafe EnumTextureTypeDotNet TextureMode
{
    get
    {
        return ((EnumTextureTypeDotNet)((*(int*)((nint)m_NativeCaltanorHatchObject + 632u))));
    }

    set
    {
        (*(int*)((nint)m_NativeCaltanorHatchObject + 632u)) = (int)value;
    }    

}

/// <summary>
/// Same fixed-offset int access as CrossType, at byte offset 636.
/// </summary>
public unsafe EnumCombineTypeDotNet TextureCombine
{
    get
    {
        return ((EnumCombineTypeDotNet)((*(int*)((nint)m_NativeCaltanorHatchObject + 636u))));
    }

    set
    {
        (*(int*)((nint)m_NativeCaltanorHatchObject + 636u)) = (int)value;
    }    

}

/// <summary>
/// Read-only. The native getter's value is cast to the managed enum without checking that it is a
/// defined member.
/// </summary>
public unsafe EnumHatchTypeDotNet HatchType
{
    get
    {
        EnumHatchTypeDotNet retval;
        retval = ((EnumHatchTypeDotNet)(m_NativeCaltanorHatchObject->GetHatchType()));
    return retval;
    }
}

public unsafe EnumMaskTypeDotNet Mask
{
    get
    {
        EnumMaskTypeDotNet retval;
        retval = ((EnumMaskTypeDotNet)(m_NativeCaltanorHatchObject->GetMaskType()));
    return retval;
    }
}



public unsafe Double HatchDistance
{
    get
    {   
        Double retval;
        retval = (m_NativeCaltanorHatchObject)->GetHatchDistance();
        return retval;
    }
    set
    {
        (m_NativeCaltanorHatchObject)->SetHatchDistance(value);
    }    
}

public unsafe Double HatchAngle
{
    get
    {   
        Double retval;
        retval = (m_NativeCaltanorHatchObject)->GetHatchAngle();
        return retval;
    }
    set
    {   
        (m_NativeCaltanorHatchObject)->SetHatchAngle(value);
    }    
}

/// <summary>
/// The count comes straight from the native object and reflects whatever geometry it last built.
/// </summary>
public unsafe UInt32 NrOfVertices
{
    get
    {   
        UInt32 retval;
        retval =  (m_NativeCaltanorHatchObject)->GetNrOfCoords();
        return retval;
    }    
}

public unsafe UInt32 NrOfNormals
{
    get
    {   
        UInt32 retval;
        retval =  (m_NativeCaltanorHatchObject)->GetNrOfNormals();
        return retval;
    }    
}

public unsafe UInt32 NrOfTexcoords
{
    get
    {   
        UInt32 retval;
        retval =  (m_NativeCaltanorHatchObject)->GetNrOfTexcoords();
        return retval;
    }    
}

public unsafe UInt32 NrOfTriang
{
    get
    {   
        UInt32 retval;
        retval =  (m_NativeCaltanorHatchObject)->GetNrOfTriang();
        return retval;
    }    
}

/// <summary>
/// The managed and native enums are cast into each other by numeric value in both directions, so
/// their members must keep matching numbers.
/// </summary>
public unsafe EnumProjectionTypeDotNet TextureProjection
{
    get
    {   
        EnumProjectionTypeDotNet retval;
        retval = ((EnumProjectionTypeDotNet)(m_NativeCaltanorHatchObject->GetTextureProjection()));
        return retval;
    }
    set
    {   
        (m_NativeCaltanorHatchObject)->SetTextureProjection(((EnumProjectionType)value));
    }    
}

public unsafe Double TextureAngle
{
    get
    {   
        Double retval;
        retval = (m_NativeCaltanorHatchObject)->GetTexturemappingAngle();
        return retval;
    }
    set
    {   
        (m_NativeCaltanorHatchObject)->SethTexturemappingAngle(value);
    }    
}

public unsafe Double TextureScaleX
{
    get
    {   
        Double retval;
        retval = (m_NativeCaltanorHatchObject)->GetTexturemappingScaleX();
        return retval;
    }
    set
    {   
        (m_NativeCaltanorHatchObject)->SetTexturemappingScaleX(value);
    }    
}

public unsafe Double TextureScaleY
{
    get
    {   
        Double retval;
        retval = (m_NativeCaltanorHatchObject)->GetTexturemappingScaleY();
        return retval;
    }
    set
    {
        (m_NativeCaltanorHatchObject)->SetTexturemappingScaleY(value);
    }    
}

public unsafe Single BumpFactor
{
    get
    {
        Single retval;
        retval = (m_NativeCaltanorHatchObject)->GetBumpFactor();
        return retval;
    
    }
    set
    {
        (m_NativeCaltanorHatchObject)->SetBumpFactor(value);
    }    
}

/// <summary>
/// The getter copies X, Y and Z into a new managed struct, so changing the result does not affect
/// the hatch. The setter writes through the pointer the native getter returns, changing the stored
/// direction in place without any native setter call.
/// </summary>
public unsafe CaltanorPointStructDotNet TextureProjectionDir
{
    get
    {
        CaltanorPointStructDotNet retval = new CaltanorPointStructDotNet();
        CALTANOR_POINT_STRUCT_REC *pt;
        pt = ((m_NativeCaltanorHatchObject)->GetTextureProjectionDir());
            retval.X = pt->X;
            retval.Y = pt->Y;
            retval.Z = pt->Z;
        return retval;
    
    }
set
{
        CALTANOR_POINT_STRUCT_REC *pt;
        pt = ((m_NativeCaltanorHatchObject)->GetTextureProjectionDir());
        pt->X = value.X;
        pt->Y = value.Y;
        pt->Z = value.Z;
}

}

/// <summary>
/// The boundary count is an int read at byte offset 12 of the native list. The list's position is
/// moved to the first item before the loop and to the next item after each boundary. Each item's
/// data is itself a point list, walked the same way. Each point's X, Y and Z are doubles at byte
/// offsets 8, 16 and 24. Example: two boundaries of 3 and 4 points add two closed polygons with 3
/// and 4 points.
/// </summary>
public unsafe Int32 RetrieveBoundingPolygons(System.Collections.Generic.List< CaltanorPolygonStructDotNet > boundaries)
{
    System.Collections.Generic.List< CaltanorPolygonStructDotNet > tempboundaries = new System.Collections.Generic.List<CaltanorPolygonStructDotNet>();
    LinkedListRec *BoundariesList= (m_NativeCaltanorHatchObject->GetBoundaries());
    LinkedListRec *PointsList;

    
    int boundariesLeft = ((*(int*)((nint)BoundariesList + 12u)));
    BoundariesList->PositionInList(ListPosition.POS_FIRST);

    while(0 < boundariesLeft) {
    CaltanorPolygonStructDotNet polygon = new CaltanorPolygonStructDotNet();
    // Every returned polygon is marked closed; the native data is not checked for a repeated end
    // point.
    polygon.Closed = true; 
    PointsList = (LinkedListRec *)BoundariesList->GetListItemData();

    PointsList->PositionInList(ListPosition.POS_FIRST);
              int pointsLeft = ((*(int*)((nint)PointsList + 12u)));
              while(0 < pointsLeft) {
              POLY_3D_record *pt;
              pt   = (POLY_3D_record*)(PointsList->GetListItemData());
              // A null point entry is skipped but still counted. For example, a boundary with 4
              // entries, one of them null, gives a polygon with 3 points.
              if( (POLY_3D_record*)pt  != null) {
                CaltanorPointStructDotNet point = new CaltanorPointStructDotNet();
                
                point.X = ((*(double*)((nint)pt + 8u)));
                
                point.Y = ((*(double*)((nint)pt + 16u)));
                
                point.Z = ((*(double*)((nint)pt + 24u)));
                
                polygon.PolygonPoints.Add(point);
                
              }

PointsList->PositionInList(ListPosition.POS_NEXT);
       pointsLeft--;
        }

    tempboundaries.Add(polygon);

    BoundariesList->PositionInList(ListPosition.POS_NEXT);
    boundariesLeft--;
    }

    // Results are collected first and appended only at the end, so existing items in boundaries
    // are kept. A null list is accepted, and the walk then produces nothing visible. Every call
    // that reaches this point returns 0.
    if(boundaries != null) {
        boundaries.AddRange(tempboundaries);
    }

    return 0;
}

public unsafe Int32 UpdateTextureMapping()
{
    Int32 retval;
    retval = m_NativeCaltanorHatchObject->UpdateTextureMapping();
    return retval;
}

public unsafe Int32 CreateTextureCoordinates()
{
    Int32 retval;
    retval = m_NativeCaltanorHatchObject->CreateTextureCoordinates();
    return retval;
}

public unsafe Int32 SetBoundary()
{
    Int32 retval;
    retval = m_NativeCaltanorHatchObject->SetBoundary();
    return retval;
}

/// <summary>
/// A null result is refused with MissingArgument before any native call. A null cs is allowed here
/// and is passed on as a null coordinate-system pointer, unlike in the two-argument overload.
/// </summary>
public unsafe Int32 Transform(CaltanorUcsObjectDotNet cs,CaltanorHatchObjectDotNet result,EnumTransformDirectionDotNet dir)
{
    Int32 retval;
    if(result  == null) {
        return (int)ResultCodeDotNet.MissingArgument;
    }
    
    if(cs  == null) {
            
        retval = m_NativeCaltanorHatchObject->Transform((CaltanorUcsObject*)null,result.m_NativeCaltanorHatchObject,((EnumTransformDirection)dir));
        return retval;

    } else {
        
        retval = m_NativeCaltanorHatchObject->Transform(cs.m_NativeCaltanorUcsObject,result.m_NativeCaltanorHatchObject,((EnumTransformDirection)dir));
        return retval;

    }
}

/// <summary>
/// This overload transforms the object itself. Here a null cs is refused with MissingArgument
/// rather than passed on.
/// </summary>
unsafe public Int32 Transform(CaltanorUcsObjectDotNet cs,EnumTransformDirectionDotNet dir)
{
    Int32 retval;
    if(cs  == null) {
        return (int)ResultCodeDotNet.MissingArgument;
    }

    retval = m_NativeCaltanorHatchObject->Transform(cs.m_NativeCaltanorUcsObject,((EnumTransformDirection)dir));
    return retval;
}

/// <summary>
/// Returns MissingArgument for a null list, InvalidArguments for an empty one, and MissingArgument
/// when no native container could be made. Otherwise it returns the native result code.
/// </summary>
public unsafe Int32 DefineAsCrossHatch(CaltanorUcsObjectDotNet  currentCs,System.Collections.ArrayList geoObjects,EnumCrosshatchTypeDotNet  ctype,Double hatchAngle,Double hatchDistance)
{
    Int32 retval;
    if(geoObjects  == null) {
        return (int)ResultCodeDotNet.MissingArgument;
    }
    
    if(geoObjects.Count  == 0) {
        return (int)ResultCodeDotNet.InvalidArguments;
    }
    
    CaltanorContainerObject *list;
    // Allocates 8 raw bytes and runs the native container constructor in place. If that
    // constructor throws, the finally frees the raw block. A null allocation leaves list null.
    CaltanorContainerObject *allocatedList = (CaltanorContainerObject*)OperatorDelete.operatornew(8u);
    bool listConstructed = false;
    try
    {
        if(allocatedList != null) {
            list = allocatedList->_CaltanorContainerObject();
        } else {
            list = null;
        }
        listConstructed = true;
    }
    finally
    {
        if(listConstructed == false) {
            OperatorDelete.operatordelete((void*)allocatedList);
        }
    }
    if(list  == null) {
        return (int)ResultCodeDotNet.MissingArgument;
    }
    
    System.Collections.IEnumerator enumerator;
enumerator = geoObjects.GetEnumerator();
    while( enumerator.MoveNext() ) {
        Object obj;
        obj = (Object)enumerator.Current;
        // Items are matched by exact runtime type, so subclasses of the line or arc wrappers, any
        // other type and nulls are all skipped. Example: [line, separator, arc] becomes the
        // entries (line pointer, tag 1), (null, tag 50) and (arc pointer, tag 2), in that order.
        if(obj  != null) {
        // is it a separator ?
        
        if(obj.GetType() == typeof(CaltanorSeparatorDotNet)) {
            list->Append(null, 50u, EnumContainerPosition.ContainerEnd);
        } else if(obj.GetType() == typeof(CaltanorLineObjectDotNet)) {
            //it is a CaltanorLineObject...
            CaltanorLineObjectDotNet line = (CaltanorLineObjectDotNet)obj;
            
            list->Append((void*)line.m_NativeCaltanorGeoObject, 1u, EnumContainerPosition.ContainerEnd);

        } else if(obj.GetType() == typeof(CaltanorArcObjectDotNet)) {
        // it is a CaltanorArcObject
            CaltanorArcObjectDotNet arc;
            arc = (CaltanorArcObjectDotNet)obj;

        list->Append((void*)arc.m_NativeCaltanorGeoObject, 2u, EnumContainerPosition.ContainerEnd);

        }
    }
  }

if(enumerator is IDisposable)
    ((IDisposable)enumerator).Dispose();


// A null coordinate system is passed on as a null pointer.
if(currentCs  == null) {
    retval = m_NativeCaltanorHatchObject->DefineAsCrossHatch((CaltanorUcsObject*)null, list, ((EnumCrosshatchType)ctype), hatchAngle, hatchDistance);

} else {
    retval = m_NativeCaltanorHatchObject->DefineAsCrossHatch(currentCs.m_NativeCaltanorUcsObject, list, ((EnumCrosshatchType)ctype), hatchAngle, hatchDistance);

}
    

    // The temporary container is destroyed and then freed after the native call, on both branches
    // above.
    if( list  != null) {
        
    list->Destroy();
         OperatorDelete.operatordelete(((void*)list ));
    }
    return retval;
    
}

/// <summary>
/// Uses the same validation, container building and cleanup as DefineAsCrossHatch, but the native
/// call takes only the coordinate system and the list.
/// </summary>
unsafe public Int32 DefineAsBlendFill(CaltanorUcsObjectDotNet  currentCs,System.Collections.ArrayList geoObjects)
{
    Int32 retval;
    if(geoObjects  == null) {
        return (int)ResultCodeDotNet.MissingArgument;
    }
    
    if(geoObjects.Count  == 0) {
        return (int)ResultCodeDotNet.InvalidArguments;
    }
    
    CaltanorContainerObject *list;
    CaltanorContainerObject *allocatedList = (CaltanorContainerObject*)OperatorDelete.operatornew(8u);
    bool listConstructed = false;
    try
    {
        if(allocatedList != null) {
            list = allocatedList->_CaltanorContainerObject();
        } else {
            list = null;
        }
        listConstructed = true;
    }
    finally
    {
        if(listConstructed == false) {
            OperatorDelete.operatordelete((void*)allocatedList);
        }
    }
    if(list  == null) {
        return (int)ResultCodeDotNet.MissingArgument;
    }
    
    System.Collections.IEnumerator enumerator;
 enumerator = geoObjects.GetEnumerator();
    while( enumerator.MoveNext() ) {

        Object obj;
        obj = (Object)enumerator.Current;
        if(obj  != null) {
        // is it a separator ?
        if(obj.GetType() == typeof(CaltanorSeparatorDotNet)) {
            list->Append(null, 50u, EnumContainerPosition.ContainerEnd);
        } else if(obj.GetType() == typeof(CaltanorLineObjectDotNet)) {
            //it is a CaltanorLineObject...
            CaltanorLineObjectDotNet line = (CaltanorLineObjectDotNet)obj;
        
            list->Append((void*)line.m_NativeCaltanorGeoObject, 1u, EnumContainerPosition.ContainerEnd);

        } else if(obj.GetType() == typeof(CaltanorArcObjectDotNet)) {
            // it is a CaltanorArcObject
            CaltanorArcObjectDotNet arc;
            arc = (CaltanorArcObjectDotNet)obj;

        list->Append((void*)arc.m_NativeCaltanorGeoObject, 2u, EnumContainerPosition.ContainerEnd);

        }
  }
  }

if(enumerator is IDisposable)
    ((IDisposable)enumerator).Dispose();


if(currentCs  == null) {

    retval = m_NativeCaltanorHatchObject->DefineAsBlendFill((CaltanorUcsObject*)null, list);

} else {

    retval = m_NativeCaltanorHatchObject->DefineAsBlendFill(currentCs.m_NativeCaltanorUcsObject, list);

}
    if( list  != null) {
        
    list->Destroy();
         OperatorDelete.operatordelete(((void*)list ));
    }
    return retval;
}

public unsafe Int32 ClearAllDisplayLists()
{
    Int32 retval;
    retval = m_NativeCaltanorHatchObject->ClearAllDisplayLists();
    return retval;
}

  

#endregion

/// <summary>
/// Both branches release the hatch side first and call the base in a finally, so the base part is
/// still released if NativeDispose throws. Only the flag passed to the base differs.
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
