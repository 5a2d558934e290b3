/*
 * Gives each engine record instance methods that forward to flat functions on Module1, passing the
 * record's own address as the first argument. Each method pins this with fixed, calls the matching
 * Module1 entry, and returns that entry's result unchanged, so return codes, counts and pointers
 * come straight from Module1 with no checking here. Overloads that share a name are told apart on
 * the Module1 side by suffixes. A one-argument setter next to a getter maps to a name ending in
 * _1, and the three-argument Transform maps to one ending in _3. These partial structs join the
 * field layouts declared under the same names in Records.cs.
 */
using GarraTro;

// Record methods of the engine's records; each calls its binding in Module1.
public unsafe partial struct CaltanorContainerObject
{
	/// <summary>
	/// Pinning with fixed keeps the record from moving while Module1 runs. If the struct sits in
	/// managed memory, p is valid only until the block ends. Call these methods through a pointer
	/// (rec-&gt;ActObject()) or on the original variable. Calling one on a local copy pins and
	/// passes the copy's address, so any change Module1 makes lands in the copy.
	/// </summary>
	public CaltanorComponentPositionInfo* ActObject() { fixed (CaltanorContainerObject* p = &this) { return Module1.CaltanorContainerObject_ActObject(p); } }
	/// <summary>
	/// The item crosses as an untyped void* with no size or type check here. If it points into
	/// managed memory, the caller must keep it pinned for at least the duration of the call. Append
	/// and InsertAt take the same kinds of argument and differ only in the Module1 entry they call.
	/// </summary>
	public void Append(void* a1, uint a2, EnumContainerPosition a3) { fixed (CaltanorContainerObject* p = &this) { Module1.CaltanorContainerObject_Append(p, a1, a2, a3); } }
	public void Destroy() { fixed (CaltanorContainerObject* p = &this) { Module1.CaltanorContainerObject_Destroy(p); } }
	/// <summary>
	/// First and Next return nothing and take only the record's address, so their effect can only
	/// be seen through later calls such as ActObject.
	/// </summary>
	public void First() { fixed (CaltanorContainerObject* p = &this) { Module1.CaltanorContainerObject_First(p); } }
	public void InsertAt(void* a1, uint a2, CsObjectsEnum.EnumContainerPosition a3) { fixed (CaltanorContainerObject* p = &this) { Module1.CaltanorContainerObject_InsertAt(p, a1, a2, a3); } }
	public void Next() { fixed (CaltanorContainerObject* p = &this) { Module1.CaltanorContainerObject_Next(p); } }
	public int Size() { fixed (CaltanorContainerObject* p = &this) { return Module1.CaltanorContainerObject_Size(p); } }
	/// <summary>
	/// Returns whatever pointer Module1 hands back; this wrapper neither frees it nor tracks it.
	/// </summary>
	public CaltanorContainerObject* _CaltanorContainerObject() { fixed (CaltanorContainerObject* p = &this) { return Module1.CaltanorContainerObject__CaltanorContainerObject(p); } }
}
public unsafe partial struct CaltanorDimensionObject
{
	/// <summary>
	/// The result comes from Module1 and is not compared with this or checked for null before it is
	/// returned.
	/// </summary>
	public CaltanorDimensionObject* Construct(CaltanorFontObject* a1) { fixed (CaltanorDimensionObject* p = &this) { return Module1.CaltanorDimensionObject_Construct(p, a1); } }
	public void Destruct() { fixed (CaltanorDimensionObject* p = &this) { Module1.CaltanorDimensionObject_Destruct(p); } }
	public double DimAngle() { fixed (CaltanorDimensionObject* p = &this) { return Module1.CaltanorDimensionObject_DimAngle(p); } }
	public int DimAttributeType() { fixed (CaltanorDimensionObject* p = &this) { return Module1.CaltanorDimensionObject_DimAttributeType(p); } }
	public double DimValue() { fixed (CaltanorDimensionObject* p = &this) { return Module1.CaltanorDimensionObject_DimValue(p); } }
	/// <summary>
	/// The double is passed through as given. The Height field at offset 144 of this struct is not
	/// read or written by the wrapper itself.
	/// </summary>
	public int EditTextHeight(double a1) { fixed (CaltanorDimensionObject* p = &this) { return Module1.CaltanorDimensionObject_EditTextHeight(p, a1); } }
	public bool IsInside() { fixed (CaltanorDimensionObject* p = &this) { return Module1.CaltanorDimensionObject_IsInside(p); } }
	public int SetBoundary() { fixed (CaltanorDimensionObject* p = &this) { return Module1.CaltanorDimensionObject_SetBoundary(p); } }
	/// <summary>
	/// Unlike the position, label, text and mesh records, dimensions have no three-argument
	/// Transform overload here.
	/// </summary>
	public int Transform(CaltanorUcsObject* a1, EnumTransformDirection a2) { fixed (CaltanorDimensionObject* p = &this) { return Module1.CaltanorDimensionObject_Transform(p, a1, a2); } }
	public int Update() { fixed (CaltanorDimensionObject* p = &this) { return Module1.CaltanorDimensionObject_Update(p); } }
}
public unsafe partial struct CaltanorFontObject
{
	/// <summary>
	/// DeleteOpenGLRessources and Destroy are separate Module1 entries, and neither wrapper calls
	/// the other, so a caller that needs both effects must make both calls.
	/// </summary>
	public void DeleteOpenGLRessources() { fixed (CaltanorFontObject* p = &this) { Module1.CaltanorFontObject_DeleteOpenGLRessources(p); } }
	public void Destroy() { fixed (CaltanorFontObject* p = &this) { Module1.CaltanorFontObject_Destroy(p); } }
	/// <summary>
	/// These character queries take a C# char, a single 16-bit UTF-16 code unit, so one call cannot
	/// name a character outside the Basic Multilingual Plane.
	/// </summary>
	public uint GetCharacterDisplayList(char a1) { fixed (CaltanorFontObject* p = &this) { return Module1.CaltanorFontObject_GetCharacterDisplayList(p, a1); } }
	public double GetCharacterHeight(char a1) { fixed (CaltanorFontObject* p = &this) { return Module1.CaltanorFontObject_GetCharacterHeight(p, a1); } }
	public double GetCharacterLength(char a1) { fixed (CaltanorFontObject* p = &this) { return Module1.CaltanorFontObject_GetCharacterLength(p, a1); } }
	public double GetDepth() { fixed (CaltanorFontObject* p = &this) { return Module1.CaltanorFontObject_GetDepth(p); } }
	/// <summary>
	/// The raw char* is passed on with no length or terminator added. For a managed string the
	/// caller pins it, for example with fixed (char* s = text), and the pointer stays valid only
	/// inside that block.
	/// </summary>
	public int PrepareRendering(char* a1) { fixed (CaltanorFontObject* p = &this) { return Module1.CaltanorFontObject_PrepareRendering(p, a1); } }
}
public unsafe partial struct CaltanorFposBaseObject
{
	public CaltanorFposBaseObject* Construct(CaltanorFontObject* a1) { fixed (CaltanorFposBaseObject* p = &this) { return Module1.CaltanorFposBaseObject_Construct(p, a1); } }
	public void Destruct() { fixed (CaltanorFposBaseObject* p = &this) { Module1.CaltanorFposBaseObject_Destruct(p); } }
	public int SetBoundary() { fixed (CaltanorFposBaseObject* p = &this) { return Module1.CaltanorFposBaseObject_SetBoundary(p); } }
	public int Transform(CaltanorUcsObject* a1, EnumTransformDirection a2) { fixed (CaltanorFposBaseObject* p = &this) { return Module1.CaltanorFposBaseObject_Transform(p, a1, a2); } }
	/// <summary>
	/// The second record a2 is forwarded to the _3 entry alongside the UCS and direction; nothing
	/// here checks whether a2 is the same record as the receiver.
	/// </summary>
	public int Transform(CaltanorUcsObject* a1, CaltanorFposBaseObject* a2, EnumTransformDirection a3) { fixed (CaltanorFposBaseObject* p = &this) { return Module1.CaltanorFposBaseObject_Transform_3(p, a1, a2, a3); } }
}
public unsafe partial struct CaltanorFposTolObject
{
	public void Destruct() { fixed (CaltanorFposTolObject* p = &this) { Module1.CaltanorFposTolObject_Destruct(p); } }
	public int SetBoundary() { fixed (CaltanorFposTolObject* p = &this) { return Module1.CaltanorFposTolObject_SetBoundary(p); } }
	public int Transform(CaltanorUcsObject* a1, EnumTransformDirection a2) { fixed (CaltanorFposTolObject* p = &this) { return Module1.CaltanorFposTolObject_Transform(p, a1, a2); } }
	public int Transform(CaltanorUcsObject* a1, CaltanorFposTolObject* a2, EnumTransformDirection a3) { fixed (CaltanorFposTolObject* p = &this) { return Module1.CaltanorFposTolObject_Transform_3(p, a1, a2, a3); } }
}
public unsafe partial struct CaltanorGrepObject
{
	/// <summary>
	/// The getter and setter share the name BumpFactor and differ only by arity, and the setter
	/// maps to the _1 entry. The same pattern holds for OglShader, ShaderTextureScale,
	/// TextureAngle, TextureProjection, TextureScaleX and TextureScaleY below.
	/// </summary>
	public float BumpFactor() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_BumpFactor(p); } }
	public void BumpFactor(float a1) { fixed (CaltanorGrepObject* p = &this) { Module1.CaltanorGrepObject_BumpFactor_1(p, a1); } }
	public int ClearAllDisplayLists() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_ClearAllDisplayLists(p); } }
	public int CreateTextureCoordinates() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_CreateTextureCoordinates(p); } }
	/// <summary>
	/// The modeller interface, UCS and solid are all forwarded by pointer.
	/// CaltanorModellerInterface maps only _valid at offset 0, and this wrapper does not read it
	/// before the call.
	/// </summary>
	public int DefineFromSolid(CaltanorModellerInterface* a1, CaltanorUcsObject* a2, CaltanorSolidObject* a3) { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_DefineFromSolid(p, a1, a2, a3); } }
	public void DeleteOpenGLRessources() { fixed (CaltanorGrepObject* p = &this) { Module1.CaltanorGrepObject_DeleteOpenGLRessources(p); } }
	public void Destruct() { fixed (CaltanorGrepObject* p = &this) { Module1.CaltanorGrepObject_Destruct(p); } }
	/// <summary>
	/// These counts come back as uint, so they cannot signal an error as a negative number the way
	/// the int-returning calls can.
	/// </summary>
	public uint NrOfNormals() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_NrOfNormals(p); } }
	public uint NrOfTexcoords() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_NrOfTexcoords(p); } }
	public uint NrOfTriang() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_NrOfTriang(p); } }
	public uint NrOfVertices() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_NrOfVertices(p); } }
	public CaltanorOglShader* OglShader() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_OglShader(p); } }
	public void OglShader(CaltanorOglShader* a1) { fixed (CaltanorGrepObject* p = &this) { Module1.CaltanorGrepObject_OglShader_1(p, a1); } }
	/// <summary>
	/// Each Retrieve*HandleOGL call returns a bare pointer with no length attached. The Nr* counts
	/// above are the only sizes this struct exposes for them.
	/// </summary>
	public float* RetrieveNormalHandleOGL() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_RetrieveNormalHandleOGL(p); } }
	public float* RetrieveTextureHandleOGL() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_RetrieveTextureHandleOGL(p); } }
	public CaltanorTriangRec* RetrieveTriangleHandleOGL() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_RetrieveTriangleHandleOGL(p); } }
	public float* RetrieveVertexHandleOGL() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_RetrieveVertexHandleOGL(p); } }
	public int SetBoundary() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_SetBoundary(p); } }
	public double ShaderTextureScale() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_ShaderTextureScale(p); } }
	public void ShaderTextureScale(double a1) { fixed (CaltanorGrepObject* p = &this) { Module1.CaltanorGrepObject_ShaderTextureScale_1(p, a1); } }
	public double TextureAngle() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_TextureAngle(p); } }
	public void TextureAngle(double a1) { fixed (CaltanorGrepObject* p = &this) { Module1.CaltanorGrepObject_TextureAngle_1(p, a1); } }
	/// <summary>
	/// The getter returns a plain int, while the setter takes EnumProjectionType. Comparing the
	/// result with enum values therefore needs a cast, such as
	/// (EnumProjectionType)rec-&gt;TextureProjection().
	/// </summary>
	public int TextureProjection() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_TextureProjection(p); } }
	public void TextureProjection(EnumProjectionType a1) { fixed (CaltanorGrepObject* p = &this) { Module1.CaltanorGrepObject_TextureProjection_1(p, a1); } }
	/// <summary>
	/// TextureProjectionDir, Wmax and Wmin return pointers to 24-byte CALTANOR_POINT_STRUCT_REC
	/// records with doubles at offsets 0, 8 and 16. Writing through them changes the memory Module1
	/// returned.
	/// </summary>
	public CALTANOR_POINT_STRUCT_REC* TextureProjectionDir() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_TextureProjectionDir(p); } }
	public double TextureScaleX() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_TextureScaleX(p); } }
	public void TextureScaleX(double a1) { fixed (CaltanorGrepObject* p = &this) { Module1.CaltanorGrepObject_TextureScaleX_1(p, a1); } }
	public double TextureScaleY() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_TextureScaleY(p); } }
	public void TextureScaleY(double a1) { fixed (CaltanorGrepObject* p = &this) { Module1.CaltanorGrepObject_TextureScaleY_1(p, a1); } }
	public int Transform(CaltanorUcsObject* a1, EnumTransformDirection a2) { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_Transform(p, a1, a2); } }
	public int Transform(CaltanorUcsObject* a1, CaltanorGrepObject* a2, EnumTransformDirection a3) { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_Transform_3(p, a1, a2, a3); } }
	public int UpdateTextureMapping() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_UpdateTextureMapping(p); } }
	public CALTANOR_POINT_STRUCT_REC* Wmax() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_Wmax(p); } }
	public CALTANOR_POINT_STRUCT_REC* Wmin() { fixed (CaltanorGrepObject* p = &this) { return Module1.CaltanorGrepObject_Wmin(p); } }
}
public unsafe partial struct CaltanorHatchObject
{
	public int ClearAllDisplayLists() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_ClearAllDisplayLists(p); } }
	public int CreateTextureCoordinates() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_CreateTextureCoordinates(p); } }
	/// <summary>
	/// Both Define calls take a UCS and a CaltanorContainerObject, the record whose Append and
	/// InsertAt wrappers open this file. DefineAsCrossHatch also forwards a crosshatch type and two
	/// doubles without any range check.
	/// </summary>
	public int DefineAsBlendFill(CaltanorUcsObject* a1, CaltanorContainerObject* a2) { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_DefineAsBlendFill(p, a1, a2); } }
	public int DefineAsCrossHatch(CaltanorUcsObject* a1, CaltanorContainerObject* a2, EnumCrosshatchType a3, double a4, double a5) { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_DefineAsCrossHatch(p, a1, a2, a3, a4, a5); } }
	public void DeleteOpenGLRessources() { fixed (CaltanorHatchObject* p = &this) { Module1.CaltanorHatchObject_DeleteOpenGLRessources(p); } }
	/// <summary>
	/// The LinkedListRec* returned here has its own GetListItemData and PositionInList wrappers at
	/// the end of this file.
	/// </summary>
	public LinkedListRec* GetBoundaries() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetBoundaries(p); } }
	public float GetBumpFactor() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetBumpFactor(p); } }
	public double GetHatchAngle() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetHatchAngle(p); } }
	public double GetHatchDistance() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetHatchDistance(p); } }
	public int GetHatchType() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetHatchType(p); } }
	public int GetMaskType() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetMaskType(p); } }
	public uint GetNrOfCoords() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetNrOfCoords(p); } }
	public uint GetNrOfNormals() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetNrOfNormals(p); } }
	public uint GetNrOfTexcoords() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetNrOfTexcoords(p); } }
	public uint GetNrOfTriang() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetNrOfTriang(p); } }
	/// <summary>
	/// As with the texture projection on CaltanorGrepObject, this getter returns int while
	/// SetTextureProjection takes EnumProjectionType, so comparisons need a cast.
	/// </summary>
	public int GetTextureProjection() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetTextureProjection(p); } }
	public CALTANOR_POINT_STRUCT_REC* GetTextureProjectionDir() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetTextureProjectionDir(p); } }
	public double GetTexturemappingAngle() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetTexturemappingAngle(p); } }
	public double GetTexturemappingScaleX() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetTexturemappingScaleX(p); } }
	public double GetTexturemappingScaleY() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_GetTexturemappingScaleY(p); } }
	public void ResetData() { fixed (CaltanorHatchObject* p = &this) { Module1.CaltanorHatchObject_ResetData(p); } }
	public int SetBoundary() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_SetBoundary(p); } }
	/// <summary>
	/// The hatch record uses distinct Get and Set names instead of overloads, so its Module1
	/// entries carry no _1 suffix.
	/// </summary>
	public void SetBumpFactor(float a1) { fixed (CaltanorHatchObject* p = &this) { Module1.CaltanorHatchObject_SetBumpFactor(p, a1); } }
	public void SetHatchAngle(double a1) { fixed (CaltanorHatchObject* p = &this) { Module1.CaltanorHatchObject_SetHatchAngle(p, a1); } }
	public void SetHatchDistance(double a1) { fixed (CaltanorHatchObject* p = &this) { Module1.CaltanorHatchObject_SetHatchDistance(p, a1); } }
	public void SetTextureProjection(EnumProjectionType a1) { fixed (CaltanorHatchObject* p = &this) { Module1.CaltanorHatchObject_SetTextureProjection(p, a1); } }
	public void SetTexturemappingScaleX(double a1) { fixed (CaltanorHatchObject* p = &this) { Module1.CaltanorHatchObject_SetTexturemappingScaleX(p, a1); } }
	public void SetTexturemappingScaleY(double a1) { fixed (CaltanorHatchObject* p = &this) { Module1.CaltanorHatchObject_SetTexturemappingScaleY(p, a1); } }
	/// <summary>
	/// SethTexturemappingAngle is the setter paired with GetTexturemappingAngle, and its Module1
	/// entry uses the same name.
	/// </summary>
	public void SethTexturemappingAngle(double a1) { fixed (CaltanorHatchObject* p = &this) { Module1.CaltanorHatchObject_SethTexturemappingAngle(p, a1); } }
	public int Transform(CaltanorUcsObject* a1, EnumTransformDirection a2) { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_Transform(p, a1, a2); } }
	public int Transform(CaltanorUcsObject* a1, CaltanorHatchObject* a2, EnumTransformDirection a3) { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_Transform_3(p, a1, a2, a3); } }
	public int UpdateTextureMapping() { fixed (CaltanorHatchObject* p = &this) { return Module1.CaltanorHatchObject_UpdateTextureMapping(p); } }
}
public unsafe partial struct CaltanorLabelObject
{
	public CaltanorLabelObject* Construct(CaltanorFontObject* a1) { fixed (CaltanorLabelObject* p = &this) { return Module1.CaltanorLabelObject_Construct(p, a1); } }
	public void Destruct() { fixed (CaltanorLabelObject* p = &this) { Module1.CaltanorLabelObject_Destruct(p); } }
	public double Lenght() { fixed (CaltanorLabelObject* p = &this) { return Module1.CaltanorLabelObject_Lenght(p); } }
	public int SetBoundary() { fixed (CaltanorLabelObject* p = &this) { return Module1.CaltanorLabelObject_SetBoundary(p); } }
	public int Transform(CaltanorUcsObject* a1, EnumTransformDirection a2) { fixed (CaltanorLabelObject* p = &this) { return Module1.CaltanorLabelObject_Transform(p, a1, a2); } }
	public int Transform(CaltanorUcsObject* a1, CaltanorLabelObject* a2, EnumTransformDirection a3) { fixed (CaltanorLabelObject* p = &this) { return Module1.CaltanorLabelObject_Transform_3(p, a1, a2, a3); } }
}
public unsafe partial struct CaltanorLayerObject
{
	/// <summary>
	/// A second layer record is passed with the receiver. Which of the two is read and which is
	/// written is decided by Module1.
	/// </summary>
	public int CreateCopy(CaltanorLayerObject* a1) { fixed (CaltanorLayerObject* p = &this) { return Module1.CaltanorLayerObject_CreateCopy(p, a1); } }
	public void Destroy() { fixed (CaltanorLayerObject* p = &this) { Module1.CaltanorLayerObject_Destroy(p); } }
	/// <summary>
	/// Colour can be read as floats through the Get*Value calls or as bytes through GetRGB_*,
	/// matching SetOGLColor (floats) and SetRGBColor (bytes). The wrappers do no conversion between
	/// the two forms.
	/// </summary>
	public float GetBlueValue() { fixed (CaltanorLayerObject* p = &this) { return Module1.CaltanorLayerObject_GetBlueValue(p); } }
	public int GetColorIndex() { fixed (CaltanorLayerObject* p = &this) { return Module1.CaltanorLayerObject_GetColorIndex(p); } }
	public float GetGreenValue() { fixed (CaltanorLayerObject* p = &this) { return Module1.CaltanorLayerObject_GetGreenValue(p); } }
	public int GetLineStyle() { fixed (CaltanorLayerObject* p = &this) { return Module1.CaltanorLayerObject_GetLineStyle(p); } }
	public byte GetRGB_BLUE() { fixed (CaltanorLayerObject* p = &this) { return Module1.CaltanorLayerObject_GetRGB_BLUE(p); } }
	public byte GetRGB_GREEN() { fixed (CaltanorLayerObject* p = &this) { return Module1.CaltanorLayerObject_GetRGB_GREEN(p); } }
	public byte GetRGB_RED() { fixed (CaltanorLayerObject* p = &this) { return Module1.CaltanorLayerObject_GetRGB_RED(p); } }
	public float GetRedValue() { fixed (CaltanorLayerObject* p = &this) { return Module1.CaltanorLayerObject_GetRedValue(p); } }
	public void SetColorIndex(EnumColorIndex a1) { fixed (CaltanorLayerObject* p = &this) { Module1.CaltanorLayerObject_SetColorIndex(p, a1); } }
	public void SetLineStyle(EnumLineStyleIndex a1) { fixed (CaltanorLayerObject* p = &this) { Module1.CaltanorLayerObject_SetLineStyle(p, a1); } }
	public int SetOGLColor(float a1, float a2, float a3) { fixed (CaltanorLayerObject* p = &this) { return Module1.CaltanorLayerObject_SetOGLColor(p, a1, a2, a3); } }
	public int SetRGBColor(byte a1, byte a2, byte a3) { fixed (CaltanorLayerObject* p = &this) { return Module1.CaltanorLayerObject_SetRGBColor(p, a1, a2, a3); } }
	public CaltanorLayerObject* _CaltanorLayerObject() { fixed (CaltanorLayerObject* p = &this) { return Module1.CaltanorLayerObject__CaltanorLayerObject(p); } }
}
public unsafe partial struct CaltanorTextObject
{
	public void Destroy() { fixed (CaltanorTextObject* p = &this) { Module1.CaltanorTextObject_Destroy(p); } }
	public double GetLenght() { fixed (CaltanorTextObject* p = &this) { return Module1.CaltanorTextObject_GetLenght(p); } }
	public int SetBoundary() { fixed (CaltanorTextObject* p = &this) { return Module1.CaltanorTextObject_SetBoundary(p); } }
	public int Transform(CaltanorUcsObject* a1, EnumTransformDirection a2) { fixed (CaltanorTextObject* p = &this) { return Module1.CaltanorTextObject_Transform(p, a1, a2); } }
	public int Transform(CaltanorUcsObject* a1, CaltanorTextObject* a2, EnumTransformDirection a3) { fixed (CaltanorTextObject* p = &this) { return Module1.CaltanorTextObject_Transform_3(p, a1, a2, a3); } }
	/// <summary>
	/// Takes a font record, the same argument Construct takes on the dimension, position and label
	/// records, and returns Module1's pointer unchanged.
	/// </summary>
	public CaltanorTextObject* _CaltanorTextObject(CaltanorFontObject* a1) { fixed (CaltanorTextObject* p = &this) { return Module1.CaltanorTextObject__CaltanorTextObject(p, a1); } }
}
public unsafe partial struct LinkedListRec
{
	/// <summary>
	/// The void* result is untyped, and the caller casts it to the record type it expects. Nothing
	/// here checks that type.
	/// </summary>
	public void* GetListItemData() { fixed (LinkedListRec* p = &this) { return Module1.LinkedListRec_GetListItemData(p); } }
	/// <summary>
	/// Unlike the other wrappers, this one calls Module1.PositionInList without the LinkedListRec_
	/// prefix. It passes a ListPosition through and returns the one Module1 gives back.
	/// </summary>
	public ListPosition PositionInList(ListPosition a1) { fixed (LinkedListRec* p = &this) { return Module1.PositionInList(p, a1); } }
}
