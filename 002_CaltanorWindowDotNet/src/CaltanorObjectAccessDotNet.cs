/*
 * Wraps one native object-access record and forwards calls to it. The constructor allocates raw
 * native memory and constructs the record in place. Dispose or the finalizer destructs and frees
 * it through ReleaseNativeObjectAccess. ObjectReferences and ExtractCurrentObjectReference hand
 * out CaltanorObjectReferenceDotNet wrappers around native reference pointers. ModelName,
 * ConnectToCaltanorWindow and CollectAllObjects read or call straight through the held pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CaltanorWindowDotNet
{
	public class CaltanorObjectAccessDotNet : IDisposable
	{
		/// <summary>
		/// Owned by this wrapper: it is set once by the constructor, then destructed, freed and set
		/// to null by ReleaseNativeObjectAccess.
		/// </summary>
		internal unsafe CaltanorObjectAccess* m_NativeCaltanorObjectAccess;

		public unsafe CaltanorObjectAccessDotNet()
		{
			CaltanorObjectAccess* allocatedObjectAccess = (CaltanorObjectAccess*)NativeMethods.NativeNew((uint)sizeof(CaltanorObjectAccess));
			CaltanorObjectAccess* constructedObjectAccess = null;
			// This stays false only if construction throws, so the finally block frees the raw
			// allocation before the exception propagates.
			bool isConstructed = false;
			try
			{
				if (allocatedObjectAccess != null)
				{
					constructedObjectAccess = NativeMethods.ConstructCaltanorObjectAccess(allocatedObjectAccess);
				}
				isConstructed = true;
			}
			finally
			{
				if (!isConstructed)
				{
					NativeMethods.NativeDelete(allocatedObjectAccess);
				}
			}
			m_NativeCaltanorObjectAccess = constructedObjectAccess;
		}

		private unsafe void ReleaseNativeObjectAccess()
		{
			// The native destructor runs before the memory is freed, and setting the field to null
			// afterwards makes repeated release calls do nothing.
			if (m_NativeCaltanorObjectAccess != null)
			{
				NativeMethods.DestructCaltanorObjectAccess(m_NativeCaltanorObjectAccess);
				NativeMethods.NativeDelete(m_NativeCaltanorObjectAccess);
			}
			m_NativeCaltanorObjectAccess = null;
		}

		public unsafe List<CaltanorObjectReferenceDotNet> ObjectReferences
		{
			get
			{
				var objectReferencesContainer = this.m_NativeCaltanorObjectAccess->objectNameTableRef;
				var managedObjectReferenceList = new List<CaltanorObjectReferenceDotNet>();
				// Resets the native cursor. count() is read again on each pass, current() gives
				// the entry and next() advances, so three entries with one null give a list of
				// two. The wrappers share the native pointers rather than copying the records.
				objectReferencesContainer->initIteration();

				for (int counter = 0; counter < (int)objectReferencesContainer->count(); ++counter)
				{
					var objectReferenceObject = (CaltanorObjectReference*)objectReferencesContainer->current();
					if (objectReferenceObject != null)
					{
						var objectReference = new CaltanorObjectReferenceDotNet(objectReferenceObject);
						managedObjectReferenceList.Add(objectReference);
					}
					objectReferencesContainer->next();
				}
				return managedObjectReferenceList;
			}
		}

		public unsafe string ModelName
		{
			get
			{
				string modelName = null;
				if (this.m_NativeCaltanorObjectAccess->CaltanorObjectModelName != null)
				{
					// Copies the zero-terminated native text into a new managed string; a null
					// native name gives null.
					modelName = new string(this.m_NativeCaltanorObjectAccess->CaltanorObjectModelName);
				}
				return modelName;
			}
		}

		public unsafe int ConnectToCaltanorWindow(NativeWindow caltanorWindow)
		{
			return this.m_NativeCaltanorObjectAccess->CaltanorConnectWindow((HWND__*)caltanorWindow.Handle.ToPointer());
		}

		public unsafe CaltanorObjectReferenceDotNet ExtractCurrentObjectReference()
		{
			// Uses the same allocate, construct-in-place and free-on-throw sequence as the
			// constructor. The native access object then fills the new record, and the returned
			// wrapper only holds its pointer.
			CaltanorObjectReference* allocatedObjectReference = (CaltanorObjectReference*)NativeMethods.NativeNew((uint)sizeof(CaltanorObjectReference));
			CaltanorObjectReference* newObjectReference = null;
			bool isConstructed = false;
			try
			{
				if (allocatedObjectReference != null)
				{
					newObjectReference = NativeMethods.ConstructCaltanorObjectReference(allocatedObjectReference);
				}
				isConstructed = true;
			}
			finally
			{
				if (!isConstructed)
				{
					NativeMethods.NativeDelete(allocatedObjectReference);
				}
			}
			this.m_NativeCaltanorObjectAccess->CaltanorExtractCurrentObjectReference(newObjectReference);
			return new CaltanorObjectReferenceDotNet(newObjectReference);
		}

		public unsafe int CollectAllObjects()
		{
			return this.m_NativeCaltanorObjectAccess->CaltanorCollectAllObjects();
		}

		protected virtual void Dispose(bool disposing)
		{
			ReleaseNativeObjectAccess();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~CaltanorObjectAccessDotNet()
		{
			Dispose(false);
		}
	}
}
