/*
 * Wraps a native curve object and builds curves from managed inputs. Construction adopts an
 * existing pointer or owns a new 480-byte (0x1e0) native object, and in both cases passes the
 * pointer to InitGeoObject. The precision settings are read and written in place at fixed offsets.
 * CanonicalEntities walks a native container embedded in the curve and copies its line and arc
 * records into managed structs. The Define methods check their required arguments first, returning
 * 0x0e3c when one is missing and 0x0e3e for an empty list. Some then call native code directly;
 * the list-based ones fill a temporary native container with tagged object pointers, make the
 * call, then empty and free the container.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

//-----------------------------------------------------------------------------------------------
namespace GarraTro
{
    public class CaltanorCurveObjectDotNet : CaltanorGeoObjectDotNet
    {
        /// <summary>
        /// Adopts a native curve owned elsewhere, so disposal nulls the pointer but never destroys
        /// it. If InitGeoObject throws, noException stays false and the finally block disposes the
        /// base before the exception leaves.
        /// </summary>
        public unsafe CaltanorCurveObjectDotNet(CaltanorCurveObjectDllWrapper.CaltanorCurveObject* nativeCurveObject)
        {
            bool noException = false;
            try
            {              
                m_NativeCaltanorCurveObject = nativeCurveObject;
                m_NativeObjectIsReferenced = true;

                // Two pointer casts convert to the geo-object view InitGeoObject expects; the
                // address itself does not change.
                InitGeoObject((CaltanorGeoObject*)(CaltanorCurveObjectDllWrapper.CaltanorGeoObject*)nativeCurveObject);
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
        /// Creates and owns a new native curve in 480 raw bytes. The outer try disposes the base if
        /// anything fails, and the inner try frees the raw block if the native constructor throws.
        /// </summary>
        public unsafe CaltanorCurveObjectDotNet()
        {
            bool noException = false;
            try
            {
                CaltanorCurveObjectDllWrapper.CaltanorCurveObject* constructedObject;
                CaltanorCurveObjectDllWrapper.CaltanorCurveObject* newObject = (CaltanorCurveObjectDllWrapper.CaltanorCurveObject*)CaltanorMathAndGeomDllWrapper.new_(0x1e0);

                bool constructed = false;
                try
                {
                    if (newObject != null)
                    {
                        constructedObject = CaltanorCurveObjectDllWrapper.CaltanorCurveObject_CaltanorCurveObject(newObject);
                        constructed = true;
                    }
                    else
                    {
                        // A null result from new_ leaves the curve pointer null while the wrapper
                        // still counts as owner; Dispose_Impl then skips native teardown.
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

                m_NativeCaltanorCurveObject = constructedObject;
                m_NativeObjectIsReferenced = false;

                InitGeoObject((CaltanorGeoObject*)(CaltanorCurveObjectDllWrapper.CaltanorGeoObject*)constructedObject);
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
        /// Runs the destructor and then delete for owned curves only. Both the curve pointer and
        /// the geo-object pointer are nulled, so a repeated call performs no native work.
        /// </summary>
        private unsafe void Dispose_Impl()
        {
            if (!m_NativeObjectIsReferenced)
            {
                CaltanorCurveObjectDllWrapper.CaltanorCurveObject* nativeCaltanorCurveObject = m_NativeCaltanorCurveObject;
                if (nativeCaltanorCurveObject != null)
                {
                    CaltanorCurveObjectDllWrapper.CaltanorCurveObject_destructor(nativeCaltanorCurveObject);
                    CaltanorMathAndGeomDllWrapper.delete(nativeCaltanorCurveObject);
                }
            }
            m_NativeCaltanorCurveObject = null;
            m_NativeCaltanorGeoObject = null;
        }

        
        /// <summary>
        /// A 4-byte float at offset 0x1bc of the native curve, accessed in place with no native
        /// call.
        /// </summary>
        public unsafe float ArcPrecision
        {
            get
            {
                return *((float*)(((byte*)m_NativeCaltanorCurveObject) + 0x1bcL));
            }
            set
            {
                *((float*)(((byte*)m_NativeCaltanorCurveObject) + 0x1bcL)) = value;
            }
        }
        
        /// <summary>
        /// A 4-byte int at offset 0x1c0, accessed in place like ArcPrecision.
        /// </summary>
        public unsafe int ArcPrecisionMin
        {
            get
            {
                return *((int*)(((byte*)m_NativeCaltanorCurveObject) + 0x1c0L));
            }
            set
            {
                *((int*)(((byte*)m_NativeCaltanorCurveObject) + 0x1c0L)) = value;
            }
        }
        
        /// <summary>
        /// An 8-byte double at offset 0x1c8, accessed in place.
        /// </summary>
        public unsafe double Precision
        {
            get
            {
                return *((double*)(((byte*)m_NativeCaltanorCurveObject) + 0x1c8L));
            }
            set
            {
                *((double*)(((byte*)m_NativeCaltanorCurveObject) + 0x1c8L)) = value;
            }
        }
        
        /// <summary>
        /// A 4-byte int at offset 0x1d0, accessed in place.
        /// </summary>
        public unsafe int Steadiness
        {
            get
            {
                return *((int*)(((byte*)m_NativeCaltanorCurveObject) + 0x1d0L));
            }
            set
            {
                *((int*)(((byte*)m_NativeCaltanorCurveObject) + 0x1d0L)) = value;
            }
        }
        
        /// <summary>
        /// Builds a new ArrayList on every read, so changes to the returned list never reach the
        /// native curve. Lines become CaltanorLineStructDotNet items and arcs become
        /// CaltanorArcStructDotNet items; every other entity type adds nothing.
        /// </summary>
        public unsafe ArrayList CanonicalEntities
        {
            get
            {
                ArrayList list = new ArrayList();

                // The container lives inside the curve object at offset 0x1d4. Its address is
                // computed from the curve pointer, not read from memory.
                CaltanorCurveObjectDllWrapper.CaltanorContainerObject* containerPtr = (CaltanorCurveObjectDllWrapper.CaltanorContainerObject*)(((byte*)m_NativeCaltanorCurveObject) + 0x1d4L);
                // Resetting first makes every read start at the container's first entity, whatever
                // an earlier walk left behind.
                CaltanorCurveObjectDllWrapper.CaltanorContainerObject_reset(containerPtr);
                int index = 0;
                // The size check guards the do-while, so an empty container returns an empty list
                // without reading any entity.
                if (0 < CaltanorCurveObjectDllWrapper.CaltanorContainerObject_getSize(containerPtr))
                {
                    do
                    {
                        // The type is read at the current cursor position before getNext, so it
                        // decides which record layout the returned pointer is cast to.
                        CaltanorCurveObjectDllWrapper.EnumCurveEntityType type = CaltanorCurveObjectDllWrapper.CaltanorContainerObject_getEntityType(containerPtr);
                        CaltanorCurveObjectDllWrapper.CALTANOR_ARC_STRUCT_REC* recPtr;
                        if (type == CaltanorCurveObjectDllWrapper.EnumCurveEntityType.CurveLine)
                        {
                            CaltanorLineStructDotNet item = new CaltanorLineStructDotNet();
                            // A null record pointer adds nothing, but the cursor is still advanced
                            // below.
                            CaltanorCurveObjectDllWrapper.CALTANOR_LINE_STRUCT_REC* lineRecPtr = (CaltanorCurveObjectDllWrapper.CALTANOR_LINE_STRUCT_REC*)CaltanorCurveObjectDllWrapper.CaltanorContainerObject_getNext(containerPtr);
                            if (lineRecPtr != null)
                            {
                                item.SX = lineRecPtr->sx;
                                item.EX = lineRecPtr->ex;
                                item.SY = lineRecPtr->sy;
                                item.EY = lineRecPtr->ey;
                                item.SZ = lineRecPtr->sz;
                                item.EZ = lineRecPtr->ez;
                                list.Add(item);
                            }
                        }
                        else if (type == CaltanorCurveObjectDllWrapper.EnumCurveEntityType.CurveArc)
                        {
                            recPtr = (CaltanorCurveObjectDllWrapper.CALTANOR_ARC_STRUCT_REC*)CaltanorCurveObjectDllWrapper.CaltanorContainerObject_getNext(containerPtr);
                            if (recPtr != null)
                            {
                                // The centre, radius and both angles are copied directly. The
                                // point members are then taken from arcObj and filled one
                                // coordinate at a time from the record's px, py, pz, sp and ep
                                // points.
                                CaltanorArcStructDotNet arcObj = new CaltanorArcStructDotNet();
                                arcObj.CX = recPtr->cx;
                                arcObj.CY = recPtr->cy;
                                arcObj.CZ = recPtr->cz;
                                arcObj.Radius = recPtr->radius;
                                arcObj.SA = recPtr->sa;
                                arcObj.EA = recPtr->ea;
                                CaltanorPointStructDotNet pX = arcObj.PX;
                                pX.X = recPtr->px.x;
                                CaltanorPointStructDotNet pY = arcObj.PY;
                                pX.Y = recPtr->px.y;
                                pX.Z = recPtr->px.z;
                                pY.X = recPtr->py.x;
                                pY.Y = recPtr->py.y;
                                pY.Z = recPtr->py.z;
                                CaltanorPointStructDotNet pZ = arcObj.PZ;
                                pZ.X = recPtr->pz.x;
                                pZ.Y = recPtr->pz.y;
                                pZ.Z = recPtr->pz.z;
                                CaltanorPointStructDotNet sP = arcObj.SP;
                                sP.X = recPtr->sp.x;
                                sP.Y = recPtr->sp.y;
                                sP.Z = recPtr->sp.z;
                                CaltanorPointStructDotNet ePT = arcObj.EP;
                                ePT.X = recPtr->ep.x;
                                ePT.Y = recPtr->ep.y;
                                ePT.Z = recPtr->ep.z;
                                // Each arc record carries its own precision pair, copied
                                // separately from the curve-level ArcPrecision settings.
                                arcObj.ArcPrecision = recPtr->arcPrecision;
                                arcObj.ArcPrecisionMin = recPtr->arcPrecisionMin;
                                list.Add(arcObj);
                            }
                        }
                        // The cursor advances once per entity of any type, and the size is read
                        // again on each pass. For example, with a line, an arc and an entity of
                        // another type, index runs 0, 1, 2, the loop ends at 3, and the list holds
                        // two items.
                        CaltanorCurveObjectDllWrapper.CaltanorContainerObject_incCursor(containerPtr);
                        index++;
                    }
                    while (index < CaltanorCurveObjectDllWrapper.CaltanorContainerObject_getSize(containerPtr));
                }
                return list;
            }
        }

        
        /// <summary>
        /// Forwards to native code and returns its status.
        /// </summary>
        public unsafe int SetBoundary()
        {
            return CaltanorCurveObjectDllWrapper.CaltanorCurveObject_SetBoundary(m_NativeCaltanorCurveObject);
        }
        
        /// <summary>
        /// Writes into result's native curve. A null result returns 0 with no native call, and a
        /// null cs is passed as a null pointer. dir is cast to the native enum by value, so the two
        /// enums must keep matching numbers.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, CaltanorCurveObjectDotNet result, EnumTransformDirectionDotNet dir)
        {
            if (result == null)
            {
                return 0;
            }

            if (cs == null)
            {
                return CaltanorCurveObjectDllWrapper.CaltanorCurveObject_Transform(m_NativeCaltanorCurveObject, null, result.m_NativeCaltanorCurveObject, (CaltanorCurveObjectDllWrapper.EnumTransformDirection)dir);
            }
            return CaltanorCurveObjectDllWrapper.CaltanorCurveObject_Transform(m_NativeCaltanorCurveObject, cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorCurveObject, (CaltanorCurveObjectDllWrapper.EnumTransformDirection)dir);
        }
                
        /// <summary>
        /// Passes only this curve's pointer, with no separate result. Here a null cs returns 0
        /// instead of being passed on.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir)
        {
            if (cs == null)
            {
                return 0;
            }

            return CaltanorCurveObjectDllWrapper.CaltanorCurveObject_Transform(m_NativeCaltanorCurveObject, cs.m_NativeCaltanorUcsObject, (CaltanorCurveObjectDllWrapper.EnumTransformDirection)dir);
        }
        
        /// <summary>
        /// A null list returns 0x0e3c and an empty list returns 0x0e3e, both before anything is
        /// allocated. Null entries are skipped rather than rejected: [p1, null, p2] puts two
        /// pointers in the container, and a list of only nulls passes the Count check but hands
        /// native code an empty container.
        /// </summary>
        public unsafe int DefineFromPointObjects(CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> points, bool append)
        {
            if (points == null)
            {
                return 0x0e3c;
            }

            if (points.Count == 0)
            {
                return 0x0e3e;
            }

            CaltanorCurveObjectDllWrapper.CaltanorContainerObject* listPtr;
            // A temporary 8-byte native container, built in place like the wrapper objects. If its
            // constructor throws, the raw block is freed.
            CaltanorCurveObjectDllWrapper.CaltanorContainerObject* newObject = (CaltanorCurveObjectDllWrapper.CaltanorContainerObject*)CaltanorMathAndGeomDllWrapper.new_(8);
            bool constructed = false;
            try
            {
                if (newObject != null)
                {
                    listPtr = CaltanorCurveObjectDllWrapper.CaltanorContainerObject_CaltanorContainerObject(newObject);
                    constructed = true;
                }
                else
                {
                    listPtr = null;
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
            foreach (CaltanorPointObjectDotNet point in points)
            {

                if (point != null)
                {
                    // Each point is added with tag 0 and position CaltanorTo, in list order.
                    CaltanorCurveObjectDllWrapper.CaltanorContainerObject_addObject(listPtr, point.m_NativeCaltanorPointObject, 0u, CaltanorCurveObjectDllWrapper.EnumContainerPosition.CaltanorTo);
                }
            }

            int retVal;
            if (currentCs == null)
            {
                retVal = CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineFromPointObjects(m_NativeCaltanorCurveObject, null, listPtr, append ? ((sbyte)1) : ((sbyte)0));
            }                        
            else
            {
                retVal = CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineFromPointObjects(m_NativeCaltanorCurveObject, currentCs.m_NativeCaltanorUcsObject, listPtr, append ? ((sbyte)1) : ((sbyte)0));
            }

            // Runs after the native call whatever status it returned: the container is emptied
            // first, then its memory is returned with delete.
            if (listPtr != null)
            {
                CaltanorCurveObjectDllWrapper.CaltanorContainerObject_emptyContainer(listPtr);
                CaltanorMathAndGeomDllWrapper.delete(listPtr);
            }
            return retVal;
        }
        
        /// <summary>
        /// modeller, solid and facesAndEdges are required, and each returns 0x0e3c when null;
        /// currentCs is optional. An empty list returns 0x0e3e.
        /// </summary>
        public unsafe int DefineFromSolidEdges(CaltanorModellerInterfaceDotNet modeller, CaltanorUcsObjectDotNet currentCs, CaltanorSolidObjectDotNet solid, ArrayList facesAndEdges)
        {
            if (modeller == null)
            {
                return 0x0e3c;
            }

            if (solid == null)
            {
                return 0x0e3c;
            }

            if (facesAndEdges == null)
            {
                return 0x0e3c;
            }

            if (facesAndEdges.Count == 0)
            {
                return 0x0e3e;
            }

            CaltanorCurveObjectDllWrapper.CaltanorContainerObject* listPtr;
            CaltanorCurveObjectDllWrapper.CaltanorContainerObject* newObject = (CaltanorCurveObjectDllWrapper.CaltanorContainerObject*)CaltanorMathAndGeomDllWrapper.new_(8);
            bool constructed = false;
            try
            {
                if (newObject != null)
                {
                    listPtr = CaltanorCurveObjectDllWrapper.CaltanorContainerObject_CaltanorContainerObject(newObject);
                    constructed = true;
                }
                else
                {
                    listPtr = null;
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
            foreach(object faceOrEdge in facesAndEdges)
            {
                if (faceOrEdge != null)
                {
                    // The exact-type test via GetType means that instances of a subclass of the
                    // face or edge wrapper fail both checks and are silently left out. Faces go in
                    // with tag 8 and edges with tag 7.
                    if (faceOrEdge.GetType() == typeof(CaltanorFaceObjectDotNet))
                    {
                        CaltanorFaceObjectDotNet faceObj = (CaltanorFaceObjectDotNet)faceOrEdge;
                        CaltanorCurveObjectDllWrapper.CaltanorContainerObject_addObject(listPtr, faceObj.m_NativeCaltanorFaceObject, 8u, CaltanorCurveObjectDllWrapper.EnumContainerPosition.CaltanorTo);
                    }
                    else if (faceOrEdge.GetType() == typeof(CaltanorEdgeObjectDotNet))
                    {
                        CaltanorEdgeObjectDotNet edgeObj = (CaltanorEdgeObjectDotNet)faceOrEdge;
                        CaltanorCurveObjectDllWrapper.CaltanorContainerObject_addObject(listPtr, edgeObj.m_NativeCaltanorEdgeObject, 7u, CaltanorCurveObjectDllWrapper.EnumContainerPosition.CaltanorTo);
                    }
                }                
            }

            int retVal;
            if (currentCs == null)
            {
                // The modeller and solid pointers go straight to native code; only the faces and
                // edges travel in the temporary container.
                retVal = CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineFromSolidEdges(m_NativeCaltanorCurveObject, modeller.m_NativeCaltanorModellerInterface, null, solid.m_NativeCaltanorSolidObject, listPtr);
            }
            else
            {
                retVal = CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineFromSolidEdges(m_NativeCaltanorCurveObject, modeller.m_NativeCaltanorModellerInterface, currentCs.m_NativeCaltanorUcsObject, solid.m_NativeCaltanorSolidObject, listPtr);
            }

            // The temporary container is emptied and freed after the call, whatever status came
            // back.
            if (listPtr != null)
            {
                CaltanorCurveObjectDllWrapper.CaltanorContainerObject_emptyContainer(listPtr);
                CaltanorMathAndGeomDllWrapper.delete(listPtr);
            }
            return retVal;
        }
        
        /// <summary>
        /// No container is needed here: the solid or face is passed through its base-class
        /// geo-object pointer, so any CaltanorGeoObjectDotNet is accepted at compile time.
        /// modeller, solidOrFace and sectCs are required and each returns 0x0e3c when null.
        /// </summary>
        public unsafe int DefineFromUcsSection(CaltanorModellerInterfaceDotNet modeller, CaltanorUcsObjectDotNet currentCs, CaltanorGeoObjectDotNet solidOrFace, CaltanorUcsObjectDotNet sectCs)
        {
            if (modeller == null)
            {
                return 0x0e3c;
            }

            if (solidOrFace == null)
            {
                return 0x0e3c;
            }

            if (sectCs == null)
            {
                return 0x0e3c;
            }

            int retVal;
            if (currentCs == null)
            {
                retVal = CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineFromUcsSection(m_NativeCaltanorCurveObject, modeller.m_NativeCaltanorModellerInterface, null, solidOrFace.m_NativeCaltanorGeoObject, sectCs.m_NativeCaltanorUcsObject);
            }
            else
            {
                retVal = CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineFromUcsSection(m_NativeCaltanorCurveObject, modeller.m_NativeCaltanorModellerInterface, currentCs.m_NativeCaltanorUcsObject, solidOrFace.m_NativeCaltanorGeoObject, sectCs.m_NativeCaltanorUcsObject);
            }
            return retVal;
        }
                
        /// <summary>
        /// Only exact CaltanorLineObjectDotNet and CaltanorArcObjectDotNet instances are added,
        /// tagged 1 and 2. For example, [line, arc, other] yields a two-entry container. distance
        /// is forwarded unchanged.
        /// </summary>
        public unsafe int DefineAsOffsetCurve(CaltanorUcsObjectDotNet currentCs, ArrayList geoObjects, double distance)
        {
            if (geoObjects == null)
            {
                return 0x0e3c;
            }

            if (geoObjects.Count == 0)
            {
                return 0x0e3e;
            }

            CaltanorCurveObjectDllWrapper.CaltanorContainerObject* listPtr;
            CaltanorCurveObjectDllWrapper.CaltanorContainerObject* newObject = (CaltanorCurveObjectDllWrapper.CaltanorContainerObject*)CaltanorMathAndGeomDllWrapper.new_(8);
            bool constructed = false;
            try
            {
                if (newObject != null)
                {
                    listPtr = CaltanorCurveObjectDllWrapper.CaltanorContainerObject_CaltanorContainerObject(newObject);
                    constructed = true;
                }
                else
                {
                    listPtr = null;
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
            foreach (object geoObject in geoObjects)
            {
                if (geoObject != null)
                {
                    if (geoObject.GetType() == typeof(CaltanorLineObjectDotNet))
                    {
                        CaltanorLineObjectDotNet lineObj = (CaltanorLineObjectDotNet)geoObject;
                        CaltanorCurveObjectDllWrapper.CaltanorContainerObject_addObject(listPtr, lineObj.m_NativeCaltanorLineObject, 1u, CaltanorCurveObjectDllWrapper.EnumContainerPosition.CaltanorTo);
                    }
                    else if (geoObject.GetType() == typeof(CaltanorArcObjectDotNet))
                    {
                        CaltanorArcObjectDotNet arcObj = (CaltanorArcObjectDotNet)geoObject;
                        CaltanorCurveObjectDllWrapper.CaltanorContainerObject_addObject(listPtr, arcObj.m_NativeCaltanorArcObject, 2u, CaltanorCurveObjectDllWrapper.EnumContainerPosition.CaltanorTo);
                    }
                }
            }

            int retVal;
            if (currentCs == null)
            {
                retVal = CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineAsOffsetCurve(m_NativeCaltanorCurveObject, null, listPtr, distance);
            }                        
            else
            {
                retVal = CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineAsOffsetCurve(m_NativeCaltanorCurveObject, currentCs.m_NativeCaltanorUcsObject, listPtr, distance);
            }
            // The temporary container is released after the native call, as in the other
            // list-based Define methods.
            if (listPtr != null)
            {
                CaltanorCurveObjectDllWrapper.CaltanorContainerObject_emptyContainer(listPtr);
                CaltanorMathAndGeomDllWrapper.delete(listPtr);
            }
            return retVal;
        }
                        
        /// <summary>
        /// Needs both corner points, otherwise it returns 0x0e3c. The last native argument is
        /// always sbyte 1, and radius is forwarded unchanged.
        /// </summary>
        public unsafe int DefineAsRectangleCurve(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt1, CaltanorPointObjectDotNet pnt2, double radius)
        {
            if ((pnt1 != null) && (pnt2 != null))
            {
                if (currentCs == null)
                {
                    return CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineAsRectangleCurve(m_NativeCaltanorCurveObject, null, pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject, radius, unchecked((sbyte)1));
                }
                return CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineAsRectangleCurve(m_NativeCaltanorCurveObject, currentCs.m_NativeCaltanorUcsObject, pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject, radius, unchecked((sbyte)1));
            }

            return 0x0e3c;
        }                

        
        /// <summary>
        /// Only centerPnt is required. nrOfEdges, circRad and startAngle reach native code without
        /// any range check here, so a zero edge count is left for native code to handle.
        /// </summary>
        public unsafe int DefineAsPolygonCurve(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet centerPnt, uint nrOfEdges, double circRad, double startAngle)
        {
            if (centerPnt == null)
            {
                return 0x0e3c;
            }

            if (currentCs == null)
            {
                return CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineAsPolygonCurve(m_NativeCaltanorCurveObject, null, centerPnt.m_NativeCaltanorPointObject, nrOfEdges, circRad, startAngle);
            }
            return CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineAsPolygonCurve(m_NativeCaltanorCurveObject, currentCs.m_NativeCaltanorUcsObject, centerPnt.m_NativeCaltanorPointObject, nrOfEdges, circRad, startAngle);
        }
        
        /// <summary>
        /// Builds the same tag-0 point container as DefineFromPointObjects, with create3DCurve sent
        /// as sbyte 1 or 0. Null points are skipped, and the null-list and empty-list checks return
        /// 0x0e3c and 0x0e3e.
        /// </summary>
        public unsafe int DefineAsPolygonFromPointObjects(CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> points, bool create3DCurve)
        {
            if (points == null)
            {
                return 0x0e3c;
            }

            if (points.Count == 0)
            {
                return 0x0e3e;
            }

            CaltanorCurveObjectDllWrapper.CaltanorContainerObject* listPtr;
            CaltanorCurveObjectDllWrapper.CaltanorContainerObject* newObject = (CaltanorCurveObjectDllWrapper.CaltanorContainerObject*)CaltanorMathAndGeomDllWrapper.new_(8);
            bool constructed = false;
            try
            {
                if (newObject != null)
                {
                    listPtr = CaltanorCurveObjectDllWrapper.CaltanorContainerObject_CaltanorContainerObject(newObject);
                    constructed = true;
                }
                else
                {
                    listPtr = null;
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
            foreach (CaltanorPointObjectDotNet point in points)
            {
                if (point != null)
                {
                    CaltanorCurveObjectDllWrapper.CaltanorContainerObject_addObject(listPtr, point.m_NativeCaltanorPointObject, 0u, CaltanorCurveObjectDllWrapper.EnumContainerPosition.CaltanorTo);
                }
            }

            int retVal;
            if (currentCs == null)
            {
                retVal = CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineAsPolygonFromPointObjects(m_NativeCaltanorCurveObject, null, listPtr, create3DCurve ? ((sbyte)1) : ((sbyte)0));
            }                        
            else
            {
                retVal = CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineAsPolygonFromPointObjects(m_NativeCaltanorCurveObject, currentCs.m_NativeCaltanorUcsObject, listPtr, create3DCurve ? ((sbyte)1) : ((sbyte)0));
            }

            // The temporary container is emptied and freed after the native call, whatever its
            // result.
            if (listPtr != null)
            {
                CaltanorCurveObjectDllWrapper.CaltanorContainerObject_emptyContainer(listPtr);
                CaltanorMathAndGeomDllWrapper.delete(listPtr);
            }
            return retVal;
        }
        
        /// <summary>
        /// Only centerPnt is required. width, height and angle are forwarded unchanged, and a null
        /// currentCs goes through as a null pointer.
        /// </summary>
        public unsafe int DefineAsEllipticCurve(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet centerPnt, double width, double height, double angle)
        {
            if (centerPnt == null)
            {
                return 0x0e3c;
            }

            if (currentCs == null)
            {
                return CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineAsEllipticCurve(m_NativeCaltanorCurveObject, null, centerPnt.m_NativeCaltanorPointObject, width, height, angle);
            }
            return CaltanorCurveObjectDllWrapper.CaltanorCurveObject_DefineAsEllipticCurve(m_NativeCaltanorCurveObject, currentCs.m_NativeCaltanorUcsObject, centerPnt.m_NativeCaltanorPointObject, width, height, angle);
        }                        
               
        /// <summary>
        /// Both branches run Dispose_Impl first. The base class gets the same disposing value
        /// inside a finally, so base disposal still happens if the native teardown throws.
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
        /// Internal so that other wrappers can pass it to native calls; it is null after disposal.
        /// </summary>
        internal unsafe CaltanorCurveObjectDllWrapper.CaltanorCurveObject* m_NativeCaltanorCurveObject;
        /// <summary>
        /// True for an adopted curve that must not be freed here; false for one this wrapper
        /// created.
        /// </summary>
        private bool m_NativeObjectIsReferenced;
    }
}
