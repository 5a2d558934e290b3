using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CaltanorWindowDotNet
{
	public class CaltanorObjectAccessDotNet : IDisposable
	{
		internal unsafe CaltanorObjectAccess* m_NativeCaltanorObjectAccess;

		public unsafe CaltanorObjectAccessDotNet()
		{
			CaltanorObjectAccess* newObject = (CaltanorObjectAccess*)NativeMethods.NativeNew((uint)sizeof(CaltanorObjectAccess));
			CaltanorObjectAccess* constructedObject = null;
			bool constructed = false;
			try
			{
				if (newObject != null)
				{
					constructedObject = NativeMethods.ConstructCaltanorObjectAccess(newObject);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NativeMethods.NativeDelete(newObject);
				}
			}
			m_NativeCaltanorObjectAccess = constructedObject;
		}

		private unsafe void ReleaseNativeObjectAccess()
		{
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
				objectReferencesContainer->initIteration();

				for (int n = 0; n < (int)objectReferencesContainer->count(); ++n)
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
			CaltanorObjectReference* newObject = (CaltanorObjectReference*)NativeMethods.NativeNew((uint)sizeof(CaltanorObjectReference));
			CaltanorObjectReference* constructedObject = null;
			bool constructed = false;
			try
			{
				if (newObject != null)
				{
					constructedObject = NativeMethods.ConstructCaltanorObjectReference(newObject);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NativeMethods.NativeDelete(newObject);
				}
			}
			this.m_NativeCaltanorObjectAccess->CaltanorExtractCurrentObjectReference(constructedObject);
			return new CaltanorObjectReferenceDotNet(constructedObject);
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
