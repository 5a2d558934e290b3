/*
 * Wraps one native solid behind a managed object: each public member first checks m_Valid, then
 * either forwards to an Outlined native call on m_NativeCaltanorSolidObject or returns a fixed
 * fallback (3550 for operations, zero-like or null values for properties). Face, edge and vertex
 * wrappers are built lazily from the solid's native containers and cached in three lists guarded
 * by the shared m_UpdateContainers flag, which every geometry-changing call sets before calling
 * native code. Operations that take managed collections copy native pointers into a temporary
 * native container, pass it on and tear it down afterwards. Which constructor ran decides whether
 * the native solid is owned, and CleanUp, reached from Dispose, follows that choice.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GarraTro
{
	/// <summary>
	/// Builds on CaltanorGeoObjectDotNet: both constructors hand the native solid to the base's
	/// InitGeoObject, and CleanUp clears the base's m_NativeCaltanorGeoObject together with this
	/// class's own pointer.
	/// </summary>
	public class CaltanorSolidObjectDotNet : CaltanorGeoObjectDotNet
	{
		//native variable
		internal unsafe CaltanorSolidObject* m_NativeCaltanorSolidObject;
		//native variable for container
		internal bool m_UpdateContainers;
		//an object here either reference
		private bool m_NativeObjectIsReferenced;
		//status variable
		private bool m_Valid;
		//container
		private List<CaltanorFaceObjectDotNet> faceContainer;
		/// <summary>
		/// The three lists are the cache read by Faces, Edges, Vertices and the GetXByPosition
		/// methods. They are created once in the constructors and afterwards only emptied and
		/// refilled in place, never replaced, so a list handed out earlier also sees each refresh.
		/// </summary>
		private List<CaltanorEdgeObjectDotNet> edgeContainer;
		private List<CaltanorVertexObjectDotNet> vertexContainer;

		/// <summary>
		/// Detaches every cached wrapper from native memory before dropping it. Each wrapper's
		/// native pointer is set to null, so a wrapper a caller still holds no longer reaches a
		/// native face, edge or vertex of an earlier geometry. Null entries are skipped. Must run
		/// before FillContainers, which only appends; otherwise old and new wrappers would sit side
		/// by side.
		/// </summary>
		private unsafe void ClearContainers()
		{
			// Set all containers natives to zero
			foreach (CaltanorFaceObjectDotNet face in faceContainer)
			{
				if (face != null)
					face.m_NativeCaltanorFaceObject = null;
			}
			foreach (CaltanorEdgeObjectDotNet edge in edgeContainer)
			{
				if (edge != null)
					edge.m_NativeCaltanorEdgeObject = null;
			}
			foreach (CaltanorVertexObjectDotNet vertex in vertexContainer)
			{
				if (vertex != null)
					vertex.m_NativeCaltanorVertexObject = null;
			}
			// Clear empties the existing list objects rather than assigning new ones, so any list
			// reference returned earlier by Faces, Edges or Vertices is emptied as well.
			faceContainer.Clear();
			edgeContainer.Clear();
			vertexContainer.Clear();
		}

		/// <summary>
		/// Creates one managed wrapper for each non-null entry of the native face, edge and vertex
		/// containers, in container order, and appends it to the matching cache. Returns without
		/// touching the lists when the solid is invalid. It never clears anything itself, which is
		/// why every caller runs ClearContainers first and then resets m_UpdateContainers.
		/// </summary>
		private unsafe void FillContainers()
		{
			if (!m_Valid)
				return;
			//get all containers
			CaltanorContainerObject* tmpFacesContainer = Outlined.GetNativeCaltanorFacesContainer(m_NativeCaltanorSolidObject);
			CaltanorContainerObject* tmpEdgesContainer = Outlined.GetNativeCaltanorEdgesContainer(m_NativeCaltanorSolidObject);
			CaltanorContainerObject* tmpVerticesContainer = Outlined.GetNativeCaltanorVerticesContainer(m_NativeCaltanorSolidObject);
			//set first position
			Outlined.CaltanorContainerObjectStart(tmpFacesContainer);
			//fill face container
			int count = (int)Outlined.CaltanorContainerObjectSize(tmpFacesContainer);
			// The cursor is moved exactly Size times with CurrentObject then Next, after Start
			// placed it on the first entry. A null entry is skipped but still counted, so the
			// managed list can be shorter than the native size. Example: size 4 with one null
			// entry yields three wrappers at indexes 0 to 2.
			for (int n = 0; n < count; n++)
			{
				CaltanorFaceObject* tmpFace = (CaltanorFaceObject*)Outlined.CaltanorContainerObjectCurrentObject(tmpFacesContainer);
				if (tmpFace != null)
				{
					CaltanorFaceObjectDotNet face = new CaltanorFaceObjectDotNet(tmpFace);
					// The back reference lets each wrapper reach the solid that built it.
					face.m_Solid = this;
					faceContainer.Add(face);
				}
				// Next is called whether or not the entry was null, keeping the loop counter and
				// the native cursor in step.
				Outlined.CaltanorContainerObjectNext(tmpFacesContainer);
			}
			//set first position
			Outlined.CaltanorContainerObjectStart(tmpEdgesContainer);
			//fill edge container
			count = (int)Outlined.CaltanorContainerObjectSize(tmpEdgesContainer);
			// Edges repeat the walk on their own container; Start is called on it first so the
			// walk begins at its first entry, and count is re-read from that container.
			for (int n = 0; n < count; n++)
			{
				CaltanorEdgeObject* tmpEdge = (CaltanorEdgeObject*)Outlined.CaltanorContainerObjectCurrentObject(tmpEdgesContainer);
				if (tmpEdge != null)
				{
					CaltanorEdgeObjectDotNet edge = new CaltanorEdgeObjectDotNet(tmpEdge);
					edge.m_Solid = this;
					edgeContainer.Add(edge);
				}
				Outlined.CaltanorContainerObjectNext(tmpEdgesContainer);
			}
			//set first position
			Outlined.CaltanorContainerObjectStart(tmpVerticesContainer);
			//fill vertex container
			count = (int)Outlined.CaltanorContainerObjectSize(tmpVerticesContainer);
			// Vertices use the same walk; after this loop all three caches reflect the current
			// native geometry.
			for (int n = 0; n < count; n++)
			{
				CaltanorVertexObject* tmpVertex = (CaltanorVertexObject*)Outlined.CaltanorContainerObjectCurrentObject(tmpVerticesContainer);
				if (tmpVertex != null)
				{
					CaltanorVertexObjectDotNet vertex = new CaltanorVertexObjectDotNet(tmpVertex);
					vertex.m_Solid = this;
					vertexContainer.Add(vertex);
				}
				Outlined.CaltanorContainerObjectNext(tmpVerticesContainer);
			}
		}

		private static unsafe CaltanorContainerObject* CreateNativeCaltanorContainerObject()
		{
			//create new native container & cleanup if exception
			CaltanorContainerObject* newObject = (CaltanorContainerObject*)Outlined.@new(8U);
			try
			{
				return newObject != null
					? Outlined.CaltanorContainerObject(newObject)
					: (CaltanorContainerObject*)null;
			}
			catch
			{
				Outlined.delete(newObject);
				throw;
			}
		}

		/// <summary>
		/// Wraps a native solid that this object does not own: m_NativeObjectIsReferenced is true,
		/// so CleanUp only forgets the pointer and never deletes it. The object is marked valid
		/// without testing the pointer. The caches start empty with m_UpdateContainers true, so the
		/// first Faces, Edges or Vertices read fills them.
		/// </summary>
		public unsafe CaltanorSolidObjectDotNet(CaltanorSolidObject* nativeSolidObject)
			: base()
		{
			try
			{
				//get native CaltanorSolidObject
				m_NativeCaltanorSolidObject = nativeSolidObject;

				//set GeoObject bit in native object (for native purposes)
				InitGeoObject((CaltanorGeoObject*)nativeSolidObject);

				//containers
				faceContainer = new List<CaltanorFaceObjectDotNet>();
				edgeContainer = new List<CaltanorEdgeObjectDotNet>();
				vertexContainer = new List<CaltanorVertexObjectDotNet>();

				m_UpdateContainers = true;
				m_NativeObjectIsReferenced = true;
				m_Valid = true;
			}
			catch
			{
				// On any exception the base class is disposed before the exception propagates.
				// This class's CleanUp is not called here; it would iterate the lists, which are
				// still null if the throw came before they were created.
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Creates a native solid through the given modeller with the given precision and owns it:
		/// m_NativeObjectIsReferenced is false, so CleanUp runs the native cleanup and deletes it.
		/// With a null modeller the constructor returns early with m_Valid false and no native
		/// solid, and every member then returns its fallback.
		/// </summary>
		public unsafe CaltanorSolidObjectDotNet(CaltanorModellerInterfaceDotNet modeller, float precision)
			: base()
		{
			try
			{
				m_UpdateContainers = true;
				m_NativeObjectIsReferenced = false;

				// Init variables
				m_Valid = false;

				//containers
				faceContainer = new List<CaltanorFaceObjectDotNet>();
				edgeContainer = new List<CaltanorEdgeObjectDotNet>();
				vertexContainer = new List<CaltanorVertexObjectDotNet>();

				// The lists already exist when this early return happens, so ClearContainers and
				// CleanUp can still iterate them on an invalid instance.
				if (modeller == null)
					return;

				//now create solid from modeller & cleanup if exception
				CaltanorSolidObject* newObject = (CaltanorSolidObject*)Outlined.@new(680U);
				try
				{
					//create new solid
					m_NativeCaltanorSolidObject = newObject != null
						? Outlined.CaltanorSolidObject(newObject, modeller.m_NativeCaltanorModellerInterface, precision)
						: (CaltanorSolidObject*)null;
				}
				catch
				{
					// A throwing initializer frees the raw block before rethrowing, and the outer
					// catch then disposes the base, so neither the block nor base resources
					// remain.
					Outlined.delete(newObject);
					throw;
				}

				//set GeoObject bit in native object (for native purposes)
				InitGeoObject((CaltanorGeoObject*)m_NativeCaltanorSolidObject);
				m_Valid = true;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Releases what this wrapper holds. Cached wrappers are detached and cleared first, while
		/// the native solid they point into still exists; then the native solid is cleaned up and
		/// deleted, but only when this instance created it. Both pointers are nulled in every case,
		/// so a second call finds nothing to delete.
		/// </summary>
		private unsafe void CleanUp()
		{
			//clear containers
			ClearContainers();

			//destroy native solid
			if (!m_NativeObjectIsReferenced)
			{
				// The pointer is copied to a local and tested for null, which covers a solid that
				// was never allocated, as after a null modeller.
				CaltanorSolidObject* nativeSolid = m_NativeCaltanorSolidObject;
				if (nativeSolid != null)
				{
					// The native cleanup runs before delete frees the memory; in the other order
					// it would run on freed memory.
					Outlined.CaltanorSolidObjectCleanUp(nativeSolid);
					Outlined.delete(nativeSolid);
				}
			}

			m_NativeCaltanorSolidObject = null;
			m_NativeCaltanorGeoObject = null;
		}

		/// <summary>
		/// Frees the solid's OpenGL resources through the native call; does nothing when invalid.
		/// </summary>
		public unsafe void DeleteOpenGLRessources()
		{
			if (m_Valid)
				Outlined.DeleteOpenGLRessources(m_NativeCaltanorSolidObject);
		}

		public bool Valid
		{
			// MarshalAs U1 makes the returned bool marshal as a single byte when the getter is
			// called across an interop boundary.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_Valid; }
		}

		/// <summary>
		/// Reads and writes the DrawByFaces field straight in the native struct, with no Outlined
		/// call. Reads false and drops writes when invalid; &amp;&amp; short-circuits, so the
		/// pointer is never dereferenced on an invalid solid.
		/// </summary>
		public unsafe bool DrawByFaces
		{
			[return: MarshalAs(UnmanagedType.U1)] get { return m_Valid && m_NativeCaltanorSolidObject->DrawByFaces; }
			set
			{
				if (m_Valid)
					m_NativeCaltanorSolidObject->DrawByFaces = value;
			}
		}

		/// <summary>
		/// Converts between the managed and native enums by plain casts, so both enums must keep
		/// matching underlying values. Reads Std and drops writes when invalid.
		/// </summary>
		public unsafe EnumTextureTypeDotNet TextureMode
		{
			get
			{
				if (m_Valid)
					return (EnumTextureTypeDotNet)Outlined.GetTextureMode(m_NativeCaltanorSolidObject);

				return EnumTextureTypeDotNet.Std;
			}

			set
			{
				if (m_Valid)
					Outlined.SetTextureMode(m_NativeCaltanorSolidObject, (EnumTextureType)value);
			}
		}

		/// <summary>
		/// Same cast-based mapping between the managed and native combine enums; reads NoCombine
		/// and drops writes when invalid.
		/// </summary>
		public unsafe EnumCombineTypeDotNet TextureCombine
		{
			get
			{
				if (m_Valid)
					return (EnumCombineTypeDotNet)Outlined.GetTextureCombine(m_NativeCaltanorSolidObject);

				return EnumCombineTypeDotNet.NoCombine;
			}

			set
			{
				if (m_Valid)
					Outlined.SetTextureCombine(m_NativeCaltanorSolidObject, (EnumCombineType)value);
			}
		}

		/// <summary>
		/// Direct field access on the native struct, with no Outlined call; reads 0 and drops
		/// writes when invalid.
		/// </summary>
		public unsafe int DisplayListEdges
		{
			get
			{
				if (m_Valid)
					return m_NativeCaltanorSolidObject->DisplayListEdges;

				return 0;
			}

			set
			{
				if (m_Valid)
					m_NativeCaltanorSolidObject->DisplayListEdges = value;
			}
		}

		/// <summary>
		/// Returns a new managed point holding a copy of X, Y and Z from the record GetWmin
		/// returns, or null when invalid. Each read makes a fresh snapshot: changing it does not
		/// alter the solid, and later native changes do not reach it.
		/// </summary>
		public unsafe CaltanorPointStructDotNet Wmin
		{
			get
			{
				if (!m_Valid)
					return null;

				CALTANOR_POINT_STRUCT_REC* rec = Outlined.GetWmin(m_NativeCaltanorSolidObject);
				CaltanorPointStructDotNet point = new CaltanorPointStructDotNet();
				point.X = rec->X;
				point.Y = rec->Y;
				point.Z = rec->Z;
				return point;
			}
		}

		/// <summary>
		/// Copies the record from GetWmax in the same way as Wmin; each read makes a separate
		/// snapshot of the solid's state at that moment.
		/// </summary>
		public unsafe CaltanorPointStructDotNet Wmax
		{
			get
			{
				if (!m_Valid)
					return null;

				CALTANOR_POINT_STRUCT_REC* rec = Outlined.GetWmax(m_NativeCaltanorSolidObject);
				CaltanorPointStructDotNet point = new CaltanorPointStructDotNet();
				point.X = rec->X;
				point.Y = rec->Y;
				point.Z = rec->Z;
				return point;
			}
		}

		/// <summary>
		/// Refreshes lazily: when m_UpdateContainers is set, all three caches are cleared and
		/// refilled together and the flag reset, so a later Edges or Vertices read reuses that
		/// fill. The internal list itself is returned, so a caller's edits change the cache, and
		/// the next refresh empties that same list in place. Null when invalid.
		/// </summary>
		public List<CaltanorFaceObjectDotNet> Faces
		{
			get
			{
				if (!m_Valid)
					return null;
				//fill container if necessary
				if (m_UpdateContainers)
				{
					// Clearing before filling detaches the previous wrappers; without it the list
					// would hold old and new entries together.
					ClearContainers();
					FillContainers();
					m_UpdateContainers = false;
				}

				return faceContainer;
			}
		}

		/// <summary>
		/// Same refresh as Faces; whichever of the three getters runs first rebuilds every cache,
		/// since they share one flag.
		/// </summary>
		public List<CaltanorEdgeObjectDotNet> Edges
		{
			get
			{
				if (!m_Valid)
					return null;
				//fill container if necessary
				if (m_UpdateContainers)
				{
					ClearContainers();
					FillContainers();
					m_UpdateContainers = false;
				}

				return edgeContainer;
			}
		}

		/// <summary>
		/// Same shared refresh; returns the cached vertex list, or null when invalid.
		/// </summary>
		public List<CaltanorVertexObjectDotNet> Vertices
		{
			get
			{
				if (!m_Valid)
					return null;
				//fill container if necessary
				if (m_UpdateContainers)
				{
					ClearContainers();
					FillContainers();
					m_UpdateContainers = false;
				}

				return vertexContainer;
			}
		}

		/// <summary>
		/// Counts are read from the native solid on every call and are not taken from the cached
		/// lists; 0U when invalid.
		/// </summary>
		public unsafe uint NrOfVertices
		{
			get { return !m_Valid ? 0U : Outlined.NrOfVertices(m_NativeCaltanorSolidObject); }
		}

		/// <summary>
		/// Native normal count, read on each call; 0U when invalid.
		/// </summary>
		public unsafe uint NrOfNormals
		{
			get { return !m_Valid ? 0U : Outlined.NrOfNormals(m_NativeCaltanorSolidObject); }
		}

		/// <summary>
		/// Native texture-coordinate count, read on each call; 0U when invalid.
		/// </summary>
		public unsafe uint NrOfTexcoords
		{
			get { return !m_Valid ? 0U : Outlined.NrOfTexcoords(m_NativeCaltanorSolidObject); }
		}

		/// <summary>
		/// Native triangle count, read on each call; 0U when invalid.
		/// </summary>
		public unsafe uint NrOfTriang
		{
			get { return !m_Valid ? 0U : Outlined.NrOfTriang(m_NativeCaltanorSolidObject); }
		}

		/// <summary>
		/// False when invalid; the short-circuit keeps the native query from running on an invalid
		/// solid. CalculateDisplay is the member that calls the native display generator.
		/// </summary>
		public unsafe bool IsDisplayCalculated
		{
			[return:MarshalAs(UnmanagedType.U1)] get { return m_Valid && Outlined.IsDisplayCalculated(m_NativeCaltanorSolidObject); }
		}

		/// <summary>
		/// False when invalid, otherwise the native answer; SetBoundary is the member that calls
		/// the native boundary calculation.
		/// </summary>
		public unsafe bool IsBoundaryCalculated
		{
			[return: MarshalAs(UnmanagedType.U1)] get { return m_Valid && Outlined.IsBoundaryCalculated(m_NativeCaltanorSolidObject); }
		}

		/// <summary>
		/// Reads the volume through GetSolidVolume; CalculateVolume is the separate call that runs
		/// the native volume routine and returns only a status code. 0 when invalid.
		/// </summary>
		public unsafe double SolidVolume
		{
			get { return !m_Valid ? 0D : Outlined.GetSolidVolume(m_NativeCaltanorSolidObject); }
		}

		/// <summary>
		/// Read-only; the native type is cast to the managed enum, with Shape as the fallback when
		/// invalid.
		/// </summary>
		public unsafe EnumSolidTypeDotNet SolidType
		{
			get
			{
				if (m_Valid)
					return (EnumSolidTypeDotNet)Outlined.GetSolidType(m_NativeCaltanorSolidObject);

				return EnumSolidTypeDotNet.Shape;
			}
		}

		/// <summary>
		/// Cast between managed and native projection enums, with Linear as the fallback when
		/// invalid; writes are dropped when invalid.
		/// </summary>
		public unsafe EnumProjectionTypeDotNet TextureProjection
		{
			get
			{
				if (m_Valid)
					return (EnumProjectionTypeDotNet)Outlined.GetTextureProjection(m_NativeCaltanorSolidObject);

				return EnumProjectionTypeDotNet.Linear;
			}

			set
			{
				if (m_Valid)
					Outlined.SetTextureProjection(m_NativeCaltanorSolidObject, (EnumProjectionType)value);
			}
		}

		/// <summary>
		/// The getter asks the native solid for its shader twice, once to test for null and once to
		/// wrap it. Each read builds a new wrapper, so two reads give two distinct managed objects
		/// over the same native shader. The setter passes the wrapper's native pointer, or null
		/// when value is null.
		/// </summary>
		public unsafe CaltanorOglShaderDotNet OglShader
		{
			get
			{
				if (!m_Valid)
					return null;
				if (Outlined.GetOglShader(m_NativeCaltanorSolidObject) == (CaltanorOglShader*)null)
					return null; // no shader available
				return new CaltanorOglShaderDotNet(Outlined.GetOglShader(m_NativeCaltanorSolidObject));
			}

			set
			{
				if (m_Valid)
					Outlined.SetOglShader(m_NativeCaltanorSolidObject, value != null ? value.m_NativeCaltanorOglShader : null);
			}
		}

		/// <summary>
		/// Angle forwarded to and from the native texture settings; 0.0 when invalid, and writes
		/// are dropped.
		/// </summary>
		public unsafe double TextureAngle
		{
			get
			{
				if (m_Valid)
					return Outlined.GetTextureAngle(m_NativeCaltanorSolidObject);

				return 0.0d;
			}

			set
			{
				if (m_Valid)
					Outlined.SetTextureAngle(m_NativeCaltanorSolidObject, value);
			}
		}

		/// <summary>
		/// Native texture X scale; 0.0 when invalid, and writes are dropped.
		/// </summary>
		public unsafe double TextureScaleX
		{
			get
			{
				if (m_Valid)
					return Outlined.GetTextureScaleX(m_NativeCaltanorSolidObject);

				return 0.0d;
			}

			set
			{
				if (m_Valid)
					Outlined.SetTextureScaleX(m_NativeCaltanorSolidObject, value);
			}
		}

		/// <summary>
		/// Native texture Y scale; 0.0 when invalid, and writes are dropped.
		/// </summary>
		public unsafe double TextureScaleY
		{
			get
			{
				if (m_Valid)
					return Outlined.GetTextureScaleY(m_NativeCaltanorSolidObject);

				return 0.0d;
			}

			set
			{
				if (m_Valid)
					Outlined.SetTextureScaleY(m_NativeCaltanorSolidObject, value);
			}
		}

		/// <summary>
		/// Native shader texture scale; 0.0 when invalid, and writes are dropped.
		/// </summary>
		public unsafe double ShaderTextureScale
		{
			get
			{
				if (m_Valid)
					return Outlined.GetShaderTextureScale(m_NativeCaltanorSolidObject);
				return 0.0d;
			}
			set
			{
				if (m_Valid)
					Outlined.SetShaderTextureScale(m_NativeCaltanorSolidObject, value);
			}
		}

		/// <summary>
		/// Maps to the native bump-mapping parameter as a float; 0.0f when invalid, and writes are
		/// dropped.
		/// </summary>
		public unsafe float BumpFactor
		{
			get
			{
				if (m_Valid)
					return Outlined.GetBumpMappingParameter(m_NativeCaltanorSolidObject);
				return 0.0f;
			}
			set
			{
				if (m_Valid)
					Outlined.SetBumpMappingParameter(m_NativeCaltanorSolidObject, value);
			}
		}

		/// <summary>
		/// The getter copies the native record into a new managed point, or returns null when
		/// invalid, like Wmin.
		/// </summary>
		public unsafe CaltanorPointStructDotNet TextureProjectionDir
		{
			get
			{
				if (!m_Valid)
					return null;

				CALTANOR_POINT_STRUCT_REC* rec = Outlined.GetTextureProjectionDir(m_NativeCaltanorSolidObject);
				CaltanorPointStructDotNet point = new CaltanorPointStructDotNet();
				point.X = rec->X;
				point.Y = rec->Y;
				point.Z = rec->Z;
				return point;
			}
			// Writes the three components straight into the native record returned by
			// GetTextureProjectionDir, so no separate set call exists. On a valid solid a null
			// value throws NullReferenceException as soon as value.X is read.
			set
			{
				if (m_Valid)
				{
					CALTANOR_POINT_STRUCT_REC* rec = Outlined.GetTextureProjectionDir(m_NativeCaltanorSolidObject);
					rec->X = value.X;
					rec->Y = value.Y;
					rec->Z = value.Z;
				}
			}
		}

		/// <summary>
		/// Positions are 1-based over the cached list, after the same lazy refresh as Faces: pos 1
		/// gives faceContainer[0]. Zero and anything above Count give null. Example: with 6 cached
		/// faces, pos 6 returns index 5 and pos 7 returns null. Since null native entries are never
		/// cached, positions count only the non-null faces.
		/// </summary>
		public CaltanorFaceObjectDotNet GetFaceByPosition(uint pos)
		{
			if (!m_Valid)
				return null;
			//fill container if necessary
			if (m_UpdateContainers)
			{
				ClearContainers();
				FillContainers();
				m_UpdateContainers = false;
			}

			// The uint pos and int Count are compared after both widen to long, so a large pos
			// cannot wrap into range before the cast to int.
			return pos <= faceContainer.Count && pos > 0U ? faceContainer[(int)pos - 1] : null;
		}

		/// <summary>
		/// Same 1-based lookup and refresh over the edge cache; pos 0 or above the edge count gives
		/// null.
		/// </summary>
		public CaltanorEdgeObjectDotNet GetEdgeByPosition(uint pos)
		{
			if (!m_Valid)
				return null;
			//fill container if necessary
			if (m_UpdateContainers)
			{
				ClearContainers();
				FillContainers();
				m_UpdateContainers = false;
			}

			return pos <= edgeContainer.Count && pos > 0U ? edgeContainer[(int)pos - 1] : null;
		}

		/// <summary>
		/// Same 1-based lookup and refresh over the vertex cache; pos 0 or above the vertex count
		/// gives null.
		/// </summary>
		public CaltanorVertexObjectDotNet GetVertexByPosition(uint pos)
		{
			if (!m_Valid)
				return null;
			//fill container if necessary
			if (m_UpdateContainers)
			{
				ClearContainers();
				FillContainers();
				m_UpdateContainers = false;
			}

			return pos <= vertexContainer.Count && pos > 0U ? vertexContainer[(int)pos - 1] : null;
		}

		/// <summary>
		/// Returns 3550 without any native call when invalid; otherwise the native display
		/// generator's own int result. The caches are left as they are.
		/// </summary>
		public unsafe int CalculateDisplay()
		{
			return !m_Valid ? 3550 : Outlined.CaltanorSolidGenDisplay(m_NativeCaltanorSolidObject);
		}

		/// <summary>
		/// 3550 when invalid; otherwise the native mapping update's result.
		/// </summary>
		public unsafe int UpdateTextureMapping()
		{
			return !m_Valid ? 3550 : Outlined.CaltanorSolidUpdateMapping(m_NativeCaltanorSolidObject);
		}

		/// <summary>
		/// The flag is forwarded unchanged to the native face-settings update; 3550 when invalid.
		/// </summary>
		public unsafe int UpdateFaceSettings(bool overrideFixedFaceColors)
		{
			return !m_Valid ? 3550 : Outlined.CaltanorSolidUpdateFaceSettings(m_NativeCaltanorSolidObject, overrideFixedFaceColors);
		}

		/// <summary>
		/// Runs the native volume routine and returns its status; read the value itself through
		/// SolidVolume.
		/// </summary>
		public unsafe int CalculateVolume()
		{
			return !m_Valid ? 3550 : Outlined.CaltanorSolidGetVolume(m_NativeCaltanorSolidObject);
		}

		/// <summary>
		/// Transforms this solid into result through the native call, in direction dir, using cs or
		/// a null coordinate system. A null result returns 0 with no native call. Only result's
		/// caches are marked stale; this solid's stay as they are.
		/// </summary>
		public unsafe int Transform(CaltanorUcsObjectDotNet cs, CaltanorSolidObjectDotNet result, EnumTransformDirectionDotNet dir)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return 0;
			result.m_UpdateContainers = true;
			// The ternary only chooses whether cs's native pointer or null is passed; both
			// branches call the same native function.
			return cs == null ? Outlined.TransformTransformSolidWithPointer(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, result.m_NativeCaltanorSolidObject, (EnumTransformDirection)dir) : Outlined.TransformTransformSolidWithPointer(m_NativeCaltanorSolidObject, cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorSolidObject, (EnumTransformDirection)dir);
		}

		/// <summary>
		/// Transforms this solid in place. Unlike the overload with a result, a null cs returns 0
		/// with nothing done, so the native call here never receives a null coordinate system. Own
		/// caches are marked stale before the call.
		/// </summary>
		public unsafe int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir)
		{
			if (!m_Valid)
				return 3550;
			if (cs == null)
				return 0;
			m_UpdateContainers = true;
			return Outlined.TransformTransformSolidWithPointer(m_NativeCaltanorSolidObject, cs.m_NativeCaltanorUcsObject, (EnumTransformDirection)dir);
		}

		/// <summary>
		/// Internal entry that asks the native solid to generate its export data; 3550 when
		/// invalid.
		/// </summary>
		internal unsafe int Export()
		{
			if (!m_Valid)
				return 3550;
			return Outlined.CaltanorSolidObjectGenerateExportData(m_NativeCaltanorSolidObject);
		}

		/// <summary>
		/// Runs the native boundary calculation; 3550 when invalid.
		/// </summary>
		public unsafe int SetBoundary()
		{
			if (!m_Valid)
				return 3550;
			return Outlined.CaltanorSolidCalculateBoundaryRec(m_NativeCaltanorSolidObject);
		}

		/// <summary>
		/// Redefines this solid natively as a cube from pnt with width, depth, height and angle.
		/// Checks run in order: invalid gives 3550, a null pnt gives MissingArgument; only then are
		/// the caches marked stale and the native call made. A null currentCs goes through as a
		/// null pointer.
		/// </summary>
		public unsafe int DefineAsSolidCube(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, double width, double depth, double height, double angle)
		{
			if (!m_Valid)
				return 3550;
			if (pnt == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			return currentCs == null ? Outlined.CaltanorSolidDefineAsSolidCube(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, pnt.m_NativeCaltanorPointObject, width, depth, height, angle) : Outlined.CaltanorSolidDefineAsSolidCube(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, width, depth, height, angle);
		}

		/// <summary>
		/// Same guard order as DefineAsSolidCube; radius and height are forwarded unchecked.
		/// </summary>
		public unsafe int DefineAsSolidCone(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, double radius, double height)
		{
			if (!m_Valid)
				return 3550;
			if (pnt == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			return currentCs == null ? Outlined.CaltanorSolidDefineAsSolidCone(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, pnt.m_NativeCaltanorPointObject, radius, height) : Outlined.CaltanorSolidDefineAsSolidCone(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, radius, height);
		}

		/// <summary>
		/// Same guards; only pnt is required, radius is forwarded unchecked.
		/// </summary>
		public unsafe int DefineAsSolidSphere(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, double radius)
		{
			if (!m_Valid)
				return 3550;
			if (pnt == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			return currentCs == null ? Outlined.CaltanorSolidDefineAsSolidSphere(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, pnt.m_NativeCaltanorPointObject, radius) : Outlined.CaltanorSolidDefineAsSolidSphere(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, radius);
		}

		/// <summary>
		/// Same guards; both radii are forwarded in the order radiusTorus, radius.
		/// </summary>
		public unsafe int DefineAsSolidTorus(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, double radiusTorus, double radius)
		{
			if (!m_Valid)
				return 3550;
			if (pnt == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			return currentCs == null ? Outlined.CaltanorSolidDefineAsSolidTorus(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, pnt.m_NativeCaltanorPointObject, radiusTorus, radius) : Outlined.CaltanorSolidDefineAsSolidTorus(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, radiusTorus, radius);
		}

		/// <summary>
		/// Same guards and null-coordinate-system handling as the other primitive definitions;
		/// radius and height are forwarded unchecked.
		/// </summary>
		public unsafe int DefineAsSolidCylinder(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, double radius, double height)
		{
			if (!m_Valid)
				return 3550;
			if (pnt == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			return currentCs == null ? Outlined.CaltanorSolidDefineAsSolidCylinder(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, pnt.m_NativeCaltanorPointObject, radius, height) : Outlined.CaltanorSolidDefineAsSolidCylinder(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, radius, height);
		}

		/// <summary>
		/// Builds a profile container from geoObjects and passes it, with rotLine, angle and dir,
		/// to the native rotation call. Checks: invalid gives 3550, null list MissingArgument,
		/// empty list InvalidArguments, null rotLine MissingArgument. Count includes null entries,
		/// so a list holding only nulls passes and reaches the native call with an empty container.
		/// </summary>
		public unsafe int DefineAsSolidRotation(CaltanorUcsObjectDotNet currentCs, ArrayList geoObjects, CaltanorLineObjectDotNet rotLine, double angle, EnumTransformDirection2DotNet dir)
		{
			if (!m_Valid)
				return 3550;
			if (geoObjects == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			if (rotLine == null)
				return (int)ResultCodeDotNet.MissingArgument;
			// Set before the native call, so the caches are rebuilt on the next access whatever
			// the call returns.
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			// Entries are matched by exact runtime type, so subclasses of the line or arc types,
			// and any other type, are skipped without error. A separator becomes an entry with a
			// null pointer and tag 50; lines get tag 1 and arcs tag 2, appended in list order.
			foreach (object obj in geoObjects)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorSeparatorDotNet))
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)0, 50U, EnumContainerPosition.caltanorContLast);
					else if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			// The native result is kept in num so the container can be released before returning.
			int num = currentCs == null ? Outlined.DefineAsSolidRotation(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, rotLine.m_NativeCaltanorLineObject, angle, (EnumTransformDirection2)dir) : Outlined.DefineAsSolidRotation(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, rotLine.m_NativeCaltanorLineObject, angle, (EnumTransformDirection2)dir);
			// The temporary container is torn down with DestroyNativeContainerWithContent and its
			// memory freed with delete, the pairing used after every container-based call in this
			// class; the null test covers a failed allocation.
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Same profile container build as DefineAsSolidRotation, separators included, then a
		/// native extrusion by height in direction dir; no axis line is needed.
		/// </summary>
		public unsafe int DefineAsSolidExtrusion(CaltanorUcsObjectDotNet currentCs, ArrayList geoObjects, double height, EnumTransformDirection2DotNet dir)
		{
			if (!m_Valid)
				return 3550;
			if (geoObjects == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjects)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorSeparatorDotNet))
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)0, 50U, EnumContainerPosition.caltanorContLast);
					else if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = currentCs == null ? Outlined.DefineAsSolidExtrusion(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, height, (EnumTransformDirection2)dir) : Outlined.DefineAsSolidExtrusion(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, height, (EnumTransformDirection2)dir);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Builds the container the same way, separators included, and calls the native loft; no
		/// coordinate system is passed.
		/// </summary>
		public unsafe int DefineAsSolidLoft(ArrayList geoObjects)
		{
			if (!m_Valid)
				return 3550;
			if (geoObjects == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjects)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorSeparatorDotNet))
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)0, 50U, EnumContainerPosition.caltanorContLast);
					else if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = Outlined.DefineAsSolidLoft(m_NativeCaltanorSolidObject, cont1);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// transMat is checked before geoObjects, so with both null the result is still
		/// MissingArgument. Separators are not recognised here: only exact line and arc objects are
		/// appended. nrOfSections is forwarded unchecked, zero included.
		/// </summary>
		public unsafe int DefineAsSolidTransformedLoft(CaltanorUcsObjectDotNet currentCs, ArrayList geoObjects, CaltanorMatrixObjectDotNet transMat, uint nrOfSections)
		{
			if (!m_Valid)
				return 3550;
			if (transMat == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjects)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = currentCs == null ? Outlined.DefineAsSolidTransformedLoft(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, transMat.m_NativeCaltanorMatrixObject, nrOfSections) : Outlined.DefineAsSolidTransformedLoft(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, transMat.m_NativeCaltanorMatrixObject, nrOfSections);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Passes the two faces' native pointers directly to the native loft, with no container;
		/// both faces must be non-null.
		/// </summary>
		public unsafe int DefineAsSolidLoft2Faces(CaltanorFaceObjectDotNet referenceFace1, CaltanorFaceObjectDotNet referenceFace2)
		{
			if (!m_Valid)
				return 3550;
			if (referenceFace1 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (referenceFace2 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			return Outlined.DefineAsSolidLoft2Faces(m_NativeCaltanorSolidObject, referenceFace1.m_NativeCaltanorFaceObject, referenceFace2.m_NativeCaltanorFaceObject);
		}

		/// <summary>
		/// Uses two containers: the bound profile, which accepts separators, and the direction
		/// path, which takes only exact lines and arcs. Both lists must be non-null and non-empty,
		/// checked bound first. Each container is destroyed separately after the native call.
		/// </summary>
		public unsafe int DefineAsSolidSweep(CaltanorUcsObjectDotNet currentCs, ArrayList geoObjectsBound, ArrayList geoObjectsDirection)
		{
			if (!m_Valid)
				return 3550;
			if (geoObjectsBound == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjectsBound.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			if (geoObjectsDirection == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjectsDirection.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			// Declaring both pointers in one statement creates both containers before either is
			// filled.
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject(), cont2 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjectsBound)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorSeparatorDotNet))
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)0, 50U, EnumContainerPosition.caltanorContLast);
					else if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			// Direction entries have no separator branch, so a separator in this list is skipped
			// like any unknown type.
			foreach (object obj in geoObjectsDirection)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont2, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont2, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = currentCs == null ? Outlined.DefineAsSolidSweep(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, cont2) : Outlined.DefineAsSolidSweep(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, cont2);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			if (cont2 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont2);
				Outlined.delete(cont2);
			}
			return num;
		}

		/// <summary>
		/// Same two-container handling and checks as DefineAsSolidSweep; only the native entry
		/// point differs.
		/// </summary>
		public unsafe int DefineAsSolidSweep3D(CaltanorUcsObjectDotNet currentCs, ArrayList geoObjectsBound, ArrayList geoObjectsDirection)
		{
			if (!m_Valid)
				return 3550;
			if (geoObjectsBound == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjectsBound.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			if (geoObjectsDirection == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjectsDirection.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject(), cont2 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjectsBound)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorSeparatorDotNet))
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)0, 50U, EnumContainerPosition.caltanorContLast);
					else if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			foreach (object obj in geoObjectsDirection)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont2, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont2, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = currentCs == null ? Outlined.DefineAsSolidSweep3D(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, cont2) : Outlined.DefineAsSolidSweep3D(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, cont2);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			if (cont2 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont2);
				Outlined.delete(cont2);
			}
			return num;
		}

		/// <summary>
		/// Builds one path container from geoObjectsDirection, with lines and arcs only, and passes
		/// it with the two diameters to the native pipe call; the diameters are not checked here.
		/// </summary>
		public unsafe int DefineAsSolidPipe(ArrayList geoObjectsDirection, double innerDiam, double outerDiam)
		{
			if (!m_Valid)
				return 3550;
			if (geoObjectsDirection == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjectsDirection.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjectsDirection)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = Outlined.DefineAsSolidPipe(m_NativeCaltanorSolidObject, cont1, innerDiam, outerDiam);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Redefines this solid as the result of combining solid1 and solid2 by operation. Only
		/// this solid's caches are marked stale; the two inputs keep theirs. Null inputs give
		/// MissingArgument; otherwise their native pointers go straight to the native call.
		/// </summary>
		public unsafe int DefineAsResultFromBooleanOp(CaltanorSolidObjectDotNet solid1, CaltanorSolidObjectDotNet solid2, EnumBooleanOpDotNet operation)
		{
			if (!m_Valid)
				return 3550;
			if (solid1 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (solid2 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			return Outlined.DefineAsResultFromBooleanOp(m_NativeCaltanorSolidObject, solid1.m_NativeCaltanorSolidObject, solid2.m_NativeCaltanorSolidObject, (EnumBooleanOp)operation);
		}

		/// <summary>
		/// Same two-container build as DefineAsSolidSweep, with the contact and correction flags
		/// forwarded unchanged.
		/// </summary>
		public unsafe int DefineAsSolidProfileSweep(CaltanorUcsObjectDotNet currentCs, ArrayList geoObjectsBound, ArrayList geoObjectsDirection, bool contact, bool correction)
		{
			if (!m_Valid)
				return 3550;
			if (geoObjectsBound == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjectsBound.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			if (geoObjectsDirection == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjectsDirection.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject(), cont2 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjectsBound)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorSeparatorDotNet))
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)0, 50U, EnumContainerPosition.caltanorContLast);
					else if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			foreach (object obj in geoObjectsDirection)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont2, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont2, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = currentCs == null ? Outlined.DefineAsSolidProfileSweep(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, cont2, contact, correction) : Outlined.DefineAsSolidProfileSweep(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, cont2, contact, correction);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			if (cont2 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont2);
				Outlined.delete(cont2);
			}
			return num;
		}

		/// <summary>
		/// The profile container holds only exact lines and arcs, so separators are skipped;
		/// numWindings, slope, draftAngle and both flags are forwarded unchanged.
		/// </summary>
		public unsafe int DefineAsSimpleHelix(CaltanorUcsObjectDotNet currentCs, ArrayList geoObjects, double numWindings, double slope, double draftAngle, bool tangential, bool switchDir)
		{
			if (!m_Valid)
				return 3550;
			if (geoObjects == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjects)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = currentCs == null ? Outlined.DefineAsSimpleHelix(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, numWindings, slope, draftAngle, tangential, switchDir) : Outlined.DefineAsSimpleHelix(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, numWindings, slope, draftAngle, tangential, switchDir);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// The three windings/slope pairs, radius and draftAngle are forwarded in the order the
		/// native call takes them; the container holds only lines and arcs.
		/// </summary>
		public unsafe int DefineAsVariableHelix(CaltanorUcsObjectDotNet currentCs, ArrayList geoObjects, double numWindings1, double slope1, double numWindings2, double slope2, double numWindings3, double slope3, double radius, double draftAngle, bool tangential, bool switchDir)
		{
			if (!m_Valid)
				return 3550;
			if (geoObjects == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjects)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = currentCs == null ? Outlined.DefineAsVariableHelix(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, numWindings1, slope1, numWindings2, slope2, numWindings3, slope3, radius, draftAngle, tangential, switchDir) : Outlined.DefineAsVariableHelix(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, numWindings1, slope1, numWindings2, slope2, numWindings3, slope3, radius, draftAngle, tangential, switchDir);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Writes the filleted solid into result; only result's caches go stale. The mixed list is
		/// matched by exact type: faces are appended with tag 8 and edges with tag 7, anything else
		/// is skipped.
		/// </summary>
		public unsafe int ModifyBySimpleFillet(CaltanorSolidObjectDotNet result, ArrayList facesAndEdges, double radius)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (facesAndEdges == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (facesAndEdges.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (object obj in facesAndEdges)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorFaceObjectDotNet))
					{
						CaltanorFaceObjectDotNet tmp = (CaltanorFaceObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorFaceObject, 8, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorEdgeObjectDotNet))
					{
						CaltanorEdgeObjectDotNet tmp = (CaltanorEdgeObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorEdgeObject, 7, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = Outlined.ModifyBySimpleFillet(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, cont1, radius);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place fillet: same face/edge container as the overload with a result, but this
		/// solid's own caches are marked stale.
		/// </summary>
		public unsafe int ModifyBySimpleFillet(ArrayList facesAndEdges, double radius)
		{
			if (!m_Valid)
				return 3550;
			if (facesAndEdges == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (facesAndEdges.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (object obj in facesAndEdges)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorFaceObjectDotNet))
					{
						CaltanorFaceObjectDotNet tmp = (CaltanorFaceObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorFaceObject, 8, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorEdgeObjectDotNet))
					{
						CaltanorEdgeObjectDotNet tmp = (CaltanorEdgeObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorEdgeObject, 7, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = Outlined.ModifyBySimpleFillet(m_NativeCaltanorSolidObject, cont1, radius);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// The typed edge list needs no type test; null entries are skipped and each edge is
		/// appended with tag 7. startRadius and endRadius go to the native call unchanged, and only
		/// result's caches go stale.
		/// </summary>
		public unsafe int ModifyByAdvancedFillet(CaltanorSolidObjectDotNet result, List<CaltanorEdgeObjectDotNet> edges, double startRadius, double endRadius)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (edges == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (edges.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorEdgeObjectDotNet t in edges)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorGeoObject, 7, EnumContainerPosition.caltanorContLast);
			}
			int num = Outlined.ModifyByAdvancedFillet(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, cont1, startRadius, endRadius);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place form: edges appended with tag 7 from their native edge pointers, and this solid
		/// marked stale.
		/// </summary>
		public unsafe int ModifyByAdvancedFillet(List<CaltanorEdgeObjectDotNet> edges, double startRadius, double endRadius)
		{
			if (!m_Valid)
				return 3550;
			if (edges == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (edges.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorEdgeObjectDotNet t in edges)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorEdgeObject, 7, EnumContainerPosition.caltanorContLast);
			}
			int num = Outlined.ModifyByAdvancedFillet(m_NativeCaltanorSolidObject, cont1, startRadius, endRadius);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// The edge list is checked before referenceFace, so an empty list reports InvalidArguments
		/// even when the face is also null. Only result's caches are marked stale.
		/// </summary>
		public unsafe int ModifyByChamferDistDist(CaltanorSolidObjectDotNet result, List<CaltanorEdgeObjectDotNet> edges, CaltanorFaceObjectDotNet referenceFace, double dist1, double dist2)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (edges == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (edges.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			if (referenceFace == null)
				return (int)ResultCodeDotNet.MissingArgument;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorEdgeObjectDotNet t in edges)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorEdgeObject, 7, EnumContainerPosition.caltanorContLast);
			}
			int num = Outlined.ModifyByChamferDistDist(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, cont1, referenceFace.m_NativeCaltanorFaceObject, dist1, dist2);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place chamfer with the same checks and container as the overload with a result.
		/// </summary>
		public unsafe int ModifyByChamferDistDist(List<CaltanorEdgeObjectDotNet> edges, CaltanorFaceObjectDotNet referenceFace, double dist1, double dist2)
		{
			if (!m_Valid)
				return 3550;
			if (edges == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (edges.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			if (referenceFace == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorEdgeObjectDotNet t in edges)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorEdgeObject, 7, EnumContainerPosition.caltanorContLast);
			}
			int num = Outlined.ModifyByChamferDistDist(m_NativeCaltanorSolidObject, cont1, referenceFace.m_NativeCaltanorFaceObject, dist1, dist2);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// No container is needed: the reference face and the two distances go straight to the
		/// native call, and only result goes stale.
		/// </summary>
		public unsafe int ModifyByChamferDistDistFace(CaltanorSolidObjectDotNet result, CaltanorFaceObjectDotNet referenceFace, double dist1, double dist2)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (referenceFace == null)
				return (int)ResultCodeDotNet.MissingArgument;
			result.m_UpdateContainers = true;
			return Outlined.ModifyByChamferDistDistFace(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, referenceFace.m_NativeCaltanorFaceObject, dist1, dist2);
		}

		/// <summary>
		/// In-place form of the face chamfer; this solid's caches are marked stale.
		/// </summary>
		public unsafe int ModifyByChamferDistDistFace(CaltanorFaceObjectDotNet referenceFace, double dist1, double dist2)
		{
			if (!m_Valid)
				return 3550;
			if (referenceFace == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			return Outlined.ModifyByChamferDistDistFace(m_NativeCaltanorSolidObject, referenceFace.m_NativeCaltanorFaceObject, dist1, dist2);
		}

		/// <summary>
		/// Faces are appended with tag 8, nulls skipped; thickness is forwarded unchanged and only
		/// result's caches go stale.
		/// </summary>
		public unsafe int ModifyByHollow(CaltanorSolidObjectDotNet result, List<CaltanorFaceObjectDotNet> faces, double thickness)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (faces == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (faces.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorFaceObjectDotNet t in faces)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorFaceObject, 8, EnumContainerPosition.caltanorContLast);
			}
			int num = Outlined.ModifyByHollow(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, cont1, thickness);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place hollow with the same face container.
		/// </summary>
		public unsafe int ModifyByHollow(List<CaltanorFaceObjectDotNet> faces, double thickness)
		{
			if (!m_Valid)
				return 3550;
			if (faces == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (faces.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorFaceObjectDotNet t in faces)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorFaceObject, 8, EnumContainerPosition.caltanorContLast);
			}
			int num = Outlined.ModifyByHollow(m_NativeCaltanorSolidObject, cont1, thickness);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// neutralFace is passed on its own and the other faces go in the container with tag 8.
		/// Checks run result, neutralFace, faces, then empty faces.
		/// </summary>
		public unsafe int ModifyByDraftang(CaltanorSolidObjectDotNet result, CaltanorFaceObjectDotNet neutralFace, List<CaltanorFaceObjectDotNet> faces, double angle)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (neutralFace == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (faces == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (faces.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorFaceObjectDotNet t in faces)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorFaceObject, 8, EnumContainerPosition.caltanorContLast);
			}
			int num = Outlined.ModifyByDraftang(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, neutralFace.m_NativeCaltanorFaceObject, cont1, angle);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place draft angle; same container and check order minus result.
		/// </summary>
		public unsafe int ModifyByDraftang(CaltanorFaceObjectDotNet neutralFace, List<CaltanorFaceObjectDotNet> faces, double angle)
		{
			if (!m_Valid)
				return 3550;
			if (neutralFace == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (faces == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (faces.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorFaceObjectDotNet t in faces)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorFaceObject, 8, EnumContainerPosition.caltanorContLast);
			}
			int num = Outlined.ModifyByDraftang(m_NativeCaltanorSolidObject, neutralFace.m_NativeCaltanorFaceObject, cont1, angle);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Each target point is appended with tag 0, nulls skipped; a null currentCs goes through
		/// as a null pointer. Only result's caches go stale.
		/// </summary>
		public unsafe int ModifyByHole(CaltanorSolidObjectDotNet result, CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia, double depth, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByHole(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia, depth, angX, angY) : Outlined.ModifyByHole(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia, depth, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place hole with the same point container and coordinate-system handling.
		/// </summary>
		public unsafe int ModifyByHole(CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia, double depth, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByHole(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia, depth, angX, angY) : Outlined.ModifyByHole(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia, depth, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Same point container as ModifyByHole, with the extra ang forwarded before angX and angY.
		/// </summary>
		public unsafe int ModifyByDrill(CaltanorSolidObjectDotNet result, CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia, double depth, double ang, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByDrill(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia, depth, ang, angX, angY) : Outlined.ModifyByDrill(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia, depth, ang, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place drill; this solid's caches are marked stale before the native call.
		/// </summary>
		public unsafe int ModifyByDrill(CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia, double depth, double ang, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByDrill(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia, depth, ang, angX, angY) : Outlined.ModifyByDrill(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia, depth, ang, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Point container as in the other machining calls; the two diameter/depth pairs, ang, angX
		/// and angY are forwarded unchanged.
		/// </summary>
		public unsafe int ModifyByThread(CaltanorSolidObjectDotNet result, CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia1, double depth1, double dia2, double depth2, double ang, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByThread(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia1, depth1, dia2, depth2, ang, angX, angY) : Outlined.ModifyByThread(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia1, depth1, dia2, depth2, ang, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place thread with the same forwarded parameters.
		/// </summary>
		public unsafe int ModifyByThread(CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia1, double depth1, double dia2, double depth2, double ang, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByThread(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia1, depth1, dia2, depth2, ang, angX, angY) : Outlined.ModifyByThread(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia1, depth1, dia2, depth2, ang, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Point container as above; two diameter/depth pairs plus angX and angY are forwarded,
		/// only result goes stale.
		/// </summary>
		public unsafe int ModifyByCounterbore(CaltanorSolidObjectDotNet result, CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia1, double depth1, double dia2, double depth2, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByCounterbore(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia1, depth1, dia2, depth2, angX, angY) : Outlined.ModifyByCounterbore(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia1, depth1, dia2, depth2, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place counterbore.
		/// </summary>
		public unsafe int ModifyByCounterbore(CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia1, double depth1, double dia2, double depth2, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByCounterbore(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia1, depth1, dia2, depth2, angX, angY) : Outlined.ModifyByCounterbore(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia1, depth1, dia2, depth2, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Point container as above; dia1, depth1, depth2 and the angles are forwarded unchanged.
		/// </summary>
		public unsafe int ModifyByCountersink(CaltanorSolidObjectDotNet result, CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia1, double depth1, double depth2, double ang, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByCountersink(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia1, depth1, depth2, ang, angX, angY) : Outlined.ModifyByCountersink(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia1, depth1, depth2, ang, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place countersink.
		/// </summary>
		public unsafe int ModifyByCountersink(CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia1, double depth1, double depth2, double ang, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByCountersink(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia1, depth1, depth2, ang, angX, angY) : Outlined.ModifyByCountersink(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia1, depth1, depth2, ang, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Point container as above; dia, ang, angX and angY are forwarded, with no depth argument.
		/// </summary>
		public unsafe int ModifyByConicdrill(CaltanorSolidObjectDotNet result, CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia, double ang, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByConicdrill(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia, ang, angX, angY) : Outlined.ModifyByConicdrill(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia, ang, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place conic drill.
		/// </summary>
		public unsafe int ModifyByConicdrill(CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia, double ang, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByConicdrill(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia, ang, angX, angY) : Outlined.ModifyByConicdrill(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia, ang, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Point container as above; dia, depth, ang, angX and angY are forwarded unchanged.
		/// </summary>
		public unsafe int ModifyByUndercut(CaltanorSolidObjectDotNet result, CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia, double depth, double ang, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByUndercut(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia, depth, ang, angX, angY) : Outlined.ModifyByUndercut(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia, depth, ang, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place undercut.
		/// </summary>
		public unsafe int ModifyByUndercut(CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double dia, double depth, double ang, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByUndercut(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, dia, depth, ang, angX, angY) : Outlined.ModifyByUndercut(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, dia, depth, ang, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Point container as above; width, height, depth, cornerRadius and three angles are
		/// forwarded, angZ before angX and angY.
		/// </summary>
		public unsafe int ModifyByPocket(CaltanorSolidObjectDotNet result, CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double width, double height, double depth, double cornerRadius, double angZ, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByPocket(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, width, height, depth, cornerRadius, angZ, angX, angY) : Outlined.ModifyByPocket(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, width, height, depth, cornerRadius, angZ, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place pocket with the same parameter order.
		/// </summary>
		public unsafe int ModifyByPocket(CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, double width, double height, double depth, double cornerRadius, double angZ, double angX, double angY)
		{
			if (!m_Valid)
				return 3550;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByPocket(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, width, height, depth, cornerRadius, angZ, angX, angY) : Outlined.ModifyByPocket(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, width, height, depth, cornerRadius, angZ, angX, angY);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Checks result, targetPoints, toolSolid and referencePoint in that order and stops at the
		/// first failure. The target points go in the container with tag 0; the tool solid and
		/// reference point are passed directly. Only result's caches go stale.
		/// </summary>
		public unsafe int ModifyByToolsubstract(CaltanorSolidObjectDotNet result, CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, CaltanorSolidObjectDotNet toolSolid, CaltanorPointObjectDotNet referencePoint, double angX, double angY, double angZ)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			if (toolSolid == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (referencePoint == null)
				return (int)ResultCodeDotNet.MissingArgument;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByToolsubtract(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, toolSolid.m_NativeCaltanorSolidObject, referencePoint.m_NativeCaltanorPointObject, angX, angY, angZ) : Outlined.ModifyByToolsubtract(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, toolSolid.m_NativeCaltanorSolidObject, referencePoint.m_NativeCaltanorPointObject, angX, angY, angZ);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place form with the same checks minus result.
		/// </summary>
		public unsafe int ModifyByToolsubstract(CaltanorUcsObjectDotNet currentCs, List<CaltanorPointObjectDotNet> targetPoints, CaltanorSolidObjectDotNet toolSolid, CaltanorPointObjectDotNet referencePoint, double angX, double angY, double angZ)
		{
			if (!m_Valid)
				return 3550;
			if (targetPoints == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (targetPoints.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			if (toolSolid == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (referencePoint == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorPointObjectDotNet t in targetPoints)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorPointObject, 0, EnumContainerPosition.caltanorContLast);
			}
			int num = currentCs == null ? Outlined.ModifyByToolsubtract(m_NativeCaltanorSolidObject, (CaltanorUcsObject*)null, cont1, toolSolid.m_NativeCaltanorSolidObject, referencePoint.m_NativeCaltanorPointObject, angX, angY, angZ) : Outlined.ModifyByToolsubtract(m_NativeCaltanorSolidObject, currentCs.m_NativeCaltanorUcsObject, cont1, toolSolid.m_NativeCaltanorSolidObject, referencePoint.m_NativeCaltanorPointObject, angX, angY, angZ);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Combines this solid with solid by operation into result, with no container; only
		/// result's caches are marked stale.
		/// </summary>
		public unsafe int ModifyByBooleanOp(CaltanorSolidObjectDotNet result, CaltanorSolidObjectDotNet solid, EnumBooleanOpDotNet operation)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (solid == null)
				return (int)ResultCodeDotNet.MissingArgument;
			result.m_UpdateContainers = true;
			return Outlined.ModifyByBooleanOp(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, solid.m_NativeCaltanorSolidObject, (EnumBooleanOp)operation);
		}

		/// <summary>
		/// In-place boolean operation; this solid is marked stale.
		/// </summary>
		public unsafe int ModifyByBooleanOp(CaltanorSolidObjectDotNet solid, EnumBooleanOpDotNet operation)
		{
			if (!m_Valid)
				return 3550;
			if (solid == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			return Outlined.ModifyByBooleanOp(m_NativeCaltanorSolidObject, solid.m_NativeCaltanorSolidObject, (EnumBooleanOp)operation);
		}

		/// <summary>
		/// Each non-null solid in the list is appended with tag 6; a list of only nulls still
		/// passes the Count check and reaches the native call empty.
		/// </summary>
		public unsafe int ModifyByUnification(CaltanorSolidObjectDotNet result, List<CaltanorSolidObjectDotNet> solids)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (solids == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (solids.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorSolidObjectDotNet t in solids)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorSolidObject, 6, EnumContainerPosition.caltanorContLast);
			}
			int num = Outlined.ModifyByUnification(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, cont1);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place unification with the same solid container.
		/// </summary>
		public unsafe int ModifyByUnification(List<CaltanorSolidObjectDotNet> solids)
		{
			if (!m_Valid)
				return 3550;
			if (solids == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (solids.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorSolidObjectDotNet t in solids)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorSolidObject, 6, EnumContainerPosition.caltanorContLast);
			}
			int num = Outlined.ModifyByUnification(m_NativeCaltanorSolidObject, cont1);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Same tag-6 solid container as ModifyByUnification; only result goes stale.
		/// </summary>
		public unsafe int ModifyBySubstraction(CaltanorSolidObjectDotNet result, List<CaltanorSolidObjectDotNet> solids)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (solids == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (solids.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorSolidObjectDotNet t in solids)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorSolidObject, 6, EnumContainerPosition.caltanorContLast);
			}
			int num = Outlined.ModifyBySubstraction(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, cont1);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place subtraction; this solid is marked stale.
		/// </summary>
		public unsafe int ModifyBySubstraction(List<CaltanorSolidObjectDotNet> solids)
		{
			if (!m_Valid)
				return 3550;
			if (solids == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (solids.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (CaltanorSolidObjectDotNet t in solids)
			{
				if (t != null)
					Outlined.CaltanorContainerObjectAppend(cont1, (void*)t.m_NativeCaltanorSolidObject, 6, EnumContainerPosition.caltanorContLast);
			}
			int num = Outlined.ModifyBySubstraction(m_NativeCaltanorSolidObject, cont1);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Passes result1, result2 and the three points to the native plane cut. Both results get
		/// stale caches; this solid's stay as they are.
		/// </summary>
		public unsafe int ModifyByPlaneCut(CaltanorSolidObjectDotNet result1, CaltanorSolidObjectDotNet result2, CaltanorPointObjectDotNet p1, CaltanorPointObjectDotNet p2, CaltanorPointObjectDotNet p3)
		{
			if (!m_Valid)
				return 3550;
			if (result1 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (result2 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (p1 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (p2 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (p3 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			result1.m_UpdateContainers = true;
			result2.m_UpdateContainers = true;
			return Outlined.ModifyByPlaneCut(m_NativeCaltanorSolidObject, result1.m_NativeCaltanorSolidObject, result2.m_NativeCaltanorSolidObject, p1.m_NativeCaltanorPointObject, p2.m_NativeCaltanorPointObject, p3.m_NativeCaltanorPointObject);
		}

		/// <summary>
		/// Unlike most overloads with a result, this one marks both this solid and result stale
		/// before the native call.
		/// </summary>
		public unsafe int ModifyByPlaneCut(CaltanorSolidObjectDotNet result, CaltanorPointObjectDotNet p1, CaltanorPointObjectDotNet p2, CaltanorPointObjectDotNet p3)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (p1 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (p2 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (p3 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			result.m_UpdateContainers = true;
			return Outlined.ModifyByPlaneCut(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, p1.m_NativeCaltanorPointObject, p2.m_NativeCaltanorPointObject, p3.m_NativeCaltanorPointObject);
		}

		/// <summary>
		/// Both results are marked stale and the coordinate system is required; no container is
		/// built.
		/// </summary>
		public unsafe int ModifyByUcsCut(CaltanorSolidObjectDotNet result1, CaltanorSolidObjectDotNet result2, CaltanorUcsObjectDotNet ucs)
		{
			if (!m_Valid)
				return 3550;
			if (result1 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (result2 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (ucs == null)
				return (int)ResultCodeDotNet.MissingArgument;
			result1.m_UpdateContainers = true;
			result2.m_UpdateContainers = true;
			return Outlined.ModifyByUcsCut(m_NativeCaltanorSolidObject, result1.m_NativeCaltanorSolidObject, result2.m_NativeCaltanorSolidObject, ucs.m_NativeCaltanorUcsObject);
		}

		/// <summary>
		/// Marks both this solid and result stale, like the single-result plane cut.
		/// </summary>
		public unsafe int ModifyByUcsCut(CaltanorSolidObjectDotNet result, CaltanorUcsObjectDotNet ucs)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (ucs == null)
				return (int)ResultCodeDotNet.MissingArgument;
			m_UpdateContainers = true;
			result.m_UpdateContainers = true;
			return Outlined.ModifyByUcsCut(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, ucs.m_NativeCaltanorUcsObject);
		}

		/// <summary>
		/// The cut geometry container takes only exact lines and arcs; both results are marked
		/// stale.
		/// </summary>
		public unsafe int ModifyByCut(CaltanorSolidObjectDotNet result1, CaltanorSolidObjectDotNet result2, ArrayList geoObjects)
		{
			if (!m_Valid)
				return 3550;
			if (result1 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (result2 == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result1.m_UpdateContainers = true;
			result2.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjects)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = Outlined.ModifyByCut(m_NativeCaltanorSolidObject, result1.m_NativeCaltanorSolidObject, result2.m_NativeCaltanorSolidObject, cont1);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// Marks this solid and result stale, then builds the same line/arc container as the
		/// two-result cut.
		/// </summary>
		public unsafe int ModifyByCut(CaltanorSolidObjectDotNet result, ArrayList geoObjects)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjects)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = Outlined.ModifyByCut(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, cont1);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// The container accepts separators as well as lines and arcs; height and dir are
		/// forwarded, and only result goes stale.
		/// </summary>
		public unsafe int ModifyByExtrusionCut(CaltanorSolidObjectDotNet result, ArrayList geoObjects, double height, EnumTransformDirection2DotNet dir)
		{
			if (!m_Valid)
				return 3550;
			if (result == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			result.m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjects)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorSeparatorDotNet))
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)0, 50U, EnumContainerPosition.caltanorContLast);
					else if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = Outlined.ModifyByExtrusionCut(m_NativeCaltanorSolidObject, result.m_NativeCaltanorSolidObject, cont1, height, (EnumTransformDirection2)dir);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// In-place extrusion cut; same separator-aware container.
		/// </summary>
		public unsafe int ModifyByExtrusionCut(ArrayList geoObjects, double height, EnumTransformDirection2DotNet dir)
		{
			if (!m_Valid)
				return 3550;
			if (geoObjects == null)
				return (int)ResultCodeDotNet.MissingArgument;
			if (geoObjects.Count == 0)
				return (int)ResultCodeDotNet.InvalidArguments;
			m_UpdateContainers = true;
			CaltanorContainerObject* cont1 = CreateNativeCaltanorContainerObject();
			foreach (object obj in geoObjects)
			{
				if (obj != null)
				{
					if (obj.GetType() == typeof(CaltanorSeparatorDotNet))
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)0, 50U, EnumContainerPosition.caltanorContLast);
					else if (obj.GetType() == typeof(CaltanorLineObjectDotNet))
					{
						CaltanorLineObjectDotNet tmp = (CaltanorLineObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorLineObject, 1, EnumContainerPosition.caltanorContLast);
					}
					else if (obj.GetType() == typeof(CaltanorArcObjectDotNet))
					{
						CaltanorArcObjectDotNet tmp = (CaltanorArcObjectDotNet)obj;
						Outlined.CaltanorContainerObjectAppend(cont1, (void*)tmp.m_NativeCaltanorArcObject, 2, EnumContainerPosition.caltanorContLast);
					}
				}
			}
			int num = Outlined.ModifyByExtrusionCut(m_NativeCaltanorSolidObject, cont1, height, (EnumTransformDirection2)dir);
			if (cont1 != null)
			{
				Outlined.DestroyNativeContainerWithContent(cont1);
				Outlined.delete(cont1);
			}
			return num;
		}

		/// <summary>
		/// 3550 when invalid; otherwise the native call's result. The caches are not touched.
		/// </summary>
		public unsafe int ClearAllDisplayLists()
		{
			if (!m_Valid)
				return 3550;
			return Outlined.ClearAllDisplayLists(m_NativeCaltanorSolidObject);
		}

		/// <summary>
		/// CleanUp runs whether disposing is true or false, so native memory is released on both
		/// paths; base.Dispose runs in finally even if CleanUp throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					CleanUp();
				}
				else
				{
					CleanUp();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
