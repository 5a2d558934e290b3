/*
 * Wraps a native variable object holding a value, upper and lower tolerances and two allowances.
 * The wrapper either sits around an existing native pointer or around a new 56-byte native block
 * it allocates and owns. Owned objects are deleted on Dispose or by the finalizer, while wrapped
 * pointers are only dropped. The five fields are read and written directly at fixed byte offsets.
 * Tolerance and result queries and copying go through Module1 calls.
 */
namespace GarraTro
{
	using System;
	using System.Runtime.InteropServices;

	public class CaltanorVariableObjectDotNet : IDisposable
	{
		private bool m_NativeObjectIsReferenced;
		internal unsafe CaltanorVariableObject* m_NativeCaltanorVariableObject;

		/// <summary>
		/// Wraps an existing pointer without taking ownership, so disposal never deletes it.
		/// </summary>
		public unsafe CaltanorVariableObjectDotNet(CaltanorVariableObject* nativeVariableObject)
		{
			this.m_NativeCaltanorVariableObject = nativeVariableObject;
			this.m_NativeObjectIsReferenced = true;
		}

		/// <summary>
		/// Allocates 0x38 bytes and runs the native constructor with all five values. If that
		/// throws, constructed stays false and the block is freed in finally before the exception
		/// leaves. When allocation returns null, the wrapper holds null.
		/// </summary>
		public unsafe CaltanorVariableObjectDotNet(double value, double utol, double ltol, double allowance1, double allowance2)
		{
			CaltanorVariableObject* nativeObject;
			CaltanorVariableObject* memory = (CaltanorVariableObject*)Module1.@new(0x38);
			bool constructed = false;
			try
			{
				if (memory != null)
				{
					nativeObject = Module1.bif(memory, value, utol, ltol, allowance1, allowance2);
					constructed = true;
				}
				else
				{
					nativeObject = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			this.m_NativeCaltanorVariableObject = nativeObject;
			// Owned: Dispose or the finalizer will call Module1.big and delete on this pointer.
			this.m_NativeObjectIsReferenced = false;
		}

		/// <summary>
		/// Same allocation and cleanup pattern, using the single-value native constructor.
		/// </summary>
		public unsafe CaltanorVariableObjectDotNet(double value)
		{
			CaltanorVariableObject* nativeObject;
			CaltanorVariableObject* memory = (CaltanorVariableObject*)Module1.@new(0x38);
			bool constructed = false;
			try
			{
				if (memory != null)
				{
					nativeObject = Module1.bif(memory, value);
					constructed = true;
				}
				else
				{
					nativeObject = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			this.m_NativeCaltanorVariableObject = nativeObject;
			this.m_NativeObjectIsReferenced = false;
		}

		/// <summary>
		/// Same allocation and cleanup pattern, using the native constructor with no arguments.
		/// </summary>
		public unsafe CaltanorVariableObjectDotNet()
		{
			CaltanorVariableObject* nativeObject;
			CaltanorVariableObject* memory = (CaltanorVariableObject*)Module1.@new(0x38);
			bool constructed = false;
			try
			{
				if (memory != null)
				{
					nativeObject = Module1.bif(memory);
					constructed = true;
				}
				else
				{
					nativeObject = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)memory);
				}
			}
			this.m_NativeCaltanorVariableObject = nativeObject;
			this.m_NativeObjectIsReferenced = false;
		}

		~CaltanorVariableObjectDotNet()
		{
			this.Dispose(false);
		}

		private unsafe void ReleaseNativeObject()
		{
			if (!this.m_NativeObjectIsReferenced)
			{
				CaltanorVariableObject* current = this.m_NativeCaltanorVariableObject;
				if (current != null)
				{
					Module1.big(current);
					Module1.delete(current);
				}
			}
			this.m_NativeCaltanorVariableObject = null;
		}

		/// <summary>
		/// Offsets 8, 0x10, 0x18, 0x20 and 0x28 hold Value, UpperTol, LowerTol, Allowance1 and
		/// Allowance2. Each 8-byte double ends by byte 48, inside the 56-byte block. None of these
		/// accessors checks for null, so they need a live pointer.
		/// </summary>
		public unsafe double Allowance1
		{
			get
			{
				return *((double*)(((byte*)this.m_NativeCaltanorVariableObject) + 0x20));
			}
			set
			{
				*((double*)(((byte*)this.m_NativeCaltanorVariableObject) + 0x20)) = value;
			}
		}

		public unsafe double Allowance2
		{
			get
			{
				return *((double*)(((byte*)this.m_NativeCaltanorVariableObject) + 40L));
			}
			set
			{
				*((double*)(((byte*)this.m_NativeCaltanorVariableObject) + 40L)) = value;
			}
		}

		/// <summary>
		/// Returns MissingArgument for a null target; otherwise passes this pointer first and the
		/// target's second to Module1.bik and returns its status.
		/// </summary>
		public unsafe int CreateCopy(CaltanorVariableObjectDotNet copy)
		{
			if (copy == null)
			{
				return (int)ResultCodeDotNet.MissingArgument;
			}
			return Module1.bik(this.m_NativeCaltanorVariableObject, copy.m_NativeCaltanorVariableObject);
		}

		/// <summary>
		/// SuppressFinalize after the explicit release keeps the finalizer from running the release
		/// a second time.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Both paths do the same work: delete only owned objects, then clear the pointer, so a
		/// second call finds null and does nothing.
		/// </summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!this.m_NativeObjectIsReferenced)
				{
					CaltanorVariableObject* current = this.m_NativeCaltanorVariableObject;
					if (current != null)
					{
						Module1.big(current);
						Module1.delete(current);
					}
				}
				this.m_NativeCaltanorVariableObject = null;
			}
			else
			{
				this.ReleaseNativeObject();
			}
		}

		/// <summary>
		/// The .NET enum is cast by value to the native enum, so both must keep matching numeric
		/// values; the same holds for the two enums passed in GetResultValue.
		/// </summary>
		public unsafe double GetLowerTolerance(EnumToleranceTypeDotNet toleranceType)
		{
			return Module1.bij(this.m_NativeCaltanorVariableObject, (EnumToleranceType) toleranceType);
		}

		/// <summary>
		/// Hands both enum values to Module1.bih and returns the double it computes.
		/// </summary>
		public unsafe double GetResultValue(EnumToleranceTypeDotNet toleranceType, EnumAllowanceTypeDotNet allowanceType)
		{
			return Module1.bih(this.m_NativeCaltanorVariableObject, (EnumToleranceType) toleranceType, (EnumAllowanceType) allowanceType);
		}

		public unsafe double GetUpperTolerance(EnumToleranceTypeDotNet toleranceType)
		{
			return Module1.bii(this.m_NativeCaltanorVariableObject, (EnumToleranceType) toleranceType);
		}

		public unsafe double LowerTol
		{
			get
			{
				return *((double*)(((byte*)this.m_NativeCaltanorVariableObject) + 0x18));
			}
			set
			{
				*((double*)(((byte*)this.m_NativeCaltanorVariableObject) + 0x18)) = value;
			}
		}

		public unsafe double UpperTol
		{
			get
			{
				return *((double*)(((byte*)this.m_NativeCaltanorVariableObject) + 0x10));
			}
			set
			{
				*((double*)(((byte*)this.m_NativeCaltanorVariableObject) + 0x10)) = value;
			}
		}

		public unsafe double Value
		{
			get
			{
				return *((double*)(((byte*)this.m_NativeCaltanorVariableObject) + 8));
			}
			set
			{
				*((double*)(((byte*)this.m_NativeCaltanorVariableObject) + 8)) = value;
			}
		}
	}
}
