/*
 * Wraps a native shader object and presents three of its containers, parameters, dynamic
 * parameters and drawn objects, as cached managed lists. A shader is either attached to an
 * existing native pointer, which it never frees, or built from a shader definition, in which case
 * it allocates and owns the native object. Each list property detaches the wrappers from its
 * previous read by nulling their native pointers, clears the list, and refills it by walking the
 * native container. Release detaches every cached wrapper the same way before freeing an owned
 * shader, so wrappers handed out earlier no longer point into freed memory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GarraTro
{
public class CaltanorOglShaderDotNet : IDisposable
{
	/// <summary>
	/// Cached result of Parameters; the same list instance is returned on every read and refilled
	/// each time.
	/// </summary>
	private List<CaltanorOglShaderParameterDotNet> parameterContainer;

	/// <summary>
	/// Same caching, for DynamicParameters.
	/// </summary>
	private List<CaltanorOglShaderParameterDotNet> dynamicParameterContainer;

	/// <summary>
	/// Holds only CaltanorSolidObjectDotNet and CaltanorGrepObjectDotNet wrappers, filled by
	/// DrawnObjects.
	/// </summary>
	private ArrayList drawnObjectsContainer;

	private CaltanorOglShaderDefinitionDotNet m_ShaderDefinition;

	/// <summary>
	/// True when the native shader came from outside and must not be deleted here; false when the
	/// definition constructor built it.
	/// </summary>
	private bool m_NativeObjectIsReferenced;

	internal unsafe CaltanorOglShader* m_NativeCaltanorOglShader;

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern CaltanorOglShader* awu([In] CaltanorOglShader* ptr, [In] CaltanorOglShaderDefinition* shaderDefinition);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void awv([In] CaltanorOglShader* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern CaltanorContainerObject* aww([In] CaltanorOglShader* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern CaltanorContainerObject* awx([In] CaltanorOglShader* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern CaltanorContainerObject* awy([In] CaltanorOglShader* ptr);

	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool awz([In] CaltanorOglShader* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern float axa([In] CaltanorOglShader* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axb([In] CaltanorOglShader* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axc([In] CaltanorOglShader* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void axd([In] CaltanorOglShader* ptr);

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

	/// <summary>
	/// Attaches to an existing native shader without taking ownership; ShaderDefinition stays null
	/// for such instances.
	/// </summary>
	public unsafe CaltanorOglShaderDotNet(CaltanorOglShader* nativeOglShader)
	{
		parameterContainer = new List<CaltanorOglShaderParameterDotNet>();
		dynamicParameterContainer = new List<CaltanorOglShaderParameterDotNet>();
		drawnObjectsContainer = new ArrayList();
		m_ShaderDefinition = null;
		m_NativeCaltanorOglShader = nativeOglShader;
		m_NativeObjectIsReferenced = true;
	}

	/// <summary>
	/// With a null definition nothing is allocated: the native pointer stays null and
	/// m_NativeObjectIsReferenced keeps its default false.
	/// </summary>
	public unsafe CaltanorOglShaderDotNet(CaltanorOglShaderDefinitionDotNet shaderDefinition)
	{
		parameterContainer = new List<CaltanorOglShaderParameterDotNet>();
		dynamicParameterContainer = new List<CaltanorOglShaderParameterDotNet>();
		drawnObjectsContainer = new ArrayList();
		if (shaderDefinition != null)
		{
			m_ShaderDefinition = shaderDefinition;
			// Allocates 28 bytes through CaltanorBase, runs awu on them with the definition's
			// native pointer and keeps the result as an owned object; if awu throws, the block is
			// freed and the exception rethrown.
			CaltanorOglShader* newObject = (CaltanorOglShader*)CaltanorBase.@new(28u);
			CaltanorOglShader* constructedObject;
			try
			{
				constructedObject = ((newObject != null) ? awu(newObject, shaderDefinition.m_NativeCaltanorOglShaderDefinition) : null);
			}
			catch
			{
				CaltanorBase.delete(newObject);
				throw;
			}
			m_NativeCaltanorOglShader = constructedObject;
			m_NativeObjectIsReferenced = false;
		}
	}

	private void DestroyManaged()
	{
		ReleaseNativeObject();
	}

	private unsafe void ReleaseNativeObject()
	{
		// Parameter wrappers handed out earlier lose their native pointer before the shader goes
		// away.
		foreach (CaltanorOglShaderParameterDotNet parameter in parameterContainer)
		{
			if (parameter != null)
			{
				parameter.m_NativeCaltanorOglShaderParameter = null;
			}
		}
		foreach (CaltanorOglShaderParameterDotNet parameter in dynamicParameterContainer)
		{
			if (parameter != null)
			{
				parameter.m_NativeCaltanorOglShaderParameter = null;
			}
		}
		IEnumerator enumerator = drawnObjectsContainer.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				if (current != null)
				{
					// The type test is exact, so a subclass of either wrapper would keep its
					// pointer.
					if (current.GetType() == typeof(CaltanorSolidObjectDotNet))
					{
						((CaltanorSolidObjectDotNet)current).m_NativeCaltanorSolidObject = null;
					}
					else if (current.GetType() == typeof(CaltanorGrepObjectDotNet))
					{
						((CaltanorGrepObjectDotNet)current).m_NativeCaltanorGrepObject = null;
					}
				}
			}
		}
		finally
		{
			IDisposable disposable = enumerator as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		parameterContainer.Clear();
		dynamicParameterContainer.Clear();
		drawnObjectsContainer.Clear();
		// Only an owned shader gets awv and delete; a referenced one just loses the pointer.
		if (!m_NativeObjectIsReferenced)
		{
			CaltanorOglShader* ptr = m_NativeCaltanorOglShader;
			if (ptr != null)
			{
				awv(ptr);
				CaltanorBase.delete(ptr);
			}
		}
		m_NativeCaltanorOglShader = null;
	}

	public unsafe List<CaltanorOglShaderParameterDotNet> Parameters
	{
		get
		{
			// The container pointer is fetched fresh from the native shader on every read.
			CaltanorContainerObject* container = aww(m_NativeCaltanorOglShader);
			// Old wrappers are detached before the list is cleared, so a caller still holding an
			// earlier wrapper finds its native pointer null.
			foreach (CaltanorOglShaderParameterDotNet parameter in parameterContainer)
			{
				if (parameter != null)
				{
					parameter.m_NativeCaltanorOglShaderParameter = null;
				}
			}
			parameterContainer.Clear();
			aeg(container);
			int n = 0;
			if (0 < (int)aef(container))
			{
				// The loop starts only for a positive count and re-reads the count each pass; a
				// null element is skipped but still advances, so a count of 3 with one null entry
				// yields two wrappers.
				do
				{
					CaltanorOglShaderParameter* arbParam = (CaltanorOglShaderParameter*)aei(container);
					if (arbParam != null)
					{
						CaltanorOglShaderParameterDotNet item2 = new CaltanorOglShaderParameterDotNet(arbParam);
						parameterContainer.Add(item2);
					}
					aeh(container);
					n++;
				}
				while (n < (int)aef(container));
			}
			return parameterContainer;
		}
	}

	public unsafe List<CaltanorOglShaderParameterDotNet> DynamicParameters
	{
		get
		{
			// Same rebuild as Parameters, over the container returned by awx.
			CaltanorContainerObject* container = awx(m_NativeCaltanorOglShader);
			foreach (CaltanorOglShaderParameterDotNet parameter in dynamicParameterContainer)
			{
				if (parameter != null)
				{
					parameter.m_NativeCaltanorOglShaderParameter = null;
				}
			}
			dynamicParameterContainer.Clear();
			aeg(container);
			int n = 0;
			if (0 < (int)aef(container))
			{
				do
				{
					CaltanorOglShaderParameter* arbParam = (CaltanorOglShaderParameter*)aei(container);
					if (arbParam != null)
					{
						CaltanorOglShaderParameterDotNet item = new CaltanorOglShaderParameterDotNet(arbParam);
						dynamicParameterContainer.Add(item);
					}
					aeh(container);
					n++;
				}
				while (n < (int)aef(container));
			}
			return dynamicParameterContainer;
		}
	}

	public unsafe ArrayList DrawnObjects
	{
		get
		{
			CaltanorContainerObject* container = awy(m_NativeCaltanorOglShader);
			IEnumerator enumerator = drawnObjectsContainer.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					object current = enumerator.Current;
					if (current != null)
					{
						if (current.GetType() == typeof(CaltanorSolidObjectDotNet))
						{
							((CaltanorSolidObjectDotNet)current).m_NativeCaltanorSolidObject = null;
						}
						else if (current.GetType() == typeof(CaltanorGrepObjectDotNet))
						{
							((CaltanorGrepObjectDotNet)current).m_NativeCaltanorGrepObject = null;
						}
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			drawnObjectsContainer.Clear();
			aeg(container);
			int n = 0;
			if (0 < (int)aef(container))
			{
				do
				{
					// aej is read once for the Solid test and again for the Grep test; any other
					// type code adds nothing but still advances the position.
					if (aej(container) == (int)EnumTypeDotNet.Solid)
					{
						CaltanorSolidObject* nativeSolid = (CaltanorSolidObject*)aei(container);
						if (nativeSolid != null)
						{
							CaltanorSolidObjectDotNet solid = new CaltanorSolidObjectDotNet(nativeSolid);
							drawnObjectsContainer.Add(solid);
						}
					}
					else if (aej(container) == (int)EnumTypeDotNet.Grep)
					{
						CaltanorGrepObject* nativeGrep = (CaltanorGrepObject*)aei(container);
						if (nativeGrep != null)
						{
							CaltanorGrepObjectDotNet grep = new CaltanorGrepObjectDotNet(nativeGrep);
							drawnObjectsContainer.Add(grep);
						}
					}
					aeh(container);
					n++;
				}
				while (n < (int)aef(container));
			}
			return drawnObjectsContainer;
		}
	}

	public unsafe bool IsUsable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// The native bool is marshalled as a single byte.
			return awz(m_NativeCaltanorOglShader);
		}
	}

	public unsafe float ElapsedTime => axa(m_NativeCaltanorOglShader);

	public CaltanorOglShaderDefinitionDotNet ShaderDefinition => m_ShaderDefinition;

	/// <summary>
	/// Init and Rebuild forward to the native shader and return its int result unchanged; Cleanup
	/// returns nothing.
	/// </summary>
	public unsafe int Init()
	{
		return axb(m_NativeCaltanorOglShader);
	}

	public unsafe int Rebuild()
	{
		return axc(m_NativeCaltanorOglShader);
	}

	public unsafe void Cleanup()
	{
		axd(m_NativeCaltanorOglShader);
	}

	/// <summary>
	/// Both branches call ReleaseNativeObject; a second call finds empty lists and a null pointer,
	/// so awv and delete are not repeated.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			ReleaseNativeObject();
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
