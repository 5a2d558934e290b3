/*
 * Wraps a mesh element that belongs to a native mesh, keeping the managed mesh wrapper it came
 * from and reading its array position straight from native memory. The only constructor marks the
 * element as referenced, so release and disposal only null the pointers here and do not delete the
 * native element.
 */
using System.Runtime.InteropServices;

namespace GarraTro
{
public class CaltanorMeshElementObjectDotNet : CaltanorGeoObjectDotNet
{
	private bool m_NativeObjectIsReferenced;

	private unsafe CaltanorMeshElementObject* m_NativeCaltanorMeshElementObject;

	private CaltanorMeshObjectDotNet m_Mesh;

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void aum([In] CaltanorMeshElementObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int aun([In] CaltanorMeshElementObject* ptr);

	/// <summary>
	/// If InitGeoObject throws, the finally block disposes the base part before the exception
	/// propagates.
	/// </summary>
	public unsafe CaltanorMeshElementObjectDotNet(CaltanorMeshObjectDotNet father, CaltanorMeshElementObject* nativeMeshElementObject)
	{
		bool noException = false;
		try
		{
			m_NativeCaltanorMeshElementObject = nativeMeshElementObject;
			m_NativeObjectIsReferenced = true;
			m_Mesh = father;
			InitGeoObject((CaltanorGeoObject*)nativeMeshElementObject);
			noException = true;
		}
		finally
		{
			if (!noException)
			{
				base.Dispose(true);
			}
		}
	}

	private void DestroyManaged()
	{
		ReleaseNativeObject();
	}

	private unsafe void ReleaseNativeObject()
	{
		if (!m_NativeObjectIsReferenced)
		{
			CaltanorMeshElementObject* ptr = m_NativeCaltanorMeshElementObject;
			if (ptr != null)
			{
				aum(ptr);
				CaltanorBase.delete(ptr);
			}
		}
		m_NativeCaltanorMeshElementObject = null;
		m_NativeCaltanorGeoObject = null;
	}

	public CaltanorMeshObjectDotNet Mesh => m_Mesh;

	/// <summary>
	/// Reads a 32-bit int at byte 448 and reinterprets it as unsigned, so a stored -1 reads as
	/// 4294967295.
	/// </summary>
	public unsafe uint ArrayPosition => (uint)(*(int*)((byte*)m_NativeCaltanorMeshElementObject + 448));

	public unsafe int DrawMeshElement()
	{
		return aun(m_NativeCaltanorMeshElementObject);
	}

	/// <summary>
	/// Both paths release the pointers first and run the base Dispose with the same flag in a
	/// finally, so base cleanup happens even if release throws; the return inside try still runs
	/// that finally.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				ReleaseNativeObject();
				return;
			}
			finally
			{
				base.Dispose(disposing: true);
			}
		}
		try
		{
			ReleaseNativeObject();
		}
		finally
		{
			base.Dispose(disposing: false);
		}
	}
}
}
