/*
 * Wraps a native import object and exposes the items it holds as managed wrapper objects. The
 * constructor allocates and builds the native object, passing either the native UCS pointer of the
 * given wrapper or null. Each read of ImportedCaltanorObjects walks a container embedded in the
 * native object and refills one shared ArrayList with point, line, arc, solid, grep, mesh or layer
 * wrappers, chosen by type code. Dispose runs aqy, frees the native block and nulls the pointer,
 * so the list must be read before disposal.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace GarraTro
{
public class CaltanorImportObjectDotNet : IDisposable
{
	/// <summary>
	/// Owned native import object; null if the allocation returned null, and null again after
	/// disposal.
	/// </summary>
	internal unsafe CaltanorImportObject* m_NativeCaltanorImportObject;

	/// <summary>
	/// One list instance kept for the object's lifetime; every read of ImportedCaltanorObjects
	/// clears and refills it, so a reference obtained earlier sees the newest contents.
	/// </summary>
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
		// The container sits at byte 2508 inside the 2516-byte block allocated by the constructor,
		// so no separate pointer is fetched or freed for it.
		CaltanorContainerObject* container = (CaltanorContainerObject*)((byte*)m_NativeCaltanorImportObject + 2508);
		// aeg runs once before any count or element is read; each pass then reads the type code
		// with aej and the element with aei.
		aeg(container);
		int index = 0;
		if (0 < (int)aef(container))
		{
			while (true)
			{
				// The type code alone selects the wrapper, and the element pointer from aei is
				// cast to the matching native type.
				switch (aej(container))
				{
				case 0:
				{
					CaltanorPointObjectDotNet point = new CaltanorPointObjectDotNet((CaltanorPointObject*)aei(container));
					m_ImportedCaltanorObjects.Add(point);
					break;
				}
				case 1:
				{
					CaltanorLineObjectDotNet line = new CaltanorLineObjectDotNet((CaltanorLineObject*)aei(container));
					m_ImportedCaltanorObjects.Add(line);
					break;
				}
				case 2:
				{
					CaltanorArcObjectDotNet arc = new CaltanorArcObjectDotNet((CaltanorArcObject*)aei(container));
					m_ImportedCaltanorObjects.Add(arc);
					break;
				}
				// Codes with no wrapper here (3 to 5, 7 to 18, 20 to 22, 24 to 29, or any value
				// outside 0 to 30) add nothing but still count as a visited element.
				case 3:
				case 4:
				case 5:
					break;
				case 6:
				{
					CaltanorSolidObjectDotNet solid = new CaltanorSolidObjectDotNet((CaltanorSolidObject*)aei(container));
					m_ImportedCaltanorObjects.Add(solid);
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
					CaltanorGrepObjectDotNet grep = new CaltanorGrepObjectDotNet((CaltanorGrepObject*)aei(container));
					m_ImportedCaltanorObjects.Add(grep);
					break;
				}
				case 20:
				case 21:
				case 22:
					break;
				case 23:
				{
					CaltanorMeshObjectDotNet mesh = new CaltanorMeshObjectDotNet((CaltanorMeshObject*)aei(container));
					m_ImportedCaltanorObjects.Add(mesh);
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
					CaltanorLayerObjectDotNet layer = new CaltanorLayerObjectDotNet((CaltanorLayerObject*)aei(container));
					m_ImportedCaltanorObjects.Add(layer);
					break;
				}
				}
				// aeh is called after every element, skipped ones included, and the count is
				// re-read each pass; with a count of 3 the check sees 1, 2 and then 3 >= 3, so
				// exactly three elements are visited.
				aeh(container);
				if (index + 1 >= (int)aef(container))
				{
					break;
				}
				index++;
			}
		}
	}

	/// <summary>
	/// Both branches differ only in the UCS pointer given to aqx, so a non-null externalUcs must
	/// still hold its native object here.
	/// </summary>
	public unsafe CaltanorImportObjectDotNet(CaltanorUcsObjectDotNet externalUcs)
	{
		if (externalUcs != null)
		{
			CaltanorImportObject* newObject = (CaltanorImportObject*)CaltanorBase.@new(2516u);
			CaltanorImportObject* constructedObject;
			try
			{
				constructedObject = ((newObject != null) ? aqx(newObject, externalUcs.m_NativeCaltanorUcsObject) : null);
			}
			catch
			{
				// If aqx throws, the raw block is freed and the exception rethrown; the field and
				// the list stay unset.
				CaltanorBase.delete(newObject);
				throw;
			}
			m_NativeCaltanorImportObject = constructedObject;
		}
		else
		{
			CaltanorImportObject* newObject = (CaltanorImportObject*)CaltanorBase.@new(2516u);
			CaltanorImportObject* constructedObject;
			try
			{
				constructedObject = ((newObject != null) ? aqx(newObject, null) : null);
			}
			catch
			{
				CaltanorBase.delete(newObject);
				throw;
			}
			m_NativeCaltanorImportObject = constructedObject;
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

	/// <summary>
	/// Runs aqy before freeing the block, then nulls the field, so a second call finds null and
	/// does nothing.
	/// </summary>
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

	/// <summary>
	/// Each get discards the previous wrappers and builds new ones, so two reads return the same
	/// list object but different wrapper instances.
	/// </summary>
	public ArrayList ImportedCaltanorObjects { get { ClearDotNetImportList(); BuildDotNetImportList(); return m_ImportedCaltanorObjects; } }

	/// <summary>
	/// Both branches perform the same aqy, delete and null sequence.
	/// </summary>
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
