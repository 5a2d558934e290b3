/*
 * Wraps a native shader parameter and exposes its type, input kind, pass context, component
 * values, value limits, location and texture bindings. Type, Input and PassContext read and write
 * 32-bit ints at fixed byte offsets in the native object, while every other member calls
 * CALTANORInterface.dll through one entry point per getter or setter. CaltanorOglShaderDotNet
 * creates instances as referenced views of parameters inside a native shader and nulls their
 * pointer when it rebuilds its lists or is released, so a wrapper is usable only until then.
 * Setters return the native int result unchanged, and nothing here caches a value.
 */
using System;
using System.Runtime.InteropServices;

namespace GarraTro
{
public class CaltanorOglShaderParameterDotNet : IDisposable
{
	/// <summary>
	/// Set to true by the only constructor; the delete branches below run only when it is false.
	/// </summary>
	private bool m_NativeObjectIsReferenced;

	/// <summary>
	/// Internal so the owning shader wrapper can null it; every member reads through it, so it must
	/// still be set when any member is used.
	/// </summary>
	internal unsafe CaltanorOglShaderParameter* m_NativeCaltanorOglShaderParameter;

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void axf([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern float axh([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern float axi([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern float axj([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern float axk([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axg([In] CaltanorOglShaderParameter* ptr, float red, float green, float blue, float alpha);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axl([In] CaltanorOglShaderParameter* ptr, float v1);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axm([In] CaltanorOglShaderParameter* ptr, float v1, float v2);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axn([In] CaltanorOglShaderParameter* ptr, float v1, float v2, float v3);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axo([In] CaltanorOglShaderParameter* ptr, float v1, float v2, float v3, float v4);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern float axp([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern float axq([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern float axr([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern float axs([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axt([In] CaltanorOglShaderParameter* ptr, int v1);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axu([In] CaltanorOglShaderParameter* ptr, int v1, int v2);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axv([In] CaltanorOglShaderParameter* ptr, int v1, int v2, int v3);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axw([In] CaltanorOglShaderParameter* ptr, int v1, int v2, int v3, int v4);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axx([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axy([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int axz([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int aya([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int ayb([In] CaltanorOglShaderParameter* ptr, [MarshalAs(UnmanagedType.U1)] [In] bool v1);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int ayc([In] CaltanorOglShaderParameter* ptr, [MarshalAs(UnmanagedType.U1)] [In] bool v1, [MarshalAs(UnmanagedType.U1)] [In] bool v2);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int ayd([In] CaltanorOglShaderParameter* ptr, [MarshalAs(UnmanagedType.U1)] [In] bool v1, [MarshalAs(UnmanagedType.U1)] [In] bool v2, [MarshalAs(UnmanagedType.U1)] [In] bool v3);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int aye([In] CaltanorOglShaderParameter* ptr, [MarshalAs(UnmanagedType.U1)] [In] bool v1, [MarshalAs(UnmanagedType.U1)] [In] bool v2, [MarshalAs(UnmanagedType.U1)] [In] bool v3, [MarshalAs(UnmanagedType.U1)] [In] bool v4);

	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ayf([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ayg([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ayh([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ayi([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern float* ayj([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void ayo([In] CaltanorOglShaderParameter* ptr, float value);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void ayq([In] CaltanorOglShaderParameter* ptr, float value);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern float ayp([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern float ayr([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void ayt([In] CaltanorOglShaderParameter* ptr, int value);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern int ayu([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void ayv([In] CaltanorOglShaderParameter* ptr, uint value);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern void ayx([In] CaltanorOglShaderParameter* ptr, uint value);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern uint ayw([In] CaltanorOglShaderParameter* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal unsafe static extern uint ayy([In] CaltanorOglShaderParameter* ptr);

	/// <summary>
	/// Wraps a pointer owned elsewhere; disposal then only drops the pointer and does not delete
	/// the native parameter.
	/// </summary>
	public unsafe CaltanorOglShaderParameterDotNet(CaltanorOglShaderParameter* nativeOglShaderParameter)
	{
		m_NativeCaltanorOglShaderParameter = nativeOglShaderParameter;
		m_NativeObjectIsReferenced = true;
	}

	/// <summary>
	/// Same ownership check and pointer reset as ReleaseNativeObject.
	/// </summary>
	private unsafe void DestroyManaged()
	{
		if (!m_NativeObjectIsReferenced)
		{
			CaltanorOglShaderParameter* ptr = m_NativeCaltanorOglShaderParameter;
			if (ptr != null)
			{
				axf(ptr);
				CaltanorBase.delete(ptr);
			}
		}
		m_NativeCaltanorOglShaderParameter = null;
	}

	/// <summary>
	/// Deletes the native parameter with axf and CaltanorBase.delete only when this wrapper owns
	/// it, then nulls the pointer either way, so a repeated call finds null and does nothing.
	/// </summary>
	private unsafe void ReleaseNativeObject()
	{
		if (!m_NativeObjectIsReferenced)
		{
			CaltanorOglShaderParameter* ptr = m_NativeCaltanorOglShaderParameter;
			if (ptr != null)
			{
				axf(ptr);
				CaltanorBase.delete(ptr);
			}
		}
		m_NativeCaltanorOglShaderParameter = null;
	}

	public unsafe EnumOglShaderParameterTypeDotNet Type
	{
		get
		{
			// Reads the int at byte 100 and casts it to the enum without a range check, so a
			// stored 42 with no named member comes back as (EnumOglShaderParameterTypeDotNet)42.
			return (EnumOglShaderParameterTypeDotNet)(*(int*)((byte*)m_NativeCaltanorOglShaderParameter + 100));
		}
		// Writes straight into native memory with no interop call, storing the enum's integer
		// value as is.
		set
		{
			*(int*)((byte*)m_NativeCaltanorOglShaderParameter + 100) = (int)value;
		}
	}

	public unsafe EnumOglShaderParameterInputTypeDotNet Input
	{
		get
		{
			// Same raw-int access at byte 104 for the input kind; unknown values pass through as
			// unnamed enum values.
			return (EnumOglShaderParameterInputTypeDotNet)(*(int*)((byte*)m_NativeCaltanorOglShaderParameter + 104));
		}
		set
		{
			*(int*)((byte*)m_NativeCaltanorOglShaderParameter + 104) = (int)value;
		}
	}

	public unsafe int PassContext
	{
		get
		{
			// Pass context is stored at byte 108 and read and written as a plain int.
			return *(int*)((byte*)m_NativeCaltanorOglShaderParameter + 108);
		}
		set
		{
			*(int*)((byte*)m_NativeCaltanorOglShaderParameter + 108) = value;
		}
	}

	/// <summary>
	/// Each colour component is a separate native call per read, so reading all four costs four
	/// calls, each seeing the native value at that moment.
	/// </summary>
	public unsafe float OGLRed => axh(m_NativeCaltanorOglShaderParameter);

	public unsafe float OGLGreen => axi(m_NativeCaltanorOglShaderParameter);

	public unsafe float OGLBlue => axj(m_NativeCaltanorOglShaderParameter);

	public unsafe float OGLAlpha => axk(m_NativeCaltanorOglShaderParameter);

	/// <summary>
	/// The float, int and bool getters read components 1 to 4 through one entry point each and
	/// return the native value unconverted.
	/// </summary>
	public unsafe float FloatVal1 => axp(m_NativeCaltanorOglShaderParameter);

	public unsafe float FloatVal2 => axq(m_NativeCaltanorOglShaderParameter);

	public unsafe float FloatVal3 => axr(m_NativeCaltanorOglShaderParameter);

	public unsafe float FloatVal4 => axs(m_NativeCaltanorOglShaderParameter);

	public unsafe int IntVal1 => axx(m_NativeCaltanorOglShaderParameter);

	public unsafe int IntVal2 => axy(m_NativeCaltanorOglShaderParameter);

	public unsafe int IntVal3 => axz(m_NativeCaltanorOglShaderParameter);

	public unsafe int IntVal4 => aya(m_NativeCaltanorOglShaderParameter);

	public unsafe bool BoolVal1
	{
		// Bool results are marshalled as one byte, matching the U1 arguments of the bool setters.
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return ayf(m_NativeCaltanorOglShaderParameter);
		}
	}

	public unsafe bool BoolVal2
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return ayg(m_NativeCaltanorOglShaderParameter);
		}
	}

	public unsafe bool BoolVal3
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return ayh(m_NativeCaltanorOglShaderParameter);
		}
	}

	public unsafe bool BoolVal4
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return ayi(m_NativeCaltanorOglShaderParameter);
		}
	}

	public unsafe float[] FloatMatVal
	{
		get
		{
			// A null from ayj yields null instead of an array.
			float* ptr = ayj(m_NativeCaltanorOglShaderParameter);
			if (ptr == null)
			{
				return null;
			}
			// Copies exactly 16 consecutive floats into a new array, so the native memory must
			// hold at least 16 floats, and changes to the returned array do not reach the native
			// parameter.
			float[] array = new float[16];
			uint n = 0u;
			// n runs 0 through 15; the do-while needs no empty check because the count is fixed.
			do
			{
				array[n] = ptr[n];
				n++;
			}
			while (n < 16);
			return array;
		}
	}

	/// <summary>
	/// Getter and setter use different entry points, ayp to read and ayo to write.
	/// </summary>
	public unsafe float SingleValueMaximum
	{
		get
		{
			return ayp(m_NativeCaltanorOglShaderParameter);
		}
		set
		{
			ayo(m_NativeCaltanorOglShaderParameter, value);
		}
	}

	/// <summary>
	/// Minimum uses ayr to read and ayq to write; the wrapper keeps no copy of either limit.
	/// </summary>
	public unsafe float SingleValueMinimum
	{
		get
		{
			return ayr(m_NativeCaltanorOglShaderParameter);
		}
		set
		{
			ayq(m_NativeCaltanorOglShaderParameter, value);
		}
	}

	/// <summary>
	/// Location is read with ayu and written with ayt.
	/// </summary>
	public unsafe int Location
	{
		get
		{
			return ayu(m_NativeCaltanorOglShaderParameter);
		}
		set
		{
			ayt(m_NativeCaltanorOglShaderParameter, value);
		}
	}

	/// <summary>
	/// Texture id and unit are unsigned and pass straight through ayw/ayv and ayy/ayx.
	/// </summary>
	public unsafe uint TextureId
	{
		get
		{
			return ayw(m_NativeCaltanorOglShaderParameter);
		}
		set
		{
			ayv(m_NativeCaltanorOglShaderParameter, value);
		}
	}

	public unsafe uint TextureUnit
	{
		get
		{
			return ayy(m_NativeCaltanorOglShaderParameter);
		}
		set
		{
			ayx(m_NativeCaltanorOglShaderParameter, value);
		}
	}

	/// <summary>
	/// Each setter forwards its arguments unchanged and returns the native int result, which this
	/// class does not inspect.
	/// </summary>
	public unsafe int SetOGLColor(float red, float green, float blue, float alpha)
	{
		return axg(m_NativeCaltanorOglShaderParameter, red, green, blue, alpha);
	}

	public unsafe int SetSingleFloatValue(float v1)
	{
		return axl(m_NativeCaltanorOglShaderParameter, v1);
	}

	public unsafe int SetDoubleFloatValue(float v1, float v2)
	{
		return axm(m_NativeCaltanorOglShaderParameter, v1, v2);
	}

	public unsafe int SetTrippleFloatValue(float v1, float v2, float v3)
	{
		return axn(m_NativeCaltanorOglShaderParameter, v1, v2, v3);
	}

	public unsafe int SetQuadFloatValue(float v1, float v2, float v3, float v4)
	{
		return axo(m_NativeCaltanorOglShaderParameter, v1, v2, v3, v4);
	}

	public unsafe int SetSingleIntValue(int v1)
	{
		return axt(m_NativeCaltanorOglShaderParameter, v1);
	}

	public unsafe int SetDoubleIntValue(int v1, int v2)
	{
		return axu(m_NativeCaltanorOglShaderParameter, v1, v2);
	}

	public unsafe int SetTrippleIntValue(int v1, int v2, int v3)
	{
		return axv(m_NativeCaltanorOglShaderParameter, v1, v2, v3);
	}

	public unsafe int SetQuadIntValue(int v1, int v2, int v3, int v4)
	{
		return axw(m_NativeCaltanorOglShaderParameter, v1, v2, v3, v4);
	}

	/// <summary>
	/// Bool setters marshal every argument as a single byte (U1).
	/// </summary>
	public unsafe int SetSingleBoolValue(bool v1)
	{
		return ayb(m_NativeCaltanorOglShaderParameter, v1);
	}

	public unsafe int SetDoubleBoolValue(bool v1, bool v2)
	{
		return ayc(m_NativeCaltanorOglShaderParameter, v1, v2);
	}

	public unsafe int SetTrippleBoolValue(bool v1, bool v2, bool v3)
	{
		return ayd(m_NativeCaltanorOglShaderParameter, v1, v2, v3);
	}

	public unsafe int SetQuadBoolValue(bool v1, bool v2, bool v3, bool v4)
	{
		return aye(m_NativeCaltanorOglShaderParameter, v1, v2, v3, v4);
	}

	/// <summary>
	/// The disposing branch repeats ReleaseNativeObject inline; both paths delete only an owned
	/// parameter and null the pointer.
	/// </summary>
	protected virtual unsafe void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (!m_NativeObjectIsReferenced)
			{
				CaltanorOglShaderParameter* ptr = m_NativeCaltanorOglShaderParameter;
				if (ptr != null)
				{
					axf(ptr);
					CaltanorBase.delete(ptr);
				}
			}
			m_NativeCaltanorOglShaderParameter = null;
			return;
		}
		ReleaseNativeObject();
	}

	/// <summary>
	/// Releases the parameter and suppresses finalization for this instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
}
