// The engine's records that CaltanorWindowDotNet reads by name, at the offsets that
// stubs/CALTANORInterface/app.h shares (64-bit pointers), and the window handle it passes on.
using System.Runtime.InteropServices;

namespace CaltanorWindowDotNet
{
	/// <summary>A window handle, passed by pointer only.</summary>
	internal struct HWND__ { }

	/// <summary>The style bits of a window that the view windows are created with.</summary>
	internal enum WindowStyle
	{
		/// <summary>
		/// Combined as WS_CHILD | WS_VISIBLE the two give 0x50000000; the enum has no Flags
		/// attribute, so ToString on the sum prints the number.
		/// </summary>
		WS_CHILD = 0x40000000,
		WS_VISIBLE = 0x10000000
	}

	/// <summary>
	/// Explicit layout of 12 bytes: three four-byte ints at offsets 0, 4 and 8.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	internal struct CaltanorMouseControlRec
	{
		[FieldOffset(0)] public int MouseMessage;
		[FieldOffset(4)] public int KeyPressed;
		[FieldOffset(8)] public int RalrenixCommand;
	}

	/// <summary>The application record's mouse control table: 12 entries in the record.</summary>
	[StructLayout(LayoutKind.Explicit, Size = 144)]
	internal unsafe struct CaltanorMouseControlTable
	{
		/// <summary>
		/// Reinterprets the table's first byte as an array of CaltanorMouseControlRec: 144 / 12
		/// gives 12 entries, indices 0 to 11, with no bounds check. The returned ref outlives the
		/// fixed block, so it stays valid only while the table does not move, as when the table is
		/// reached through the engine's record pointer.
		/// </summary>
		public ref CaltanorMouseControlRec this[int i] { get { fixed (CaltanorMouseControlTable* p = &this) { return ref ((CaltanorMouseControlRec*)p)[i]; } } }
	}

	/// <summary>One entry of the engine's command table.</summary>
	[StructLayout(LayoutKind.Explicit, Size = 32)]
	internal unsafe struct CaltanorCommandDefRec
	{
		/// <summary>
		/// Two ints fill bytes 0 to 7, so the three pointers after them start 8-aligned at 8, 16
		/// and 24, for 32 bytes in all.
		/// </summary>
		[FieldOffset(0)] public int id;
		[FieldOffset(4)] public int type;
		/// <summary>
		/// name, title and menuContext are 8-bit strings, read as sbyte*.
		/// </summary>
		[FieldOffset(8)] public sbyte* name;
		[FieldOffset(16)] public sbyte* title;
		[FieldOffset(24)] public sbyte* menuContext;
	}

	/// <summary>The engine's object name table: a container of object references.</summary>
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	internal unsafe partial struct CaltanorObjectNameTable
	{
	}

	[StructLayout(LayoutKind.Explicit, Size = 32)]
	internal unsafe partial struct CaltanorObjectAccess
	{
		/// <summary>
		/// The name table is reached by a pointer at offset 0, so its record methods run on the
		/// engine's memory.
		/// </summary>
		[FieldOffset(0)] public CaltanorObjectNameTable* objectNameTableRef;
		/// <summary>
		/// In C# a char* points to 16-bit UTF-16 units, so this name is read as wide characters,
		/// unlike the sbyte* strings of the other records; bytes 16 to 31 of the 32-byte record are
		/// not mapped here.
		/// </summary>
		[FieldOffset(8)] public char* CaltanorObjectModelName;
	}

	[StructLayout(LayoutKind.Explicit, Size = 24)]
	internal unsafe struct CaltanorObjectReference
	{
		/// <summary>
		/// This name is wide too, like CaltanorObjectModelName.
		/// </summary>
		[FieldOffset(0)] public char* name;
		[FieldOffset(8)] public int type;
		/// <summary>
		/// Accessed through a pointer, the bool takes one byte at offset 12; with a size of 24,
		/// bytes 13 to 23 are unmapped.
		/// </summary>
		[FieldOffset(12)] public bool objectPointerHasChanged;
	}

	/// <summary>
	/// The last field sits at 3054 and is one byte wide, so 3055 bytes are mapped and Size pads the
	/// record to 3056, a multiple of 8.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 3056)]
	internal unsafe struct CaltanorApplicationDataTypeRec
	{
		/// <summary>
		/// The fixed buffers lie end to end, each offset being the previous offset plus the
		/// previous length; for example, 1040 + 64 = 1104 for ApplicationExtension. Each buffer
		/// holds its bytes in place, not a pointer.
		/// </summary>
		[FieldOffset(0)] public fixed sbyte InstPath[260];
		[FieldOffset(260)] public fixed sbyte LibPath[260];
		[FieldOffset(520)] public fixed sbyte AppDataPath[260];
		[FieldOffset(780)] public fixed sbyte ApplicationIniFileName[260];
		[FieldOffset(1040)] public fixed sbyte ApplicationName[64];
		[FieldOffset(1104)] public fixed sbyte ApplicationExtension[32];
		[FieldOffset(1136)] public fixed sbyte ApplicationUrl[260];
		[FieldOffset(1396)] public fixed sbyte HelpFile[260];
		[FieldOffset(1656)] public fixed sbyte BackgroundImageName[260];
		[FieldOffset(1916)] public fixed sbyte Language[8];
		[FieldOffset(1924)] public fixed sbyte ColorScheme[32];
		[FieldOffset(1956)] public fixed sbyte CurrColIni[32];
		[FieldOffset(1988)] public fixed sbyte ActLayerIni[32];
		[FieldOffset(2020)] public fixed sbyte ActStyleIni[32];
		[FieldOffset(2052)] public fixed sbyte FontStyle1Ini[64];
		[FieldOffset(2116)] public fixed sbyte DimVposIni[32];
		[FieldOffset(2148)] public fixed sbyte DimHposIni[32];
		[FieldOffset(2180)] public fixed sbyte DimLeaderLinesIni[32];
		[FieldOffset(2212)] public fixed sbyte DimTolTypeIni[32];
		[FieldOffset(2244)] public fixed sbyte DimAttributeIni[32];
		[FieldOffset(2276)] public fixed sbyte V2dGeoOutputIni[32];
		[FieldOffset(2308)] public fixed sbyte V2dLinestyleHiddenIni[32];
		[FieldOffset(2340)] public fixed sbyte V2dColHiddenIni[32];
		[FieldOffset(2372)] public fixed sbyte V2dLineStyleHatchIni[32];
		[FieldOffset(2404)] public fixed sbyte V2dColHatchIni[32];
		[FieldOffset(2436)] public fixed sbyte V2dHatchAngleSeqIni[64];
		[FieldOffset(2500)] public fixed sbyte V2dHatchDistSeqIni[64];
		/// <summary>
		/// The last buffer ends at 2500 + 64 = 2564, so the first pointer starts at 2568, the next
		/// multiple of 8.
		/// </summary>
		[FieldOffset(2568)] public sbyte* ExternalString;
		[FieldOffset(2576)] public sbyte* CommandBuffer;
		[FieldOffset(2584)] public sbyte* ResultString;
		[FieldOffset(2592)] public sbyte* ErrorString;
		[FieldOffset(2600)] public sbyte* BackgroundText;
		[FieldOffset(2608)] public CaltanorModellerInterface* Modeller;
		/// <summary>
		/// The doubles and the long RegId take 8 bytes each, covering 2616 to 2655.
		/// </summary>
		[FieldOffset(2616)] public double TxthIni;
		[FieldOffset(2624)] public double XminIni;
		[FieldOffset(2632)] public double YminIni;
		[FieldOffset(2640)] public double Height;
		[FieldOffset(2648)] public long RegId;
		/// <summary>
		/// Each of these fields is three floats, 12 bytes, so offsets step by 12; for example, 2656
		/// + 12 = 2668.
		/// </summary>
		[FieldOffset(2656)] public fixed float BgColIni[3];
		[FieldOffset(2668)] public fixed float HlColIni[3];
		[FieldOffset(2680)] public fixed float TmpColIni[3];
		[FieldOffset(2692)] public fixed float EdgeColIni[3];
		[FieldOffset(2704)] public fixed float BlinkCol[3];
		[FieldOffset(2716)] public fixed float Light1PosIni[3];
		[FieldOffset(2728)] public fixed float Light2PosIni[3];
		[FieldOffset(2740)] public fixed float Light1ColIni[3];
		[FieldOffset(2752)] public fixed float Light2ColIni[3];
		[FieldOffset(2764)] public fixed float AmbientColIni[3];
		/// <summary>
		/// The 144-byte table starts where AmbientColIni ends, at 2764 + 12 = 2776, and runs to
		/// 2919, so BumpFactor follows at 2920.
		/// </summary>
		[FieldOffset(2776)] public CaltanorMouseControlTable MouseControl;
		[FieldOffset(2920)] public float BumpFactor;
		[FieldOffset(2924)] public float CollisionMinimumDistance;
		[FieldOffset(2928)] public float SolidPrecisionIni;
		[FieldOffset(2932)] public float ArcPrecisionIni;
		[FieldOffset(2936)] public float ViewPrecisionIni;
		[FieldOffset(2940)] public float V2dLineWidthHiddenIni;
		[FieldOffset(2944)] public float V2dLineWidthHatchIni;
		[FieldOffset(2948)] public float DistanceSnapStepSize;
		[FieldOffset(2952)] public float AngleSnapStepSize;
		[FieldOffset(2956)] public float DXSnapStepSize;
		[FieldOffset(2960)] public float DYSnapStepSize;
		[FieldOffset(2964)] public float DXSnapOrigin;
		[FieldOffset(2968)] public float DYSnapOrigin;
		/// <summary>
		/// Four-byte ints occupy 2972 to 2995.
		/// </summary>
		[FieldOffset(2972)] public int DXEntityName;
		[FieldOffset(2976)] public int DYEntityName;
		[FieldOffset(2980)] public int EntityNameHeight;
		[FieldOffset(2984)] public int Seats;
		[FieldOffset(2988)] public int ErrorCode;
		[FieldOffset(2992)] public int ConsoleOutputDone;
		/// <summary>
		/// Two-byte shorts occupy 2996 to 3007.
		/// </summary>
		[FieldOffset(2996)] public short PosStaticWcs;
		[FieldOffset(2998)] public short AllowIndirectDynamicPositions;
		[FieldOffset(3000)] public short ArcPrecisionMinIni;
		[FieldOffset(3002)] public short AutoSaveIni;
		[FieldOffset(3004)] public short TextureFactorIni;
		[FieldOffset(3006)] public short DimPrecisionIni;
		/// <summary>
		/// One-byte fields from here on; ListLevel alone is unsigned, so it reads 0 to 255 while
		/// the sbyte fields read -128 to 127.
		/// </summary>
		[FieldOffset(3008)] public sbyte UnitLengthIni;
		[FieldOffset(3009)] public sbyte RelMarker;
		[FieldOffset(3010)] public sbyte BumpmapUsage;
		[FieldOffset(3011)] public sbyte ShadowUsage;
		[FieldOffset(3012)] public byte ListLevel;
		[FieldOffset(3013)] public sbyte RecurseSelection;
		[FieldOffset(3014)] public sbyte PosStructEdit;
		[FieldOffset(3015)] public sbyte HideLimit;
		[FieldOffset(3016)] public sbyte SimplifyLimit;
		[FieldOffset(3017)] public sbyte RedirectErrors;
		/// <summary>
		/// Each bool is read as a single byte at its offset when the record is reached through the
		/// pointer from CaltanorInitApplication.
		/// </summary>
		[FieldOffset(3018)] public bool ColGradient;
		[FieldOffset(3019)] public bool Light2Enabled;
		[FieldOffset(3020)] public bool DrawWcs;
		[FieldOffset(3021)] public bool UseReduced;
		[FieldOffset(3022)] public bool EnableComponentCollisionChecking;
		[FieldOffset(3023)] public bool RepeatDynamicPositioning;
		[FieldOffset(3024)] public bool ActTxtPosIni;
		[FieldOffset(3025)] public bool WriteGeometryData;
		[FieldOffset(3026)] public bool DynDrawAll;
		[FieldOffset(3027)] public bool OwnColor;
		[FieldOffset(3028)] public bool DrawEdges;
		[FieldOffset(3029)] public bool BumpMapping;
		[FieldOffset(3030)] public bool ShowToolbar;
		[FieldOffset(3031)] public bool ShowStatusbar;
		[FieldOffset(3032)] public bool ShowStructureEditor;
		[FieldOffset(3033)] public bool InteractiveMode;
		[FieldOffset(3034)] public bool ShowContextMenu;
		[FieldOffset(3035)] public bool RepeatCommand;
		[FieldOffset(3036)] public bool V2dShowHiddenEdgesIni;
		[FieldOffset(3037)] public bool V2dShowTangentEdgesIni;
		[FieldOffset(3038)] public bool IncludeLoadedComponentsInZip;
		[FieldOffset(3039)] public bool ShareDisplayLists4BitmatOutput;
		[FieldOffset(3040)] public bool DynamicViewChangesByMouse;
		[FieldOffset(3041)] public bool ShowHighlightInViewMode;
		[FieldOffset(3042)] public bool AutoCalculateSolidVolume;
		[FieldOffset(3043)] public bool UseBgImage;
		[FieldOffset(3044)] public bool KeepFaceColorInModellingHistory;
		[FieldOffset(3045)] public bool IgnoreKeyInput;
		[FieldOffset(3046)] public bool UseModellerSubShapeNaming;
		[FieldOffset(3047)] public bool TrimImportedStepNames;
		[FieldOffset(3048)] public bool UseAdvancedEntityNameCheck;
		[FieldOffset(3049)] public bool IsRegistered;
		[FieldOffset(3050)] public bool ShowNonRegisteredMessage;
		[FieldOffset(3051)] public bool AllowRalrenixLicensing;
		[FieldOffset(3052)] public bool DoNotDraw;
		[FieldOffset(3053)] public bool InputWindowOpen;
		[FieldOffset(3054)] public bool ModellerIsValid;
	}
}
