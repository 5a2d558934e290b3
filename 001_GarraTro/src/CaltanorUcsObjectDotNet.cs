/*
 * Wraps a native Ucs object in the same way as the point wrapper: the constructor chosen decides
 * ownership, FreeObjectData detaches position wrappers and destroys only an owned object, and
 * Dispose runs it before base disposal. Besides forwarding Define, Modify, Reset and Update calls,
 * it copies native 4x4 matrices into new Matrix44DotNet values. Point and Ucs methods read
 * m_NativeCaltanorUcsObject to pass this system into their native calls.
 */
using System;
using System.Collections.Generic;

namespace GarraTro {
	public unsafe class CaltanorUcsObjectDotNet: CaltanorGeoObjectDotNet {
		/// <summary>
		/// Pointer other wrappers pass to native code as the current or target Ucs; null after
		/// disposal or a failed allocation.
		/// </summary>
		internal CaltanorUcsObject* m_NativeCaltanorUcsObject;
		internal bool m_UpdateContainers;
		/// <summary>
		/// Decides whether FreeObjectData destroys the native object (false) or only drops the
		/// pointer (true).
		/// </summary>
		private bool m_NativeObjectIsReferenced;

		private List<CaltanorComponentPositionInfoDotNet> positionInfoContainer;

		/// <summary>
		/// Attaches to a native Ucs owned elsewhere, which disposal will not destroy.
		/// </summary>
		public CaltanorUcsObjectDotNet(CaltanorUcsObject* nativeUcsObject) {
			this.m_NativeCaltanorUcsObject = nativeUcsObject;
			this.m_NativeObjectIsReferenced = true;
			this.m_UpdateContainers = true;
			
			this.positionInfoContainer = new List<CaltanorComponentPositionInfoDotNet>();

			InitGeoObject((CaltanorGeoObject*)this.m_NativeCaltanorUcsObject);
		}

		public CaltanorUcsObjectDotNet() {
			// Allocates raw memory and constructs the Ucs in place; on a null allocation the
			// wrapper keeps a null pointer.
			CaltanorUcsObject* newObject = (CaltanorUcsObject*)Modul.New(1024u);
			this.m_NativeCaltanorUcsObject = (newObject != null) ? cs.U_Construct(newObject) : (CaltanorUcsObject*)null;
			this.m_NativeObjectIsReferenced = false;
			this.m_UpdateContainers = true;

			this.positionInfoContainer = new List<CaltanorComponentPositionInfoDotNet>();

			InitGeoObject((CaltanorGeoObject*)this.m_NativeCaltanorUcsObject);
		}

		private void FreeObjectData() {
			// release positionInfoContainer
			foreach (CaltanorComponentPositionInfoDotNet posInfo in this.positionInfoContainer) {
				if (posInfo != null)
					posInfo.m_NativeCaltanorComponentPositionInfoObject = null;
			}
			this.positionInfoContainer.Clear();

			// release native object if required
			if (!this.m_NativeObjectIsReferenced) {
				CaltanorUcsObject* nativeObject = this.m_NativeCaltanorUcsObject;
				if (nativeObject != null) {
					cs.U_Destruct(nativeObject);
					Modul.Delete(nativeObject);
				}
			}
			this.m_NativeCaltanorUcsObject = null;
			base.m_NativeCaltanorGeoObject = null;
		}

		public double X {
			get { 
				return cs.U_X(this.m_NativeCaltanorUcsObject);
			}
		}

		public double Y {
			get { 
				return cs.U_Y(this.m_NativeCaltanorUcsObject);
			}
		}

		public double Z {
			get { 
				return cs.U_Z(this.m_NativeCaltanorUcsObject);
			}
		}

		public double UcsScale {
			get { 
				return cs.U_UcsScale(this.m_NativeCaltanorUcsObject);
			}
		}

		/// <summary>
		/// Same caching as the point wrapper: records are wrapped once while m_UpdateContainers is
		/// true, null records are skipped, and the same list instance is returned each time.
		/// </summary>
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
					CaltanorContainerObject* container = cs.U_PositionInfo(this.m_NativeCaltanorUcsObject);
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

		/// <summary>
		/// Copies 16 consecutive doubles row by row, so Values[i,j] takes element i*4+j: the sixth
		/// double lands in Values[1,1]. Each read returns a new copy, so changing it does not touch
		/// the native matrix.
		/// </summary>
		public Matrix44DotNet TransMatrix {
			get {
				double* m = cs.U_TransMatrix(this.m_NativeCaltanorUcsObject);
				Matrix44DotNet retMatrix = new Matrix44DotNet();
				for (int i=0; i < 4; i++) {
					for (int j=0; j < 4; j++) {
						retMatrix.Values[i,j] = *(m++);
					}
				}

				return retMatrix;
			}
		}

		/// <summary>
		/// Same row-major 16-value copy as TransMatrix, taken from the native inverse matrix.
		/// </summary>
		public Matrix44DotNet InvMatrix {
			get {
				double* m = cs.U_InvMatrix(this.m_NativeCaltanorUcsObject);
				Matrix44DotNet retMatrix = new Matrix44DotNet();
				for (int i=0; i < 4; i++) {
					for (int j=0; j < 4; j++) {
						retMatrix.Values[i,j] = *(m++);
					}
				}

				return retMatrix;
			}
		}

		/// <summary>
		/// Same row-major copy as TransMatrix, from the native GL transform matrix.
		/// </summary>
		public Matrix44DotNet GLTransMatrix {
			get { 
				double* m = cs.U_GLTransMatrix(this.m_NativeCaltanorUcsObject);
				Matrix44DotNet retMatrix = new Matrix44DotNet();
				for (int i=0; i < 4; i++) {
					for (int j=0; j < 4; j++) {
						retMatrix.Values[i,j] = *(m++);
					}
				}

				return retMatrix;
			}
		}

		/// <summary>
		/// Same row-major copy as TransMatrix, from the native GL inverse matrix.
		/// </summary>
		public Matrix44DotNet GLInvMatrix {
			get { 
				double* m = cs.U_GLInvMatrix(this.m_NativeCaltanorUcsObject);
				Matrix44DotNet retMatrix = new Matrix44DotNet();
				for (int i=0; i < 4; i++) {
					for (int j=0; j < 4; j++) {
						retMatrix.Values[i,j] = *(m++);
					}
				}

				return retMatrix;
			}
		}

		/// <summary>
		/// The setter narrows to Byte, so values above 255 wrap in an unchecked context, for
		/// example 256 becomes 0.
		/// </summary>
		public UInt16 DisplayType {
			get {
				return cs.U_DisplayType(this.m_NativeCaltanorUcsObject);
			}
			set {
				cs.U_Set_DisplayType(this.m_NativeCaltanorUcsObject, (Byte)value);
			}
		}

		/// <summary>
		/// A null result returns 0 without a native call; a null cs is passed as a null pointer.
		/// The parameter cs hides the type cs here, so the call goes through Modul.
		/// </summary>
		public int Transform(CaltanorUcsObjectDotNet cs, CaltanorUcsObjectDotNet result, EnumTransformDirectionDotNet dir) {
			if (result == null)
				return 0;

			if (cs == null) {
				return Modul.U_Transform(this.m_NativeCaltanorUcsObject, (CaltanorUcsObject*)null, result.m_NativeCaltanorUcsObject, (CsObjectsEnum.EnumTransformDirection)dir);
			} else {
				return Modul.U_Transform(this.m_NativeCaltanorUcsObject, cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorUcsObject, (CsObjectsEnum.EnumTransformDirection)dir);
			}
		}

		/// <summary>
		/// In-place form: a null cs returns 0 and nothing is transformed.
		/// </summary>
		public int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir) {
			if (cs == null)
				return 0;

			return Modul.U_Transform(this.m_NativeCaltanorUcsObject, cs.m_NativeCaltanorUcsObject, (CsObjectsEnum.EnumTransformDirection)dir);
		}

		public void Reset() {
			cs.U_Reset(this.m_NativeCaltanorUcsObject);
		}

		public void Update() {
			cs.U_Update(this.m_NativeCaltanorUcsObject);
		}

		public int SetBoundary() {
			return cs.U_SetBoundary(this.m_NativeCaltanorUcsObject);
		}

		public int DefineAsUcs2D(CaltanorUcsObjectDotNet currentCs, double x, double y, double zAngle, double scale) {
			if (currentCs == null) {
				return cs.U_DefineAsUcs2D(this.m_NativeCaltanorUcsObject, (CaltanorUcsObject*)null, x, y, zAngle, scale);
			} else {
				return cs.U_DefineAsUcs2D(this.m_NativeCaltanorUcsObject, currentCs.m_NativeCaltanorUcsObject, x, y, zAngle, scale);
			}
		}

		public int DefineAsUcs3D(CaltanorUcsObjectDotNet currentCs, double x, double y, double z, double xAngle, double yAngle, double zAngle) {
			if (currentCs == null) {
				return cs.U_DefineAsUcs3D(this.m_NativeCaltanorUcsObject, (CaltanorUcsObject*)null, x, y, z, xAngle, yAngle, zAngle);
			} else {
				return cs.U_DefineAsUcs3D(this.m_NativeCaltanorUcsObject, currentCs.m_NativeCaltanorUcsObject, x, y, z, xAngle, yAngle, zAngle);
			}
		}

		public int DefineAsUcsOnPoint(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet point) {
			if (point == null)
				return (int)ResultCodeDotNet.MissingArgument;

			if (currentCs == null) {
				return cs.U_DefineAsUcsOnPoint(this.m_NativeCaltanorUcsObject, (CaltanorUcsObject*)null, point.m_NativeCaltanorPointObject);
			} else {
				return cs.U_DefineAsUcsOnPoint(this.m_NativeCaltanorUcsObject, currentCs.m_NativeCaltanorUcsObject, point.m_NativeCaltanorPointObject);
			}
		}

		/// <summary>
		/// All three points are required; there is no currentCs argument here, unlike the other
		/// Define methods.
		/// </summary>
		public int DefineAsUcsOn3Points(CaltanorPointObjectDotNet point1, CaltanorPointObjectDotNet point2, CaltanorPointObjectDotNet point3) {
			if (point1 != null && point2 != null && point3 != null) {
				return cs.U_DefineAsUcsOn3Points(this.m_NativeCaltanorUcsObject, point1.m_NativeCaltanorPointObject, point2.m_NativeCaltanorPointObject, point3.m_NativeCaltanorPointObject);
			} else {
				return (int)ResultCodeDotNet.MissingArgument;
			}
		}

		/// <summary>
		/// Both lines are required; pos1 and pos2 are cast to the native position enum unchanged.
		/// </summary>
		public int DefineAsUcsOn2Lines(CaltanorLineObjectDotNet line1, EnumEntPositionDotNet pos1, CaltanorLineObjectDotNet line2, EnumEntPositionDotNet pos2) {
			if (line1 != null && line2 != null) {
				return cs.U_DefineAsUcsOn2Lines(this.m_NativeCaltanorUcsObject, line1.m_NativeCaltanorLineObject, (CsObjectsEnum.EnumEntPosition)pos1, line2.m_NativeCaltanorLineObject, (CsObjectsEnum.EnumEntPosition)pos2);
			} else {
				return (int)ResultCodeDotNet.MissingArgument;
			}
		}

		public int ModifyByTranslation(double dX, double dY, double dZ) {
			return cs.U_ModifyByTranslation(this.m_NativeCaltanorUcsObject, dX, dY, dZ);
		}

		public int ModifyByRotation(double xAngle, double yAngle, double zAngle) {
			return cs.U_ModifyByRotation(this.m_NativeCaltanorUcsObject, xAngle, yAngle, zAngle);
		}

		/// <summary>
		/// As in the point wrapper, native data is freed before base disposal, and finally makes
		/// sure base disposal still runs if freeing throws.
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
