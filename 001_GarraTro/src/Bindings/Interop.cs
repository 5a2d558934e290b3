/*
 * Binds CALTANORInterface.dll exports, most of them named with a DotNetWrapper part, plus the new
 * and delete exports under other names. They cover a modeller interface, visual objects and geo
 * objects, each passed by raw pointer. The visual-object color calls come in byte and float forms.
 */
using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through Interop (CALTANORInterface.dll).
internal unsafe partial class Interop
{
	/// <summary>
	/// This takes and returns a modeller-interface pointer; native_new at the end of the class
	/// returns the same type.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorModellerInterface* CaltanorModellerInterface_DotNetConstructor([In] CaltanorModellerInterface* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DeleteCaltanorModellerInterfaceDotNetWrapper([In] CaltanorModellerInterface* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void DeleteOpenGLRessourcesDotNetWrapper([In] CaltanorVisualObject* ptr);

	/// <summary>
	/// This call, GetBoundaryDotNetWrapper and GetBoundaryPointsDotNetWrapper return bare native
	/// addresses. The marshaller neither copies nor frees what they point to, so reads go straight
	/// to native memory.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CALTANOR_POINT_STRUCT_REC* GetBdryCenterPointDotNetWrapper([In] CaltanorGeoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetBdryDistDotNetWrapper([In] CaltanorGeoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double GetBdryRadiusDotNetWrapper([In] CaltanorGeoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern RECT_3D_record* GetBoundaryDotNetWrapper([In] CaltanorGeoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CALTANOR_POINT_STRUCT_REC* GetBoundaryPointsDotNetWrapper([In] CaltanorGeoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern byte GetDotNetRGBGreenWrapper([In] CaltanorVisualObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorUcsObject* GetExternCoordinateSystemDotNetWrapper([In] CaltanorGeoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int GetGeometryTypeGeoObjectDotNetWrapper([In] CaltanorGeoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int GetLinePatternTypeDotNetWrapper([In] CaltanorGeoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern uint GetOGLDisplayListDotNetWrapper([In] CaltanorVisualObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern ushort GetOGLLinePatternDotNetWrapper([In] CaltanorGeoObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern float GetOpenGLBlueDotNetWrapper([In] CaltanorVisualObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern float GetOpenGLGreenDotNetWrapper([In] CaltanorVisualObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern float GetOpenGLRedDotNetWrapper([In] CaltanorVisualObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern byte GetRGBBlueDotNetWrapper([In] CaltanorVisualObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern byte GetRGBRedDotNetWrapper([In] CaltanorVisualObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int GetTypeVisualObjectDotNetWrapper([In] CaltanorVisualObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int GetVisualTypeVisualObjectDotNetWrapper([In] CaltanorVisualObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void PopColorVisualObjectDotNetWrapper([In] CaltanorVisualObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void PushColorVisualObjectDotNetWrapper([In] CaltanorVisualObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void ResetDotNetWrapper([In] CaltanorGeoObject* ptr);

	/// <summary>
	/// This takes an EnumLineStyleIndex, while GetLinePatternTypeDotNetWrapper returns a plain int,
	/// so writing a read value back needs an explicit cast to the enum.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void SetLinePatternDotNetWrapper([In] CaltanorGeoObject* ptr, EnumLineStyleIndex a1);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int SetOGLColorVisualObjectDotNetWrapper([In] CaltanorVisualObject* ptr, float a1, float a2, float a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void SetOpenGLColorIndexDotNetWrapper([In] CaltanorVisualObject* ptr, EnumColorIndex a1);

	/// <summary>
	/// The three color channels cross as bytes from 0 to 255. An int argument needs a cast, and an
	/// unchecked (byte)300 arrives as 44.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int SetRGBColorVisualObjectDotNetWrapper([In] CaltanorVisualObject* ptr, byte a1, byte a2, byte a3);

	[DllImport("CALTANORInterface.dll", EntryPoint = "delete")]
	internal static extern void native_delete([In] CaltanorModellerInterface* ptr);

	/// <summary>
	/// This shares the export new with CaltanorBase and CaltanorInterfaceBase, which declare a0 as
	/// uint. For a0 from 0 to 2147483647, both declarations pass the same 32 bits.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "new")]
	internal static extern CaltanorModellerInterface* native_new(int a0);
}
