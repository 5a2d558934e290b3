// Record methods of the engine's records that CaltanorWindowDotNet calls; each calls its binding in Module1.
namespace CaltanorWindowDotNet
{
	internal unsafe partial struct CaltanorObjectNameTable
	{
		/// <summary>
		/// Each method pins this with fixed and passes its address, so it has to be called on the
		/// engine's record through a pointer. Called on a struct copy, the engine would receive the
		/// copy's address, and that copy is an 8-byte struct with no fields.
		/// </summary>
		public void initIteration() { fixed (CaltanorObjectNameTable* p = &this) { Module1.CaltanorObjectNameTable_initIteration(p); } }
		public uint count() { fixed (CaltanorObjectNameTable* p = &this) { return Module1.CaltanorObjectNameTable_count(p); } }
		/// <summary>
		/// current returns an untyped void*, and the caller decides what it points to.
		/// </summary>
		public void* current() { fixed (CaltanorObjectNameTable* p = &this) { return Module1.CaltanorObjectNameTable_current(p); } }
		public void next() { fixed (CaltanorObjectNameTable* p = &this) { Module1.CaltanorObjectNameTable_next(p); } }
	}

	internal unsafe partial struct CaltanorObjectAccess
	{
		/// <summary>
		/// These use the same pinning as the name table methods, and each returns the engine's int
		/// result.
		/// </summary>
		public int CaltanorCollectAllObjects() { fixed (CaltanorObjectAccess* p = &this) { return Module1.CaltanorObjectAccess_CaltanorCollectAllObjects(p); } }
		public int CaltanorConnectWindow(HWND__* a1) { fixed (CaltanorObjectAccess* p = &this) { return Module1.CaltanorObjectAccess_CaltanorConnectWindow(p, a1); } }
		public int CaltanorExtractCurrentObjectReference(CaltanorObjectReference* a1) { fixed (CaltanorObjectAccess* p = &this) { return Module1.CaltanorObjectAccess_CaltanorExtractCurrentObjectReference(p, a1); } }
	}
}
