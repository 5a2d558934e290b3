/*
 * Wraps native component, position info, face and edge objects in managed classes that hold raw
 * native pointers and read or write them through Module1 calls or fixed byte offsets. The
 * component constructor walks two native containers once and builds a managed wrapper for each
 * non-null element of a handled type, recursing when the element is itself a component. Every
 * wrapper carries a referenced flag. A wrapper built around an existing pointer never frees it,
 * while the parameterless position info constructor owns the memory it allocates and releases it
 * on dispose. Each Dispose override runs its class-specific release first and calls the base
 * Dispose in a finally block. Face and edge copy native float and triangle buffers into new
 * managed arrays on each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace GarraTro
{
    /// <summary>
    /// CaltanorComponentObject
    /// </summary>
    public class CaltanorComponentObjectDotNet : CaltanorGeoObjectDotNet
    {
        /// <summary>Support for native type member variable access.</summary>
        private bool m_NativeObjectIsReferenced = false;

        /// <summary>Used for tranporting the native objects back to C++ when it
        /// returns calculation results</summary>
        internal unsafe CaltanorComponentObject* m_NativeCaltanorComponentObject = null;

        #region Internal Fields

        /// <summary>
        /// Filled once in the constructor, in native container order, with wrappers of many
        /// different classes, so an untyped ArrayList holds them side by side; callers must cast
        /// each item themselves.
        /// </summary>
        private ArrayList m_EmbeddedObjects;
        /// <summary>
        /// Filled from the second native container; the release step clears the native pointer of
        /// each entry and then empties this list.
        /// </summary>
        private List<CaltanorAttributeObjectDotNet> m_ModelAttributes;

        #endregion

        /// <summary>
        /// Is automatically called by every NetObject's constructor to
        /// transform it's type from the native one to the CLR.
        /// Needed for marshalling the native instance into the CLR instance.
        /// Must be public because is called directly.
        /// </summary>
        public unsafe CaltanorComponentObjectDotNet(CaltanorComponentObject* nativeComponentObject)
        {
            // Stays false if any step below throws, so the finally block runs base.Dispose(true)
            // before the exception leaves the constructor, and the caller never receives a
            // half-built wrapper.
            bool constructed = false;
            try
            {
                // The caller's pointer is stored as a borrowed reference; setting the flag to true
                // means the release step never runs the native delete on it.
                m_NativeCaltanorComponentObject = nativeComponentObject;
                m_NativeObjectIsReferenced = true;

                // this is important to initialize the CaltanorGeoObjectDotNet data members
                // without throwing an exception from the constructors
                this.InitGeoObject((CaltanorGeoObject*)nativeComponentObject);

                //Build the embedded objects list
                m_EmbeddedObjects = new ArrayList();

                // Module1.ahe supplies the container for the embedded objects, and Module1.aeg is
                // called on it once before the first element is read.
                CaltanorContainerObject* pNativeEObjList = Module1.ahe(m_NativeCaltanorComponentObject);
                Module1.aeg(pNativeEObjList);
                // The bound calls Module1.aef again on every pass and casts the result to int;
                // when it yields 0, no element is visited and the list stays empty.
                for (int i = 0; i < (int)Module1.aef(pNativeEObjList); i++)
                {
                    // A null element gets no wrapper, but the loop still reaches the Module1.aeh
                    // call below, so the walk moves on to the following element.
                    if (Module1.aei(pNativeEObjList) != null)
                    {
                        // The value from Module1.aej, cast to EnumTypeDotNet, picks the wrapper
                        // class; a value that matches no case adds nothing.
                        switch ((EnumTypeDotNet)Module1.aej(pNativeEObjList))
                        {
                            case EnumTypeDotNet.Point:
                                // Each case calls Module1.aei a second time and casts the result
                                // to the native type that belongs to that case, so the pointer and
                                // the case label have to agree.
                                m_EmbeddedObjects.Add(new CaltanorPointObjectDotNet((CaltanorPointObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Line:
                                m_EmbeddedObjects.Add(new CaltanorLineObjectDotNet((CaltanorLineObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Arc:
                                m_EmbeddedObjects.Add(new CaltanorArcObjectDotNet((CaltanorArcObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Text:
                                m_EmbeddedObjects.Add(new CaltanorTextObjectDotNet((CaltanorTextObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Dimension:
                                m_EmbeddedObjects.Add(new CaltanorDimensionObjectDotNet((CaltanorDimensionObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Hatch:
                                m_EmbeddedObjects.Add(new CaltanorHatchObjectDotNet((CaltanorHatchObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Solid:
                                m_EmbeddedObjects.Add(new CaltanorSolidObjectDotNet((CaltanorSolidObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Ucs:
                                m_EmbeddedObjects.Add(new CaltanorUcsObjectDotNet((CaltanorUcsObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Udo:
                                m_EmbeddedObjects.Add(new CaltanorUdoObjectDotNet((CaltanorUdoObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Arrow:
                                m_EmbeddedObjects.Add(new CaltanorArrowObjectDotNet((CaltanorArrowObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Label:
                                m_EmbeddedObjects.Add(new CaltanorLabelObjectDotNet((CaltanorLabelObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.RawSym:
                                m_EmbeddedObjects.Add(new CaltanorRawSymObjectDotNet((CaltanorRawSymObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.FposBase:
                                m_EmbeddedObjects.Add(new CaltanorFposBaseObjectDotNet((CaltanorFposBaseObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.FposTol:
                                m_EmbeddedObjects.Add(new CaltanorFposTolObjectDotNet((CaltanorFposTolObject*)Module1.aei(pNativeEObjList)));
                                break;
                            // Connector and the other cases that only break are dropped. For
                            // example, a container holding Line, Connector and Arc produces two
                            // wrappers, Line then Arc, so EmbeddedObjects can be shorter than the
                            // native count.
                            case EnumTypeDotNet.Connector:
                                break;
                            case EnumTypeDotNet.Component:
                                // A nested component runs this same constructor, so the whole
                                // subtree below it is wrapped eagerly; the construction cost grows
                                // with the total number of embedded objects at every depth.
                                m_EmbeddedObjects.Add(new CaltanorComponentObjectDotNet((CaltanorComponentObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Grep:
                                m_EmbeddedObjects.Add(new CaltanorGrepObjectDotNet((CaltanorGrepObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.D2View:
                                m_EmbeddedObjects.Add(new Caltanor2dViewObjectDotNet((Caltanor2dViewObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Document:
                                break;
                            case EnumTypeDotNet.Rich:
                                break;
                            case EnumTypeDotNet.Action:
                                break;
                            case EnumTypeDotNet.List:
                                break;
                            case EnumTypeDotNet.Image:
                                break;
                            case EnumTypeDotNet.Book:
                                break;
                            case EnumTypeDotNet.Page:
                                break;
                            case EnumTypeDotNet.Marker:
                                break;
                            case EnumTypeDotNet.Guide:
                                break;
                            case EnumTypeDotNet.Link:
                                break;
                            case EnumTypeDotNet.Map:
                                break;
                            case EnumTypeDotNet.Layer:
                                m_EmbeddedObjects.Add(new CaltanorLayerObjectDotNet((CaltanorLayerObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Table:
                                m_EmbeddedObjects.Add(new CaltanorTableObjectDotNet((CaltanorTableObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Cursor:
                                m_EmbeddedObjects.Add(new CaltanorCursorObjectDotNet((CaltanorCursorObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Field:
                                break;
                            case EnumTypeDotNet.ColumnDef:
                                m_EmbeddedObjects.Add(new CaltanorColumnDefObjectDotNet((CaltanorColumnDefObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Attribute:
                                m_EmbeddedObjects.Add(new CaltanorAttributeObjectDotNet((CaltanorAttributeObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Variable:
                                m_EmbeddedObjects.Add(new CaltanorVariableObjectDotNet((CaltanorVariableObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Dialog:
                                m_EmbeddedObjects.Add(new CaltanorDialogObjectDotNet((CaltanorDialogObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Matrix:
                                m_EmbeddedObjects.Add(new CaltanorMatrixObjectDotNet((CaltanorMatrixObject*)Module1.aei(pNativeEObjList)));
                                break;
                            case EnumTypeDotNet.Url:
                                break;
                            case EnumTypeDotNet.Title:
                                break;
                            case EnumTypeDotNet.Style:
                                break;
                            case EnumTypeDotNet.Renderer:
                                break;
                            case EnumTypeDotNet.BitmapRenderer:
                                break;
                            case EnumTypeDotNet.RenderScene:
                                break;
                            case EnumTypeDotNet.SnapShotRenderer:
                                break;
                            case EnumTypeDotNet.Script:
                                break;
                            case EnumTypeDotNet.Design:
                                break;
                            case EnumTypeDotNet.Uds:
                                break;
                            case EnumTypeDotNet.AuxiliaryObjects:
                                break;
                            case EnumTypeDotNet.ReducedGeo:
                                m_EmbeddedObjects.Add(new CaltanorReducedGeoObjectDotNet((CaltanorReducedGeoObject*)Module1.aei(pNativeEObjList)));
                                break;
                        };
                    };
                    // Called after every element, whether it was null, wrapped or dropped, so the
                    // loop advances in step with the counter i.
                    Module1.aeh(pNativeEObjList);
                };

                // The attribute container from Module1.ahg is walked with the same calls, but
                // every non-null element is cast to an attribute without any type test.
                m_ModelAttributes = new List<CaltanorAttributeObjectDotNet>();
                CaltanorContainerObject* pNativeMAttList = Module1.ahg(m_NativeCaltanorComponentObject);
                Module1.aeg(pNativeMAttList);
                for (int i = 0; i < (int)Module1.aef(pNativeMAttList); i++)
                {
                    if (Module1.aei(pNativeMAttList) != null)
                        m_ModelAttributes.Add(new CaltanorAttributeObjectDotNet((CaltanorAttributeObject*)Module1.aei(pNativeMAttList)));
                    Module1.aeh(pNativeMAttList);
                }
                // Reached only after both containers have been walked without an exception.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        private void InternalDispose()
        {
            this.InternalDispose_Isolate();
        }
        /// <summary>
        /// Shared release step for both Dispose paths: it detaches the attribute wrappers, frees
        /// the native component only when this wrapper owns it, and then nulls both pointers.
        /// </summary>
        private unsafe void InternalDispose_Isolate()
        {
            // do not delete system provided native copies
            foreach (CaltanorAttributeObjectDotNet attribute in m_ModelAttributes)
            {
                // Null entries are skipped; for every other entry only the native pointer is
                // cleared, and the attribute wrapper object itself stays alive.
                if (attribute != null)
                    attribute.m_NativeCaltanorAttributeObject = null;
            }
            // Emptying the list means a second call finds nothing left to detach.
            m_ModelAttributes.Clear();
            // The constructor sets the flag to true, so for wrappers it builds this branch is
            // skipped and the native component is left alone.
            if (!m_NativeObjectIsReferenced)
            {
                CaltanorComponentObject* ptrCaltanorComponent = this.m_NativeCaltanorComponentObject;
                if (ptrCaltanorComponent != null)
                {
                    // Module1.ahc is called on the component before Module1.delete frees its
                    // memory; the two calls must stay in this order.
                    Module1.ahc(ptrCaltanorComponent);
                    Module1.delete((void*)ptrCaltanorComponent);
                }
            }
            // Both pointers are nulled whether or not anything was freed, so a repeated release
            // does not touch the native memory again.
            this.m_NativeCaltanorComponentObject = null;
            this.m_NativeCaltanorGeoObject = null;
        }

        /// <summary>
        /// Gets the constructing system of the component
        /// </summary>
        public unsafe CaltanorUcsObjectDotNet CompCs
        {
            get
            {
                // Builds the UCS wrapper on memory at byte offset 2520 inside the native component
                // itself, not on a separate object. A new wrapper is created on each read, and it
                // is only valid while the component's memory exists.
                return new CaltanorUcsObjectDotNet((CaltanorUcsObject*)((byte*)this.m_NativeCaltanorComponentObject + 2520));
            }
        }

        /// <summary>
        /// Get the top level component in the tree
        /// </summary>
        public unsafe CaltanorComponentObjectDotNet TopComponent
        {
            get
            {
                // A null result yields null; otherwise a new wrapper is created on every read, and
                // its constructor walks that component's whole embedded and attribute tree again.
                CaltanorComponentObject* topComponent = Module1.ahd(m_NativeCaltanorComponentObject);
                if (topComponent != null)
                    return new CaltanorComponentObjectDotNet(topComponent);
                return null;
            }
        }

        /// <summary>
        /// Get parent component
        /// </summary>
        public unsafe CaltanorComponentObjectDotNet ParentComponent
        {
            get
            {
                // Same pattern as TopComponent, using Module1.ahf. Each read builds a fresh
                // wrapper and repeats the full container walk, so a result that is needed often
                // should be cached.
                CaltanorComponentObject* parentComponent = Module1.ahf(m_NativeCaltanorComponentObject);
                if (parentComponent != null)
                    return new CaltanorComponentObjectDotNet(parentComponent);
                return null;
            }
        }

        /// <summary>
        /// Get the ArrayList that holdts the embedded objects
        /// </summary>
        public ArrayList EmbeddedObjects
        {
            // Returns the live list rather than a copy, so adding or removing items changes what
            // this wrapper holds; the native container is not affected.
            get { return m_EmbeddedObjects; }
        }

        /// <summary>
        /// Get the ArrayList that holdts the model attributes
        /// </summary>
        public List<CaltanorAttributeObjectDotNet> ModelAttributes
        {
            // Also returns the live list; the release step clears it, so after dispose it is
            // empty.
            get { return m_ModelAttributes; }
        }

        /// <summary>
        /// Both branches run the same release step and differ only in the flag passed to the base
        /// class; the finally block ensures the base cleanup runs even if the release throws.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                try
                {
                    this.InternalDispose_Isolate();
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
                    this.InternalDispose_Isolate();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// CaltanorComponentPositionInfo
    /// </summary>
    public class CaltanorComponentPositionInfoDotNet : IDisposable
    {
        /// <summary>
        /// True when the wrapper borrows a pointer from its caller, false when it was built by the
        /// parameterless constructor and owns the native object.
        /// </summary>
        bool m_NativeObjectIsReferenced = false;
        internal unsafe CaltanorComponentPositionInfo* m_NativeCaltanorComponentPositionInfoObject = null;

        #region DataObject Interface

        /// <param name="nativeComponentPositionInfoObject">data from C</param>
        public unsafe CaltanorComponentPositionInfoDotNet(CaltanorComponentPositionInfo* nativeComponentPositionInfoObject)
        {
            // The pointer is only borrowed, so neither dispose path deletes it.
            m_NativeCaltanorComponentPositionInfoObject = nativeComponentPositionInfoObject;
            m_NativeObjectIsReferenced = true;
        }

        public unsafe CaltanorComponentPositionInfoDotNet()
        {
            CaltanorComponentPositionInfo* newObject;
            CaltanorComponentPositionInfo* constructedObject;

            // Allocates a raw 12-byte block with Module1.@new, and Module1.ahi is then called on
            // that block.
            newObject = (CaltanorComponentPositionInfo*)Module1.@new(12);
            bool constructed = false;
            try
            {
                // When the allocation returns null, Module1.ahi is not called, constructedObject
                // is null and the wrapper ends up holding a null pointer.
                if (newObject != null)
                {
                    constructedObject = Module1.ahi(newObject);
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
                // The block is deleted only when Module1.ahi throws, so the raw memory is freed
                // before the exception propagates.
                if (!constructed)
                {
                    Module1.delete(newObject);
                }
            }
            // Stores the pointer that Module1.ahi returned, not the raw block pointer.
            this.m_NativeCaltanorComponentPositionInfoObject = constructedObject;
            // Marks the object as owned, so Dispose later calls Module1.ahj and Module1.delete on
            // it.
            this.m_NativeObjectIsReferenced = false;
        }

        /// <summary>
        /// Performs the same steps as Dispose(true): owned memory is passed to Module1.ahj and then
        /// Module1.delete, and the pointer is nulled in every case.
        /// </summary>
        private unsafe void InternalDispose()
        {
            if (!(this.m_NativeObjectIsReferenced))
            {
                CaltanorComponentPositionInfo* ptrCaltanorComponentPositionInfoObject = this.m_NativeCaltanorComponentPositionInfoObject;
                if (ptrCaltanorComponentPositionInfoObject != null)
                {
                    Module1.ahj(ptrCaltanorComponentPositionInfoObject);
                    Module1.delete((void*)ptrCaltanorComponentPositionInfoObject);
                }
            }
            this.m_NativeCaltanorComponentPositionInfoObject = null;
        }


        /// <summary>
        /// The Dispose(false) path. It repeats the owned-only release, so an owned native object is
        /// freed on this path as well.
        /// </summary>
        private unsafe void FinalizeNative()
        {
            if (!(this.m_NativeObjectIsReferenced))
            {
                CaltanorComponentPositionInfo* ptrCaltanorComponentPositionInfoObject = this.m_NativeCaltanorComponentPositionInfoObject;
                if (ptrCaltanorComponentPositionInfoObject != null)
                {
                    Module1.ahj(ptrCaltanorComponentPositionInfoObject);
                    Module1.delete((void*)ptrCaltanorComponentPositionInfoObject);
                }
            }
            // Nulling the pointer makes a later Dispose call skip the release, which keeps the
            // memory from being freed twice.
            this.m_NativeCaltanorComponentPositionInfoObject = null;
        }


        /// <summary>
        /// CaltanorComponentPositionInfoDotNet
        /// </summary>
        public unsafe uint Category
        {
            get
            {
                // The pointer is passed straight to Module1.ahk with no null check, including when
                // the parameterless constructor's allocation failed.
                return Module1.ahk(m_NativeCaltanorComponentPositionInfoObject);
            }
            set
            {
                Module1.ahl(m_NativeCaltanorComponentPositionInfoObject, value);
            }
        }

        /// <summary>
        /// The true branch inlines the same release steps as InternalDispose, and the false branch
        /// hands off to FinalizeNative, so both branches free owned memory.
        /// </summary>
        protected virtual unsafe void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                if (!(this.m_NativeObjectIsReferenced))
                {
                    CaltanorComponentPositionInfo* ptrCaltanorComponentPositionInfoObject = this.m_NativeCaltanorComponentPositionInfoObject;
                    if (ptrCaltanorComponentPositionInfoObject != null)
                    {
                        Module1.ahj(ptrCaltanorComponentPositionInfoObject);
                        Module1.delete((void*)ptrCaltanorComponentPositionInfoObject);
                    }
                }
                this.m_NativeCaltanorComponentPositionInfoObject = null;
            }
            else
            {
                this.FinalizeNative();
            }
        }

        #region IDisposable Member

        public void Dispose()
        {
            // Finalization is suppressed only after Dispose(true) has returned without throwing.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// CaltanorFaceObjectDotNet
    /// </summary>
    public class CaltanorFaceObjectDotNet : CaltanorGeoObjectDotNet
    {
        /// <summary>Support for native type member variable access.</summary>
        private bool m_NativeObjectIsReferenced = false;

        /// <summary>Used for tranporting the native objects back to C++ when it
        /// returns calculation results</summary>
        internal unsafe CaltanorFaceObject* m_NativeCaltanorFaceObject = null;

        #region Internal Fields
        /// <summary>
        /// Internal, so only code in this assembly can set it; the constructor leaves it null.
        /// </summary>
        internal CaltanorSolidObjectDotNet m_Solid;
        #endregion

        /// <summary>
        /// Is automatically called by every NetObject's constructor to
        /// transform it's type from the native one to the CLR.
        /// Needed for marshalling the native instance into the CLR instance.
        /// Must be public because is called directly.
        /// </summary>
        public unsafe CaltanorFaceObjectDotNet(CaltanorFaceObject* nativeFaceObject)
        {
            // Guards construction as in the component wrapper: if InitGeoObject throws, the base
            // Dispose(true) runs before the exception propagates.
            bool constructed = false;
            try
            {
                // The pointer is borrowed; with the flag set to true, the release step never calls
                // Module1.akv or Module1.delete on it.
                m_NativeCaltanorFaceObject = nativeFaceObject;
                m_NativeObjectIsReferenced = true;
                m_Solid = null;
                // this is important to initialize the CaltanorGeoObjectDotNet data members
                // without throwing an exception from the constructors
                this.InitGeoObject((CaltanorGeoObject*)nativeFaceObject);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        private void InternalDispose()
        {
            this.InternalDispose_Isolate();
        }
        /// <summary>
        /// When the object is owned, Module1.akv is called before Module1.delete frees the memory;
        /// both pointers are then nulled in every case.
        /// </summary>
        private unsafe void InternalDispose_Isolate()
        {
            if (!(this.m_NativeObjectIsReferenced))
            {
                CaltanorFaceObject* ptrCaltanorFaceObject = this.m_NativeCaltanorFaceObject;
                if (ptrCaltanorFaceObject != null)
                {
                    Module1.akv(ptrCaltanorFaceObject);
                    Module1.delete((void*)ptrCaltanorFaceObject);
                }
            }
            this.m_NativeCaltanorFaceObject = null;
            this.m_NativeCaltanorGeoObject = null;
        }

        /// <summary>
        /// Passes the native pointer straight to Module1.akw with no null check, so it should not
        /// be called after dispose.
        /// </summary>
        public unsafe void DeleteOpenGLRessources()
        {
            Module1.akw(m_NativeCaltanorFaceObject);
        }

        /// <summary>
        /// TextureMode
        /// </summary>
        public unsafe EnumTextureTypeDotNet TextureMode
        {
            get
            {
                // Reads a 32-bit int directly at byte offset 600 of the native face without going
                // through Module1; the setter writes any enum value into that slot with no range
                // check.
                return (EnumTextureTypeDotNet)(*(int*)((byte*)m_NativeCaltanorFaceObject + 600));
            }
            set
            {
                *(int*)((byte*)m_NativeCaltanorFaceObject + 600) =
                    (int)value;
            }
        }

        /// <summary>
        /// TextureCombine
        /// </summary>
        public unsafe EnumCombineTypeDotNet TextureCombine
        {
            get
            {
                // Uses the int slot at byte offset 604, directly after the TextureMode slot, and
                // is read and written the same way.
                return (EnumCombineTypeDotNet)(*(int*)((byte*)m_NativeCaltanorFaceObject + 604));
            }
            set
            {
                *(int*)((byte*)m_NativeCaltanorFaceObject + 604) =
                    (int)value;
            }
        }

        /// <summary>
        /// Check if display is prepared
        /// </summary>
        public unsafe bool IsDisplayCalculated
        {
            // The return attribute marshals the native result as a one-byte bool.
            [return:
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return Module1.ald(m_NativeCaltanorFaceObject);
            }
        }

        /// <summary>
        /// Get the parent solid container
        /// </summary>
        public CaltanorSolidObjectDotNet Solid
        {
            get
            {
                // Returns the stored wrapper; the value is null unless code in the assembly has
                // set m_Solid.
                return this.m_Solid;
            }
        }

        /// <summary>
        /// Get the number of defined vertices
        /// </summary>
        public unsafe uint NrOfVertices
        {
            get
            {
                // This is the same count that RetrieveVertexArray uses to size its copy.
                return Module1.alf(m_NativeCaltanorFaceObject);
            }
        }

        /// <summary>
        /// Get the number of defined normals
        /// </summary>
        public unsafe uint NrOfNormals
        {
            get
            {
                return Module1.alg(m_NativeCaltanorFaceObject);
            }
        }

        /// <summary>
        /// Get the number of defined texture coordinates
        /// </summary>
        public unsafe uint NrOfTexcoords
        {
            get
            {
                return Module1.alh(m_NativeCaltanorFaceObject);
            }
        }

        /// <summary>
        /// Get the number of defined triangles
        /// </summary>
        public unsafe uint NrOfTriang
        {
            get
            {
                return Module1.ali(m_NativeCaltanorFaceObject);
            }
        }

        /// <summary>
        /// Retrieve the vertex array
        /// </summary>
        public unsafe float[] RetrieveVertexArray()
        {
            // The buffer pointer and the count are fetched separately. A null pointer or a count
            // of 0 makes the method return null rather than an empty array, so callers must check
            // for null.
            float* ptrFloatArray = Module1.akz(m_NativeCaltanorFaceObject);
            uint num = Module1.alf(m_NativeCaltanorFaceObject);
            if (ptrFloatArray != null && num != 0)
            {
                // The buffer holds three floats per vertex, stored back to back.
                float[] l_FloatArray = new float[num * 3];
                if (0 < num)
                {
                    // Both the index and the pointer start at the third float of a triple, and
                    // each pass copies offsets -2, -1 and 0. With num = 2, pass one copies source
                    // floats 0 to 2 into 0 to 2, both advance by 3, pass two copies 3 to 5, and
                    // the count then reaches 0.
                    int index = 2;
                    float* ptrCurrFlt = ptrFloatArray + 2;
                    uint currCount = num;

                    // optimized movement through array
                    do
                    {
                        l_FloatArray[index - 2] = *(ptrCurrFlt - 2);
                        l_FloatArray[index - 1] = *(ptrCurrFlt - 1);
                        l_FloatArray[index] = *ptrCurrFlt;
                        ptrCurrFlt += 3;
                        index += 3;
                        currCount--;
                    }
                    while (currCount > 0);
                }
                // The result is a new managed copy, so writing to it does not change the native
                // face.
                return l_FloatArray;
            }
            return null;
        }

        /// <summary>
        /// Retrieve the normal array
        /// </summary>
        public unsafe float[] RetrieveNormalArray()
        {
            // Uses the same three-floats-per-entry layout as the vertex array, with the count
            // taken from Module1.alg.
            float* ptrFloatArray = Module1.ala(m_NativeCaltanorFaceObject);
            uint num = Module1.alg(m_NativeCaltanorFaceObject);
            if (ptrFloatArray != null && num != 0)
            {
                float[] l_FloatArray = new float[num * 3];
                if (0 < num)
                {
                    int index = 2;
                    float* ptrCurrFlt = ptrFloatArray + 2;
                    uint currCount = num;

                    // optimized movement through array
                    do
                    {
                        l_FloatArray[index - 2] = *(ptrCurrFlt - 2);
                        l_FloatArray[index - 1] = *(ptrCurrFlt - 1);
                        l_FloatArray[index] = *ptrCurrFlt;
                        ptrCurrFlt += 3;
                        index += 3;
                        currCount--;
                    }
                    while (currCount > 0);
                }
                return l_FloatArray;
            }
            return null;
        }

        /// <summary>
        /// Retrieve the texture array
        /// </summary>
        public unsafe float[] RetrieveTextureArray()
        {
            float* ptrFloatArray = Module1.alb(m_NativeCaltanorFaceObject);
            uint num = Module1.alh(m_NativeCaltanorFaceObject);
            if (ptrFloatArray != null && num != 0)
            {
                // The buffer holds two floats per texture coordinate, so num = 3 gives a six-float
                // array.
                float[] l_FloatArray = new float[num * 2];
                uint currCount = 0;
                if (0 < num)
                {
                    do
                    {
                        // The index is twice the entry number; for example, currCount = 2 copies
                        // source floats 4 and 5 into the same slots.
                        int index = (int)currCount * 2;
                        l_FloatArray[index] = *(ptrFloatArray + index);
                        l_FloatArray[index + 1] = *(ptrFloatArray + index + 1);
                        currCount++;
                    }
                    while (currCount < num);
                }
                return l_FloatArray;
            }
            return null;
        }

        /// <summary>
        /// Retrieve the triangle array
        /// </summary>
        public unsafe CaltanorTriangStructDotNet[] RetrieveTriangleArray()
        {
            // Each triangle record is read as four consecutive uints; a null buffer or zero count
            // returns null.
            CaltanorTriangRec* ptrTriangArray = Module1.alc(m_NativeCaltanorFaceObject);
            uint num = Module1.ali(m_NativeCaltanorFaceObject);
            if (ptrTriangArray != null && num != 0)
            {
                CaltanorTriangStructDotNet[] l_TriangArray = new CaltanorTriangStructDotNet[num];
                uint currCount = 0;
                if (0 < num)
                {
                    // The pointer starts at the third uint of the first record, so the three
                    // indices sit at offsets -2, -1 and 0 and the facet normal index at +1.
                    uint* ptrCurrIndex = (uint*)ptrTriangArray + 2;

                    // optimized movement through array
                    do
                    {
                        CaltanorTriangStructDotNet ts = new CaltanorTriangStructDotNet();
                        // These writes require Indices to already hold at least three elements
                        // when a new CaltanorTriangStructDotNet is created.
                        ts.Indices[0] = *(ptrCurrIndex - 2);
                        ts.Indices[1] = *(ptrCurrIndex - 1);
                        ts.Indices[2] = *ptrCurrIndex;
                        ts.FacetNormalIndex = *(ptrCurrIndex + 1);
                        l_TriangArray[currCount] = ts;
                        currCount++;
                        // Advancing by 4 moves to the next record; for example, record 1 covers
                        // uints 4 to 7, with indices 4, 5 and 6 and facet normal index 7.
                        ptrCurrIndex += 4;
                    }
                    while (currCount < num);
                }
                return l_TriangArray;
            }
            return null;
        }

        /// <summary>
        /// Set or get the texture projection technique
        /// </summary>
        public unsafe EnumProjectionTypeDotNet TextureProjection
        {
            get
            {
                // The managed and native projection enums are converted by casting their
                // underlying values in both directions.
                return (EnumProjectionTypeDotNet)Module1.alk(m_NativeCaltanorFaceObject);
            }
            set
            {
                Module1.alj(m_NativeCaltanorFaceObject, (EnumProjectionType)value);
            }
        }

        /// <summary>
        /// Set or get the texture angle for SPHERICAL_PRJ or MATERIAL_PRJ
        /// </summary>
        public unsafe double TextureAngle
        {
            get
            {
                // TextureAngle and the following texture properties pass values straight through
                // to paired Module1 getters and setters, with no validation here.
                return Module1.alm(m_NativeCaltanorFaceObject);
            }
            set
            {
                Module1.all(m_NativeCaltanorFaceObject, value);
            }
        }

        /// <summary>
        /// Set or get the scaling factor for texture orientation on X-axis
        /// </summary>
        public unsafe double TextureScaleX
        {
            get
            {
                return Module1.alo(m_NativeCaltanorFaceObject);
            }
            set
            {
                Module1.aln(m_NativeCaltanorFaceObject, value);
            }
        }

        /// <summary>
        /// Set or get the scaling factor for texture orientation on Y-axis
        /// </summary>
        public unsafe double TextureScaleY
        {
            get
            {
                return Module1.alq(m_NativeCaltanorFaceObject);
            }
            set
            {
                Module1.alp(m_NativeCaltanorFaceObject, value);
            }
        }

        /// <summary>
        /// Set or get the scaling factor for texture orientation on XY-axis when shader
        /// textures are used
        /// </summary>
        public unsafe double ShaderTextureScale
        {
            get
            {
                return Module1.als(m_NativeCaltanorFaceObject);
            }
            set
            {
                Module1.alr(m_NativeCaltanorFaceObject, value);
            }
        }

        /// <summary>
        /// Set or get the bumpmap factor
        /// </summary>
        public unsafe float BumpFactor
        {
            get
            {
                return Module1.alu(m_NativeCaltanorFaceObject);
            }
            set
            {
                Module1.alt(m_NativeCaltanorFaceObject, value);
            }
        }

        /// <summary>
        /// Set or get the vector for the direction of texture projection for parallel
        /// and perspective projections
        /// </summary>
        public unsafe CaltanorPointStructDotNet TextureProjectionDir
        {
            get
            {
                CaltanorPointStructDotNet ret;
                // The direction is read as three doubles at byte offsets 0, 8 and 16 of the record
                // returned by Module1.alv.
                CALTANOR_POINT_STRUCT_REC* direction = Module1.alv(m_NativeCaltanorFaceObject);
                if (direction == null)
                    return null;
                // The getter returns a copy, so changing X, Y or Z on it reaches the face only
                // when the object is assigned back through the setter.
                ret = new CaltanorPointStructDotNet();
                ret.X = (*(double*)direction);
                ret.Y = (*(double*)((byte*)direction + 8));
                ret.Z = (*(double*)((byte*)direction + 16));
                return ret;
            }
            set
            {
                // A null value is ignored, and so is a null native record; the setter then returns
                // without changing anything.
                if (value != null)
                {
                    CALTANOR_POINT_STRUCT_REC* direction = Module1.alv(m_NativeCaltanorFaceObject);
                    if (direction != null)
                    {
                        *(double*)direction = value.X;
                        *(double*)((byte*)direction + 8) = value.Y;
                        *(double*)((byte*)direction + 16) = value.Z;
                    }
                }
            }
        }

        /// <summary>
        /// Read-only pass-through to Module1.alw.
        /// </summary>
        public unsafe uint DisplayListNoBumpMapping
        {
            get
            {
                return Module1.alw(m_NativeCaltanorFaceObject);
            }
        }

        /// <summary>
        /// Calculate the display arrays
        /// </summary>
        public unsafe int CalculateDisplay(bool createDisplayArrays)
        {
            // The flag is forwarded unchanged, and the int status from Module1.akx is returned to
            // the caller without being checked.
            return Module1.akx(m_NativeCaltanorFaceObject, createDisplayArrays);
        }

        /// <summary>
        /// Update Texture Mapping
        /// </summary>
        public unsafe int UpdateTextureMapping()
        {
            return Module1.aky(m_NativeCaltanorFaceObject);
        }

        /// <summary>
        /// Clear all display lists  
        /// </summary>
        public unsafe int ClearAllDisplayLists()
        {
            return Module1.alx(m_NativeCaltanorFaceObject);
        }

        /// <summary>
        /// Runs the face release step in both branches, then the base Dispose with the matching
        /// flag inside a finally block.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                try
                {
                    this.InternalDispose_Isolate();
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
                    this.InternalDispose_Isolate();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// CaltanorEdgeObjectDotNet
    /// </summary>
    public class CaltanorEdgeObjectDotNet : CaltanorGeoObjectDotNet
    {
        /// <summary>Support for native type member variable access.</summary>
        private bool m_NativeObjectIsReferenced = false;

        /// <summary>Used for tranporting the native objects back to C++ when it
        /// returns calculation results</summary>
        internal unsafe CaltanorEdgeObject* m_NativeCaltanorEdgeObject = null;

        #region Internal Fields
        /// <summary>
        /// Internal and left null by the constructor, exactly as in the face wrapper.
        /// </summary>
        internal CaltanorSolidObjectDotNet m_Solid;
        #endregion

        /// <summary>
        /// Is automatically called by every NetObject's constructor to
        /// transform it's type from the native one to the CLR.
        /// Needed for marshalling the native instance into the CLR instance.
        /// Must be public because is called directly.
        /// </summary>
        public unsafe CaltanorEdgeObjectDotNet(CaltanorEdgeObject* nativeEdgeObject)
        {
            // If InitGeoObject throws, the base Dispose(true) runs before the exception
            // propagates.
            bool constructed = false;
            try
            {
                // The pointer is borrowed, so with the flag set to true the release step never
                // frees it.
                m_NativeCaltanorEdgeObject = nativeEdgeObject;
                m_NativeObjectIsReferenced = true;
                m_Solid = null;
                // this is important to initialize the CaltanorGeoObjectDotNet data members
                // without throwing an exception from the constructors
                this.InitGeoObject((CaltanorGeoObject*)nativeEdgeObject);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        private void InternalDispose()
        {
            this.InternalDispose_Isolate();
        }
        private unsafe void InternalDispose_Isolate()
        {
            if (!(this.m_NativeObjectIsReferenced))
            {
                CaltanorEdgeObject* ptrCaltanorEdgeObject = this.m_NativeCaltanorEdgeObject;
                if (ptrCaltanorEdgeObject != null)
                {
                    // For an owned edge, Module1.akr runs before Module1.delete frees the memory.
                    Module1.akr(ptrCaltanorEdgeObject);
                    Module1.delete((void*)ptrCaltanorEdgeObject);
                }
            }
            this.m_NativeCaltanorEdgeObject = null;
            this.m_NativeCaltanorGeoObject = null;
        }

        /// <summary>
        /// Get the parent solid container
        /// </summary>
        public CaltanorSolidObjectDotNet Solid
        {
            get
            {
                return this.m_Solid;
            }
        }

        /// <summary>
        /// Get the number of polygon control points
        /// </summary>
        public unsafe uint NrOfPolygonValues
        {
            get
            {
                // This count also sizes the copy made by RetrievePolygonArray.
                return Module1.aks(m_NativeCaltanorEdgeObject);
            }
        }

        /// <summary>
        /// Retrieve the polygon control points
        /// </summary>
        public unsafe float[] RetrievePolygonArray()
        {
            // Copies three floats per control point, the same way as the face vertex copy. For
            // example, 4 control points produce a 12-float array, and a null buffer or zero count
            // returns null.
            float* ptrFloatArray = Module1.akt(m_NativeCaltanorEdgeObject);
            uint num = Module1.aks(m_NativeCaltanorEdgeObject);
            if (ptrFloatArray != null && num != 0)
            {
                float[] l_FloatArray = new float[num * 3];
                if (0 < num)
                {
                    int index = 2;
                    float* ptrCurrFlt = ptrFloatArray + 2;
                    uint currCount = num;

                    // optimized movement through array
                    do
                    {
                        l_FloatArray[index - 2] = *(ptrCurrFlt - 2);
                        l_FloatArray[index - 1] = *(ptrCurrFlt - 1);
                        l_FloatArray[index] = *ptrCurrFlt;
                        ptrCurrFlt += 3;
                        index += 3;
                        currCount--;
                    }
                    while (currCount > 0);
                }
                return l_FloatArray;
            }
            return null;
        }

        /// <summary>
        /// Draw the edge
        /// </summary>
        public unsafe int DrawEdge()
        {
            // Forwards to Module1.aku and returns its int result unchanged.
            return Module1.aku(m_NativeCaltanorEdgeObject);
        }

        /// <summary>
        /// Releases the edge first, and the finally block then runs the base Dispose with the same
        /// flag.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                try
                {
                    this.InternalDispose_Isolate();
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
                    this.InternalDispose_Isolate();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
