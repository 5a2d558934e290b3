/* Stand-in for the CAD engine (CALTANORInterface): the default of every entry point that the
 * .NET wrappers call. Each is weak: the stand-in's files that keep an entry's records and
 * values (core.c and the others beside it) define it for real and replace the default. An
 * entry left here does what the stand-in leaves out (geometry, drawing, CAD files): it changes
 * nothing and returns the engine's status 0, or the record that it was handed to construct. */
#include "standin.h"

WEAK uint8_t Add2LinkedListPlusOptData(void* p0, int32_t p1, void* p2, void* p3, int32_t p4) { return 0; }
WEAK int32_t AddCaltanorTableObjectRow(void* p0) { return 0; }
WEAK void* C_Construct(void* p0) { return p0; }
WEAK void C_Destruct(void* p0) {  }
WEAK void* CaltanorArrowObject_CaltanorArrowObject(void* p0) { return p0; }
WEAK int32_t CaltanorArrowObject_DefineAsArrowOn2Points(void* p0, void* p1, void* p2, void* p3, double p4, int8_t p5) { return 0; }
WEAK int32_t CaltanorArrowObject_SetBoundary(void* p0) { return 0; }
WEAK int32_t CaltanorArrowObject_Transform(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t CaltanorArrowObject_Transform_4(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK void CaltanorArrowObject_destructor(void* p0) {  }
WEAK void* CaltanorAttributeObject_CaltanorAttributeObject(void* p0) { return p0; }
WEAK int32_t CaltanorAttributeObject_CreateCopy(void* p0, void* p1) { return 0; }
WEAK void CaltanorAttributeObject_destructor(void* p0) {  }
WEAK void* CaltanorColumnDefObject_CaltanorColumnDefObject(void* p0) { return p0; }
WEAK void CaltanorColumnDefObject_destructor(void* p0) {  }
WEAK void CaltanorContainerObject_Append(void* p0, void* p1, uint32_t p2, int32_t p3) {  }
WEAK void* CaltanorContainerObject_CaltanorContainerObject(void* p0) { return p0; }
WEAK void CaltanorContainerObject_Destroy(void* p0) {  }
WEAK void CaltanorContainerObject_emptyContainer(void* p0) {  }
WEAK void* CaltanorCursorObject_CaltanorCursorObject(void* p0) { return p0; }
WEAK void* CaltanorCursorObject_CaltanorCursorObject_3(void* p0, void* p1, int32_t p2) { return p0; }
WEAK int32_t CaltanorCursorObject_DefineOnTable(void* p0, void* p1, int32_t p2) { return 0; }
WEAK void* CaltanorCursorObject_GetCellValue(void* p0, int32_t p1) { return 0; }
WEAK int32_t CaltanorCursorObject_GetRowNumber(void* p0) { return 0; }
WEAK int32_t CaltanorCursorObject_Move(void* p0, int32_t p1) { return 0; }
WEAK void CaltanorCursorObject_destructor(void* p0) {  }
WEAK void* CaltanorCurveObject_CaltanorCurveObject(void* p0) { return p0; }
WEAK int32_t CaltanorCurveObject_DefineAsEllipticCurve(void* p0, void* p1, void* p2, double p3, double p4, double p5) { return 0; }
WEAK int32_t CaltanorCurveObject_DefineAsOffsetCurve(void* p0, void* p1, void* p2, double p3) { return 0; }
WEAK int32_t CaltanorCurveObject_DefineAsPolygonCurve(void* p0, void* p1, void* p2, uint32_t p3, double p4, double p5) { return 0; }
WEAK int32_t CaltanorCurveObject_DefineAsPolygonFromPointObjects(void* p0, void* p1, void* p2, int8_t p3) { return 0; }
WEAK int32_t CaltanorCurveObject_DefineAsRectangleCurve(void* p0, void* p1, void* p2, void* p3, double p4, int8_t p5) { return 0; }
WEAK int32_t CaltanorCurveObject_DefineFromPointObjects(void* p0, void* p1, void* p2, int8_t p3) { return 0; }
WEAK int32_t CaltanorCurveObject_DefineFromSolidEdges(void* p0, void* p1, void* p2, void* p3, void* p4) { return 0; }
WEAK int32_t CaltanorCurveObject_DefineFromUcsSection(void* p0, void* p1, void* p2, void* p3, void* p4) { return 0; }
WEAK int32_t CaltanorCurveObject_SetBoundary(void* p0) { return 0; }
WEAK int32_t CaltanorCurveObject_Transform(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t CaltanorCurveObject_Transform_4(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK void CaltanorCurveObject_destructor(void* p0) {  }
WEAK void* CaltanorDimensionObject_Construct(void* p0, void* p1) { return p0; }
WEAK void CaltanorDimensionObject_Destruct(void* p0) {  }
WEAK double CaltanorDimensionObject_DimAngle(void* p0) { return 0; }
WEAK int32_t CaltanorDimensionObject_DimAttributeType(void* p0) { return 0; }
WEAK double CaltanorDimensionObject_DimValue(void* p0) { return 0; }
WEAK int32_t CaltanorDimensionObject_EditTextHeight(void* p0, double p1) { return 0; }
WEAK uint8_t CaltanorDimensionObject_IsInside(void* p0) { return 0; }
WEAK int32_t CaltanorDimensionObject_SetBoundary(void* p0) { return 0; }
WEAK int32_t CaltanorDimensionObject_Transform(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t CaltanorDimensionObject_Update(void* p0) { return 0; }
WEAK void CaltanorFontObject_DeleteOpenGLRessources(void* p0) {  }
WEAK void CaltanorFontObject_Destroy(void* p0) {  }
WEAK uint32_t CaltanorFontObject_GetCharacterDisplayList(void* p0, uint16_t p1) { return 0; }
WEAK double CaltanorFontObject_GetCharacterHeight(void* p0, uint16_t p1) { return 0; }
WEAK double CaltanorFontObject_GetCharacterLength(void* p0, uint16_t p1) { return 0; }
WEAK double CaltanorFontObject_GetDepth(void* p0) { return 0; }
WEAK int32_t CaltanorFontObject_PrepareRendering(void* p0, void* p1) { return 0; }
WEAK void* CaltanorFposBaseObject_Construct(void* p0, void* p1) { return p0; }
WEAK void CaltanorFposBaseObject_Destruct(void* p0) {  }
WEAK int32_t CaltanorFposBaseObject_SetBoundary(void* p0) { return 0; }
WEAK int32_t CaltanorFposBaseObject_Transform(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t CaltanorFposBaseObject_Transform_3(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK void CaltanorFposTolObject_Destruct(void* p0) {  }
WEAK int32_t CaltanorFposTolObject_SetBoundary(void* p0) { return 0; }
WEAK int32_t CaltanorFposTolObject_Transform(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t CaltanorFposTolObject_Transform_3(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK float CaltanorGrepObject_BumpFactor(void* p0) { return 0; }
WEAK void CaltanorGrepObject_BumpFactor_1(void* p0, float p1) {  }
WEAK int32_t CaltanorGrepObject_ClearAllDisplayLists(void* p0) { return 0; }
WEAK int32_t CaltanorGrepObject_CreateTextureCoordinates(void* p0) { return 0; }
WEAK int32_t CaltanorGrepObject_DefineFromSolid(void* p0, void* p1, void* p2, void* p3) { return 0; }
WEAK void CaltanorGrepObject_DeleteOpenGLRessources(void* p0) {  }
WEAK void CaltanorGrepObject_Destruct(void* p0) {  }
WEAK uint32_t CaltanorGrepObject_NrOfNormals(void* p0) { return 0; }
WEAK uint32_t CaltanorGrepObject_NrOfTexcoords(void* p0) { return 0; }
WEAK uint32_t CaltanorGrepObject_NrOfTriang(void* p0) { return 0; }
WEAK uint32_t CaltanorGrepObject_NrOfVertices(void* p0) { return 0; }
WEAK void* CaltanorGrepObject_OglShader(void* p0) { return 0; }
WEAK void CaltanorGrepObject_OglShader_1(void* p0, void* p1) {  }
WEAK void* CaltanorGrepObject_RetrieveNormalHandleOGL(void* p0) { return 0; }
WEAK void* CaltanorGrepObject_RetrieveTextureHandleOGL(void* p0) { return 0; }
WEAK void* CaltanorGrepObject_RetrieveTriangleHandleOGL(void* p0) { return 0; }
WEAK void* CaltanorGrepObject_RetrieveVertexHandleOGL(void* p0) { return 0; }
WEAK int32_t CaltanorGrepObject_SetBoundary(void* p0) { return 0; }
WEAK double CaltanorGrepObject_ShaderTextureScale(void* p0) { return 0; }
WEAK void CaltanorGrepObject_ShaderTextureScale_1(void* p0, double p1) {  }
WEAK double CaltanorGrepObject_TextureAngle(void* p0) { return 0; }
WEAK void CaltanorGrepObject_TextureAngle_1(void* p0, double p1) {  }
WEAK int32_t CaltanorGrepObject_TextureProjection(void* p0) { return 0; }
WEAK void* CaltanorGrepObject_TextureProjectionDir(void* p0) { return 0; }
WEAK void CaltanorGrepObject_TextureProjection_1(void* p0, int32_t p1) {  }
WEAK double CaltanorGrepObject_TextureScaleX(void* p0) { return 0; }
WEAK void CaltanorGrepObject_TextureScaleX_1(void* p0, double p1) {  }
WEAK double CaltanorGrepObject_TextureScaleY(void* p0) { return 0; }
WEAK void CaltanorGrepObject_TextureScaleY_1(void* p0, double p1) {  }
WEAK int32_t CaltanorGrepObject_Transform(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t CaltanorGrepObject_Transform_3(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK int32_t CaltanorGrepObject_UpdateTextureMapping(void* p0) { return 0; }
WEAK void* CaltanorGrepObject_Wmax(void* p0) { return 0; }
WEAK void* CaltanorGrepObject_Wmin(void* p0) { return 0; }
WEAK int32_t CaltanorHatchObject_ClearAllDisplayLists(void* p0) { return 0; }
WEAK int32_t CaltanorHatchObject_CreateTextureCoordinates(void* p0) { return 0; }
WEAK int32_t CaltanorHatchObject_DefineAsBlendFill(void* p0, void* p1, void* p2) { return 0; }
WEAK int32_t CaltanorHatchObject_DefineAsCrossHatch(void* p0, void* p1, void* p2, int32_t p3, double p4, double p5) { return 0; }
WEAK void CaltanorHatchObject_DeleteOpenGLRessources(void* p0) {  }
WEAK void* CaltanorHatchObject_GetBoundaries(void* p0) { return 0; }
WEAK float CaltanorHatchObject_GetBumpFactor(void* p0) { return 0; }
WEAK double CaltanorHatchObject_GetHatchAngle(void* p0) { return 0; }
WEAK double CaltanorHatchObject_GetHatchDistance(void* p0) { return 0; }
WEAK int32_t CaltanorHatchObject_GetHatchType(void* p0) { return 0; }
WEAK int32_t CaltanorHatchObject_GetMaskType(void* p0) { return 0; }
WEAK uint32_t CaltanorHatchObject_GetNrOfCoords(void* p0) { return 0; }
WEAK uint32_t CaltanorHatchObject_GetNrOfNormals(void* p0) { return 0; }
WEAK uint32_t CaltanorHatchObject_GetNrOfTexcoords(void* p0) { return 0; }
WEAK uint32_t CaltanorHatchObject_GetNrOfTriang(void* p0) { return 0; }
WEAK int32_t CaltanorHatchObject_GetTextureProjection(void* p0) { return 0; }
WEAK void* CaltanorHatchObject_GetTextureProjectionDir(void* p0) { return 0; }
WEAK double CaltanorHatchObject_GetTexturemappingAngle(void* p0) { return 0; }
WEAK double CaltanorHatchObject_GetTexturemappingScaleX(void* p0) { return 0; }
WEAK double CaltanorHatchObject_GetTexturemappingScaleY(void* p0) { return 0; }
WEAK void CaltanorHatchObject_ResetData(void* p0) {  }
WEAK int32_t CaltanorHatchObject_SetBoundary(void* p0) { return 0; }
WEAK void CaltanorHatchObject_SetBumpFactor(void* p0, float p1) {  }
WEAK void CaltanorHatchObject_SetHatchAngle(void* p0, double p1) {  }
WEAK void CaltanorHatchObject_SetHatchDistance(void* p0, double p1) {  }
WEAK void CaltanorHatchObject_SetTextureProjection(void* p0, int32_t p1) {  }
WEAK void CaltanorHatchObject_SetTexturemappingScaleX(void* p0, double p1) {  }
WEAK void CaltanorHatchObject_SetTexturemappingScaleY(void* p0, double p1) {  }
WEAK void CaltanorHatchObject_SethTexturemappingAngle(void* p0, double p1) {  }
WEAK int32_t CaltanorHatchObject_Transform(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t CaltanorHatchObject_Transform_3(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK int32_t CaltanorHatchObject_UpdateTextureMapping(void* p0) { return 0; }
WEAK void* CaltanorLabelObject_Construct(void* p0, void* p1) { return p0; }
WEAK void CaltanorLabelObject_Destruct(void* p0) {  }
WEAK double CaltanorLabelObject_Lenght(void* p0) { return 0; }
WEAK int32_t CaltanorLabelObject_SetBoundary(void* p0) { return 0; }
WEAK int32_t CaltanorLabelObject_Transform(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t CaltanorLabelObject_Transform_3(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK int32_t CaltanorLayerObject_CreateCopy(void* p0, void* p1) { return 0; }
WEAK void CaltanorLayerObject_Destroy(void* p0) {  }
WEAK float CaltanorLayerObject_GetBlueValue(void* p0) { return 0; }
WEAK int32_t CaltanorLayerObject_GetColorIndex(void* p0) { return 0; }
WEAK float CaltanorLayerObject_GetGreenValue(void* p0) { return 0; }
WEAK int32_t CaltanorLayerObject_GetLineStyle(void* p0) { return 0; }
WEAK uint8_t CaltanorLayerObject_GetRGB_BLUE(void* p0) { return 0; }
WEAK uint8_t CaltanorLayerObject_GetRGB_GREEN(void* p0) { return 0; }
WEAK uint8_t CaltanorLayerObject_GetRGB_RED(void* p0) { return 0; }
WEAK float CaltanorLayerObject_GetRedValue(void* p0) { return 0; }
WEAK void CaltanorLayerObject_SetColorIndex(void* p0, int32_t p1) {  }
WEAK void CaltanorLayerObject_SetLineStyle(void* p0, int32_t p1) {  }
WEAK int32_t CaltanorLayerObject_SetOGLColor(void* p0, float p1, float p2, float p3) { return 0; }
WEAK int32_t CaltanorLayerObject_SetRGBColor(void* p0, uint8_t p1, uint8_t p2, uint8_t p3) { return 0; }
WEAK void* CaltanorLayerObject__CaltanorLayerObject(void* p0) { return p0; }
WEAK void* CaltanorModellerInterface_DotNetConstructor(void* p0) { return p0; }
WEAK uint8_t CaltanorOglShaderDefinitionBinormalCoordsUsageF(void* p0) { return 0; }
WEAK void CaltanorOglShaderDefinitionCleanupF(void* p0) {  }
WEAK void CaltanorOglShaderDefinitionDestructF(void* p0) {  }
WEAK float CaltanorOglShaderDefinitionDrawingOrderF(void* p0) { return 0; }
WEAK void* CaltanorOglShaderDefinitionF(void* p0) { return p0; }
WEAK void* CaltanorOglShaderDefinitionFragmentShadersF(void* p0) { return 0; }
WEAK void CaltanorOglShaderDefinitionInitRenderingF(void* p0, uint32_t p1) {  }
WEAK uint8_t CaltanorOglShaderDefinitionIsInternalF(void* p0) { return 0; }
WEAK uint8_t CaltanorOglShaderDefinitionIsValidF(void* p0) { return 0; }
WEAK uint32_t CaltanorOglShaderDefinitionNumPassesF(void* p0) { return 0; }
WEAK void* CaltanorOglShaderDefinitionParametersF(void* p0) { return 0; }
WEAK void* CaltanorOglShaderDefinitionProgramsF(void* p0) { return 0; }
WEAK int32_t CaltanorOglShaderDefinitionReBuildF(void* p0) { return 0; }
WEAK void* CaltanorOglShaderDefinitionShaderInstancesF(void* p0) { return 0; }
WEAK uint8_t CaltanorOglShaderDefinitionTangentCoordsUsageF(void* p0) { return 0; }
WEAK uint8_t CaltanorOglShaderDefinitionTexCoordsUsageF(void* p0) { return 0; }
WEAK float CaltanorOglShaderDefinitionTextureGenerationAngleF(void* p0) { return 0; }
WEAK float CaltanorOglShaderDefinitionTextureGenerationScaleXF(void* p0) { return 0; }
WEAK float CaltanorOglShaderDefinitionTextureGenerationScaleYF(void* p0) { return 0; }
WEAK int32_t CaltanorOglShaderDefinitionTextureProjectionTypeF(void* p0) { return 0; }
WEAK void* CaltanorOglShaderDefinitionVertexShadersF(void* p0) { return 0; }
WEAK int32_t CaltanorSolidCalculateBoundaryRec(void* p0) { return 0; }
WEAK int32_t CaltanorSolidDefineAsSolidCone(void* p0, void* p1, void* p2, double p3, double p4) { return 0; }
WEAK int32_t CaltanorSolidDefineAsSolidCube(void* p0, void* p1, void* p2, double p3, double p4, double p5, double p6) { return 0; }
WEAK int32_t CaltanorSolidDefineAsSolidCylinder(void* p0, void* p1, void* p2, double p3, double p4) { return 0; }
WEAK int32_t CaltanorSolidDefineAsSolidSphere(void* p0, void* p1, void* p2, double p3) { return 0; }
WEAK int32_t CaltanorSolidDefineAsSolidTorus(void* p0, void* p1, void* p2, double p3, double p4) { return 0; }
WEAK int32_t CaltanorSolidGenDisplay(void* p0) { return 0; }
WEAK int32_t CaltanorSolidGetVolume(void* p0) { return 0; }
WEAK void* CaltanorSolidObject_Construct(void* p0, void* p1, float p2) { return p0; }
WEAK void CaltanorSolidObjectCleanUp(void* p0) {  }
WEAK int32_t CaltanorSolidObjectGenerateExportData(void* p0) { return 0; }
WEAK int32_t CaltanorSolidUpdateFaceSettings(void* p0, uint8_t p1) { return 0; }
WEAK int32_t CaltanorSolidUpdateMapping(void* p0) { return 0; }
WEAK void CaltanorTextObject_Destroy(void* p0) {  }
WEAK double CaltanorTextObject_GetLenght(void* p0) { return 0; }
WEAK int32_t CaltanorTextObject_SetBoundary(void* p0) { return 0; }
WEAK int32_t CaltanorTextObject_Transform(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t CaltanorTextObject_Transform_3(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK void* CaltanorTextObject__CaltanorTextObject(void* p0, void* p1) { return p0; }
WEAK uint8_t CaltanorUiButtonObjectActivatedF(void* p0) { return 0; }
WEAK void CaltanorUiButtonObjectDeleteOpenGLRessourcesF(void* p0) {  }
WEAK void CaltanorUiButtonObjectDestructF(void* p0) {  }
WEAK void* CaltanorUiButtonObjectF(void* p0) { return p0; }
WEAK int32_t CaltanorUiButtonObjectMaskF(void* p0) { return 0; }
WEAK void CaltanorUiButtonObjectSetActivatedF(void* p0, uint8_t p1) {  }
WEAK int32_t CaltanorUiButtonObjectTypeF(void* p0) { return 0; }
WEAK void* CaltanorUiControlObjectBdryCenterPointF(void* p0) { return 0; }
WEAK void CaltanorUiControlObjectDeleteOpenGLRessourcesF(void* p0) {  }
WEAK uint16_t CaltanorUiControlObjectHeightF(void* p0) { return 0; }
WEAK void CaltanorUiControlObjectResetF(void* p0) {  }
WEAK void CaltanorUiControlObjectSetHeightF(void* p0, uint16_t p1) {  }
WEAK void CaltanorUiControlObjectSetWidthF(void* p0, uint16_t p1) {  }
WEAK void CaltanorUiControlObjectSetXF(void* p0, uint16_t p1) {  }
WEAK void CaltanorUiControlObjectSetYF(void* p0, uint16_t p1) {  }
WEAK void CaltanorUiControlObjectSetZF(void* p0, uint16_t p1) {  }
WEAK int32_t CaltanorUiControlObjectTypeF(void* p0) { return 0; }
WEAK uint16_t CaltanorUiControlObjectWidthF(void* p0) { return 0; }
WEAK uint16_t CaltanorUiControlObjectXF(void* p0) { return 0; }
WEAK uint16_t CaltanorUiControlObjectYF(void* p0) { return 0; }
WEAK uint16_t CaltanorUiControlObjectZF(void* p0) { return 0; }
WEAK void CaltanorUiImageObjectDeleteOpenGLRessourcesF(void* p0) {  }
WEAK void CaltanorUiImageObjectDestructF(void* p0) {  }
WEAK void* CaltanorUiImageObjectF(void* p0) { return p0; }
WEAK int32_t CaltanorUiImageObjectMaskF(void* p0) { return 0; }
WEAK void CaltanorUiTextObjectDestructF(void* p0) {  }
WEAK void* CaltanorUiTextObjectF(void* p0, void* p1) { return p0; }
WEAK void CaltanorVertexObjectDestructF(void* p0) {  }
WEAK int32_t ClearAllDisplayLists(void* p0) { return 0; }
WEAK int32_t ClearCaltanorTableObject(void* p0) { return 0; }
WEAK int32_t CombineCaltanorMatrixObjects(void* p0, void* p1) { return 0; }
WEAK void* CreateCaltanorMatrixObject(void* p0) { return p0; }
WEAK void* CreateCaltanorMeshObject(void* p0, void* p1) { return p0; }
WEAK void* CreateCaltanorTableObject(void* p0) { return p0; }
WEAK void* CreateCaltanorTableObject_3(void* p0, int32_t p1, int32_t p2) { return p0; }
WEAK int32_t CreateMatrixCopy(void* p0, void* p1) { return 0; }
WEAK int32_t DefineAsResultFromBooleanOp(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK int32_t DefineAsSimpleHelix(void* p0, void* p1, void* p2, double p3, double p4, double p5, uint8_t p6, uint8_t p7) { return 0; }
WEAK int32_t DefineAsSolidExtrusion(void* p0, void* p1, void* p2, double p3, int32_t p4) { return 0; }
WEAK int32_t DefineAsSolidLoft(void* p0, void* p1) { return 0; }
WEAK int32_t DefineAsSolidLoft2Faces(void* p0, void* p1, void* p2) { return 0; }
WEAK int32_t DefineAsSolidPipe(void* p0, void* p1, double p2, double p3) { return 0; }
WEAK int32_t DefineAsSolidProfileSweep(void* p0, void* p1, void* p2, void* p3, uint8_t p4, uint8_t p5) { return 0; }
WEAK int32_t DefineAsSolidRotation(void* p0, void* p1, void* p2, void* p3, double p4, int32_t p5) { return 0; }
WEAK int32_t DefineAsSolidSweep(void* p0, void* p1, void* p2, void* p3) { return 0; }
WEAK int32_t DefineAsSolidSweep3D(void* p0, void* p1, void* p2, void* p3) { return 0; }
WEAK int32_t DefineAsSolidTransformedLoft(void* p0, void* p1, void* p2, void* p3, uint32_t p4) { return 0; }
WEAK int32_t DefineAsVariableHelix(void* p0, void* p1, void* p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9, double p10, uint8_t p11, uint8_t p12) { return 0; }
WEAK int32_t DefineCaltanorTableObjectDirect(void* p0, int32_t p1, int32_t p2) { return 0; }
WEAK int32_t DefineCaltanorTableObjectFromColumns(void* p0, void* p1) { return 0; }
WEAK void DeleteCaltanorMatrixObject(void* p0) {  }
WEAK void DeleteCaltanorMeshFacetObject(void* p0) {  }
WEAK void DeleteCaltanorMeshObject(void* p0) {  }
WEAK void DeleteCaltanorMeshVertexObject(void* p0) {  }
WEAK void DeleteCaltanorModellerInterfaceDotNetWrapper(void* p0) {  }
WEAK void DeleteCaltanorRawSymObject(void* p0) {  }
WEAK void DeleteCaltanorTableObject(void* p0) {  }
WEAK void DeleteOpenGLRessources(void* p0) {  }
WEAK void DeleteOpenGLRessourcesDotNetWrapper(void* p0) {  }
WEAK void DestroyCaltanorMatrixObject(void* p0) {  }
WEAK void DestroyCaltanorMeshFacetObject(void* p0) {  }
WEAK void DestroyCaltanorMeshObject(void* p0) {  }
WEAK void DestroyCaltanorMeshVertexObject(void* p0) {  }
WEAK void DestroyCaltanorRawSymObject(void* p0) {  }
WEAK void DestroyCaltanorTableObject(void* p0) {  }
WEAK int32_t DrawCaltanorMeshFacet(void* p0) { return 0; }
WEAK int32_t DrawCaltanorMeshVertex(void* p0, float p1) { return 0; }
WEAK int32_t DrawVertexF(void* p0, float p1) { return 0; }
WEAK void* GetBdryCenterPointDotNetWrapper(void* p0) { return 0; }
WEAK double GetBdryDistDotNetWrapper(void* p0) { return 0; }
WEAK double GetBdryRadiusDotNetWrapper(void* p0) { return 0; }
WEAK void* GetBoundaryDotNetWrapper(void* p0) { return 0; }
WEAK void* GetBoundaryPointsDotNetWrapper(void* p0) { return 0; }
WEAK float GetBumpMappingParameter(void* p0) { return 0; }
WEAK double GetCaltanorMatrixDx(void* p0) { return 0; }
WEAK double GetCaltanorMatrixDy(void* p0) { return 0; }
WEAK double GetCaltanorMatrixDz(void* p0) { return 0; }
WEAK double GetCaltanorMatrixXScale(void* p0) { return 0; }
WEAK double GetCaltanorMatrixYScale(void* p0) { return 0; }
WEAK double GetCaltanorMatrixZScale(void* p0) { return 0; }
WEAK void* GetCaltanorMeshFacets(void* p0) { return 0; }
WEAK int32_t GetCaltanorMeshType(void* p0) { return 0; }
WEAK void* GetCaltanorMeshVertexArray(void* p0) { return 0; }
WEAK void* GetCaltanorMeshVertices(void* p0) { return 0; }
WEAK void* GetCaltanorMeshWmax(void* p0) { return 0; }
WEAK void* GetCaltanorMeshWmin(void* p0) { return 0; }
WEAK uint32_t GetCaltanorNrOfMeshElements(void* p0) { return 0; }
WEAK uint32_t GetCaltanorNrOfMeshFacets(void* p0) { return 0; }
WEAK uint32_t GetCaltanorNrOfMeshVertices(void* p0) { return 0; }
WEAK void* GetCaltanorTableColDefs(void* p0) { return 0; }
WEAK int32_t GetCaltanorTableObjectCols(void* p0) { return 0; }
WEAK int32_t GetCaltanorTableObjectRows(void* p0) { return 0; }
WEAK uint8_t GetDotNetRGBGreenWrapper(void* p0) { return 0; }
WEAK void* GetExternCoordinateSystemDotNetWrapper(void* p0) { return 0; }
WEAK int32_t GetGeometryTypeGeoObjectDotNetWrapper(void* p0) { return 0; }
WEAK int32_t GetLinePatternTypeDotNetWrapper(void* p0) { return 0; }
WEAK void* GetNativeCaltanorEdgesContainer(void* p0) { return 0; }
WEAK void* GetNativeCaltanorFacesContainer(void* p0) { return 0; }
WEAK void* GetNativeCaltanorVerticesContainer(void* p0) { return 0; }
WEAK uint32_t GetOGLDisplayListDotNetWrapper(void* p0) { return 0; }
WEAK uint16_t GetOGLLinePatternDotNetWrapper(void* p0) { return 0; }
WEAK void* GetOglShader(void* p0) { return 0; }
WEAK float GetOpenGLBlueDotNetWrapper(void* p0) { return 0; }
WEAK float GetOpenGLGreenDotNetWrapper(void* p0) { return 0; }
WEAK float GetOpenGLRedDotNetWrapper(void* p0) { return 0; }
WEAK uint8_t GetRGBBlueDotNetWrapper(void* p0) { return 0; }
WEAK uint8_t GetRGBRedDotNetWrapper(void* p0) { return 0; }
WEAK double GetShaderTextureScale(void* p0) { return 0; }
WEAK int32_t GetSolidType(void* p0) { return 0; }
WEAK double GetSolidVolume(void* p0) { return 0; }
WEAK double GetTextureAngle(void* p0) { return 0; }
WEAK int32_t GetTextureCombine(void* p0) { return 0; }
WEAK int32_t GetTextureMode(void* p0) { return 0; }
WEAK int32_t GetTextureProjection(void* p0) { return 0; }
WEAK void* GetTextureProjectionDir(void* p0) { return 0; }
WEAK double GetTextureScaleX(void* p0) { return 0; }
WEAK double GetTextureScaleY(void* p0) { return 0; }
WEAK int32_t GetTypeVisualObjectDotNetWrapper(void* p0) { return 0; }
WEAK int32_t GetVisualTypeVisualObjectDotNetWrapper(void* p0) { return 0; }
WEAK void* GetWmax(void* p0) { return 0; }
WEAK void* GetWmin(void* p0) { return 0; }
WEAK uint8_t IsBoundaryCalculated(void* p0) { return 0; }
WEAK uint8_t IsDisplayCalculated(void* p0) { return 0; }
WEAK void* LinkedListRec_GetListItemData(void* p0) { return 0; }
WEAK int32_t MirrowCaltanorMatrixAt3DLine(void* p0, void* p1) { return 0; }
WEAK int32_t ModifyByAdvancedFillet(void* p0, void* p1, double p2, double p3) { return 0; }
WEAK int32_t ModifyByAdvancedFillet_5(void* p0, void* p1, void* p2, double p3, double p4) { return 0; }
WEAK int32_t ModifyByBooleanOp(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t ModifyByBooleanOp_4(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK int32_t ModifyByChamferDistDist(void* p0, void* p1, void* p2, double p3, double p4) { return 0; }
WEAK int32_t ModifyByChamferDistDistFace(void* p0, void* p1, double p2, double p3) { return 0; }
WEAK int32_t ModifyByChamferDistDistFace_5(void* p0, void* p1, void* p2, double p3, double p4) { return 0; }
WEAK int32_t ModifyByChamferDistDist_6(void* p0, void* p1, void* p2, void* p3, double p4, double p5) { return 0; }
WEAK int32_t ModifyByConicdrill(void* p0, void* p1, void* p2, double p3, double p4, double p5, double p6) { return 0; }
WEAK int32_t ModifyByConicdrill_8(void* p0, void* p1, void* p2, void* p3, double p4, double p5, double p6, double p7) { return 0; }
WEAK int32_t ModifyByCounterbore(void* p0, void* p1, void* p2, double p3, double p4, double p5, double p6, double p7, double p8) { return 0; }
WEAK int32_t ModifyByCounterbore_10(void* p0, void* p1, void* p2, void* p3, double p4, double p5, double p6, double p7, double p8, double p9) { return 0; }
WEAK int32_t ModifyByCountersink(void* p0, void* p1, void* p2, double p3, double p4, double p5, double p6, double p7, double p8) { return 0; }
WEAK int32_t ModifyByCountersink_10(void* p0, void* p1, void* p2, void* p3, double p4, double p5, double p6, double p7, double p8, double p9) { return 0; }
WEAK int32_t ModifyByCut(void* p0, void* p1, void* p2) { return 0; }
WEAK int32_t ModifyByCut_4(void* p0, void* p1, void* p2, void* p3) { return 0; }
WEAK int32_t ModifyByDraftang(void* p0, void* p1, void* p2, double p3) { return 0; }
WEAK int32_t ModifyByDraftang_5(void* p0, void* p1, void* p2, void* p3, double p4) { return 0; }
WEAK int32_t ModifyByDrill(void* p0, void* p1, void* p2, double p3, double p4, double p5, double p6, double p7) { return 0; }
WEAK int32_t ModifyByDrill_9(void* p0, void* p1, void* p2, void* p3, double p4, double p5, double p6, double p7, double p8) { return 0; }
WEAK int32_t ModifyByExtrusionCut(void* p0, void* p1, double p2, int32_t p3) { return 0; }
WEAK int32_t ModifyByExtrusionCut_5(void* p0, void* p1, void* p2, double p3, int32_t p4) { return 0; }
WEAK int32_t ModifyByHole(void* p0, void* p1, void* p2, double p3, double p4, double p5, double p6) { return 0; }
WEAK int32_t ModifyByHole_8(void* p0, void* p1, void* p2, void* p3, double p4, double p5, double p6, double p7) { return 0; }
WEAK int32_t ModifyByHollow(void* p0, void* p1, double p2) { return 0; }
WEAK int32_t ModifyByHollow_4(void* p0, void* p1, void* p2, double p3) { return 0; }
WEAK int32_t ModifyByPlaneCut(void* p0, void* p1, void* p2, void* p3, void* p4) { return 0; }
WEAK int32_t ModifyByPlaneCut_6(void* p0, void* p1, void* p2, void* p3, void* p4, void* p5) { return 0; }
WEAK int32_t ModifyByPocket(void* p0, void* p1, void* p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9) { return 0; }
WEAK int32_t ModifyByPocket_11(void* p0, void* p1, void* p2, void* p3, double p4, double p5, double p6, double p7, double p8, double p9, double p10) { return 0; }
WEAK int32_t ModifyBySimpleFillet(void* p0, void* p1, double p2) { return 0; }
WEAK int32_t ModifyBySimpleFillet_4(void* p0, void* p1, void* p2, double p3) { return 0; }
WEAK int32_t ModifyBySubstraction(void* p0, void* p1) { return 0; }
WEAK int32_t ModifyBySubstraction_3(void* p0, void* p1, void* p2) { return 0; }
WEAK int32_t ModifyByThread(void* p0, void* p1, void* p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9) { return 0; }
WEAK int32_t ModifyByThread_11(void* p0, void* p1, void* p2, void* p3, double p4, double p5, double p6, double p7, double p8, double p9, double p10) { return 0; }
WEAK int32_t ModifyByToolsubtract(void* p0, void* p1, void* p2, void* p3, void* p4, double p5, double p6, double p7) { return 0; }
WEAK int32_t ModifyByToolsubtract_9(void* p0, void* p1, void* p2, void* p3, void* p4, void* p5, double p6, double p7, double p8) { return 0; }
WEAK int32_t ModifyByUcsCut(void* p0, void* p1, void* p2) { return 0; }
WEAK int32_t ModifyByUcsCut_4(void* p0, void* p1, void* p2, void* p3) { return 0; }
WEAK int32_t ModifyByUndercut(void* p0, void* p1, void* p2, double p3, double p4, double p5, double p6, double p7) { return 0; }
WEAK int32_t ModifyByUndercut_9(void* p0, void* p1, void* p2, void* p3, double p4, double p5, double p6, double p7, double p8) { return 0; }
WEAK int32_t ModifyByUnification(void* p0, void* p1) { return 0; }
WEAK int32_t ModifyByUnification_3(void* p0, void* p1, void* p2) { return 0; }
WEAK uint32_t NrOfNormals(void* p0) { return 0; }
WEAK uint32_t NrOfTexcoords(void* p0) { return 0; }
WEAK uint32_t NrOfTriang(void* p0) { return 0; }
WEAK uint32_t NrOfVertices(void* p0) { return 0; }
WEAK void* P_Construct(void* p0) { return p0; }
WEAK int32_t P_DefineAsPnt2D(void* p0, void* p1, double p2, double p3) { return 0; }
WEAK int32_t P_DefineAsPnt3D(void* p0, void* p1, double p2, double p3, double p4) { return 0; }
WEAK int32_t P_DefineAsPntBetween(void* p0, void* p1, void* p2, void* p3) { return 0; }
WEAK int32_t P_DefineAsPntCGravity(void* p0, void* p1, void* p2) { return 0; }
WEAK int32_t P_DefineAsPntEnd(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK int32_t P_DefineAsPntHor(void* p0, void* p1, void* p2, double p3) { return 0; }
WEAK int32_t P_DefineAsPntInt(void* p0, void* p1, void* p2, void* p3, int32_t p4) { return 0; }
WEAK int32_t P_DefineAsPntMid(void* p0, void* p1, void* p2) { return 0; }
WEAK int32_t P_DefineAsPntOnArc(void* p0, void* p1, void* p2, double p3) { return 0; }
WEAK int32_t P_DefineAsPntOnLine(void* p0, void* p1, void* p2, int32_t p3, double p4) { return 0; }
WEAK int32_t P_DefineAsPntPolar(void* p0, void* p1, void* p2, double p3, double p4) { return 0; }
WEAK int32_t P_DefineAsPntProjected(void* p0, void* p1, void* p2, void* p3) { return 0; }
WEAK int32_t P_DefineAsPntRel(void* p0, void* p1, void* p2, double p3, double p4) { return 0; }
WEAK int32_t P_DefineAsPntRelXY(void* p0, void* p1, void* p2, void* p3) { return 0; }
WEAK int32_t P_DefineAsPntVer(void* p0, void* p1, void* p2, double p3) { return 0; }
WEAK void P_Destruct(void* p0) {  }
WEAK uint16_t P_DisplayType(void* p0) { return 0; }
WEAK int32_t P_DrawPnt(void* p0) { return 0; }
WEAK void* P_PositionInfo(void* p0) { return 0; }
WEAK int32_t P_SetBoundary(void* p0) { return 0; }
WEAK void P_Set_DisplayType(void* p0, uint8_t p1) {  }
WEAK int32_t P_Transform(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t P_Transform_4(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK double P_X(void* p0) { return 0; }
WEAK double P_Y(void* p0) { return 0; }
WEAK double P_Z(void* p0) { return 0; }
WEAK void PopColorVisualObjectDotNetWrapper(void* p0) {  }
WEAK int32_t PositionInList(void* p0, int32_t p1) { return 0; }
WEAK void PushColorVisualObjectDotNetWrapper(void* p0) {  }
WEAK void ResetCaltanorMatrixObject(void* p0) {  }
WEAK void ResetDotNetWrapper(void* p0) {  }
WEAK int32_t RotateCaltanorMatrixAbout3DLine(void* p0, void* p1, double p2) { return 0; }
WEAK int32_t RotateCaltanorMatrixAboutXAxis(void* p0, double p1) { return 0; }
WEAK int32_t RotateCaltanorMatrixAboutYAxis(void* p0, double p1) { return 0; }
WEAK int32_t RotateCaltanorMatrixAboutZAxis(void* p0, double p1) { return 0; }
WEAK int32_t ScaleCaltanorMatrix(void* p0, void* p1, double p2, double p3, double p4) { return 0; }
WEAK void SetBumpMappingParameter(void* p0, float p1) {  }
WEAK int32_t SetCaltanorMeshBoundary(void* p0) { return 0; }
WEAK void SetLinePatternDotNetWrapper(void* p0, int32_t p1) {  }
WEAK int32_t SetOGLColorVisualObjectDotNetWrapper(void* p0, float p1, float p2, float p3) { return 0; }
WEAK void SetOglShader(void* p0, void* p1) {  }
WEAK void SetOpenGLColorIndexDotNetWrapper(void* p0, int32_t p1) {  }
WEAK int32_t SetRGBColorVisualObjectDotNetWrapper(void* p0, uint8_t p1, uint8_t p2, uint8_t p3) { return 0; }
WEAK int32_t SetRawSymBoundary(void* p0) { return 0; }
WEAK void SetShaderTextureScale(void* p0, double p1) {  }
WEAK void SetTextureAngle(void* p0, double p1) {  }
WEAK void SetTextureCombine(void* p0, int32_t p1) {  }
WEAK void SetTextureMode(void* p0, int32_t p1) {  }
WEAK void SetTextureProjection(void* p0, int32_t p1) {  }
WEAK void SetTextureScaleX(void* p0, double p1) {  }
WEAK void SetTextureScaleY(void* p0, double p1) {  }
WEAK int32_t TransformCaltanorMeshWrapper(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t TransformCaltanorMeshWrapper_4(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK int32_t TransformCaltanorRawSymWrapper(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t TransformCaltanorRawSymWrapper_4(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK int32_t TransformTransformSolidWithPointer(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t TransformTransformSolidWithPointer_4(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK int32_t TranslateCaltanorEntityByDelta(void* p0, double p1, double p2, double p3) { return 0; }
WEAK int32_t TruncateCaltanorTableObject(void* p0) { return 0; }
WEAK void* U_Construct(void* p0) { return p0; }
WEAK int32_t U_DefineAsUcs2D(void* p0, void* p1, double p2, double p3, double p4, double p5) { return 0; }
WEAK int32_t U_DefineAsUcs3D(void* p0, void* p1, double p2, double p3, double p4, double p5, double p6, double p7) { return 0; }
WEAK int32_t U_DefineAsUcsOn2Lines(void* p0, void* p1, int32_t p2, void* p3, int32_t p4) { return 0; }
WEAK int32_t U_DefineAsUcsOn3Points(void* p0, void* p1, void* p2, void* p3) { return 0; }
WEAK int32_t U_DefineAsUcsOnPoint(void* p0, void* p1, void* p2) { return 0; }
WEAK void U_Destruct(void* p0) {  }
WEAK uint16_t U_DisplayType(void* p0) { return 0; }
WEAK void* U_GLInvMatrix(void* p0) { return 0; }
WEAK void* U_GLTransMatrix(void* p0) { return 0; }
WEAK int32_t U_ModifyByTranslation(void* p0, double p1, double p2, double p3) { return 0; }
WEAK void* U_PositionInfo(void* p0) { return 0; }
WEAK void U_Reset(void* p0) {  }
WEAK int32_t U_SetBoundary(void* p0) { return 0; }
WEAK void U_Set_DisplayType(void* p0, uint8_t p1) {  }
WEAK void* U_TransMatrix(void* p0) { return 0; }
WEAK int32_t U_Transform(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t U_Transform_4(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK double U_UcsScale(void* p0) { return 0; }
WEAK void U_Update(void* p0) {  }
WEAK double U_X(void* p0) { return 0; }
WEAK double U_Y(void* p0) { return 0; }
WEAK double U_Z(void* p0) { return 0; }
WEAK int32_t aef(void* p0) { return 0; }
WEAK void aeg(void* p0) {  }
WEAK void aeh(void* p0) {  }
WEAK void* aei(void* p0) { return 0; }
WEAK int32_t aej(void* p0) { return 0; }
WEAK void* aem(void* p0) { return p0; }
WEAK void aen(void* p0) {  }
WEAK double aeo(void* p0) { return 0; }
WEAK double aep(void* p0) { return 0; }
WEAK double aeq(void* p0) { return 0; }
WEAK double aer(void* p0) { return 0; }
WEAK double aes(void* p0) { return 0; }
WEAK double aet(void* p0) { return 0; }
WEAK double aeu(void* p0) { return 0; }
WEAK double aev(void* p0) { return 0; }
WEAK uint8_t afe(void* p0) { return 0; }
WEAK uint8_t aff(void* p0) { return 0; }
WEAK void* afg(void* p0) { return 0; }
WEAK int32_t afh(void* p0) { return 0; }
WEAK int32_t afi(void* p0, double p1, double p2, double p3, double p4, double p5, double p6) { return 0; }
WEAK int32_t afj(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t afj_4(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK int32_t afl(void* p0, void* p1, double p2, double p3, double p4, double p5, double p6) { return 0; }
WEAK int32_t afm(void* p0, void* p1, void* p2, double p3, double p4, double p5) { return 0; }
WEAK int32_t afn(void* p0, void* p1, void* p2, void* p3, void* p4) { return 0; }
WEAK int32_t afo(void* p0, void* p1, void* p2, double p3, int32_t p4) { return 0; }
WEAK int32_t afp(void* p0, void* p1, void* p2, void* p3) { return 0; }
WEAK int32_t afq(void* p0, void* p1, void* p2, int32_t p3, void* p4, int32_t p5, double p6, int32_t p7) { return 0; }
WEAK int32_t afr(void* p0, void* p1, void* p2, double p3, int32_t p4) { return 0; }
WEAK int32_t afs(void* p0, void* p1, void* p2, void* p3, double p4) { return 0; }
WEAK int32_t aft(void* p0, void* p1, void* p2, void* p3, void* p4) { return 0; }
WEAK int32_t afu(void* p0, void* p1, void* p2, void* p3, double p4) { return 0; }
WEAK int32_t afv(void* p0, void* p1, void* p2, void* p3, double p4) { return 0; }
WEAK int32_t afw(void* p0, void* p1, void* p2, void* p3, double p4) { return 0; }
WEAK int32_t afx(void* p0, void* p1, void* p2, void* p3, int32_t p4, double p5, double p6, double p7) { return 0; }
WEAK int32_t afy(void* p0, void* p1, void* p2, int32_t p3, void* p4, int32_t p5, double p6, double p7, double p8) { return 0; }
WEAK int32_t afz(void* p0, void* p1, void* p2, void* p3, int32_t p4, double p5, double p6, double p7, int32_t p8) { return 0; }
WEAK int32_t aga(void* p0, void* p1, void* p2, int32_t p3, void* p4, int32_t p5, double p6, double p7, double p8, int32_t p9) { return 0; }
WEAK int32_t agb(void* p0, void* p1, void* p2, int32_t p3, void* p4, double p5, double p6, double p7) { return 0; }
WEAK int32_t agc(void* p0, void* p1, void* p2, int32_t p3, void* p4, double p5, double p6, double p7, int32_t p8) { return 0; }
WEAK int32_t agf(void* p0) { return 0; }
WEAK void ahc(void* p0) {  }
WEAK void* ahd(void* p0) { return p0; }
WEAK void* ahe(void* p0) { return 0; }
WEAK void* ahf(void* p0) { return p0; }
WEAK void* ahg(void* p0) { return 0; }
WEAK void* ahi(void* p0) { return p0; }
WEAK void ahj(void* p0) {  }
WEAK uint32_t ahk(void* p0) { return 0; }
WEAK void ahl(void* p0, uint32_t p1) {  }
WEAK void ail(void* p0) {  }
WEAK int32_t ais(void* p0, void* p1) { return 0; }
WEAK void akr(void* p0) {  }
WEAK uint32_t aks(void* p0) { return 0; }
WEAK void* akt(void* p0) { return 0; }
WEAK int32_t aku(void* p0) { return 0; }
WEAK void akv(void* p0) {  }
WEAK void akw(void* p0) {  }
WEAK int32_t akx(void* p0, uint8_t p1) { return 0; }
WEAK int32_t aky(void* p0) { return 0; }
WEAK void* akz(void* p0) { return 0; }
WEAK void* ala(void* p0) { return 0; }
WEAK void* alb(void* p0) { return 0; }
WEAK void* alc(void* p0) { return 0; }
WEAK uint8_t ald(void* p0) { return 0; }
WEAK uint32_t alf(void* p0) { return 0; }
WEAK uint32_t alg(void* p0) { return 0; }
WEAK uint32_t alh(void* p0) { return 0; }
WEAK uint32_t ali(void* p0) { return 0; }
WEAK void alj(void* p0, int32_t p1) {  }
WEAK int32_t alk(void* p0) { return 0; }
WEAK void all(void* p0, double p1) {  }
WEAK double alm(void* p0) { return 0; }
WEAK void aln(void* p0, double p1) {  }
WEAK double alo(void* p0) { return 0; }
WEAK void alp(void* p0, double p1) {  }
WEAK double alq(void* p0) { return 0; }
WEAK void alr(void* p0, double p1) {  }
WEAK double als(void* p0) { return 0; }
WEAK void alt(void* p0, float p1) {  }
WEAK float alu(void* p0) { return 0; }
WEAK void* alv(void* p0) { return 0; }
WEAK uint32_t alw(void* p0) { return 0; }
WEAK int32_t alx(void* p0) { return 0; }
WEAK int32_t anp(void* p0) { return 0; }
WEAK void* asj(void* p0) { return p0; }
WEAK void ask(void* p0) {  }
WEAK double asl(void* p0) { return 0; }
WEAK void asm(void* p0, double p1) {  }
WEAK double asn(void* p0) { return 0; }
WEAK void aso(void* p0, double p1) {  }
WEAK double asp(void* p0) { return 0; }
WEAK void asq(void* p0, double p1) {  }
WEAK double asr(void* p0) { return 0; }
WEAK void ass(void* p0, double p1) {  }
WEAK double ast(void* p0) { return 0; }
WEAK void asu(void* p0, double p1) {  }
WEAK double asv(void* p0) { return 0; }
WEAK void asw(void* p0, double p1) {  }
WEAK double asx(void* p0) { return 0; }
WEAK void asy(void* p0, double p1) {  }
WEAK int32_t asz(void* p0) { return 0; }
WEAK int32_t ata(void* p0, double p1, double p2, double p3, double p4, double p5, double p6) { return 0; }
WEAK int32_t atb(void* p0, void* p1, int32_t p2) { return 0; }
WEAK int32_t atb_4(void* p0, void* p1, void* p2, int32_t p3) { return 0; }
WEAK int32_t atc(void* p0, void* p1, double p2, double p3, double p4, double p5) { return 0; }
WEAK int32_t atd(void* p0, double p1, double p2, double p3, double p4, double p5, double p6) { return 0; }
WEAK int32_t ate(void* p0, void* p1, void* p2, void* p3) { return 0; }
WEAK int32_t atf(void* p0, void* p1, void* p2) { return 0; }
WEAK int32_t atg(void* p0, void* p1, void* p2, int32_t p3, double p4) { return 0; }
WEAK int32_t ath(void* p0, void* p1, void* p2, double p3, double p4) { return 0; }
WEAK int32_t ati(void* p0, void* p1, void* p2, int32_t p3, void* p4, int32_t p5) { return 0; }
WEAK int32_t atj(void* p0, void* p1, void* p2, void* p3, int32_t p4) { return 0; }
WEAK int32_t atk(void* p0, void* p1, void* p2, double p3, double p4, int32_t p5) { return 0; }
WEAK int32_t atl(void* p0, void* p1, void* p2, double p3, int32_t p4, void* p5, double p6, int32_t p7, int32_t p8) { return 0; }
WEAK int32_t atm(void* p0, void* p1, void* p2, double p3, int32_t p4, void* p5, double p6, int32_t p7) { return 0; }
WEAK void bas(void* p0) {  }
WEAK int32_t bat(void* p0) { return 0; }
WEAK void* bau(void* p0) { return 0; }
WEAK void* bav(void* p0) { return 0; }
WEAK void bgl(void* p0) {  }
WEAK int32_t bgm(void* p0) { return 0; }
WEAK void* bif(void* p0) { return p0; }
WEAK void* bif_2(void* p0, double p1) { return p0; }
WEAK void* bif_6(void* p0, double p1, double p2, double p3, double p4, double p5) { return p0; }
WEAK void big(void* p0) {  }
WEAK double bih(void* p0, int32_t p1, int32_t p2) { return 0; }
WEAK double bii(void* p0, int32_t p1) { return 0; }
WEAK double bij(void* p0, int32_t p1) { return 0; }
WEAK int32_t bik(void* p0, void* p1) { return 0; }
WEAK void delete(void* p0) {  }
WEAK void* new(uint32_t p0) { return 0; }
WEAK void* aqx(void* p0, void* p1) { return p0; }
WEAK void aqy(void* p0) {  }
WEAK void aum(void* p0) {  }
WEAK int32_t aun(void* p0) { return 0; }
WEAK void* awu(void* p0, void* p1) { return p0; }
WEAK void awv(void* p0) {  }
WEAK void* aww(void* p0) { return 0; }
WEAK void* awx(void* p0) { return 0; }
WEAK void* awy(void* p0) { return 0; }
WEAK uint8_t awz(void* p0) { return 0; }
WEAK float axa(void* p0) { return 0; }
WEAK int32_t axb(void* p0) { return 0; }
WEAK int32_t axc(void* p0) { return 0; }
WEAK void axd(void* p0) {  }
WEAK void axf(void* p0) {  }
WEAK float axh(void* p0) { return 0; }
WEAK float axi(void* p0) { return 0; }
WEAK float axj(void* p0) { return 0; }
WEAK float axk(void* p0) { return 0; }
WEAK int32_t axg(void* p0, float p1, float p2, float p3, float p4) { return 0; }
WEAK int32_t axl(void* p0, float p1) { return 0; }
WEAK int32_t axm(void* p0, float p1, float p2) { return 0; }
WEAK int32_t axn(void* p0, float p1, float p2, float p3) { return 0; }
WEAK int32_t axo(void* p0, float p1, float p2, float p3, float p4) { return 0; }
WEAK float axp(void* p0) { return 0; }
WEAK float axq(void* p0) { return 0; }
WEAK float axr(void* p0) { return 0; }
WEAK float axs(void* p0) { return 0; }
WEAK int32_t axt(void* p0, int32_t p1) { return 0; }
WEAK int32_t axu(void* p0, int32_t p1, int32_t p2) { return 0; }
WEAK int32_t axv(void* p0, int32_t p1, int32_t p2, int32_t p3) { return 0; }
WEAK int32_t axw(void* p0, int32_t p1, int32_t p2, int32_t p3, int32_t p4) { return 0; }
WEAK int32_t axx(void* p0) { return 0; }
WEAK int32_t axy(void* p0) { return 0; }
WEAK int32_t axz(void* p0) { return 0; }
WEAK int32_t aya(void* p0) { return 0; }
WEAK int32_t ayb(void* p0, int32_t p1) { return 0; }
WEAK int32_t ayc(void* p0, int32_t p1) { return 0; }
WEAK int32_t ayd(void* p0, int32_t p1) { return 0; }
WEAK int32_t aye(void* p0, int32_t p1) { return 0; }
WEAK uint8_t ayf(void* p0) { return 0; }
WEAK uint8_t ayg(void* p0) { return 0; }
WEAK uint8_t ayh(void* p0) { return 0; }
WEAK uint8_t ayi(void* p0) { return 0; }
WEAK void* ayj(void* p0) { return 0; }
WEAK void ayo(void* p0, float p1) {  }
WEAK void ayq(void* p0, float p1) {  }
WEAK float ayp(void* p0) { return 0; }
WEAK float ayr(void* p0) { return 0; }
WEAK void ayt(void* p0, int32_t p1) {  }
WEAK int32_t ayu(void* p0) { return 0; }
WEAK void ayv(void* p0, uint32_t p1) {  }
WEAK void ayx(void* p0, uint32_t p1) {  }
WEAK uint32_t ayw(void* p0) { return 0; }
WEAK uint32_t ayy(void* p0) { return 0; }
