/*
 * Wraps native modeller, visual and geometric objects in managed classes that read and write
 * native fields through raw pointers or through Interop calls. The modeller interface wrapper
 * either adopts an existing native pointer, which it never frees, or allocates and constructs its
 * own native object, which disposal destroys and releases. The visual and geometric wrappers start
 * empty and become usable only after InitVisualObject or InitGeoObject hands them a native
 * pointer. Their Dispose only clears that pointer and never frees native memory. The geometric
 * wrapper keeps its own typed pointer to the same native object it passes, cast, to its visual
 * base, so both layers read one object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace GarraTro
{
	/// @ingroup ugraph_new
	/// @ingroup C_CMIOBJECTSM

	/*****************************************************************
	*	GLYPH METRICS FLOAT
	 ******************************************************************/
	public class CaltanorGlyphMetricsFloatDotNet
	{
		public float GmfBlackBoxX;
		public float GmfBlackBoxY;
		public CaltanorPointFloatDotNet GmfptGlyphOrigin;
		public float GmfCellIncX;
		public float GmfCellIncY;

		/// <summary>
		/// Builds the origin point from its two coordinates; the other four values are stored
		/// unchanged.
		/// </summary>
		public CaltanorGlyphMetricsFloatDotNet(float gmfBlackBoxX, float gmfBlackBoxY,
			   float gmfptGlyphOriginX, float gmfptGlyphOriginY,
			   float gmfCellIncX, float gmfCellIncY)

		{
			GmfBlackBoxX = gmfBlackBoxX;
			GmfBlackBoxY = gmfBlackBoxY;
			GmfptGlyphOrigin = new CaltanorPointFloatDotNet(gmfptGlyphOriginX, gmfptGlyphOriginY);
			GmfCellIncX = gmfCellIncX;
			GmfCellIncY = gmfCellIncY;
		}

		/// <summary>
		/// Zeroes every metric and gives the origin its own point at (0, 0), so GmfptGlyphOrigin is
		/// not null after construction.
		/// </summary>
		public CaltanorGlyphMetricsFloatDotNet()
		{
			GmfBlackBoxX = 0;
			GmfBlackBoxY = 0;
			GmfptGlyphOrigin = new CaltanorPointFloatDotNet(0, 0);
			GmfCellIncX = 0;
			GmfCellIncY = 0;
		}
	}

	/*****************************************************************
	*	  MODELLER INTERFACE
	 ******************************************************************/
	public class CaltanorModellerInterfaceDotNet : IDisposable
	{
		/* Pointer to the native caltanor modeller interface... */
		private bool m_NativeObjectIsReferenced;
		/// <summary>
		/// Null when the native allocation returned null or after disposal; when
		/// m_NativeObjectIsReferenced is true the object belongs elsewhere and is never deleted
		/// here.
		/// </summary>
		unsafe internal CaltanorModellerInterface* m_NativeCaltanorModellerInterface = default;

		/// <summary>
		/// Adopts a native modeller interface created elsewhere; marking it referenced keeps every
		/// disposal path from destroying or freeing it.
		/// </summary>
		public unsafe CaltanorModellerInterfaceDotNet(CaltanorModellerInterface* nativeModellerInterface)
		{
			m_NativeCaltanorModellerInterface = nativeModellerInterface;
			m_NativeObjectIsReferenced = true;
		}

		public unsafe CaltanorModellerInterfaceDotNet()
		{
			// Allocates raw native memory the size of the struct; construction into that memory
			// happens separately below.
			CaltanorModellerInterface* newObject = (CaltanorModellerInterface*)Interop.native_new(sizeof(CaltanorModellerInterface));
			try
			{
				if (newObject != null)
				{
					// The pointer kept is the one returned by the native constructor, not
					// newObject itself.
					m_NativeCaltanorModellerInterface = Interop.CaltanorModellerInterface_DotNetConstructor(newObject);
				}
				else
				{
					// A failed allocation leaves a null pointer instead of throwing, so IsValid
					// must not be read in that state.
					m_NativeCaltanorModellerInterface = null;
				}
			}
			catch (Exception)
			{
				// Releases the raw block if the native constructor throws, so the memory is not
				// leaked, then rethrows the original exception.
				Interop.native_delete(newObject);
				throw;
			}
			// This instance owns what it allocated, so disposal will destroy and free it.
			m_NativeObjectIsReferenced = false;
		}

		private unsafe void DestroyNativeModellerInterface()
		{
			if (m_NativeObjectIsReferenced == false)
			{
				CaltanorModellerInterface* nativeCaltanorModellerInterface = m_NativeCaltanorModellerInterface;

				if (nativeCaltanorModellerInterface != null)
				{
					Interop.DeleteCaltanorModellerInterfaceDotNetWrapper(nativeCaltanorModellerInterface);
					Interop.native_delete(nativeCaltanorModellerInterface);
				}
			}

			m_NativeCaltanorModellerInterface = null;
		}

		private unsafe void DeleteNativeModellerInterface()
		{
			if (m_NativeObjectIsReferenced == false)
			{
				CaltanorModellerInterface* nativeCaltanorModellerInterface = m_NativeCaltanorModellerInterface;

				if (nativeCaltanorModellerInterface != null)
				{
					// Destroys through the wrapper first and frees the memory second, the reverse
					// of the allocate-then-construct order in the parameterless constructor.
					Interop.DeleteCaltanorModellerInterfaceDotNetWrapper(nativeCaltanorModellerInterface);
					Interop.native_delete(nativeCaltanorModellerInterface);
				}
			}

			// Cleared whether or not this instance owned the object, so a second call finds null
			// and does nothing.
			m_NativeCaltanorModellerInterface = null;
		}

		public unsafe Boolean IsValid
		{
			get
			{
				// Any nonzero native _valid counts as valid; the pointer must still be set, so
				// read this only before Dispose.
				return m_NativeCaltanorModellerInterface->_valid != 0;
			}
		}

		/// <summary>
		/// Both branches release the same way: an owned, non-null object is destroyed and freed,
		/// then the pointer is cleared; the disposing branch inlines what
		/// DeleteNativeModellerInterface does.
		/// </summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				if (m_NativeObjectIsReferenced == false)
				{
					CaltanorModellerInterface* nativeCaltanorModellerInterface = m_NativeCaltanorModellerInterface;

					if (nativeCaltanorModellerInterface != null)
					{
						Interop.DeleteCaltanorModellerInterfaceDotNetWrapper(nativeCaltanorModellerInterface);
						Interop.native_delete(nativeCaltanorModellerInterface);
					}
				}

				m_NativeCaltanorModellerInterface = null;
			}
			else
			{
				DeleteNativeModellerInterface();
			}
		}

		public void Dispose()
				{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

		/**************************************************************/
		/**************************************************************/
		/****									   ****/
		/****     		    CaltanorVisualObject					 ****/
		/****									   ****/
		/**************************************************************/
		 /*************************************************************/
	public class CaltanorVisualObjectDotNet : IDisposable
	{
		/// <summary>
		/// Set by InitVisualObject but read by no disposal path here; this class never frees the
		/// native object.
		/// </summary>
		private bool m_NativeObjectIsReferenced;
		/// <summary>
		/// Null until InitVisualObject runs; every property below dereferences or passes it, so it
		/// must be initialized first.
		/// </summary>
		internal unsafe CaltanorVisualObject* m_NativeCaltanorVisualObject;

		internal unsafe CaltanorVisualObjectDotNet()
		{
			m_NativeObjectIsReferenced = false;
			m_NativeCaltanorVisualObject = null;
		}

		/// <summary>
		/// Adopts a native object owned elsewhere; reached directly or through InitGeoObject in the
		/// derived class.
		/// </summary>
		internal unsafe void InitVisualObject(CaltanorVisualObject* nativeVisualObject)
		{
			m_NativeCaltanorVisualObject = nativeVisualObject;
			m_NativeObjectIsReferenced = true;
		}

		private unsafe void DestroyNative()
		{
			m_NativeCaltanorVisualObject = null;
		}

		private unsafe void DeleteNative()
		{
			/* No constructor/destructor here... (yet!)*/
			m_NativeCaltanorVisualObject = null;
		}

		public unsafe void DeleteOpenGLRessources()
		{
			Interop.DeleteOpenGLRessourcesDotNetWrapper(m_NativeCaltanorVisualObject);
		}

		public unsafe CaltanorLayerObjectDotNet Layer
		{
			get
			{
				// A layer value of 0 means no layer and is reported as null; any other value gets
				// a fresh wrapper on each read.
				uint layer = m_NativeCaltanorVisualObject->_layer;
				if (layer != 0)
				{
					return new CaltanorLayerObjectDotNet(layer);
				}
				else
				{
					return null;
				}
			}
			set
			{
				// Assigning null throws NullReferenceException because the value's member is read,
				// so the layer cannot be cleared through this setter.
				m_NativeCaltanorVisualObject->_layer = value.m_NativeCaltanorLayerObject;
			}
		}

		public unsafe EnumColorIndexDotNet ColorIndex
		{
			get
			{
				// Reads the index straight from the native color info, while the setter passes it,
				// cast to the native enum, to a native call; the two enums must share numeric
				// values.
				return (EnumColorIndexDotNet)(m_NativeCaltanorVisualObject->_colorInfo._colIndex);
			}
			set
			{
				Interop.SetOpenGLColorIndexDotNetWrapper(m_NativeCaltanorVisualObject, (EnumColorIndex)value);
			}
		}

		public unsafe float OGLalpha
		{
			// Alpha is stored directly in the native color info, with no native call involved.
			get { return m_NativeCaltanorVisualObject->_colorInfo._oglAlpha; }
			set { m_NativeCaltanorVisualObject->_colorInfo._oglAlpha = value; }
		}

		public unsafe Boolean Visible
		{
			get
			{
				// Any nonzero native value reads as true; the same holds for HighLighted and
				// Exported.
				return m_NativeCaltanorVisualObject->_visible != 0;
			}
			set
			{
				m_NativeCaltanorVisualObject->_visible = value;
			}
		}

		public unsafe Boolean HighLighted
		{
			get
			{
				return m_NativeCaltanorVisualObject->_highLighted != 0;
			}
			set
			{
				m_NativeCaltanorVisualObject->_highLighted = value;
			}
		}

		public unsafe Boolean Exported
		{
			get
			{
				return m_NativeCaltanorVisualObject->_exported != 0;
			}
		}

		public unsafe EnumCaltanorEntityTypesDotNet Type
		{
			get
			{
				// Obtained from a native call rather than a field and cast to the managed entity
				// enum, which must match the native numbering.
				return (EnumCaltanorEntityTypesDotNet)Interop.GetTypeVisualObjectDotNetWrapper(m_NativeCaltanorVisualObject);
			}
		}

		public unsafe EnumCaltanorVisualTypesDotNet VisualType
		{
			get
			{
				return (EnumCaltanorVisualTypesDotNet)Interop.GetVisualTypeVisualObjectDotNetWrapper(m_NativeCaltanorVisualObject);
			} 
		}

		public unsafe float OGLRed
		{
			get
			{
				return Interop.GetOpenGLRedDotNetWrapper(m_NativeCaltanorVisualObject);
			}
		}

		public unsafe float OGLGreen
		{
			get
			{
				return Interop.GetOpenGLGreenDotNetWrapper(m_NativeCaltanorVisualObject);
			}
		}

		public unsafe float OGLBlue
		{
			get
			{
				return Interop.GetOpenGLBlueDotNetWrapper(m_NativeCaltanorVisualObject) ;
			}
		}

		public unsafe byte RGBRed
		{
			get
			{
				return Interop.GetRGBRedDotNetWrapper(m_NativeCaltanorVisualObject);
			}
		}

		public unsafe byte RGBGreen
		{
			get
			{
				return Interop.GetDotNetRGBGreenWrapper(m_NativeCaltanorVisualObject);
			}
		}

		public unsafe byte RGBBlue
		{
			get
			{
				return Interop.GetRGBBlueDotNetWrapper(m_NativeCaltanorVisualObject);
			}
		}

		public unsafe System.UInt32 DisplayList
		{
			get
			{
				return Interop.GetOGLDisplayListDotNetWrapper(m_NativeCaltanorVisualObject);
			}
		}

		public unsafe int SetRGBColor(byte red, byte green, byte blue)
		{
			// Returns the native call's integer result unchanged; SetOGLColor does the same with
			// float components.
			return Interop.SetRGBColorVisualObjectDotNetWrapper(m_NativeCaltanorVisualObject,red, green, blue);
		}

		public unsafe int SetOGLColor( float red, float green, float blue)
		{
			return Interop.SetOGLColorVisualObjectDotNetWrapper(m_NativeCaltanorVisualObject,red, green, blue);
		}

		public unsafe void PushColor()
		{
			Interop.PushColorVisualObjectDotNetWrapper(m_NativeCaltanorVisualObject);
		}

		public unsafe void PopColor()
		{
			Interop.PopColorVisualObjectDotNetWrapper(m_NativeCaltanorVisualObject);
		}

		/// <summary>
		/// Neither branch frees native memory: the disposing branch clears the pointer directly and
		/// the other clears it through DeleteNative.
		/// </summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				m_NativeCaltanorVisualObject = null;
			}
			else
			{
				DeleteNative();
			}
		}


		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

	}

	 /*************************************************************/
	/**************************************************************/
	/****									   ****/
	/****     		   CaltanorGeoObject				 ****/
	/****		reference = ENTI_20110804			    ****/
	/****		reference = ENTI_20150625			    ****/
	/****									   ****/
	/**************************************************************/
	 /*************************************************************/
	public unsafe class CaltanorGeoObjectDotNet : CaltanorVisualObjectDotNet
	{
		/// <summary>
		/// Private to this class and separate from the base class's flag of the same name.
		/// </summary>
		private bool m_NativeObjectIsReferenced;
		/// <summary>
		/// Created once in the constructor and refilled on every Boundary read.
		/// </summary>
		private CaltanorRect3dStructDotNet m_Boundary;
		/// <summary>
		/// Points at the same native object as the base's visual pointer, typed as the geometric
		/// record.
		/// </summary>
		internal unsafe CaltanorGeoObject* m_NativeCaltanorGeoObject;

		internal unsafe CaltanorGeoObjectDotNet()
		{
			// Stays true if any assignment below throws, so the finally block disposes the base
			// part before the exception leaves the constructor.
			bool will_Throw_Condition = true;
			try
			{
				m_NativeObjectIsReferenced = false;
				m_NativeCaltanorGeoObject = null;
				m_Boundary = new CaltanorRect3dStructDotNet();
				will_Throw_Condition = false;
			}
			finally
			{
				if (will_Throw_Condition == true)
				{
					// The base. call runs the visual object's own Dispose rather than this class's
					// override.
					base.Dispose(true);
				}
			}
		}

		internal unsafe void InitGeoObject(CaltanorGeoObject* nativeGeoObject)
		{
			m_NativeCaltanorGeoObject = nativeGeoObject;
			m_NativeObjectIsReferenced = true;
			// Hands the base the same address cast to the visual record, which relies on the
			// geometric record starting with the visual one.
			base.InitVisualObject((CaltanorVisualObject*)nativeGeoObject);
		}

		private unsafe void DestroyNative()
		{
			m_NativeCaltanorGeoObject = null;
		}
		private unsafe void DeleteNative()
		{
			/* No constructor/destructor here... (yet!)*/
			m_NativeCaltanorGeoObject = null;
		}

		public unsafe float LineWidth
		{
			get
			{
				return m_NativeCaltanorGeoObject->_lineWidth;
			}
			set
			{
				m_NativeCaltanorGeoObject->_lineWidth = value;
			}
        }

        public unsafe float Emission
        {
            get
            {
                return m_NativeCaltanorGeoObject->_emission;
            }
            set
            {
                m_NativeCaltanorGeoObject->_emission = value;
            }
        }

        public unsafe float Reflection
        {
            get
            {
                return m_NativeCaltanorGeoObject->_reflection;
            }
            set
            {
                m_NativeCaltanorGeoObject->_reflection = value;
            }
        }

        public unsafe Boolean Reduced
		{
			get
			{
				return m_NativeCaltanorGeoObject->_reduced != 0;
			}
		}

		public CaltanorRect3dStructDotNet Boundary
		{
			get
			{
				// Fetches the native 3D rectangle on each read, then copies its lower-left and
				// upper-right corners into the Llc and Urc points taken from m_Boundary.
				RECT_3D_record* boundaryAsNativeObject = Interop.GetBoundaryDotNetWrapper(m_NativeCaltanorGeoObject);
				CaltanorPointStructDotNet tmpPoint;
				CaltanorRect3dStructDotNet boundaryAsDotNetObject = m_Boundary;

				tmpPoint = boundaryAsDotNetObject.Llc;
				tmpPoint.X = boundaryAsNativeObject->llcX;
				tmpPoint.Y = boundaryAsNativeObject->llcY;
				tmpPoint.Z = boundaryAsNativeObject->llcZ;

				tmpPoint = boundaryAsDotNetObject.Urc;
				tmpPoint.X = boundaryAsNativeObject->urcX;
				tmpPoint.Y = boundaryAsNativeObject->urcY;
				tmpPoint.Z = boundaryAsNativeObject->urcZ;

				return boundaryAsDotNetObject;
			}
		}

		public unsafe double BdryDist
		{
			get
			{
				return Interop.GetBdryDistDotNetWrapper(m_NativeCaltanorGeoObject);
			}
		}

		public unsafe double BdryRadius
		{
			get
			{
				return Interop.GetBdryRadiusDotNetWrapper(m_NativeCaltanorGeoObject);
			}
		}

		public unsafe EnumCaltanorEntityTypesDotNet GeometryType
		{
			get
			{
				return (EnumCaltanorEntityTypesDotNet)Interop.GetGeometryTypeGeoObjectDotNetWrapper(m_NativeCaltanorGeoObject);
			}
		}

		public unsafe EnumLineStyleIndexDotNet LinePatternType
		{
			get
			{
				return (EnumLineStyleIndexDotNet)Interop.GetLinePatternTypeDotNetWrapper(m_NativeCaltanorGeoObject);
			}
			set
			{
				Interop.SetLinePatternDotNetWrapper(m_NativeCaltanorGeoObject, (EnumLineStyleIndex)value);
			}
		}

		public unsafe ushort OGLLinePattern
		{
			get
			{
				return Interop.GetOGLLinePatternDotNetWrapper(m_NativeCaltanorGeoObject);
			}
		}

		public unsafe CaltanorUcsObjectDotNet ExtCs
		{
			get
			{
				// The native getter is called twice, once to test for null and once for the
				// pointer given to the wrapper; no coordinate system yields null.
				if(Interop.GetExternCoordinateSystemDotNetWrapper(m_NativeCaltanorGeoObject) != null)
				{
					return new CaltanorUcsObjectDotNet(Interop.GetExternCoordinateSystemDotNetWrapper(m_NativeCaltanorGeoObject));
				}
				else
				{
					return null;
				}
			}
		}

		public unsafe void Reset()
		{
			Interop.ResetDotNetWrapper(m_NativeCaltanorGeoObject);
		}

		public unsafe int GetBoundaryPoints(out CaltanorPointStructDotNet[] boundaryPoints)
		{
			// The output always has exactly eight entries, each a newly created point.
			boundaryPoints = new CaltanorPointStructDotNet[8];

			int i;
			// The native side must supply at least eight consecutive point records starting at
			// this address.
			CALTANOR_POINT_STRUCT_REC* boundaryPointsAsNativeObject = Interop.GetBoundaryPointsDotNetWrapper(m_NativeCaltanorGeoObject);;

			for (i = 0; i < 8; ++i)
			{
				boundaryPoints[i] = new CaltanorPointStructDotNet();
				boundaryPoints[i].X = (double)boundaryPointsAsNativeObject->_x;
				boundaryPoints[i].Y = (double)boundaryPointsAsNativeObject->_y;
				boundaryPoints[i].Z = (double)boundaryPointsAsNativeObject->_z;
				// Pointer arithmetic advances by one whole record, so the loop walks records 0
				// through 7.
				boundaryPointsAsNativeObject = boundaryPointsAsNativeObject + 1;
			}
			// Always returns 0; there is no failure path.
			return 0;
		}

		public unsafe void GetBdryCenterPoint(CaltanorPointStructDotNet boundaryCenterPoint)
		{
			// Writes the native center coordinates into the caller-supplied point instead of
			// returning a new one.
			CALTANOR_POINT_STRUCT_REC* centerPointAsNativeObject = Interop.GetBdryCenterPointDotNetWrapper(m_NativeCaltanorGeoObject);
			boundaryCenterPoint.X = centerPointAsNativeObject->_x;
			boundaryCenterPoint.Y = centerPointAsNativeObject->_y;
			boundaryCenterPoint.Z = centerPointAsNativeObject->_z;
		}

		/// <summary>
		/// Both branches clear this class's pointer and then, in finally, let the base clear its
		/// own, so the base step runs even if the first throws; no native memory is freed.
		/// </summary>
		protected override unsafe void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				try
				{
					m_NativeCaltanorGeoObject = null;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				try
				{
					m_NativeCaltanorGeoObject = null;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
	}
	}
