/*
 * Wraps a native reduced geometry object. At construction it also builds a typed .NET wrapper for
 * the full geometry object, chosen by the entity type the native side reports. The base class is
 * initialised with the same pointer, so both layers refer to one native object. On disposal this
 * class releases its own pointers first and then always lets the base class dispose. The model
 * coordinate system is wrapped anew on each read, while the full-object wrapper is built once and
 * returned as stored.
 */
namespace GarraTro
{
	using System.Runtime.InteropServices;

	public class CaltanorReducedGeoObjectDotNet : CaltanorGeoObjectDotNet
	{
		private bool m_NativeObjectIsReferenced;
		internal unsafe CaltanorReducedGeoObject* m_NativeCaltanorReducedGeoObject;
		/// <summary>
		/// Typed wrapper of the full object, or null when the native pointer, the Module1.bav
		/// result or the entity type gives no wrapper.
		/// </summary>
		internal CaltanorGeoObjectDotNet m_FullGeoObjectDotNet;

		internal unsafe CaltanorReducedGeoObjectDotNet(CaltanorReducedGeoObject* nativeReducedGeoObject)
		{
			bool completed = false;
			try
			{
				this.m_NativeCaltanorReducedGeoObject = nativeReducedGeoObject;
				this.m_NativeObjectIsReferenced = true;
				// Initialised before any wrapper is built, so if a later step throws, the
				// base.Dispose(true) in finally acts on this same native pointer.
				base.InitGeoObject((CaltanorGeoObject*) nativeReducedGeoObject);
				this.m_FullGeoObjectDotNet = null;
				// A null native pointer or a null result from Module1.bav ends construction with
				// no full-object wrapper.
				if (nativeReducedGeoObject == null)
				{
					completed = true;
				}
				else if (Module1.bav(nativeReducedGeoObject) == null)
				{
					completed = true;
				}
				else
				{
					// The entity type picks the concrete wrapper class. Reference, REM, Dim, Udo,
					// Component, Feature, HLink and any unlisted type leave the wrapper null.
					// Every branch sets completed, so only an exception can reach the disposal in
					// finally.
					switch (Module1.anp((CaltanorGeoObject*) nativeReducedGeoObject))
					{
						case EnumCaltanorEntityTypes.caltanorPoint:
							this.m_FullGeoObjectDotNet = new CaltanorPointObjectDotNet((CaltanorPointObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorLine:
							this.m_FullGeoObjectDotNet = new CaltanorLineObjectDotNet((CaltanorLineObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorArc:
							this.m_FullGeoObjectDotNet = new CaltanorArcObjectDotNet((CaltanorArcObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorText:
							this.m_FullGeoObjectDotNet = new CaltanorTextObjectDotNet((CaltanorTextObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorDimension:
							this.m_FullGeoObjectDotNet = new CaltanorDimensionObjectDotNet((CaltanorDimensionObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorHatch:
							this.m_FullGeoObjectDotNet = new CaltanorHatchObjectDotNet((CaltanorHatchObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorSolid:
							this.m_FullGeoObjectDotNet = new CaltanorSolidObjectDotNet((CaltanorSolidObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorReference:
						case EnumCaltanorEntityTypes.caltanorREM:
						case EnumCaltanorEntityTypes.caltanorDim:
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorUcs:
							this.m_FullGeoObjectDotNet = new CaltanorUcsObjectDotNet((CaltanorUcsObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorUdo:
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorArrow:
							this.m_FullGeoObjectDotNet = new CaltanorArrowObjectDotNet((CaltanorArrowObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorLabel:
							this.m_FullGeoObjectDotNet = new CaltanorLabelObjectDotNet((CaltanorLabelObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorRawSym:
							this.m_FullGeoObjectDotNet = new CaltanorRawSymObjectDotNet((CaltanorRawSymObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorFposBase:
							this.m_FullGeoObjectDotNet = new CaltanorFposBaseObjectDotNet((CaltanorFposBaseObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorFposTol:
							this.m_FullGeoObjectDotNet = new CaltanorFposTolObjectDotNet((CaltanorFposTolObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorComponent:
						case EnumCaltanorEntityTypes.caltanorFeature:
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorGrep:
							this.m_FullGeoObjectDotNet = new CaltanorGrepObjectDotNet((CaltanorGrepObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanor2dView:
							this.m_FullGeoObjectDotNet = new Caltanor2dViewObjectDotNet((Caltanor2dViewObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorCurve:
							this.m_FullGeoObjectDotNet = new CaltanorCurveObjectDotNet((CaltanorCurveObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorHLink:
							completed = true;
							break;

						case EnumCaltanorEntityTypes.caltanorMesh:
							this.m_FullGeoObjectDotNet = new CaltanorMeshObjectDotNet((CaltanorMeshObject*) Module1.bav(nativeReducedGeoObject));
							completed = true;
							break;

						default:
							completed = true;
							break;
					}
				}
			}
			finally
			{
				// Runs only when an exception escaped before completed was set, disposing the base
				// part of the half-built object.
				if (!completed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Deletes through Module1.bas and delete only when the object is owned; the constructor
		/// marks it referenced, so here both this class's pointer and the base's shared pointer are
		/// just cleared.
		/// </summary>
		private unsafe void ReleaseNativeObject()
		{
			if (!this.m_NativeObjectIsReferenced)
			{
				CaltanorReducedGeoObject* current = this.m_NativeCaltanorReducedGeoObject;
				if (current != null)
				{
					Module1.bas(current);
					Module1.delete(current);
				}
			}
			this.m_NativeCaltanorReducedGeoObject = null;
			this.m_NativeCaltanorGeoObject = null;
		}

		public unsafe CaltanorUcsObjectDotNet ModelCs
		{
			get
			{
				// Builds a new wrapper on every read; returns null when Module1.bau returns null.
				CaltanorUcsObject* nativeUCS = Module1.bau(this.m_NativeCaltanorReducedGeoObject);
				if (nativeUCS == null)
				{
					return null;
				}
				return new CaltanorUcsObjectDotNet(nativeUCS);
			}
		}

		/// <summary>
		/// Returns the wrapper built in the constructor, or null for the types and cases that build
		/// none.
		/// </summary>
		public CaltanorGeoObjectDotNet CompleteGeoObject
		{
			get
			{
				return this.m_FullGeoObjectDotNet;
			}
		}

		/// <summary>
		/// Both paths release this object's pointers first and run the base disposal in finally, so
		/// the base still disposes if the release throws; they differ only in the flag passed on.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseNativeObject();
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
					this.ReleaseNativeObject();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Passes the native pointer to Module1.bat and returns its integer status unchanged.
		/// </summary>
		public unsafe int SetBoundary()
		{
			return Module1.bat(this.m_NativeCaltanorReducedGeoObject);
		}
	}
}
