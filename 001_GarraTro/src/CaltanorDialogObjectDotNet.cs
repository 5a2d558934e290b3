/*
 * Wraps a native dialog object pointer, exposing a copy call and a double stored inside the native
 * object. It follows the dispose pattern, so release runs from Dispose or from the finalizer.
 * Deletion through Module1.ail and delete happens only when the ownership flag is false, and the
 * constructor shown sets it to true.
 */
namespace GarraTro
{
	using System;
	using System.Runtime.InteropServices;

	public class CaltanorDialogObjectDotNet : IDisposable
	{
		/// <summary>
		/// When true, release only clears the pointer and skips Module1.ail and delete.
		/// </summary>
		private bool m_NativeObjectIsReferenced;
		internal unsafe CaltanorDialogObject* m_NativeCaltanorDialogObject;

		internal unsafe CaltanorDialogObjectDotNet(CaltanorDialogObject* nativeDialogObject)
		{
			this.m_NativeCaltanorDialogObject = nativeDialogObject;
			this.m_NativeObjectIsReferenced = true;
		}

		~CaltanorDialogObjectDotNet()
		{
			this.Dispose(false);
		}

		private unsafe void ReleaseNativeObject()
		{
			if (!this.m_NativeObjectIsReferenced)
			{
				CaltanorDialogObject* current = this.m_NativeCaltanorDialogObject;
				if (current != null)
				{
					Module1.ail(current);
					Module1.delete(current);
				}
			}
			this.m_NativeCaltanorDialogObject = null;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Both paths delete only owned objects and then clear the pointer, so a second call finds
		/// null and does nothing.
		/// </summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!this.m_NativeObjectIsReferenced)
				{
					CaltanorDialogObject* current = this.m_NativeCaltanorDialogObject;
					if (current != null)
					{
						Module1.ail(current);
						Module1.delete(current);
					}
				}
				this.m_NativeCaltanorDialogObject = null;
			}
			else
			{
				this.ReleaseNativeObject();
			}
		}

		/// <summary>
		/// Returns MissingArgument for a null target; otherwise passes this pointer first and the
		/// target's second to Module1.ais and returns its status.
		/// </summary>
		public unsafe int CreateCopy(CaltanorDialogObjectDotNet copy)
		{
			if (copy == null)
			{
				return (int)ResultCodeDotNet.MissingArgument;
			}
			return Module1.ais(this.m_NativeCaltanorDialogObject, copy.m_NativeCaltanorDialogObject);
		}

		public unsafe double Result
		{
			get
			{
				// Reads the double at byte offset 0x58 with no null check, so it needs a live
				// pointer; after Dispose the pointer is null.
				return *((double*)(((byte*)this.m_NativeCaltanorDialogObject) + 0x58));
			}
			set
			{
				*((double*)(((byte*)this.m_NativeCaltanorDialogObject) + 0x58)) = value;
			}
		}
	}
}
