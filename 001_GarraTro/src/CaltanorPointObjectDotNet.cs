/*
 * Wraps a native point object for .NET callers: properties and methods pass the wrapped pointer,
 * plus the native pointers taken from any wrapper arguments, to a native routine and return its
 * value or integer result as is. A point either attaches to an existing native object, which it
 * never frees, or allocates and constructs its own, which FreeObjectData later destroys. The
 * Define methods return MissingArgument when a required geometry argument is null, and pass a null
 * Ucs pointer when currentCs is null. PositionInfo caches wrappers over native position records
 * until m_UpdateContainers is set again, and disposal detaches them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace GarraTro {
	public unsafe class CaltanorPointObjectDotNet : CaltanorGeoObjectDotNet {
		/// <summary>
		/// Native object every call forwards to; null after disposal or when the parameterless
		/// constructor got no memory. Other wrappers read this field directly to pass the point
		/// into their own native calls.
		/// </summary>
		internal CaltanorPointObject* m_NativeCaltanorPointObject;
		/// <summary>
		/// Starts true; PositionInfo rebuilds its wrappers only while this is true and then clears
		/// it, so later reads return the same list until code elsewhere in the assembly sets it
		/// again.
		/// </summary>
		internal bool m_UpdateContainers;
		/// <summary>
		/// True when the native object came from the caller and is owned elsewhere; false when this
		/// wrapper allocated it and must destroy it in FreeObjectData.
		/// </summary>
		private bool m_NativeObjectIsReferenced;

		/// <summary>
		/// Wrappers handed out by PositionInfo. They hold pointers into native records, so their
		/// pointers are set to null before the list is refilled or cleared.
		/// </summary>
		private List<CaltanorComponentPositionInfoDotNet> positionInfoContainer;
		
		/// <summary>
		/// Attaches to an existing native point; disposal clears the pointers but leaves the native
		/// object alive.
		/// </summary>
		public CaltanorPointObjectDotNet(CaltanorPointObject* nativePointObject) {
			this.m_NativeCaltanorPointObject = nativePointObject;
			this.m_NativeObjectIsReferenced = true;
			this.m_UpdateContainers = true;

			this.positionInfoContainer = new List<CaltanorComponentPositionInfoDotNet>();

			// Hands the same pointer to the base class, so base members and geometry arguments in
			// other wrappers (obj.m_NativeCaltanorGeoObject) refer to this point.
			InitGeoObject((CaltanorGeoObject*)this.m_NativeCaltanorPointObject);
		}

		public CaltanorPointObjectDotNet() {
			// Allocates raw native memory, then constructs the point in place; if allocation
			// returns null the wrapper keeps a null pointer and still initialises the base with
			// it.
			CaltanorPointObject* newObject = (CaltanorPointObject*)Modul.New(496u);
			this.m_NativeCaltanorPointObject = (newObject != null) ? cs.P_Construct(newObject) : (CaltanorPointObject*)null;
			this.m_NativeObjectIsReferenced = false;
			this.m_UpdateContainers = true;

			this.positionInfoContainer = new List<CaltanorComponentPositionInfoDotNet>();

			InitGeoObject((CaltanorGeoObject*)this.m_NativeCaltanorPointObject);
		}

		/// <summary>
		/// Shared by both Dispose paths: detaches the position wrappers, destroys the native point
		/// only when owned, and then clears both the own and the base pointer.
		/// </summary>
		private void FreeObjectData() {
			// release positionInfoContainer
			foreach (CaltanorComponentPositionInfoDotNet posInfo in this.positionInfoContainer) {
				if (posInfo != null)
					posInfo.m_NativeCaltanorComponentPositionInfoObject = null;
			}
			this.positionInfoContainer.Clear();

			// release native object if required
			if (!this.m_NativeObjectIsReferenced) {
				CaltanorPointObject* nativeObject = this.m_NativeCaltanorPointObject;
				if (nativeObject != null) {
					cs.P_Destruct(nativeObject);
					Modul.Delete(nativeObject);
				}
			}
			// The base copy is cleared too, so neither level keeps the address of a released or
			// foreign object.
			this.m_NativeCaltanorPointObject = null;
			base.m_NativeCaltanorGeoObject = null;
		}

		public double X {
			get { 
				return cs.P_X(this.m_NativeCaltanorPointObject);
			}
		}

		public double Y {
			get { 
				return cs.P_Y(this.m_NativeCaltanorPointObject);
			}
		}

		public double Z {
			get { 
				return cs.P_Z(this.m_NativeCaltanorPointObject);
			}
		}

		public List<CaltanorComponentPositionInfoDotNet> PositionInfo {
			get {
				// update container
				if (this.m_UpdateContainers) {
					// release old position info
					foreach (CaltanorComponentPositionInfoDotNet posInfo in this.positionInfoContainer) {
						if (posInfo != null) {
							posInfo.m_NativeCaltanorComponentPositionInfoObject = null;
						}
					}

					// update container with new position info
					CaltanorContainerObject* container = cs.P_PositionInfo(this.m_NativeCaltanorPointObject);
					container->First();
					for (int n = 0; n < container->Size(); n++) {
						CaltanorComponentPositionInfo* posInfo = (CaltanorComponentPositionInfo*)container->ActObject();
						if (posInfo != null) {
							CaltanorComponentPositionInfoDotNet posInfoDotNet = new CaltanorComponentPositionInfoDotNet(posInfo);
							this.positionInfoContainer.Add(posInfoDotNet);
						}
						container->Next();
					}
					this.m_UpdateContainers = false;
				}

				return this.positionInfoContainer;
			}
	
		}

		public int SetBoundary() {
			return cs.P_SetBoundary(this.m_NativeCaltanorPointObject);
		}

		/// <summary>
		/// The setter casts to Byte, so in an unchecked context a value of 300 is stored as 44.
		/// </summary>
		public UInt16 DisplayType {
			get {
				return cs.P_DisplayType(this.m_NativeCaltanorPointObject);
			}
			set {
				cs.P_Set_DisplayType(this.m_NativeCaltanorPointObject, (Byte)value);
			}
		}

		/// <summary>
		/// Writes the transformed point into result's native object; a null result returns 0 with
		/// no native call, and a null cs goes down as a null Ucs pointer. Here the parameter cs
		/// hides the type cs, so the call goes through Modul.
		/// </summary>
		public int Transform(CaltanorUcsObjectDotNet cs, CaltanorPointObjectDotNet result, EnumTransformDirectionDotNet dir) {
			if (result == null)
				return 0;

			if (cs == null) {
				return Modul.P_Transform(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, result.m_NativeCaltanorPointObject, (CsObjectsEnum.EnumTransformDirection)dir);
			} else {
				return Modul.P_Transform(this.m_NativeCaltanorPointObject, cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorPointObject, (CsObjectsEnum.EnumTransformDirection)dir);
			}
		}

		/// <summary>
		/// Transforms this point in place; a null cs returns 0 without calling native code.
		/// </summary>
		public int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir) {
			if (cs == null)
				return 0;

			return Modul.P_Transform(this.m_NativeCaltanorPointObject, cs.m_NativeCaltanorUcsObject, (CsObjectsEnum.EnumTransformDirection)dir);
		}

		public int DefineAsPnt2D(CaltanorUcsObjectDotNet currentCs, double x, double y) {
			if (currentCs == null) {
				return cs.P_DefineAsPnt2D(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, x, y);
			} else {
				return cs.P_DefineAsPnt2D(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, x, y);
			}
		}

		public int DefineAsPnt3D(CaltanorUcsObjectDotNet currentCs, double x, double y, double z) {
			if (currentCs == null) {
				return cs.P_DefineAsPnt3D(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, x, y, z);
			} else {
				return cs.P_DefineAsPnt3D(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, x, y, z);
			}
		}

		public int DefineAsPntRel(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, double x, double y) {
			if (pnt == null)
				return (int)ResultCodeDotNet.MissingArgument;

			if (currentCs == null) {
				return cs.P_DefineAsPntRel(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, pnt.m_NativeCaltanorPointObject, x, y);
			} else {
				return cs.P_DefineAsPntRel(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, x, y);
			}
		}

		public int DefineAsPntBetween(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt1, CaltanorPointObjectDotNet pnt2) {
			if (pnt1 != null && pnt2 != null ) {
				if (currentCs == null) {
					return cs.P_DefineAsPntBetween(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject);
				} else {
					return cs.P_DefineAsPntBetween(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject);
				}
			} else {
				return (int)ResultCodeDotNet.MissingArgument;
			}
		}

		public int DefineAsPntHor(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, double dist) {
			if (pnt == null)
				return (int)ResultCodeDotNet.MissingArgument;

			if (currentCs == null) {
				return cs.P_DefineAsPntHor(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, pnt.m_NativeCaltanorPointObject, dist);
			} else {
				return cs.P_DefineAsPntHor(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, dist);
			}
		}

		public int DefineAsPntVer(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, double dist) {
			if (pnt == null)
				return (int)ResultCodeDotNet.MissingArgument;

			if (currentCs == null) {
				return cs.P_DefineAsPntVer(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, pnt.m_NativeCaltanorPointObject, dist);
			} else {
				return cs.P_DefineAsPntVer(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, dist);
			}
		}

		public int DefineAsPntInt(CaltanorUcsObjectDotNet currentCs, CaltanorGeoObjectDotNet obj1, CaltanorGeoObjectDotNet obj2, EnumCoordPositionDotNet pos) {
			if (obj1 != null && obj2 != null) {
				if (currentCs == null) {
					return cs.P_DefineAsPntInt(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, obj1.m_NativeCaltanorGeoObject, obj2.m_NativeCaltanorGeoObject, (CsObjectsEnum.EnumCoordPosition)pos);
				} else {
					return cs.P_DefineAsPntInt(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, obj1.m_NativeCaltanorGeoObject, obj2.m_NativeCaltanorGeoObject, (CsObjectsEnum.EnumCoordPosition)pos);
				}
			} else {
				return (int)ResultCodeDotNet.MissingArgument;
			}
		}

		public int DefineAsPntEnd(CaltanorUcsObjectDotNet currentCs, CaltanorGeoObjectDotNet obj, EnumCoordPositionDotNet pos) {
			if (obj == null)
				return (int)ResultCodeDotNet.MissingArgument;
			
			if (currentCs == null) {
				return cs.P_DefineAsPntEnd(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, obj.m_NativeCaltanorGeoObject, (CsObjectsEnum.EnumCoordPosition)pos);
			} else {
				return cs.P_DefineAsPntEnd(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, obj.m_NativeCaltanorGeoObject, (CsObjectsEnum.EnumCoordPosition)pos);
			}
		}

		public int DefineAsPntMid(CaltanorUcsObjectDotNet currentCs, CaltanorGeoObjectDotNet obj) {
			if (obj == null)
				return (int)ResultCodeDotNet.MissingArgument;

			if (currentCs == null) {
				return cs.P_DefineAsPntMid(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, obj.m_NativeCaltanorGeoObject);
			} else {
				return cs.P_DefineAsPntMid(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, obj.m_NativeCaltanorGeoObject);
			}
		}

		public int DefineAsPntPolar(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, double ang, double dist) {
			if (pnt == null)
				return (int)ResultCodeDotNet.MissingArgument;

			if (currentCs == null) {
				return cs.P_DefineAsPntPolar(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, pnt.m_NativeCaltanorPointObject, ang, dist);
			} else {
				return cs.P_DefineAsPntPolar(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, ang, dist);
			}
		}

		public int DefineAsPntOnArc(CaltanorUcsObjectDotNet currentCs, CaltanorArcObjectDotNet arc, double ang) {
			if (arc == null)
				return (int)ResultCodeDotNet.MissingArgument;

			if (currentCs == null) {
				return cs.P_DefineAsPntOnArc(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, arc.m_NativeCaltanorArcObject, ang);
			} else {
				return cs.P_DefineAsPntOnArc(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, arc.m_NativeCaltanorArcObject, ang);
			}
		}

		public int DefineAsPntOnLine(CaltanorUcsObjectDotNet currentCs, CaltanorLineObjectDotNet lin, EnumCoordPositionDotNet pos, double dist) {
			if (lin == null)
				return (int)ResultCodeDotNet.MissingArgument;

			if (currentCs == null) {
				return cs.P_DefineAsPntOnLine(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, lin.m_NativeCaltanorLineObject, (CsObjectsEnum.EnumCoordPosition)pos, dist);
			} else {
				return cs.P_DefineAsPntOnLine(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, lin.m_NativeCaltanorLineObject, (CsObjectsEnum.EnumCoordPosition)pos, dist);
			}
		}

		public int DefineAsPntProjected(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, CaltanorLineObjectDotNet lin) {
			if (pnt != null && lin != null) {
				if (currentCs == null) {
					return cs.P_DefineAsPntProjected(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, pnt.m_NativeCaltanorPointObject, lin.m_NativeCaltanorLineObject);
				} else {
					return cs.P_DefineAsPntProjected(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, lin.m_NativeCaltanorLineObject);
				}
			} else {
				return (int)ResultCodeDotNet.MissingArgument;
			}
		}

		public int DefineAsPntRelXY(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt1, CaltanorPointObjectDotNet pnt2) {
			if (pnt1 != null && pnt2 != null) {
				if (currentCs == null) {
					return cs.P_DefineAsPntRelXY(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject);
				} else {
					return cs.P_DefineAsPntRelXY(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject);
				}
			} else {
				return (int)ResultCodeDotNet.MissingArgument;
			}
		}

		/// <summary>
		/// A null list returns MissingArgument and an empty one InvalidArguments, both before any
		/// native allocation.
		/// </summary>
		public int DefineAsPntCGravity(CaltanorUcsObjectDotNet currentCs, ArrayList geoObjectContainer) {
			if (geoObjectContainer == null)
				return (int)ResultCodeDotNet.MissingArgument;

			if (geoObjectContainer.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			
			// build container
			CaltanorContainerObject* newContainer = (CaltanorContainerObject*)Modul.New(8u);
			CaltanorContainerObject* container = (newContainer != null) ? cs.C_Construct(newContainer) : (CaltanorContainerObject*)null;
			foreach (Object curObj in geoObjectContainer) {
				if (curObj != null) {
					// Exact type tests: subclasses and any other kinds of objects are skipped, as
					// are null entries. A separator adds a null entry tagged 50, a line adds its
					// pointer tagged 1, an arc tagged 2. Example: [line, separator, arc, null]
					// yields three entries.
					if (curObj.GetType() == typeof(CaltanorSeparatorDotNet)) {
						container->InsertAt((void*)null, 50u, CsObjectsEnum.EnumContainerPosition.Back);
					} else if (curObj.GetType() == typeof(CaltanorLineObjectDotNet)) {
						CaltanorLineObjectDotNet curLine = (CaltanorLineObjectDotNet)curObj;
						container->InsertAt((void*)curLine.m_NativeCaltanorGeoObject, 1u, CsObjectsEnum.EnumContainerPosition.Back);
					} else if (curObj.GetType() == typeof(CaltanorArcObjectDotNet)) {
						CaltanorArcObjectDotNet curArc = (CaltanorArcObjectDotNet)curObj;
						container->InsertAt((void*)curArc.m_NativeCaltanorGeoObject, 2u, CsObjectsEnum.EnumContainerPosition.Back);
					}
				}
			}

			int retVal;
			if (currentCs == null) {
				retVal = cs.P_DefineAsPntCGravity(this.m_NativeCaltanorPointObject, (CaltanorUcsObject*)null, container);
			} else {
				retVal = cs.P_DefineAsPntCGravity(this.m_NativeCaltanorPointObject, currentCs.m_NativeCaltanorUcsObject, container);
			}

			// The container is destroyed after the call whatever retVal is; the geometry it
			// pointed to is not freed, since it belongs to the caller's wrappers.
			if (container != null) {
				cs.C_Destruct(container);
				Modul.Delete(container);
			}

			return retVal;
		}

		/// <summary>
		/// Copies X, Y and Z into the target with three separate native reads and returns 0; a null
		/// target returns MissingArgument.
		/// </summary>
		public int Convert2PointStruct(CaltanorPointStructDotNet target) {
		  if (target == null) 
		    return (int)ResultCodeDotNet.MissingArgument;

		  target.X = cs.P_X(this.m_NativeCaltanorPointObject);
			target.Y = cs.P_Y(this.m_NativeCaltanorPointObject);
			target.Z = cs.P_Z(this.m_NativeCaltanorPointObject);

			return 0;
		}

		public int DrawPnt() {
			return cs.P_DrawPnt(this.m_NativeCaltanorPointObject);
		}

		/// <summary>
		/// Both branches free the native data first and reach base disposal through finally even if
		/// freeing throws; they differ only in the flag passed on.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					FreeObjectData();
				} finally {
					base.Dispose(true);
				}
			} else {
				try {
					FreeObjectData();
				} finally {
					base.Dispose(false);
				}
			}
		}
	}
}
