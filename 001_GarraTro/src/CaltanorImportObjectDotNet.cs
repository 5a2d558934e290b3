using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace GarraTro
{
public class CaltanorImportObjectDotNet : IDisposable
{
	internal unsafe CaltanorImportObject* m_NativeCaltanorImportObject;

	private ArrayList m_ImportedCaltanorObjects;

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern CaltanorImportObject* aqx([In] CaltanorImportObject* ptr, [In] CaltanorUcsObject* externalUcs);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void aqy([In] CaltanorImportObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern uint aef([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void aeg([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void aeh([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void* aei([In] CaltanorContainerObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int aej([In] CaltanorContainerObject* ptr);

	private void ClearDotNetImportList()
	{
		m_ImportedCaltanorObjects.Clear();
	}

	private unsafe void BuildDotNetImportList()
	{
		CaltanorContainerObject* ptr = (CaltanorContainerObject*)((byte*)m_NativeCaltanorImportObject + 2508);
		aeg(ptr);
		int num = 0;
		if (0 < (int)aef(ptr))
		{
			while (true)
			{
				switch (aej(ptr))
				{
				case 0:
				{
					CaltanorPointObjectDotNet item = new CaltanorPointObjectDotNet((CaltanorPointObject*)aei(ptr));
					m_ImportedCaltanorObjects.Add(item);
					break;
				}
				case 1:
				{
					CaltanorLineObjectDotNet item3 = new CaltanorLineObjectDotNet((CaltanorLineObject*)aei(ptr));
					m_ImportedCaltanorObjects.Add(item3);
					break;
				}
				case 2:
				{
					CaltanorArcObjectDotNet item2 = new CaltanorArcObjectDotNet((CaltanorArcObject*)aei(ptr));
					m_ImportedCaltanorObjects.Add(item2);
					break;
				}
				case 3:
				case 4:
				case 5:
					break;
				case 6:
				{
					CaltanorSolidObjectDotNet item6 = new CaltanorSolidObjectDotNet((CaltanorSolidObject*)aei(ptr));
					m_ImportedCaltanorObjects.Add(item6);
					break;
				}
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 15:
				case 16:
				case 17:
				case 18:
					break;
				case 19:
				{
					CaltanorGrepObjectDotNet item4 = new CaltanorGrepObjectDotNet((CaltanorGrepObject*)aei(ptr));
					m_ImportedCaltanorObjects.Add(item4);
					break;
				}
				case 20:
				case 21:
				case 22:
					break;
				case 23:
				{
					CaltanorMeshObjectDotNet item5 = new CaltanorMeshObjectDotNet((CaltanorMeshObject*)aei(ptr));
					m_ImportedCaltanorObjects.Add(item5);
					break;
				}
				case 24:
				case 25:
				case 26:
				case 27:
				case 28:
				case 29:
					break;
				case 30:
				{
					CaltanorLayerObjectDotNet item7 = new CaltanorLayerObjectDotNet((CaltanorLayerObject*)aei(ptr));
					m_ImportedCaltanorObjects.Add(item7);
					break;
				}
				}
				aeh(ptr);
				if (num + 1 >= (int)aef(ptr))
				{
					break;
				}
				num++;
			}
		}
	}

	public unsafe CaltanorImportObjectDotNet(CaltanorUcsObjectDotNet externalUcs)
	{
		if (externalUcs != null)
		{
			CaltanorImportObject* ptr2 = (CaltanorImportObject*)(void*)CaltanorBase.@new(2516u);
			CaltanorImportObject* ptr3;
			try
			{
				ptr3 = ((ptr2 != null) ? aqx(ptr2, (CaltanorUcsObject*)(void*)externalUcs.m_NativeCaltanorUcsObject) : null);
			}
			catch
			{
				CaltanorBase.delete(ptr2);
				throw;
			}
			m_NativeCaltanorImportObject = ptr3;
		}
		else
		{
			CaltanorImportObject* ptr = (CaltanorImportObject*)(void*)CaltanorBase.@new(2516u);
			CaltanorImportObject* ptr3;
			try
			{
				ptr3 = ((ptr != null) ? aqx(ptr, null) : null);
			}
			catch
			{
				CaltanorBase.delete(ptr);
				throw;
			}
			m_NativeCaltanorImportObject = ptr3;
		}
		m_ImportedCaltanorObjects = new ArrayList();
	}

	private unsafe void DestroyManaged()
	{
		CaltanorImportObject* ptr = m_NativeCaltanorImportObject;
		if (ptr != null)
		{
			aqy(ptr);
			CaltanorBase.delete(ptr);
		}
		m_NativeCaltanorImportObject = null;
	}

	private unsafe void ReleaseNativeObject()
	{
		CaltanorImportObject* ptr = m_NativeCaltanorImportObject;
		if (ptr != null)
		{
			aqy(ptr);
			CaltanorBase.delete(ptr);
		}
		m_NativeCaltanorImportObject = null;
	}

	public ArrayList ImportedCaltanorObjects { get { ClearDotNetImportList(); BuildDotNetImportList(); return m_ImportedCaltanorObjects; } }

	protected virtual unsafe void Dispose(bool disposing)
	{
		if (disposing)
		{
			CaltanorImportObject* ptr = m_NativeCaltanorImportObject;
			if (ptr != null)
			{
				aqy(ptr);
				CaltanorBase.delete(ptr);
			}
			m_NativeCaltanorImportObject = null;
			return;
		}
		ReleaseNativeObject();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
}
