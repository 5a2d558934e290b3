/*
 * Binds short-named CALTANORInterface.dll exports. All of them except @new take a
 * CaltanorArcObject pointer first, and @new returns that pointer type. Results are doubles, ints,
 * bools read as one byte, or a bare double pointer. Arguments are point, line, arc and UCS
 * pointers, plain doubles, or enums. Several groups of exports share exactly the same parameter
 * list, so only the method name decides which export runs.
 */
using System.Runtime.InteropServices;
using GarraTro;

// Engine entry points that the wrappers call through CaltanorInterfaceBase (CALTANORInterface.dll).
internal unsafe partial class CaltanorInterfaceBase
{
	/// <summary>
	/// Except for the second afj, no binding here sets EntryPoint, so each C# name is the export
	/// name that the runtime looks up on the first call.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorArcObject* aem([In] CaltanorArcObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern void aen([In] CaltanorArcObject* ptr);

	/// <summary>
	/// aeo through aev are eight exports with identical signatures, each returning a double from
	/// the arc pointer alone. A wrong name among them still compiles without complaint.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern double aeo([In] CaltanorArcObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double aep([In] CaltanorArcObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double aeq([In] CaltanorArcObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double aer([In] CaltanorArcObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double aes([In] CaltanorArcObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double aet([In] CaltanorArcObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double aeu([In] CaltanorArcObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern double aev([In] CaltanorArcObject* ptr);

	/// <summary>
	/// MarshalAs U1 makes the runtime read the bool result as one byte, with nonzero meaning true.
	/// Without it, bool defaults to a four-byte Win32 BOOL, and the three upper bytes would be read
	/// as well; aff does the same.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool afe([In] CaltanorArcObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool aff([In] CaltanorArcObject* ptr);

	/// <summary>
	/// The double* result is a bare native address. The marshaller neither copies nor frees it, and
	/// the signature carries no element count.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern double* afg([In] CaltanorArcObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afh([In] CaltanorArcObject* ptr);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afi([In] CaltanorArcObject* ptr, double a1, double a2, double a3, double a4, double a5, double a6);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afj([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, EnumTransformDirection a2);

	/// <summary>
	/// This overload takes a second arc pointer, a2, and binds afj_4 through EntryPoint. Without
	/// EntryPoint, both overloads would bind the export afj.
	/// </summary>
	[DllImport("CALTANORInterface.dll", EntryPoint = "afj_4")]
	internal static extern int afj([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorArcObject* a2, EnumTransformDirection a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afl([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, double a2, double a3, double a4, double a5, double a6);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afm([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, double a3, double a4, double a5);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afn([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3, [In] CaltanorPointObject* a4);

	/// <summary>
	/// Enum arguments such as EnumInsideOutside cross as their underlying integer. C# lets any int
	/// be cast to an enum, so a value outside the enum's members still reaches the native side.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int afo([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorArcObject* a2, double a3, EnumInsideOutside a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afp([In] CaltanorArcObject* ptr, [In] CaltanorPointObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afq([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorLineObject* a2, EnumEntPositionLR a3, [In] CaltanorLineObject* a4, EnumEntPositionLR a5, double a6, EnumTrim a7);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afr([In] CaltanorArcObject* ptr, [In] CaltanorLineObject* a1, [In] CaltanorLineObject* a2, double a3, EnumTrim a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afs([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3, double a4);

	/// <summary>
	/// afn and aft share one parameter list: a UCS pointer, then three points. afs, afu, afv and
	/// afw share another: a UCS pointer, two points and a double. Mixing up names within either
	/// group compiles.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern int aft([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3, [In] CaltanorPointObject* a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afu([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afv([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afw([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3, double a4);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afx([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, [In] CaltanorPointObject* a3, EnumCoordPosition a4, double a5, double a6, double a7);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afy([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorLineObject* a2, EnumEntPositionLR a3, [In] CaltanorLineObject* a4, EnumEntPositionLR a5, double a6, double a7, double a8);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int afz([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorArcObject* a2, [In] CaltanorArcObject* a3, EnumCoordPosition a4, double a5, double a6, double a7, EnumInsideOutside a8);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int aga([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorLineObject* a2, EnumCoordPosition a3, [In] CaltanorArcObject* a4, EnumCoordPosition a5, double a6, double a7, double a8, EnumInsideOutside a9);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int agb([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, EnumCoordPosition a3, [In] CaltanorLineObject* a4, double a5, double a6, double a7);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int agc([In] CaltanorArcObject* ptr, [In] CaltanorUcsObject* a1, [In] CaltanorPointObject* a2, EnumCoordPosition a3, [In] CaltanorArcObject* a4, double a5, double a6, double a7, EnumInsideOutside a8);

	[DllImport("CALTANORInterface.dll")]
	internal static extern int agf([In] CaltanorArcObject* ptr);

	/// <summary>
	/// The export delete is also bound by CaltanorBase, CaltanorMathAndGeomDllWrapper and Module1
	/// for void*, and by Interop as native_delete.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern void @delete([In] CaltanorArcObject* ptr);

	/// <summary>
	/// The @ lets the C# keyword new serve as the method name, and the export is looked up as new.
	/// a0 is a uint, so an int needs a cast, and an unchecked (uint)-1 arrives as 4294967295.
	/// </summary>
	[DllImport("CALTANORInterface.dll")]
	internal static extern CaltanorArcObject* @new(uint a0);
}
